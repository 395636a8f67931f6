/*
 * Drives the detail window for one building: opening it stores the building index and its prefab
 * index, clears old rows, and then LoadData fills the panel from the GameData and GameConfig
 * tables. Player actions (paying to start construction, renaming, repricing, and adding, speeding
 * up or removing facilities) check input and funds and write straight into GameData arrays indexed
 * by buildingId. Most of them then rebuild the whole window through CloseWindow2 followed by
 * OpenWindow2. While the window is active, Update refreshes the counters, progress bars and
 * recommended price once every GameDefine.perWorldTime seconds. Facility data is kept per slot:
 * FacilityId[slot][building] holds a catalog index or -1, and Facility[slot][building] holds a
 * start time, "finish" or an empty string.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;
using DG.Tweening;

public class UI_BuildingInfo : MonoBehaviour
{
    /// <summary>
    /// Root of the window; showing or hiding it is what Update checks before refreshing anything.
    /// </summary>
    public Transform thisUI;
    /// <summary>
    /// Object carrying the GameLogic component that PayBuildCost asks to redraw scene buildings.
    /// </summary>
    public Transform Game;

    private Transform Info;
    private Transform list;
    private Transform list_facility;
    private Transform ui_changeprice;
    private Transform ui_changename;
    private Transform ui_facility;

    /// <summary>
    /// Seconds gathered since the last periodic refresh in Update.
    /// </summary>
    private float timekeeping = 0f;

    /// <summary>
    /// Index into every GameData.Building array; all reads and writes in this class use it.
    /// </summary>
    private int buildingId;
    private int prefabId;

    /// <summary>
    /// Slot chosen by ShowDestroyTip and read by DestroyFacility; -1 means nothing is pending, and
    /// both OpenWindow variants reset it.
    /// </summary>
    private int destroyFIndex = -1;

    /// <summary>
    /// Takes the building index from the clicked object's OptionData, clears stale rows and closes
    /// sub-windows before LoadData rebuilds the panel.
    /// </summary>
    public void OpenWindow(GameObject building)
    {
        buildingId = building.GetComponent<OptionData>().ID;
        prefabId = GameData.Building.prefabId[buildingId];
        destroyFIndex = -1;

        DealWithData();

        LoadData();
    }

    /// <summary>
    /// Same as OpenWindow but takes the index directly; the action methods call it right after
    /// CloseWindow2 to redraw the window after a data change.
    /// </summary>
    public void OpenWindow2(int ID)
    {
        buildingId = ID;
        prefabId = GameData.Building.prefabId[buildingId];
        destroyFIndex = -1;

        DealWithData();

        LoadData();
    }

    /// <summary>
    /// DealWithData also runs CloseWindow_ChangePrice, which calls WorldTimeContinue, so closing
    /// the window always resumes world time.
    /// </summary>
    public void CloseWindow()
    {
        thisUI.gameObject.SetActive(false);

        DealWithData();

        GuideTip.CloseGuideTip(4);
    }

    public void CloseWindow2()
    {
        thisUI.gameObject.SetActive(false);

        DealWithData();
    }

    /// <summary>
    /// Hiding the facility list also clears its rows, and hiding the price window resumes world
    /// time.
    /// </summary>
    private void CloseAllWindow()
    {
        CloseWindow_FacilityList();
        CloseWindow_ChangeName();
        CloseWindow_ChangePrice();
    }

    /// <summary>
    /// Both axes are tweened separately over 1 second toward the scene object named after prefabId
    /// under Scene/Buildings/Canvas; the object is looked up once per axis.
    /// </summary>
    private void MoveCamara()
    {

        Camera.main.transform.DOLocalMoveX(GameObject.Find("Scene/Buildings/Canvas/" + prefabId.ToString()).transform.position.x, 1.0f);
        Camera.main.transform.DOLocalMoveY(GameObject.Find("Scene/Buildings/Canvas/" + prefabId.ToString()).transform.position.y, 1.0f);
    }

    /// <summary>
    /// The order matters: UpdateUI sets the labels, InitFacility creates one row per occupied slot,
    /// and UpdateFacility then reads those rows. It runs after DealWithData has removed the
    /// previous rows.
    /// </summary>
    public void LoadData()
    {
        MoveCamara();

        thisUI.gameObject.SetActive(true);
        // Tags the unpaid tip with the building index so handlers on that tip can find the
        // building.
        thisUI.Find("window/tip_nopay").GetComponent<OptionData>().ID = buildingId;

        Texture2D iconTexture = (Texture2D)Resources.Load(GameConfig.Building.iconPath[prefabId]);
        // Resizes the icon to the texture's native pixel size before assigning the sprite, so the
        // image is not stretched.
        Info.Find("icon").GetComponent<RectTransform>().sizeDelta = new Vector2(iconTexture.width, iconTexture.height);
        Sprite newSprite = Sprite.Create(iconTexture, new Rect(new Vector2(0, 0), new Vector2(iconTexture.width, iconTexture.height)), new Vector2(0.5f, 0.5f));
        Info.Find("icon").GetComponent<Image>().sprite = newSprite;
        Info.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Building.InfoId[prefabId]);

        UpdateUI();

        InitFacility();

        UpdateFacility();

        // State 0 shows the pay prompt. The cost is the initial cost times the current cost
        // factor, truncated; for example 1000 × 1.25 gives 1250.
        if (GameData.Building.State[buildingId] == 0)
        {
            int cost = (int)(GameData.GetBuildInitCost(buildingId) * GameData.GetCurCostFactor());
            thisUI.Find("window/tip_nopay/cost").GetComponent<Text>().text = GameLogic.GetPopularMoneyNumber(cost.ToString());
            thisUI.Find("window/tip_nopay").gameObject.SetActive(true);
        }
        else
        {
            thisUI.Find("window/tip_nopay").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Destroys every list row whose OptionData ID is not -99. Rows created by InitFacility carry
    /// slot indices 0 and up, so all of them are removed, while a row tagged -99 stays.
    /// </summary>
    public void DealWithData()
    {
        foreach (Transform listchild in list)
        {
            int childId = listchild.GetComponent<OptionData>().ID;
            if (childId != -99)
            {
                Destroy(listchild.gameObject);
            }
        }

        CloseAllWindow();
    }
        
    /// <summary>
    /// Clears the input, shows the recommended price and pauses world time; CloseWindow_ChangePrice
    /// resumes it.
    /// </summary>
    public void OpenWindow_ChangePrice()
    {
        ui_changeprice.gameObject.SetActive(true);
        ui_changeprice.Find("img_back/name").GetComponent<Text>().text = GameData.Building.Name[buildingId];
        ui_changeprice.Find("img_back/InputField").GetComponent<InputField>().text = string.Empty;
        UpdateChangePrice();
        GameLogic.WorldTimePause();
    }

    /// <summary>
    /// Empty text is rejected with message 493. int.Parse throws on text that is not an integer or
    /// that overflows int. The range check includes both limits of GameDefine.BuildingPriceRange.
    /// </summary>
    public void ChangePrice(Text price_string)
    {
        if (price_string.text == string.Empty)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(493));
            return;
        }

        int price = int.Parse(price_string.text);
        if (price < GameDefine.BuildingPriceRange[0] || price > GameDefine.BuildingPriceRange[1])
        {
            GameLogic.SystemMsg(string.Format(LanguageBase.GetString(494), GameDefine.BuildingPriceRange[0], GameDefine.BuildingPriceRange[1]));
            return;
        }

        GameData.Building.Price[buildingId] = price;

        // The label is refreshed before the window closes; closing also resumes world time.
        UpdateUI();

        CloseWindow_ChangePrice();

        // Index 0 (528) is the default message; 1 (526) is for prices above the recommendation and
        // 2 (527) for prices below it.
        int[] sysMsgId = { 528, 526, 527 };
        int msgIndex = 0;

        float dealFactor;
        // The price is only judged once State is above 1. With PriceTipParam 1.5 and a recommended
        // 100: a price of 160 gives a ratio of 1.6, which picks 526; 60 gives 0.6 < 0.667, which
        // picks 527; 100 keeps 528.
        if (GameData.Building.State[buildingId] > 1)
        {
            int recommendPrice = GameData.GetBuildingRecommendPrice(buildingId);
            dealFactor = GameData.Building.Price[buildingId] / (float)recommendPrice;
            if (dealFactor > GameDefine.PriceTipParam)
            {
                msgIndex = 1;
            }
            else
            {
                if (dealFactor < 1f / GameDefine.PriceTipParam)
                    msgIndex = 2;
            }
        }

        GameLogic.SystemMsg(LanguageBase.GetString(sysMsgId[msgIndex]));
    }

    /// <summary>
    /// Runs on every Update tick, but only rewrites the text while the price window is visible.
    /// </summary>
    private void UpdateChangePrice()
    {
        if(ui_changeprice.gameObject.activeSelf)
        {
            ui_changeprice.Find("img_back/RecommendPrice").GetComponent<Text>().text = string.Format(LanguageBase.GetString(492), GameData.GetBuildingRecommendPrice(buildingId));
        }
    }

    public void CloseWindow_ChangePrice()
    {
        ui_changeprice.gameObject.SetActive(false);
        GameLogic.WorldTimeContinue();
    }

    /// <summary>
    /// Fills the prompt from string 495 formatted with the building's recommended price, then shows
    /// the window; this window does not pause world time.
    /// </summary>
    public void OpenWindow_ChangeName()
    {
        ui_changename.Find("img_back/Text").GetComponent<Text>().text = string.Format(LanguageBase.GetString(495), GameData.GetBuildingRecommendPrice(buildingId));
        ui_changename.gameObject.SetActive(true);
    }

    /// <summary>
    /// Only empty text is rejected (message 441); any other text is stored unchanged as the
    /// building's name.
    /// </summary>
    public void ChangeName(Text name)
    {
        if (name.text == string.Empty)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(441));
            return;
        }

        GameData.Building.Name[buildingId] = name.text;

        UpdateUI();

        CloseWindow_ChangeName();
    }

    public void CloseWindow_ChangeName()
    {
        ui_changename.gameObject.SetActive(false);
    }

    /// <summary>
    /// The state picks the panel: 1 shows the build progress block, above 1 shows the sales data
    /// block, and 0 shows neither. Called from LoadData, from the actions and on each Update tick.
    /// </summary>
    private void UpdateUI()
    {
        int buildState = GameData.Building.State[buildingId];

        Info.Find("img_name/name").GetComponent<Text>().text = GameData.Building.Name[buildingId];

        bool showData = false;
        bool showBuild = false;
        if (buildState == 1)
        {
            showBuild = true;
        }
        else if (buildState > 1)
        {
            showData = true;
        }

        Info.Find("img_data").gameObject.SetActive(showData);
        Info.Find("img_building").gameObject.SetActive(showBuild);

        if (showData)
        {
            int buildingNum = GameData.Building.Num[buildingId];
            int buildingSellNum = GameData.Building.SellNum[buildingId];

            string output = LanguageBase.GetString(25);
            int price2show = GameData.Building.Price[buildingId];
            // Once every unit is sold, the price field switches to label 539 and shows Income /
            // SellNum / perLarge. For example, Income 60000, SellNum 300 and perLarge 2 give 100.
            if (buildingNum <= buildingSellNum)
            {
                output = LanguageBase.GetString(539);
                price2show = (int)(GameData.Building.Income[buildingId] / buildingSellNum / GameDefine.perLarge);
            }
            Info.Find("img_data/price").GetComponent<Text>().text = output;
            Info.Find("img_data/price/num").GetComponent<Text>().text = price2show.ToString();

            Info.Find("img_data/sell/num").GetComponent<Text>().text = string.Format("{0}/{1}", buildingSellNum, buildingNum);
            Info.Find("img_data/income/num").GetComponent<Text>().text = GameLogic.GetPopularMoneyNumber(GameData.Building.Income[buildingId].ToString());
            Info.Find("img_data/quality/num").GetComponent<Text>().text = GameData.GetBuildingQuality(buildingId).ToString();

            bool show = true;
            // The price button is shown only in state 2; from state 3 on the price can no longer
            // be changed here.
            if (buildState >= 3)
            {
                show = false;
            }
            Info.Find("img_data/price/btn_price").gameObject.SetActive(show);
        }


        if (showBuild)
        {
            float leftTime = GameData.GetBuildLeftTime(buildingId);

            //定时器有偏移  所以进度条用倒计时来做 不然总是不满
            float needTime = GameConfig.Building.NeedTime[prefabId];
            // Example: NeedTime 600 with 150 seconds left gives a progress of 0.75.
            float progress = (needTime - leftTime) / needTime;

            Info.Find("img_building/Slider").GetComponent<Slider>().value = progress;
            Info.Find("img_building/txt").GetComponent<Text>().text = GameLogic.GetCountdown(leftTime);

            if (GameData.IsBuildTimeReduce(buildingId))
            {
                Info.Find("img_building/btn_reduce").gameObject.SetActive(false);
            }
            else
            {
                Info.Find("img_building/btn_reduce").gameObject.SetActive(true);
                int cost = GameConfig.Building.ReduceCost[prefabId];
                // The speed-up cost is halved once the real time elapsed since BuildStartTime
                // exceeds half of NeedTime. Integer division rounds down, so 25 becomes 12.
                // ReduceBuildTime repeats this rule, so the two must stay in step.
                if (GameLogic.GetRealTimeLong(GameData.Building.BuildStartTime[buildingId]) > 0.5f * GameConfig.Building.NeedTime[prefabId])
                {
                    cost /= 2;
                }
                Info.Find("img_building/btn_reduce/cost").GetComponent<Text>().text = cost.ToString();
            }
        }

        // If any slot holds -1, there is free room, so the add-facility button is shown.
        bool noFacility = false;
        for (int i = 0; i < GameData.Building.FacilityId.Count; i++)
        {
            int n = GameData.Building.FacilityId[i][buildingId];
            if (n == -1)
            {
                noFacility = true;
            }
        }

        //贩卖未结束  不提示
        bool isShow = false;
        if (buildState == 2)
        {
            // Units still needed = Num × (baseSellPercent + quality bonus), truncated, minus
            // SellNum. For example, 200 × (0.6 + 0.1) = 140, and with 150 sold the result is -10,
            // so the tip is shown.
            int needNum = (int)(GameData.Building.Num[buildingId] * (GameDefine.baseSellPercent + GameData.GetBuildingQualityFactorAdd(buildingId))) - GameData.Building.SellNum[buildingId];
            if (needNum <= 0)
            {
                isShow = true;
            }
        }

        thisUI.Find("window/img_back/list/tip").gameObject.SetActive(isShow);
        thisUI.Find("window/img_back/list/btn_add").gameObject.SetActive(noFacility);
    }

    /// <summary>
    /// Runs at most once per building, because of the "yes" flag. The cost rule matches what
    /// UpdateUI displays, and gems are checked before anything is charged.
    /// </summary>
    public void ReduceBuildTime()
    {
        if (GameData.Building.BuildTimeReduce[buildingId] == "yes")
            return;

        int cost = GameConfig.Building.ReduceCost[prefabId];

        if (GameLogic.GetRealTimeLong(GameData.Building.BuildStartTime[buildingId]) > 0.5f * GameConfig.Building.NeedTime[prefabId])
        {
            cost /= 2;
        }

        if (GameData.Player.Gem < cost)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(444));
            return;
        }
        // The flag is set only after payment; UpdateUI then hides the speed-up button.
        GameData.SetGem(-cost);

        GameData.Building.BuildTimeReduce[buildingId] = "yes";

        UpdateUI();

        GameLogic.SystemMsg(LanguageBase.GetString(445));
    }

    /// <summary>
    /// Clones the list template once for each occupied slot. Each row's OptionData ID is the slot
    /// index, not the facility's catalog index; UpdateFacility, ReduceFacilityTime and
    /// ShowDestroyTip all read it as a slot.
    /// </summary>
    private void InitFacility()
    {
        bool listEmpty = true;

        for (int i = 0; i < GameData.Building.FacilityId.Count; i++)
        {
            int facility = GameData.Building.FacilityId[i][buildingId];

            if (facility > -1)
            {
                Transform listchild = Instantiate(list.Find("child"));
                listchild.SetParent(list, false);
                listchild.GetComponent<OptionData>().ID = i;

                Texture2D iconTexture = (Texture2D)Resources.Load(GameConfig.Facility.iconPath[facility]);
                Sprite newSprite = Sprite.Create(iconTexture, new Rect(new Vector2(0, 0), new Vector2(iconTexture.width, iconTexture.height)), new Vector2(0.5f, 0.5f));
                listchild.Find("icon").GetComponent<Image>().sprite = newSprite;
                listchild.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Facility.InfoId[facility]);

                listchild.gameObject.SetActive(true);

                listEmpty = false;
            }
        }

        //列表为空 显示空提示
        thisUI.Find("window/img_back/list/tip2").gameObject.SetActive(listEmpty);

        // tip_d is shown only when at least one facility row exists, so it is the reverse of tip2.
        bool isDOpen = true;
        if (listEmpty)
        {
            isDOpen = false;
        }
        thisUI.Find("window/img_back/tip_d").gameObject.SetActive(isDOpen);
    }

    /// <summary>
    /// Skips the -99 row and uses each row's ID as a slot index. State 2 shows the progress block
    /// and hides the cost; state 3 hides the progress block; other states leave the row as it was
    /// created.
    /// </summary>
    private void UpdateFacility()
    {
        foreach (Transform listchild in list)
        {
            int childId = listchild.GetComponent<OptionData>().ID;
            if (childId != -99)
            {
                int facility = GameData.Building.FacilityId[childId][buildingId];

                int facilityState = GameData.GetFacilityState(buildingId, childId);

                listchild.Find("state").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Facility.StateInfoId[facilityState]);

                if (facilityState == 2)
                {
                    listchild.Find("progress").gameObject.SetActive(true);

                    float leftTime = GameData.GetFacilityLeftTime(buildingId, childId);

                    //定时器有偏移  所以进度条用倒计时来做 不然总是不满
                    float progress = (GameConfig.Facility.NeedTime[facility] - leftTime) / GameConfig.Facility.NeedTime[facility];

                    listchild.Find("progress/Slider").GetComponent<Slider>().value = progress;
                    listchild.Find("progress/txt").GetComponent<Text>().text = GameLogic.GetCountdown(leftTime);

                    if (GameData.IsFacilityTimeReduce(childId, buildingId))
                    {
                        listchild.Find("progress/btn_reduce").gameObject.SetActive(false);
                    }
                    else
                    {
                        listchild.Find("progress/btn_reduce").gameObject.SetActive(true);
                        int cost = GameConfig.Facility.ReduceCost[facility];
                        // Same halving rule as the building speed-up, but measured from this
                        // slot's Facility start time and the facility's own NeedTime.
                        if (GameLogic.GetRealTimeLong(GameData.Building.Facility[childId][buildingId]) > 0.5f * GameConfig.Facility.NeedTime[facility])
                        {
                            cost /= 2;
                        }
                        listchild.Find("progress/btn_reduce/cost").GetComponent<Text>().text = cost.ToString();
                    }

                    listchild.Find("cost").gameObject.SetActive(false);
                }
                else if (facilityState == 3)
                {
                    listchild.Find("progress").gameObject.SetActive(false);
                }
            }                           
        }
    }

    /// <summary>
    /// Fills the catalog when the facility window opens; CloseWindow_FacilityList empties it again.
    /// </summary>
    public void OpenWindow_FacilityList()
    {
        ui_facility.gameObject.SetActive(true);

        LoadData_FacilityList();

        GuideTip.CloseGuideTip(3);
    }

    /// <summary>
    /// Marks each catalog index that already sits in one of this building's slots, then lists only
    /// the unmarked ones. Catalog rows are tagged with the catalog index, which BuildFacility reads
    /// back.
    /// </summary>
    public void LoadData_FacilityList()
    {
        List<int> builtFlags = new List<int>();
        for (int i = 0; i < GameConfig.Facility.NameId.Length; i++)
        {
            builtFlags.Add(0);
        }

        for(int i =0;i<GameData.Building.FacilityId.Count;i++)
        {
            int facility = GameData.Building.FacilityId[i][buildingId];
            if (facility > -1)
            {
                builtFlags[facility] = 1;
            }
        }

        //玩家已建造设施 的图鉴 不显示
        for (int i = 0; i < GameConfig.Facility.NameId.Length; i++)
        {
            if(builtFlags[i] == 0)
            {
                Transform child = Instantiate(list_facility.Find("child"));
                child.SetParent(list_facility, false);
                child.GetComponent<OptionData>().ID = i;

                Texture2D iconTexture = (Texture2D)Resources.Load(GameConfig.Facility.iconPath[i]);
                Sprite newSprite = Sprite.Create(iconTexture, new Rect(new Vector2(0, 0), new Vector2(iconTexture.width, iconTexture.height)), new Vector2(0.5f, 0.5f));
                child.Find("icon").GetComponent<Image>().sprite = newSprite;
                child.Find("name").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Facility.NameId[i]);
                child.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Facility.InfoId[i]);

                // The listed price uses the same current cost factor that BuildFacility charges,
                // so the shown and charged amounts agree.
                int cost = (int)(GameConfig.Facility.Cost[i] * GameData.GetCurCostFactor());
                child.Find("cost/num").GetComponent<Text>().text = GameLogic.GetPopularMoneyNumber(cost.ToString());

                child.gameObject.SetActive(true);
            }
        }  
    }

    public void CloseWindow_FacilityList()
    {
        ui_facility.gameObject.SetActive(false);

        DealWithData_FacilityList();
    }

    /// <summary>
    /// Same cleanup rule as DealWithData, applied to the catalog grid.
    /// </summary>
    public void DealWithData_FacilityList()
    {
        foreach (Transform listchild in list_facility)
        {
            int childId = listchild.GetComponent<OptionData>().ID;
            if (childId != -99)
            {
                Destroy(listchild.gameObject);
            }
        }
    }

    /// <summary>
    /// Scans every slot of the building. A slot already holding this facility sets state 1 and
    /// stops the scan, so a duplicate always wins even after an empty slot was seen. An empty slot
    /// sets state 2 and the guard keeps the first one. For example, slots [3, -1, -1] and facility
    /// 5 give slot 1.
    /// </summary>
    public void BuildFacility(GameObject FacilityChild)
    {
        int facilityId = FacilityChild.GetComponent<OptionData>().ID;

        int addState = 0;
        int emptySlot = 0;
        for (int i = 0; i < GameData.Building.FacilityId.Count; i++)
        {
            int n = GameData.Building.FacilityId[i][buildingId];

            if ( n == facilityId)
            {
                addState = 1;
                break;
            }
            else if (n == -1)
            {
                if (addState != 2)
                {
                    emptySlot = i;
                }
                addState = 2;
            }
        }

        // State 0 means no slot is free (message 496); state 1 means the facility is already built
        // (message 497).
        if(addState == 0)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(496));
            return;
        }
        else if(addState == 1)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(497));
            return;
        }

        int cost = (int)(GameConfig.Facility.Cost[facilityId] * GameData.GetCurCostFactor());
        if (GameData.Player.Money < cost)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(446));
            return;
        }

        GameData.SetMoney(-cost);

        // The slot gets the catalog index and a UTC start time in a fixed format; the later time
        // and state reads parse that string.
        GameData.Building.FacilityId[emptySlot][buildingId] = facilityId;
        GameData.Building.Facility[emptySlot][buildingId] = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

        GameLogic.SystemMsg(LanguageBase.GetString(498));

        // CloseWindow2 also closes and clears the catalog window through CloseAllWindow, and
        // OpenWindow2 rebuilds the rows with the new slot.
        CloseWindow2();
        OpenWindow2(buildingId);
    }

    /// <summary>
    /// The object's ID is a slot index from an InitFacility row. A slot already flagged "yes" is
    /// ignored. The displayed rows are not rebuilt here, so the speed-up button changes on the next
    /// Update tick.
    /// </summary>
    public void ReduceFacilityTime(GameObject FacilityChild)
    {
        int index = FacilityChild.GetComponent<OptionData>().ID;
        if (GameData.Building.FacilityTimeReduce[index][buildingId] == "yes")
            return;

        int facility = GameData.Building.FacilityId[index][buildingId];

        int cost = GameConfig.Facility.ReduceCost[facility];

        if (GameLogic.GetRealTimeLong(GameData.Building.Facility[index][buildingId]) > 0.5f * GameConfig.Facility.NeedTime[facility])
        {
            cost /= 2;
        }

        if (GameData.Player.Gem < cost)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(444));
            return;
        }
        GameData.SetGem(-cost);

        GameData.Building.FacilityTimeReduce[index][buildingId] = "yes";

        GameLogic.SystemMsg(LanguageBase.GetString(445));
    }

    //付钱就可以开始建造了
    public void PayBuildCost()
    {
        // Refuses when the number of buildings under construction has reached
        // GameDefine.BuildBuildingLimit, before any money is checked.
        if (GameData.GetCurBuildBuildingNum() >= GameDefine.BuildBuildingLimit)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(565));
            return;
        }

        // Recomputed here rather than read from the prompt, so the charge follows the cost factor
        // in effect at the moment of payment.
        int cost = (int)(GameData.GetBuildInitCost(buildingId) * GameData.GetCurCostFactor());
        if (GameData.Player.Money < cost)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(446));
            return;
        }

        GameData.SetMoney(-cost);

        // BuildPay is set to 1 together with the state change, on the same path that charges the
        // money.
        GameData.Building.BuildPay[buildingId] = 1;
        // Setting state 1 makes UpdateUI show the build progress. The start time is written in UTC
        // with a fixed format, which the later time reads depend on.
        GameData.Building.State[buildingId] = 1;
        GameData.Building.BuildStartTime[buildingId] = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

        // Asks the scene to redraw its buildings, since the state change can affect their display.
        Game.GetComponent<GameLogic>().RefreshSceneBuildings();

        GameLogic.SystemMsg(LanguageBase.GetString(447));

        CloseWindow2();
        OpenWindow2(buildingId);

        GuideTip.CloseGuideTip(2);
    }

    /// <summary>
    /// A finished facility of type 0 cannot be removed while unsold stock (Num - SellNum) is below
    /// its FacilityEffect. For example, Num 100, SellNum 80 and an effect of 30 give 20 &lt; 30, so
    /// message 577 is shown.
    /// </summary>
    public void ShowDestroyTip(GameObject FObj)
    {
        int index = FObj.GetComponent<OptionData>().ID;

        int facility = GameData.Building.FacilityId[index][buildingId];

        //应用设施至少为一个  即如果建造个演播厅 则 设施数量-1>0
        if (GameConfig.Facility.Type[facility] == 0 
                && GameData.Building.Facility[index][buildingId] == "finish"
                && (GameData.Building.Num[buildingId] -GameData.Building.SellNum[buildingId]) < (int)GameConfig.Facility.FacilityEffect[facility])
        {
            GameLogic.SystemTip(LanguageBase.GetString(577));
            return;
        }                

        // Stored for DestroyFacility, which reads this slot when the destroy tip is confirmed.
        destroyFIndex = index;

        string output = string.Format(LanguageBase.GetString(576), LanguageBase.GetString(GameConfig.Facility.NameId[facility]));
        GameLogic.SystemTip_Destroy(output);
    }

    /// <summary>
    /// Rejects any destroyFIndex outside the slot range or pointing at an empty slot, so a stale or
    /// unset index does nothing.
    /// </summary>
    public void DestroyFacility()
    {
        if (destroyFIndex <= -1 || destroyFIndex > GameData.Building.Facility.Count-1)
            return;

        if (GameData.Building.FacilityId[destroyFIndex][buildingId] <= -1)
            return;

        int id = GameData.Building.FacilityId[destroyFIndex][buildingId];

        //应用设施至少为一个  即如果建造个演播厅 则 设施数量-1>0
        if(GameConfig.Facility.Type[id] == 0 && GameData.Building.Facility[destroyFIndex][buildingId] == "finish")
        {
            GameData.Building.Num[buildingId] -= (int)GameConfig.Facility.FacilityEffect[id];
        }

        // All three per-slot arrays are reset, so the slot looks never used to InitFacility,
        // BuildFacility and the speed-up check.
        GameData.Building.Facility[destroyFIndex][buildingId] = string.Empty;
        GameData.Building.FacilityId[destroyFIndex][buildingId] = -1;
        GameData.Building.FacilityTimeReduce[destroyFIndex][buildingId] = string.Empty;

        CloseWindow2();

        // OpenWindow2 also resets destroyFIndex to -1, so the same slot cannot be destroyed twice
        // by a repeated call.
        OpenWindow2(buildingId);
    }

    // Use this for initialization
    void Start()
    {
        // Caches child transforms found by path under thisUI; the other methods use them, so they
        // need Start to have run first.
        Info = thisUI.Find("window/img_back");
        list = thisUI.Find("window/img_back/list/scroll/grid");
        list_facility = thisUI.Find("window/facility/list/grid");

        ui_changeprice = thisUI.Find("window/changeprice");
        ui_changename = thisUI.Find("window/changename");
        ui_facility = thisUI.Find("window/facility");
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing is refreshed while the window is hidden, and timekeeping does not advance during
        // that time.
        if (!thisUI.gameObject.activeSelf)
            return;

        timekeeping += Time.deltaTime;
        // The counter is set back to 0 rather than reduced by perWorldTime, so the overshoot is
        // lost. With perWorldTime 1 and a total of 1.02, the next period starts again from 0.
        if (timekeeping >= GameDefine.perWorldTime)
        {
            timekeeping = 0;
            UpdateUI();
            UpdateFacility();
            UpdateChangePrice();
        }
    }
}
