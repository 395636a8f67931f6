/*
 * Runs the main loop of a building-sales management game as one Unity component. Update adds frame
 * time while the static TimeGo flag is set and, every GameDefine.perWorldTime seconds, advances
 * GameData's world clock and calls UpdateWorld. That call settles auctions, construction,
 * facilities, timed sales, news and side incomes, then redraws the UI. All state lives in static
 * GameData, GameConfig and GameDefine tables, largely parallel lists indexed by building, prefab
 * or goal id. Real-time cooldowns are stored as UTC strings, with empty meaning not running, and
 * are measured by GetRealTimeLong. Start assigns the static Game and GameUI transforms that the
 * static helpers need.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System;
using DG.Tweening;
using UnityEngine.Analytics;
using UnityEngine.Networking;
using UnityEngine.SceneManagement;

/// <summary>
/// Holds both per-instance timers and static state shared with other scripts. Static members keep
/// their values across scene loads, so InitVariable resets the animation counters and the ad state
/// when Start runs.
/// </summary>
public class GameLogic : MonoBehaviour
{
    /// <summary>
    /// Root of the UI hierarchy ("Canvas/UI"), set in Start; every Find path in this class such as
    /// "mainUI/..." or "information/..." is relative to it.
    /// </summary>
    public static Transform GameUI;
    /// <summary>
    /// The "Game" object, set in Start, which carries the UI_* window components reached through
    /// GetComponent.
    /// </summary>
    public static Transform Game;
    public static Transform Building;
    /// <summary>
    /// Ad reward state: -1 idle, 0 after ViewAd starts an award ad, 1 after ViewAdSuccess, and back
    /// to -1 once GetADAward pays out.
    /// </summary>
    public static int viewAD_Award = -1;
    public static int viewAD_Company = -1;
    public Transform UICamera;
    public Transform Scene_Buildings;
    public Transform Award;
    public Transform UI_Restore;
    public static bool IsVungleReady = true;
    /// <summary>
    /// Gates Update: while false, neither world time nor the click cooldown advances. Set by
    /// WorldTimeContinue and cleared by WorldTimePause.
    /// </summary>
    public static bool TimeGo;
    public static int OpenUICount;
    public static bool IsGetBigMoney;
    public static int Ani_GetMoneyNum;
    public static int Ani_SkillMsg;
    public static int Ani_Msg;

    /// <summary>
    /// Seconds accumulated toward the next world tick; reset to 0 on each tick, so any excess over
    /// perWorldTime is dropped.
    /// </summary>
    float timekeeping;
    /// <summary>
    /// Counts world ticks, not seconds, toward the next auto-save.
    /// </summary>
    float timekeeping_autosave;
    /// <summary>
    /// Seconds since the last click reward; starts at the full cooldown so the first click is
    /// allowed at once.
    /// </summary>
    float timekeeping_clickgetmoney;
    /// <summary>
    /// Restart clicks so far; Click_Restart restarts once this reaches confirmCountMax.
    /// </summary>
    int confirmCount;
    int confirmCountMax = 5;

    #region 公司名

    /// <summary>
    /// Shows the rename panel; ChangeName_Company handles its confirmation.
    /// </summary>
    public void OpenWindow_ChangeName(int buildingId)
    {
        GameUI.Find("mainUI/changename").gameObject.SetActive(true);
    }

    /// <summary>
    /// Rejects an empty name with a message and keeps the old one; otherwise stores the new company
    /// name, closes the panel and redraws the header so the name shows at once.
    /// </summary>
    public void ChangeName_Company(Text name)
    {
        if (name.text == string.Empty)
        {
            SystemMsg(LanguageBase.GetString(441));
            return;
        }
        GameData.Player.Name = name.text;
        CloseWindow_ChangeName();
        RefreshInformation();
        SystemMsg(LanguageBase.GetString(529));
    }

    public void CloseWindow_ChangeName()
    {
        GameUI.Find("mainUI/changename").gameObject.SetActive(false);
    }

    #endregion

    #region 建筑事件

    /// <summary>
    /// Appends a new building record. The id is the last id plus one, or 0 for the first, and every
    /// GameData.Building list receives exactly one entry here, so all lists stay the same length
    /// and the id works as an index into each of them while entries are only appended. A new
    /// per-building list must also be extended here, or reads by id will fall outside it.
    /// BuildingsId maps the prefab to its new id.
    /// </summary>
    public static void CreateBuilding(int prefabId)
    {
        int buildingId = 0;
        if (GameData.Buildings.Count > 0)
        {
            // Example: with ids 0, 1 and 2 stored, the next id is 3.
            buildingId = GameData.Buildings[GameData.Buildings.Count - 1] + 1;
        }
        GameData.Buildings.Add(buildingId);
        GameData.BuildingsId[prefabId] = buildingId;
        GameData.Building.prefabId.Add(prefabId);
        string name = LanguageBase.GetString(GameConfig.Building.NameId[prefabId]);
        GameData.Building.Name.Add(name);
        GameData.Building.curStudy.Add(0f);
        // State 0 is the not-yet-built stage; RefreshSceneBuildings maps building states 0 to 3
        // onto scene states 3 to 6.
        GameData.Building.State.Add(0);
        GameData.Building.BuildStartTime.Add(string.Empty);
        GameData.Building.Quality.Add(0);
        GameData.Building.Occupancy.Add(0f);
        // -1 marks an empty facility slot; the matching Facility strings start empty.
        GameData.Building.Facility0Id.Add(-1);
        GameData.Building.Facility1Id.Add(-1);
        GameData.Building.Facility2Id.Add(-1);
        GameData.Building.Facility3Id.Add(-1);
        GameData.Building.Facility4Id.Add(-1);
        GameData.Building.Facility0.Add(string.Empty);
        GameData.Building.Facility1.Add(string.Empty);
        GameData.Building.Facility2.Add(string.Empty);
        GameData.Building.Facility3.Add(string.Empty);
        GameData.Building.Facility4.Add(string.Empty);
        GameData.Building.FacilityTimeReduce0.Add(string.Empty);
        GameData.Building.FacilityTimeReduce1.Add(string.Empty);
        GameData.Building.FacilityTimeReduce2.Add(string.Empty);
        GameData.Building.FacilityTimeReduce3.Add(string.Empty);
        GameData.Building.FacilityTimeReduce4.Add(string.Empty);
        GameData.Building.Price.Add(0);
        GameData.Building.Income.Add(0);
        GameData.Building.Income_S.Add("0");
        // Units for sale come from the prefab's config; sales stop once SellNum reaches this.
        GameData.Building.Num.Add(GameConfig.Building.Num[prefabId]);
        GameData.Building.SellNum.Add(0);
        GameData.Building.BuildTimeReduce.Add(string.Empty);
        GameData.Building.BuildPay.Add(0);
    }

    /// <summary>
    /// Completes a won auction: rolls a cost factor, computes the price, creates the building,
    /// marks the prefab as sold in the world and opens its info window. It then rechecks goals,
    /// offers a hire if the building count hit a threshold, and charges salaries.
    /// </summary>
    void BuildingAuctionFinish(int prefabId)
    {
        // The factor is a float in the configured auction range, then capped by this prefab's own
        // CostReduce.
        float buildingReduce = UnityEngine.Random.Range(GameDefine.AuctionBuildingReduce[0], GameDefine.AuctionBuildingReduce[1]);
        if (buildingReduce > GameConfig.Building.CostReduce[prefabId])
        {
            buildingReduce = GameConfig.Building.CostReduce[prefabId];
        }
        // Cost is MaxCost times (factor + employee type-2 skill bonus), truncated to int and
        // capped at MaxCost. Example: MaxCost 1,000,000, factor 0.6 and bonus 0.1 give 700,000;
        // factor 0.95 with bonus 0.1 gives 1,050,000, capped back to 1,000,000.
        int buildingCost = (int)(GameConfig.Building.MaxCost[prefabId] * (buildingReduce + GameLogic.GetEmployeesEffect(2)));
        if (buildingCost > GameConfig.Building.MaxCost[prefabId])
        {
            buildingCost = GameConfig.Building.MaxCost[prefabId];
        }
        GameData.SetMoney(buildingCost);
        GameLogic.CreateBuilding(prefabId);
        GameData.World.BuildingSold[prefabId] = 1;
        // CreateBuilding just appended the id, so the last entry of Buildings is the new building.
        int myBuildingId = GameData.Buildings[GameData.Buildings.Count - 1];
        GameData.Building.State[myBuildingId] = 0;
        GameData.Player.BuildingNow.Add(myBuildingId);
        Game.GetComponent<UI_BuildingInfo>().OpenWindow2(myBuildingId);

        SystemTip(string.Format(LanguageBase.GetString(442), GetPopularMoneyNumber(buildingCost.ToString())));
        // These run after CreateBuilding, so the new building already counts toward goals and the
        // hire thresholds in CheckFindJob.
        CheckGoal();
        CheckFindJob();
        PaySalary();
    }

    /// <summary>
    /// An auction is running while AuctionId is above -1; once AuctionNeedTime has passed since
    /// Auction_Time it is settled and AuctionId goes back to -1, so it settles only once.
    /// </summary>
    void CheckBuildingAuction()
    {
        if (GameData.Player.AuctionId > -1 && GameData.IsTimeReady(GameData.Player.Auction_Time, GameDefine.AuctionNeedTime))
        {
            BuildingAuctionFinish(GameData.Player.AuctionId);
            GameData.Player.AuctionId = -1;
        }
    }

    /// <summary>
    /// Moves a building from construction to selling (state 2). A price of 0 is replaced with the
    /// recommended price before the price window opens. The building is removed from BuildingNow at
    /// its first match, and its row in the self-info list, named "B-" plus the id, is destroyed if
    /// present.
    /// </summary>
    void BuildingFinish(int buildingId)
    {
        GameData.Building.State[buildingId] = 2;
        if (GameData.Building.Price[buildingId] == 0)
        {
            GameData.Building.Price[buildingId] = GameData.GetBuildingRecommendPrice(buildingId);
        }
        SystemMsg(LanguageBase.GetString(443));
        Game.GetComponent<UI_BuildingInfo>().OpenWindow2(buildingId);
        Game.GetComponent<UI_BuildingInfo>().OpenWindow_ChangePrice();

        for (int i = 0; i < GameData.Player.BuildingNow.Count; i++)
        {
            if (GameData.Player.BuildingNow[i] == buildingId)
            {
                GameData.Player.BuildingNow.RemoveAt(i);
                break;
            }
        }

        Transform obj = GameUI.Find("mainUI/selfinfo/building/list/grid/B-" + (buildingId).ToString());
        if (obj == null) return;
        Destroy(obj.gameObject);
    }

    /// <summary>
    /// Called for every owned building on each scene refresh. Only state 1 (under construction) is
    /// checked; BuildingFinish runs once the remaining build time reaches 0, after which the state
    /// is 2 and later calls return early.
    /// </summary>
    public void UpdateBuildingNow(int buildingId)
    {
        if (GameData.Building.State[buildingId] != 1) return;
        float leftTime = GameData.GetBuildLeftTime(buildingId);

        if (leftTime <= 0)
        {
            BuildingFinish(buildingId);
            return;
        }
    }

    /// <summary>
    /// Announces a finished facility. Type-0 facilities also change the building's unit count
    /// through SetBuildingNum with the facility effect truncated to int. The tip gains an extra
    /// sentence when the facility type matches the world's hot type, and another when a non-type-0
    /// facility finishes on a building that is already selling.
    /// </summary>
    void FacilityBuildFinish(int buildingId, int FacilityId)
    {
        if (GameConfig.Facility.Type[FacilityId] == 0)
        {
            GameData.SetBuildingNum(buildingId, (int)GameConfig.Facility.FacilityEffect[FacilityId]);
        }
        string tip = string.Format(LanguageBase.GetString(420), GameData.Building.Name[buildingId], LanguageBase.GetString(GameConfig.Facility.NameId[FacilityId]));
        if (GameData.World.HotFacilityType == GameConfig.Facility.Type[FacilityId])
        {
            string tip2 = string.Format(LanguageBase.GetString(421), LanguageBase.GetString(GameConfig.Facility.TypeNameId[GameData.World.HotFacilityType]));
            tip += tip2;
        }
        if (GameConfig.Facility.Type[FacilityId] != 0 && GameData.Building.State[buildingId] == 2)
        {
            tip += LanguageBase.GetString(557);
        }
        SystemTip(tip);
    }

    /// <summary>
    /// Scans facility slot lists: i is the slot index and j the position within that slot's list,
    /// used as the building id. A slot in state 2 whose remaining time has run out is announced,
    /// and its string is set to "finish" after FacilityBuildFinish runs.
    /// </summary>
    void CheckBuildingFacility()
    {
        for (int i = 0; i < GameData.Building.Facility.Count; i++)
        {
            for (int j = 0; j < GameData.Building.Facility[i].Count; j++)
            {
                int buildingId = j;
                if (GameData.GetFacilityState(buildingId, i) == 2)
                {
                    int FacilityId = GameData.Building.FacilityId[i][buildingId];
                    if (GameData.GetFacilityLeftTime(buildingId, i) <= 0)
                    {
                        FacilityBuildFinish(buildingId, FacilityId);
                        GameData.Building.Facility[i][buildingId] = "finish";
                    }
                }
            }
        }
    }

    /// <summary>
    /// Real seconds since the last sales pass. With no Sell_Time recorded yet it reports
    /// SellNeedTime as the elapsed time.
    /// </summary>
    float GetLastSellTimePast()
    {
        if (GameData.Player.Sell_Time == string.Empty)
        {
            return GameDefine.SellNeedTime;
        }
        return GetRealTimeLong(GameData.Player.Sell_Time);
    }



    /// <summary>
    /// Units a building can sell in one cycle, capped at the units it has left. Example: 40 per
    /// cycle with 25 left gives 25.
    /// </summary>
    int GetSellNum(int buildingId)
    {
        int sellNum = GameData.GetBuildingCanSellNum(buildingId);
        if (sellNum > GameData.GetBuildingLeftNum(buildingId))
        {
            sellNum = GameData.GetBuildingLeftNum(buildingId);
        }
        return sellNum;
    }

    /// <summary>
    /// Settles sales in whole cycles of GetCurSellNeedTime seconds measured from the stored UTC
    /// Sell_Time, which also covers time spent away from the game. Each selling building sells its
    /// per-cycle amount times the cycle count, capped at what is left; proceeds go to the
    /// building's income and to the player's money and month money. Sell_Time is reset to now after
    /// the loop even when no units sold.
    /// </summary>
    void CheckBuildingSold()
    {
        if (GetLastSellTimePast() < GameData.GetCurSellNeedTime()) return;

        // The cycle count is rounded, not floored: 80 s elapsed at 30 s per cycle gives 2.67, so 3
        // cycles; 100 s gives 3.33, so 3 cycles.
        int sellTime = Mathf.RoundToInt(GetLastSellTimePast() / GameData.GetCurSellNeedTime());
        long moneyAll = 0;
        int soldAll = 0;

        for (int i = 0; i < GameData.Building.Name.Count; i++)
        {
            if (GameData.Building.State[i] == 2)
            {
                // Multiplying by the cycle count can pass what is left, so it is capped again
                // below.
                int sellnum = GetSellNum(i) * sellTime;
                if (sellnum > GameData.GetBuildingLeftNum(i))
                {
                    sellnum = GameData.GetBuildingLeftNum(i);
                }
                // Price extremes are checked before totals change, using this sale's unit count.
                CheckLowHighPriceBuildings(GameData.Building.Price[i], sellnum, GameData.GetBuildingRecommendPrice(i));
                // perLarge scales the price to money units; the result is added to both the
                // building's income and the pass total.
                long moneyOne = sellnum * GameData.Building.Price[i] * GameDefine.perLarge;
                moneyAll += moneyOne;
                soldAll += sellnum;
                GameData.Building.SellNum[i] += sellnum;
                GameData.Building.Income[i] += moneyOne;

                GameData.Player.Sell_Num += sellnum;

                // Sold out: state 3 stops this building from selling in later passes, its income
                // is recorded through SetSingleIncome, and goals are rechecked since the sale may
                // complete one.
                if (GameData.Building.SellNum[i] >= GameData.Building.Num[i])
                {
                    GameData.Building.State[i] = 3;
                    GameData.SetSingleIncome(i);
                    CheckGoal();
                }
                if (sellnum > 0)
                {
                    string msg_sold = string.Format(LanguageBase.GetString(511), GameData.Building.Name[i], sellnum);
                    SystemMsg_Sell(msg_sold);
                    int prefabId = GameData.Building.prefabId[i];
                    // The scene object named by the prefab id, created in InitScene, plays its
                    // move-in animation.
                    Scene_Buildings.Find(prefabId + "/livein").GetComponent<Animator>().SetTrigger("livein");
                }
            }

        }
        GameData.Player.Sell_Time = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
        if (moneyAll > 0)
        {
            GameData.SetMoney_L(moneyAll);
            GameData.SetMonthMoney_L(moneyAll);

            // The summary tip only shows when two or more cycles were settled at once, such as
            // after time away.
            if (sellTime >= 2)
            {
                SystemTip(string.Format(LanguageBase.GetString(448), soldAll.ToString(), GetPopularMoneyNumber(moneyAll.ToString())));
            }
            // Completion, game-over and hot-facility checks only run when money was earned in this
            // pass.
            CheckAllDone();
            CheckOver();
            CheckHotFacilityTypeEvent(soldAll);
        }
    }

    /// <summary>
    /// Tracks runs of sales priced well below or well above the current average. A low run counts
    /// units sold below LowPriceCondition times the average; a high run counts units above
    /// HighPriceCondition times the average that are also above the recommended price. Each
    /// qualifying sale resets the opposite run. Reaching a threshold starts or extends a timed tax
    /// award or cost punishment.
    /// </summary>
    void CheckLowHighPriceBuildings(int price, int sellnum, int rePrice)
    {
        // Nothing is recorded for zero units or a non-positive price.
        if (sellnum <= 0) return;
        if (price <= 0) return;
        // Example: average 2000 and price 3000 give a ratio of 1.5; if that exceeds
        // HighPriceCondition and 3000 is above the recommended price, the sold units join the high
        // run. A price equal to the average counts toward neither run.
        int averagePrice = GameData.GetCurAveragePrice();
        if (price < averagePrice)
        {
            if ((float)price / (float)averagePrice < GameDefine.LowPriceCondition)
            {
                GameData.Player.HighPriceBuildings = 0;
                GameData.Player.LowPriceBuildings += sellnum;
            }
        }
        else if (price > averagePrice)
        {
            // If the average is 0, any positive price takes this branch and the float ratio is
            // infinity.
            if ((float)price / (float)averagePrice > GameDefine.HighPriceCondition && price > rePrice)
            {
                GameData.Player.LowPriceBuildings = 0;
                GameData.Player.HighPriceBuildings += sellnum;
            }
        }

        if (GameData.Player.LowPriceBuildings >= GameDefine.LowPriceAwardCondition)
        {
            GameData.Player.LowPriceBuildings = 0;
            // The start time is only set when no award is running and the duration is added on, so
            // repeated awards extend one running timer instead of restarting it.
            if (GameData.Player.LowPriceAward_Time == string.Empty)
            {
                GameData.Player.LowPriceAward_Time = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            }
            GameData.Player.LowPriceAward_LeftTime += GameDefine.LowPriceAwardTime;
            // Minutes are seconds divided by 60; the percentage is the award tax as a share of the
            // normal TaxFactor.
            string msg = string.Format(LanguageBase.GetString(544), GameDefine.LowPriceAwardTime / 60, GameDefine.LowPriceAward_Tax / GameDefine.TaxFactor * 100);
            SystemTip(msg);
        }
        if (GameData.Player.HighPriceBuildings >= GameDefine.HighPricePunishCondition)
        {
            GameData.Player.HighPriceBuildings = 0;
            if (GameData.Player.HighPricePunish_Time == string.Empty)
            {
                GameData.Player.HighPricePunish_Time = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
            }
            GameData.Player.HighPricePunish_LeftTime += GameDefine.HighPricePunishTime;
            string msg = string.Format(LanguageBase.GetString(545), GameDefine.HighPricePunishTime / 60, GameDefine.HighPricePunish_CostAdd * 100);
            SystemTip(msg);
        }
        // Applies a timer that just started right away instead of waiting for the next world tick.
        CheckLowHighPriceEffect();
    }

    /// <summary>
    /// Applies or expires the two price timers. Each runs from its start time for LeftTime seconds:
    /// while running, the award sets TaxFactor to LowPriceAward_Tax and the punishment sets
    /// HighPricePunishState to 1. Once elapsed time reaches LeftTime, the start time is cleared,
    /// the effect reverts and LeftTime returns to 0. Example: LeftTime 1800 with 1900 s elapsed
    /// ends the timer.
    /// </summary>
    void CheckLowHighPriceEffect()
    {
        if (GameData.Player.LowPriceAward_Time != string.Empty)
        {
            float timePast = GameLogic.GetRealTimeLong(GameData.Player.LowPriceAward_Time);
            if (timePast >= GameData.Player.LowPriceAward_LeftTime)
            {
                GameData.Player.LowPriceAward_Time = string.Empty;
                GameData.Player.TaxFactor = GameDefine.TaxFactor;
                GameData.Player.LowPriceAward_LeftTime = 0f;
            }
            else
            {
                GameData.Player.TaxFactor = GameDefine.LowPriceAward_Tax;
            }
        }

        if (GameData.Player.HighPricePunish_Time != string.Empty)
        {
            float timePast = GameLogic.GetRealTimeLong(GameData.Player.HighPricePunish_Time);
            if (timePast >= GameData.Player.HighPricePunish_LeftTime)
            {
                GameData.Player.HighPricePunish_Time = string.Empty;
                GameData.Player.HighPricePunishState = 0;
                GameData.Player.HighPricePunish_LeftTime = 0f;
            }
            else
            {
                GameData.Player.HighPricePunishState = 1;
            }
        }
    }

    /// <summary>
    /// Shows the auction hint button for the first unsold prefab not already under auction, when
    /// the player's money covers its MaxCost and no auction is running. Nothing changes once all is
    /// done or while fewer than two buildings are owned. If every prefab is sold or under auction,
    /// buildingId stays 0 and the check uses prefab 0's cost.
    /// </summary>
    void CheckCanAuction()
    {
        if (GameData.Player.AllDone == 1) return;
        if (GameData.Building.Name.Count < 2) return;

        int buildingId = 0;
        for (int i = 0; i < GameData.World.BuildingSold.Count; i++)
        {
            if (GameData.World.BuildingSold[i] == 0 && GameData.Player.AuctionId != i)
            {
                buildingId = i;
                // The chosen id is stored on the button for Map_MoveToCanAuction.
                GameUI.Find("mainUI/btn_auctiontip").GetComponent<OptionData>().ID = buildingId;
                break;
            }
        }
        if (GameData.Player.Money >= GameConfig.Building.MaxCost[buildingId] && GameData.Player.AuctionId == -1)
        {
            GameUI.Find("mainUI/btn_auctiontip").gameObject.SetActive(true);
        }
        else
        {
            GameUI.Find("mainUI/btn_auctiontip").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Pans the main camera over 0.5 s to the scene building whose id the hint button holds; ids
    /// outside the building table are ignored.
    /// </summary>
    public void Map_MoveToCanAuction(GameObject btntip)
    {
        int buildingId = btntip.GetComponent<OptionData>().ID;
        if (buildingId < 0 || buildingId >= GameConfig.Building.NameId.Length) return;
        Vector3 buildingPos = Scene_Buildings.Find(buildingId.ToString()).position;
        UnityEngine.Camera.main.transform.DOMoveX(buildingPos.x, 0.5f);
        UnityEngine.Camera.main.transform.DOMoveY(buildingPos.y, 0.5f);
    }

    /// <summary>
    /// Per-tick building pipeline. The price timers are refreshed before sales run, a finished
    /// auction creates its building before facilities and sales are scanned, and the auction hint
    /// is evaluated last against the money left after this tick's sales.
    /// </summary>
    void CheckBuilding()
    {
        CheckLowHighPriceEffect();
        CheckBuildingAuction();
        CheckBuildingFacility();
        CheckBuildingSold();
        CheckCanAuction();
    }

    /// <summary>
    /// Click handler for a scene building; ID2 is the display state written by
    /// RefreshSceneBuildings. States 0 (beyond the first five unsold prefabs) and 2 (under auction)
    /// only show a message, state 1 opens the auction window for the prefab, and the owned states 3
    /// to 6 open the building info for the prefab's building id.
    /// </summary>
    public void OpenWindow_BuildingInfo(GameObject buildingObj)
    {
        int stateId = buildingObj.GetComponent<OptionData>().ID2;
        if (stateId == 0)
        {
            SystemMsg(LanguageBase.GetString(490));
            return;
        }
        else if (stateId == 2)
        {
            SystemMsg(LanguageBase.GetString(521));
            return;
        }
        int prefabId = buildingObj.GetComponent<OptionData>().ID;

        if (stateId == 1)
        {
            Game.GetComponent<UI_Auction>().OpenWindow(prefabId);
        }
        else
        {
            int buildingId = GameData.BuildingsId[prefabId];
            Game.GetComponent<UI_BuildingInfo>().OpenWindow2(buildingId);
        }
    }

    #endregion

    /// <summary>
    /// Offers a hire when the number of owned buildings equals an entry of FindJobCondition. The
    /// entry's index k selects employee level k + 1, and the first employee of that level not yet
    /// hired gets the tip and the job window. Example: conditions {1, 3, 5} with 3 buildings owned
    /// give k = 1, so a level-2 employee is offered; 2 buildings match nothing and return.
    /// </summary>
    void CheckFindJob()
    {
        int k = Array.IndexOf(GameDefine.FindJobCondition, GameData.GetMyBuildingCount());
        if (k < 0) return;
        for (int i = 0; i < GameConfig.Employees.NameId.Length; i++)
        {
            if (GameConfig.Employees.Level[i] == k + 1 && !GameData.IsHaveEmployee(i))
            {
                SystemTip(LanguageBase.GetString(581));
                Game.GetComponent<UI_FindJob>().OpenWindow(i);
                return;
            }
        }
    }

    /// <summary>
    /// Sums the effect of every skill of every hired employee whose skill type equals employeeType;
    /// skill slots holding -1 are skipped. Returns 0 with no employees, and matching skills add up,
    /// e.g. 0.05 + 0.1 = 0.15. Type 2 feeds the auction cost in BuildingAuctionFinish.
    /// </summary>
    public static float GetEmployeesEffect(int employeeType)
    {
        float effect = 0;
        for (int i = 0; i < GameData.Player.Employees.Count; i++)
        {
            int employeeId = GameData.Player.Employees[i];
            for (int j = 0; j < GameConfig.Employees.Skills[employeeId].Length; j++)
            {
                int skillId = GameConfig.Employees.Skills[employeeId][j];
                if (skillId > -1 && GameConfig.EmployeesSkill.Type[skillId] == employeeType)
                {
                    effect += GameConfig.EmployeesSkill.Effect[skillId];
                }
            }
        }
        return effect;
    }

    /// <summary>
    /// Drives the "show" bool on the son button's Animator.
    /// </summary>
    public void UpdateBtnSonState(bool show)
    {
        if (show)
        {
            GameUI.Find("mainUI/function/btn_son").GetComponent<Animator>().SetBool("show", true);
        }
        else
        {
            GameUI.Find("mainUI/function/btn_son").GetComponent<Animator>().SetBool("show", false);
        }
    }

    /// <summary>
    /// Picks a random investment kind when none is pending and lifetime son income has not passed
    /// maxSonEarn. The int overload of Random.Range excludes its maximum, so the kind is always a
    /// valid index into Son.Earn.
    /// </summary>
    void SonInvest()
    {
        if (GameData.Son.InvestKind > -1) return;
        if (GameData.Son.AllIncome > GameDefine.maxSonEarn)
        {
            return;
        }
        GameData.Son.InvestKind = UnityEngine.Random.Range(0, GameData.Son.Earn.Length);
        UpdateBtnSonState(true);
    }

    /// <summary>
    /// Settles an investment once its start time is set and SonInvestNeedTime has passed. A kind
    /// chosen but not yet started (empty InvestTime) keeps the button in its show state on every
    /// tick.
    /// </summary>
    void CheckSonInvest()
    {
        if (GameData.Son.InvestKind > -1 && GameData.Son.InvestTime != string.Empty && GameData.IsTimeReady(GameData.Son.InvestTime, GameDefine.SonInvestNeedTime))
        {
            SonInvestFinish();
        }
        if (GameData.Son.InvestKind > -1 && GameData.Son.InvestTime == string.Empty)
        {
            UpdateBtnSonState(true);
        }
    }

    /// <summary>
    /// Resolves an investment. Success is certain once the base chance plus the accumulated bonus
    /// reaches SonInvestSuccessProb[0]; otherwise a roll in [0, SonInvestProb[0]) must fall below
    /// that chance. Each failure adds SonInvestFaildAward to the bonus and each success resets it.
    /// The result is logged in Son.News with type 0 (fail), 1 (success) or 2 (big success), the
    /// investment is cleared, and the earnings, 0 on failure, go to money and month money.
    /// </summary>
    void SonInvestFinish()
    {
        bool isSuccess = false;
        float successProb = GameDefine.SonInvestSuccessProb[1] + GameData.Son.SuccessRateUp;
        if (successProb >= GameDefine.SonInvestSuccessProb[0])
        {
            isSuccess = true;
        }
        else if (UnityEngine.Random.Range(0f, GameDefine.SonInvestProb[0]) < successProb)
        {
            isSuccess = true;
        }

        string msg = LanguageBase.GetString(449);
        // The int overload excludes the maximum, so earnings run from SonInvestIncome[0] up to
        // SonInvestIncome[1] - 1.
        int earn = UnityEngine.Random.Range(GameDefine.SonInvestIncome[0], GameDefine.SonInvestIncome[1]);
        int investIsSuccess = 1;
        if (!isSuccess)
        {
            msg = LanguageBase.GetString(450);
            earn = 0;
            investIsSuccess = 0;
            GameData.Son.SuccessRateUp += GameDefine.SonInvestFaildAward;
        }
        else
        {
            GameData.Son.SuccessRateUp = 0;
            if (UnityEngine.Random.Range(0f, GameDefine.SonInvestBigIncomeProb[0]) < GameDefine.SonInvestBigIncomeProb[1])
            {
                // Example: 2000 earned with a factor of 2.5 becomes 5000, truncated to int.
                earn = (int)(earn * GameDefine.SonInvestBigIncomeFactor);
                investIsSuccess = 2;
            }
        }

        string investName = LanguageBase.GetString(GameDefine.SonInvestName[GameData.Son.InvestKind]);
        msg = string.Format(msg, investName, GetPopularMoneyNumber(earn.ToString()));
        GameData.Son.News.Add(msg);
        GameData.Son.NewsType.Add(investIsSuccess);
        SystemTip(msg);
        GameData.Son.InvestKind = -1;
        GameData.Son.InvestTime = string.Empty;
        Game.GetComponent<UI_Son>().OpenWindow();
        GameData.SetMoney(earn);
        GameData.SetMonthMoney(earn);

    }

    /// <summary>
    /// Click reward with a cooldown counted by Update only while world time runs. Once lifetime
    /// click money reaches maxClickEarn it only shows a message. Each click pays either a fixed gem
    /// amount, when a roll in [0, GemProb[0]) falls under GemProb[1], or a random money amount;
    /// both SetGem and SetMoney are still called, one of them with 0.
    /// </summary>
    public void ClickGetMoney()
    {
        if (timekeeping_clickgetmoney < GameDefine.ClickGetMoney_cooldown[0]) return;

        if (GameData.Player.ClickMoney >= GameDefine.maxClickEarn)
        {
            SystemMsg(LanguageBase.GetString(582));
            return;
        }

        int money = 0, gem = 0;
        GameUI.Find("mainUI/function/makemoney/btn_getmoney").GetComponent<Animator>().SetTrigger("get");

        if (UnityEngine.Random.Range(0.0f, GameDefine.ClickGetMoney_GemProb[0]) < GameDefine.ClickGetMoney_GemProb[1])
        {
            gem = GameDefine.ClickGetMoney_Gem;
            string msg = string.Format(LanguageBase.GetString(538), GameDefine.ClickGetMoney_Gem);
            SystemTip(msg);
        }
        else
        {
            // Float range times ClickGetMoney_base, truncated. Example: 1.37 times a base of 100
            // gives 137.
            money = (int)(UnityEngine.Random.Range(GameDefine.ClickGetMoney_range[0], GameDefine.ClickGetMoney_range[1]) * GameDefine.ClickGetMoney_base);
            GameData.Player.ClickMoney += money;
            Analytics.CustomEvent("ClickBitCoin", new Dictionary<string, object>
            {
                { "num", GameData.Player.ClickMoney }
            });
        }
        // Resetting the timer starts the cooldown; the slider is hidden again by an Invoke after
        // the same number of seconds.
        timekeeping_clickgetmoney = 0;
        GameUI.Find("mainUI/function/makemoney/btn_getmoney/Slider").gameObject.SetActive(true);
        Invoke("ClickGetMoneyAniOver", GameDefine.ClickGetMoney_cooldown[0]);
        GameData.SetGem(gem);
        GameData.SetMoney(money);
        GuideTip.CloseGuideTip(1);
    }

    void ClickGetMoneyAniOver()
    {
        GameUI.Find("mainUI/function/makemoney/btn_getmoney/Slider").gameObject.SetActive(false);
    }

    /// <summary>
    /// Two timed side incomes on a real-time cooldown of ClickGetMoney_cooldown[index + 1] seconds
    /// since MakeMoney_Time[index]. Index 0 is a gamble needing at least ClickGetMoney2_Need money:
    /// the first play always wins the top amount, later plays win a random amount or lose the
    /// stake. Index 1 pays a random amount. The button animates, the time is stamped and the amount
    /// applied through SetMoney, negative on a loss.
    /// </summary>
    public void ClickGetMoney2(int index)
    {
        bool canGet = true;
        if (GameData.Player.MakeMoney_Time[index] != string.Empty)
        {
            string time_last = GameData.Player.MakeMoney_Time[index];
            float timePast = GetRealTimeLong(time_last);
            if (timePast < GameDefine.ClickGetMoney_cooldown[index + 1])
            {
                canGet = false;
            }
        }

        if (!canGet)
        {
            SystemMsg(LanguageBase.GetString(546));
            return;
        }

        string msg = string.Empty;
        int addMoney = 0;
        if (index == 0)
        {
            if (GameData.Player.Money < GameDefine.ClickGetMoney2_Need)
            {
                SystemMsg(string.Format(LanguageBase.GetString(547), GameDefine.ClickGetMoney2_Need));
                return;
            }
            if (GameData.Player.FirstLuckWin == 0)
            {
                GameData.Player.FirstLuckWin = 1;
                // Example: a range top of 3 and income of 1000 make the first win 3000.
                addMoney = (int)(GameDefine.ClickGetMoney2_range[1] * GameDefine.ClickGetMoney2_Income);
                msg = string.Format(LanguageBase.GetString(548), addMoney);
            }
            else
            {
                if (UnityEngine.Random.Range(0f, GameDefine.ClickGetMoney2_WinProb[0]) < GameDefine.ClickGetMoney2_WinProb[1])
                {
                    addMoney = (int)(UnityEngine.Random.Range(GameDefine.ClickGetMoney2_range[0], GameDefine.ClickGetMoney2_range[1]) * GameDefine.ClickGetMoney2_Income);
                    msg = string.Format(LanguageBase.GetString(548), GetPopularMoneyNumber(addMoney.ToString()));
                }
                else
                {
                    // A loss takes back exactly the required stake.
                    addMoney = -GameDefine.ClickGetMoney2_Need;
                    msg = string.Format(LanguageBase.GetString(549), GetPopularMoneyNumber(GameDefine.ClickGetMoney2_Need.ToString()));
                }
            }
        }
        else if(index == 1)
        {
            addMoney = (int)UnityEngine.Random.Range(GameDefine.ClickGetMoney3_range[0], GameDefine.ClickGetMoney3_range[1]);
            msg = string.Format(LanguageBase.GetString(550), GetPopularMoneyNumber(addMoney.ToString()));
        }

        // Index 0 drives btn_getmoney2 and index 1 btn_getmoney3.
        GameUI.Find("mainUI/function/makemoney/btn_getmoney" + (index + 2).ToString()).GetComponent<Animator>().SetTrigger("get");
        GameData.Player.MakeMoney_Time[index] = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

        RefreshBtns_MakeMoney();
        SystemTip(msg);
        GuideTip.CloseGuideTip(1);
        GameData.SetMoney(addMoney);
    }

    /// <summary>
    /// Updates the countdown on both side-income buttons. A button with no timestamp or an expired
    /// cooldown hides its slider and text; otherwise the slider shows the remaining fraction and
    /// the text the time left. Example: cooldown 600 s with 150 s elapsed gives 0.75 and "7:30".
    /// </summary>
    void RefreshBtns_MakeMoney()
    {
        for (int i = 0; i < 2; i++)
        {
            Transform trans = GameUI.Find("mainUI/function/makemoney/btn_getmoney" + (i + 2).ToString());

            bool showcountdown = true;
            if (GameData.Player.MakeMoney_Time[i] == string.Empty)
            {
                showcountdown = false;
            }
            else
            {
                float time_all = GameDefine.ClickGetMoney_cooldown[i + 1];
                float timepast = GetRealTimeLong(GameData.Player.MakeMoney_Time[i]);
                if (timepast >= time_all)
                {
                    showcountdown = false;
                }
                else
                {
                    trans.Find("Slider").GetComponent<Slider>().value = (time_all - timepast) / time_all;
                    trans.Find("time").GetComponent<Text>().text = GetCountdown(time_all - timepast);
                }

            }
            trans.Find("Slider").gameObject.SetActive(showcountdown);
            trans.Find("time").gameObject.SetActive(showcountdown);

        }

    }

    /// <summary>
    /// Raises every company price by the current rise scale, capped at maxCompanyValue. Example:
    /// 1,000,000 with a scale of 0.05 becomes 1,050,000.
    /// </summary>
    void CompanyRise()
    {
        for (int i = 0; i < GameData.World.CompanyPrice.Count; i++)
        {
            long price = (long)(GameData.World.CompanyPrice[i] * (1 + GameData.GetCompanyRiseScale()));
            if (price > GameDefine.maxCompanyValue)
            {
                price = GameDefine.maxCompanyValue;
            }
            GameData.World.CompanyPrice[i] = price;
        }
    }

    /// <summary>
    /// Entries in the player's event record are written as the current world year in square
    /// brackets followed by the event text.
    /// </summary>
    public static void RecordEvent(int eventType, long param)
    {
        string text = string.Empty;
        if (eventType == 0)
        {
            text = string.Empty;
        }
        else if (eventType == 1)
        {

        }
        text = string.Format("[{0}]{1}", GameData.World.Time[0], text);
        GameData.Player.EventRecord.Add(text);
    }

    /// <summary>
    /// Latches AllDone to 1 the first time every building is sold; once set, it is never recomputed
    /// here.
    /// </summary>
    void CheckAllDone()
    {
        if (GameData.Player.AllDone >= 1) return;
        if (GameData.IsAllSold())
        {
            GameData.Player.AllDone = 1;
        }
        else
        {
            GameData.Player.AllDone = 0;
        }
    }

    /// <summary>
    /// Shows the end screen and the new-game button whenever AllDone is set; called after sales and
    /// at start-up.
    /// </summary>
    void CheckOver()
    {
        if (GameData.Player.AllDone >= 1)
        {
            GameUI.Find("ui_over").gameObject.SetActive(true);
            GameUI.Find("mainUI/btn_newgame").gameObject.SetActive(true);
        }
    }

    public void CloseOverWindow()
    {
        GameUI.Find("ui_over").gameObject.SetActive(false);
    }

    /// <summary>
    /// Marks each pending goal (state 0) as reached (state 1) once its progress reaches 1,
    /// announcing it and writing an event record when the goal's NeedRecord is above 0. The goal
    /// button's tip dot shows while any goal is in state 1.
    /// </summary>
    public static void CheckGoal()
    {
        bool goalTip = false;
        for (int i = 0; i < GameData.Player.Goal.Count; i++)
        {
            if (GameData.Player.Goal[i] == 0 && GetOneGoalProgress(i) >= 1f)
            {
                GameData.Player.Goal[i] = 1;
                SystemTip(string.Format(LanguageBase.GetString(452), LanguageBase.GetString(GameConfig.Goal.InfoId[i])));

                int recordType = GameConfig.Goal.NeedRecord[i];
                if (recordType > 0)
                {
                    long param = GameConfig.Goal.Condition[i];
                    RecordEvent(recordType, param);
                }
            }
            if (GameData.Player.Goal[i] == 1)
            {
                goalTip = true;
            }
        }
        GameUI.Find("mainUI/function/img_back/btns/btn_goal/tip").gameObject.SetActive(goalTip);
    }

    /// <summary>
    /// Progress toward one goal as a fraction capped at 1: type 0 uses owned buildings, 3 lifetime
    /// money, 4 the GetBuildingSoldNum count and 5 hired employees; other types report 0. Example:
    /// condition 10 with 4 buildings owned gives 0.4.
    /// </summary>
    public static float GetOneGoalProgress(int goal)
    {
        float progress = 0;
        if (GameConfig.Goal.Type[goal] == 0)
        {
            progress = (float)GameData.GetMyBuildingCount() / (float)GameConfig.Goal.Condition[goal];
        }
        else if (GameConfig.Goal.Type[goal] == 3)
        {
            progress = (float)GameData.Player.AllMoney / (float)GameConfig.Goal.Condition[goal];
        }
        else if (GameConfig.Goal.Type[goal] == 4)
        {
            progress = (float)GameData.GetBuildingSoldNum() / (float)GameConfig.Goal.Condition[goal];
        }
        else if (GameConfig.Goal.Type[goal] == 5)
        {
            progress = (float)GameData.Player.Employees.Count / (float)GameConfig.Goal.Condition[goal];
        }
        if (progress > 1)
            progress = 1;
        return progress;
    }

    /// <summary>
    /// Runs the calendar events, then expires news. Only news with a positive EffectiveTime and
    /// state 0 can expire; once its real-time age reaches EffectiveTime it becomes state 2 and
    /// GameNews handles the expiry. The news tip shows while any such item is still live.
    /// </summary>
    void CheckNews()
    {
        CheckEvent();
        CheckEventOther();
        //检查行情状态是否过期
        bool tip = false;
        // Walking from the end keeps the unvisited indices valid if an entry is removed during the
        // pass.
        for (int i = GameData.News.Info.Count - 1; i >= 0; i--)
        {
            if (GameData.News.EffectiveTime[i] > 0 && GameData.News.State[i] == 0)
            {
                float timePast = GetRealTimeLong(GameData.News.CreateTime[i]);
                float timeLeft = GameData.News.EffectiveTime[i] - timePast;
                if (timeLeft <= 0)
                {
                    GameData.News.State[i] = 2;
                    GameNews.DealWithNewsOnExpired(i);
                    continue;
                }
                tip = true;
            }
        }
        if (tip)
        {
            GameUI.Find("mainUI/function/img_back/btns/btn_news/tip").gameObject.SetActive(true);
        }
        else
        {
            GameUI.Find("mainUI/function/img_back/btns/btn_news/tip").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Fires calendar events when the world clock matches configured times exactly: the tax
    /// reminder and the tax itself on fields 2 to 4, the company price rise on fields 1 to 4.
    /// Random player events (employee bonus, bad news, son investment) only start once the world
    /// clock reaches eventTime, and each also needs a match on fields 3 and 4 plus a roll in [0,
    /// prob[0]) below prob[1].
    /// </summary>
    void CheckEvent()
    {
        int[] worldTime = GameData.World.Time;

        //世界事件
        if (GameDefine.TaxTipTime[0] == worldTime[2] && GameDefine.TaxTipTime[1] == worldTime[3] && GameDefine.TaxTipTime[2] == worldTime[4])
        {
            // TaxFactor times 100 shows the current rate as a percentage, including any low-price
            // award rate in force.
            string msg = string.Format(LanguageBase.GetString(537), GameData.Player.TaxFactor * 100);
            SystemTip(msg);
        }
        if (GameDefine.TaxTime[0] == worldTime[2] && GameDefine.TaxTime[1] == worldTime[3] && GameDefine.TaxTime[2] == worldTime[4])
        {
            GameNews.SendNews((int)NewsType.Tax);
            GameData.SetMonthMoney(-1);
        }
        if (GameDefine.CompanyRiseTime[0] == worldTime[1] && GameDefine.CompanyRiseTime[1] == worldTime[2] && GameDefine.CompanyRiseTime[2] == worldTime[3] && GameDefine.CompanyRiseTime[3] == worldTime[4])
        {
            CompanyRise();
        }
        //玩家事件
        if (GetTimeLong(GameDefine.eventTime) >= 0)
        {
            if (GameDefine.EmployeeOutsideTime[0] == worldTime[3] && GameDefine.EmployeeOutsideTime[1] == worldTime[4] && UnityEngine.Random.Range(0f, GameDefine.EmployeeOutsideProb[0]) < GameDefine.EmployeeOutsideProb[1])
            {
                EmployeeOutside();
            }

            if (GameDefine.BadThingTime[0] == worldTime[3] && GameDefine.BadThingTime[1] == worldTime[4] && UnityEngine.Random.Range(0f, GameDefine.BadThingProb[0]) < GameDefine.BadThingProb[1])
            {
                GameNews.SendNews((int)NewsType.BadThing);
            }

            if (GameDefine.SonInvestTime[0] == worldTime[3] && GameDefine.SonInvestTime[1] == worldTime[4] && UnityEngine.Random.Range(0f, GameDefine.SonInvestProb[0]) < GameDefine.SonInvestProb[1])
            {
                SonInvest();
            }
        }
    }

    /// <summary>
    /// Moves the year's income into LastYearMoney and starts a new year total when fields 1 to 4 of
    /// the world clock read 12, 4, 15 and 4.
    /// </summary>
    void CheckEventOther()
    {
        int[] worldTime = GameData.World.Time;

        if (worldTime[1] == 12 && worldTime[2] == 4 && worldTime[3] == 15 && worldTime[4] == 4)
        {
            GameData.Player.LastYearMoney = GameData.Player.YearMoney;
            GameData.Player.YearMoney = 0;
        }
    }

    /// <summary>
    /// Deducts the summed pay of all hired employees and reports it; nothing happens with no
    /// employees. Called when an auction completes.
    /// </summary>
    void PaySalary()
    {
        int sumCost = 0;
        for (int i = 0; i < GameData.Player.Employees.Count; i++)
        {
            sumCost += GameConfig.Employees.Pay[GameData.Player.Employees[i]];
        }
        if (sumCost > 0)
        {
            GameData.SetMoney(-sumCost);
            SystemMsg_Sell(string.Format(LanguageBase.GetString(453), GetPopularMoneyNumber(sumCost.ToString())));
        }

    }

    /// <summary>
    /// Pays money credited to a random hired employee: a random fraction of current money, capped
    /// at EmployeeOutside_MaxAward and truncated. Example: 200,000 money with a 0.02 fraction gives
    /// 4,000 if under the cap. With no employees, or a result of 0 or less, nothing happens.
    /// </summary>
    void EmployeeOutside()
    {
        if (GameData.Player.Employees.Count == 0) return;
        int money = (int)(Mathf.Min(GameDefine.EmployeeOutside_MaxAward,GameData.Player.Money * UnityEngine.Random.Range(GameDefine.EmployeeOutsideAwardRange[0], GameDefine.EmployeeOutsideAwardRange[1])));
        if (money <= 0) return;
        int employeeId = GameData.Player.Employees[UnityEngine.Random.Range(0, GameData.Player.Employees.Count)];

        GameData.SetMoney(money);
        string text = LanguageBase.GetString(GameDefine.EmployeeOutsideText[UnityEngine.Random.Range(0, GameDefine.EmployeeOutsideText.Length)]);
        SystemTip(string.Format(text, LanguageBase.GetString(GameConfig.Employees.NameId[employeeId]), GetPopularMoneyNumber(money.ToString())));
    }

    /// <summary>
    /// Adds sold units to a running count; once it reaches HotFacilityTypeConditon the count
    /// returns to 0, dropping any excess, and a hot-facility news item is sent.
    /// </summary>
    void CheckHotFacilityTypeEvent(int sellnum)
    {
        GameData.Player.CurSellNum += sellnum;
        if (GameData.Player.CurSellNum >= GameDefine.HotFacilityTypeConditon)
        {
            GameData.Player.CurSellNum = 0;
            GameNews.SendNews((int)NewsType.HotFacility);
        }
    }

    #region 信息
    /// <summary>
    /// Rewrites the header and self-info texts from GameData; called every tick and after name or
    /// gem changes. The price timer labels show whole minutes left, (LeftTime - elapsed) / 60
    /// truncated: LeftTime 1800 with 700 s elapsed shows 18.
    /// </summary>
    public static void RefreshInformation()
    {
        GameUI.Find("information/img_back/money/num").GetComponent<Text>().text = GetPopularMoneyNumber(GameData.Player.Money.ToString());
        GameUI.Find("information/img_back/gem/num").GetComponent<Text>().text = GetPopularMoneyNumber(GameData.Player.Gem.ToString());
        GameUI.Find("information/img_back/time/year").GetComponent<Text>().text = GameData.World.Time[0].ToString();
        GameUI.Find("information/img_back/time/week").GetComponent<Text>().text = string.Format(LanguageBase.GetString(422), GetWeeks().ToString());
        GameUI.Find("information/img_back/img_name/name").GetComponent<Text>().text = GameData.Player.Name;
        GameUI.Find("mainUI/selfinfo/info/income_month/num").GetComponent<Text>().text = GetPopularMoneyNumber(GameData.Player.MonthMoney.ToString()) + LanguageBase.GetString(586);
        GameUI.Find("mainUI/selfinfo/info/income_all/num").GetComponent<Text>().text = GetPopularMoneyNumber(GameData.Player.AllMoney.ToString());
        GameUI.Find("mainUI/selfinfo/info/sell/num").GetComponent<Text>().text = GameData.Player.Sell_Num.ToString();
        GameUI.Find("mainUI/selfinfo/info/price/num").GetComponent<Text>().text = GameData.GetCurAveragePrice().ToString();

        if (GameData.Player.HighPricePunish_LeftTime > 0f)
        {
            GameUI.Find("mainUI/tip_time_cf").GetComponent<Text>().text = string.Format(LanguageBase.GetString(591), (int)((GameData.Player.HighPricePunish_LeftTime - GameLogic.GetRealTimeLong(GameData.Player.HighPricePunish_Time)) / 60), GameDefine.HighPricePunish_CostAdd * 100);
            GameUI.Find("mainUI/tip_time_cf").gameObject.SetActive(true);
        }
        else
        {
            GameUI.Find("mainUI/tip_time_cf").gameObject.SetActive(false);
        }
        if (GameData.Player.LowPriceAward_LeftTime > 0f)
        {
            GameUI.Find("mainUI/tip_time_jl").GetComponent<Text>().text = string.Format(LanguageBase.GetString(590), (int)((GameData.Player.LowPriceAward_LeftTime - GameLogic.GetRealTimeLong(GameData.Player.LowPriceAward_Time)) / 60), GameDefine.LowPriceAward_Tax / GameDefine.TaxFactor * 100);
            GameUI.Find("mainUI/tip_time_jl").gameObject.SetActive(true);
        }
        else
        {
            GameUI.Find("mainUI/tip_time_jl").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The slider shows the position within a field-2 period of 75 ticks: ((field 3 - 1) * 5 +
    /// field 4) / 75. Example: 8 and 2 give 37 / 75, about 0.49.
    /// </summary>
    void RefreshTimeSlider()
    {
        GameUI.Find("information/img_back/time/Slider").GetComponent<Slider>().value = ((GameData.World.Time[3] - 1) * 5 + GameData.World.Time[4]) / 75f;
        RefreshBtns_MakeMoney();
    }
    #endregion

    /// <summary>
    /// Shows the award button only once the world clock has reached showAwardShareBtnTime, that is,
    /// when GetTimeLong is not negative.
    /// </summary>
    public static void ShowBtns()
    {
        if (GetTimeLong(GameDefine.showAwardShareBtnTime) >= 0)
        {
            GameUI.Find("mainUI/btn_award").gameObject.SetActive(true);
        }
        else
        {
            GameUI.Find("mainUI/btn_award").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Clears the Chou cooldown once ChouTime real seconds have passed and refreshes the hint dots.
    /// </summary>
    void CheckChou()
    {
        if (GameData.Player.Chou_Time != string.Empty && GetRealTimeLong(GameData.Player.Chou_Time) >= GameDefine.ChouTime)
        {
            GameData.Player.Chou_Time = string.Empty;
            CheckCanChou();
        }
    }

    /// <summary>
    /// The hint dots show when no Chou cooldown is running and gems cover ChouCostGem.
    /// </summary>
    public static void CheckCanChou()
    {
        if (GameData.Player.Chou_Time == string.Empty && GameData.Player.Gem >= GameDefine.ChouCostGem)
        {
            GameUI.Find("mainUI/function/img_back/btns/btn_employee/tip").gameObject.SetActive(true);
            GameUI.Find("ui_employee/window/btn_hire/tip").gameObject.SetActive(true);
        }
        else
        {
            GameUI.Find("mainUI/function/img_back/btns/btn_employee/tip").gameObject.SetActive(false);
            GameUI.Find("ui_employee/window/btn_hire/tip").gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Updates the ad-award countdown. A cooldown that has run for awardTime is cleared; with no
    /// cooldown the timer text hides and the award animator's "canget" is set, but only while the
    /// award object and its parent are active. The countdown text is written each tick either way.
    /// </summary>
    void CheckAward()
    {
        Award.Find("time").gameObject.SetActive(true);
        if (GameData.IsTimeReady(GameData.Player.ADAward_Time, GameDefine.awardTime))
        {
            GameData.Player.ADAward_Time = string.Empty;
        }
        if (GameData.Player.ADAward_Time == string.Empty)
        {
            ShowBtns();
            Award.Find("time").gameObject.SetActive(false);
            if (Award.parent.gameObject.activeSelf && Award.gameObject.activeSelf)
            {
                Award.GetComponent<Animator>().SetBool("canget", true);
            }
        }
        else
        {
            if (Award.parent.gameObject.activeSelf && Award.gameObject.activeSelf)
            {
                Award.GetComponent<Animator>().SetBool("canget", false);
            }
        }
        float timeAhead = GameDefine.awardTime - GetRealTimeLong(GameData.Player.ADAward_Time);
        Award.Find("time").GetComponent<Text>().text = GetCountdown(timeAhead);
    }

    /// <summary>
    /// For type 0, starts a rewarded ad when the award cooldown is not running, recording state 0
    /// so ViewAdSuccess knows which reward it belongs to; otherwise reports the time left. Type 1
    /// starts nothing.
    /// </summary>
    public void ViewAd(int viewType)
    {
        bool isViewAD = false;
        if (viewType == 0)
        {
            if (GameData.Player.ADAward_Time == string.Empty)
            {
                viewAD_Award = 0;
                isViewAD = true;
            }
            else
            {
                float timeAhead = GameDefine.awardTime - GetRealTimeLong(GameData.Player.ADAward_Time);
                string msg = string.Format(LanguageBase.GetString(423), GetCountdown(timeAhead));
                SystemMsg(msg);
            }
        }
        else if (viewType == 1)
        {
        }

        if (isViewAD)
        {
            Game.GetComponent<Ads>().ShowRewardAd();
        }
    }

    /// <summary>
    /// Called after an ad finishes: moves the award state from 0 to 1 and refreshes the award
    /// window. Without a pending request the state is left unchanged.
    /// </summary>
    public static void ViewAdSuccess()
    {
        if (viewAD_Award == 0)
        {
            viewAD_Award = 1;
            RefreshADAwardUI();
        }
    }

    /// <summary>
    /// Pays the ad award only in state 1 and returns it to -1 so it cannot be claimed twice, starts
    /// the awardTime cooldown, counts the view for analytics and adds awardGem to both current and
    /// total gems.
    /// </summary>
    public void GetADAward()
    {
        if (viewAD_Award != 1) return;
        viewAD_Award = -1;
        GameData.Player.ADAward_Time = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
        GameData.Player.ViewADCount++;
        Analytics.CustomEvent("ViewAD", new Dictionary<string, object>
        {
            { "num", GameData.Player.ViewADCount }
        });
        GameData.SetGem(GameDefine.awardGem);
        GameData.SetAllGem(GameDefine.awardGem);
        SystemMsg_Big(LanguageBase.GetString(424));
        RefreshInformation();
    }
	
    /// <summary>
    /// Refreshes the award window only while it is open.
    /// </summary>
    public static void RefreshADAwardUI()
    {
        if (GameLogic.Game.GetComponent<UI_Award>().thisUI.gameObject.activeSelf)
        {
            GameLogic.Game.GetComponent<UI_Award>().CloseChoice();
            GameLogic.Game.GetComponent<UI_Award>().RefreshUI();
        }
    }
	
    /// <summary>
    /// Ad removal is a PlayerPrefs flag, so it lasts across sessions but is erased by
    /// PlayerPrefs.DeleteAll, and Restart does not restore it.
    /// </summary>
    public static void RemoveAD()
    {
        PlayerPrefs.SetString("removedAD", "buy");
        GameLogic.Game.GetComponent<UI_Award>().RefreshUI();
    }

    public static bool IsADRemoved()
    {
        if (PlayerPrefs.GetString("removedAD") == "buy")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// A good counts as bought when PlayerPrefs holds "buy" under its IAP id.
    /// </summary>
    public static bool IsGoodBought(int iapid)
    {
        if (PlayerPrefs.GetString(GameConfig.Pay.IAPID[iapid]) == "buy")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Handles a completed purchase. A good already flagged as bought only shows a message. Pay id
    /// 0 removes ads and other ids add IAPParam gems. The bought flag is only written for goods
    /// whose DiscountId is above -1, so other goods can be bought again. The game is saved right
    /// away.
    /// </summary>
    public void BuySuccess(int payId)
    {
        CloseBuyMask();

        if (IsGoodBought(payId))
        {
            SystemMsg(LanguageBase.GetString(416));
            return;
        }

        if (payId == 0)
        {
            RemoveAD();
        }
        else
        {
            GameData.SetGem(GameConfig.Pay.IAPParam[payId]);
        }

        if (GameConfig.Pay.DiscountId[payId] > -1)
        {
            PlayerPrefs.SetString(GameConfig.Pay.IAPID[payId], "buy");
        }

        GameData.Save();
        GameLogic.Game.GetComponent<UI_Pay>().UpdateUI();
        SystemMsg(LanguageBase.GetString(417));
    }

    public void BuyFaild()
    {
        CloseBuyMask();
        SystemMsg(LanguageBase.GetString(418));
    }

    /// <summary>
    /// Covers the screen during a purchase or restore and pauses world time; type 1 uses another
    /// message and 9 s instead of 8 s. CloseBuyMask runs after that delay unless a purchase
    /// callback closes the mask first.
    /// </summary>
    public void ShowBuyMask(int buytype)
    {
        float time_showmask = 8f;
        string msg = LanguageBase.GetString(425);
        if (buytype == 1)
        {
            time_showmask = 9f;
            msg = LanguageBase.GetString(426);
        }
        UI_Restore.Find("window/tip").GetComponent<Text>().text = msg;
        UI_Restore.gameObject.SetActive(true);
        WorldTimePause();
        Invoke("CloseBuyMask", time_showmask);
    }

    public void CloseBuyMask()
    {
        // Cancelling the pending Invoke keeps an earlier timeout from closing a mask that was
        // opened again meanwhile.
        CancelInvoke("CloseBuyMask");
        WorldTimeContinue();
        UI_Restore.gameObject.SetActive(false);
    }


    /// <summary>
    /// Marks today and the following days as claimable, one PlayerPrefs key per local date in
    /// "yyyy-MM-dd" form. Example: shareAwardTimes 3 marks today, tomorrow and the day after.
    /// </summary>
    public static void ShareInit()
    {
        for (int i = 0; i < GameDefine.shareAwardTimes; i++)
        {
            System.DateTime futurDate = DateTime.Today.AddDays(i);
            PlayerPrefs.SetString(futurDate.ToString("yyyy-MM-dd"), "canget");
        }
    }

    public static void FinishShare()
    {
        if (CanGetShareAwardToday())
        {
            GetShareAward();
        }
    }

    /// <summary>
    /// True when today's share award has already been claimed.
    /// </summary>
    public static bool GotShareAwardToday()
    {
        if (PlayerPrefs.GetString(DateTime.Today.ToString("yyyy-MM-dd")) == "got")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Claimable when awards remain and today's key still reads "canget"; a day marked "got" or
    /// never marked fails.
    /// </summary>
    public static bool CanGetShareAwardToday()
    {
        if (GameData.Player.ShareAwardLeft > 0)
        {
            if (PlayerPrefs.GetString(DateTime.Today.ToString("yyyy-MM-dd")) == "canget")
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Adds shareAwardGem through SetGem2, uses up one award, marks today as "got" so it cannot be
    /// claimed again today, saves and refreshes the hint dots.
    /// </summary>
    public static void GetShareAward()
    {
        GameData.SetGem2(GameDefine.shareAwardGem);
        GameData.Player.ShareAwardLeft--;
        GameLogic.Game.GetComponent<UI_Share>().CloseWindow();
        SystemTip(string.Format(LanguageBase.GetString(427), GameDefine.shareAwardGem));

        PlayerPrefs.SetString(DateTime.Today.ToString("yyyy-MM-dd"), "got");
        GameData.Save();
        CheckShare();
    }

    /// <summary>
    /// Sets the share hint dots. If today has no key at all (PlayerPrefs.GetString returns an empty
    /// string for a missing key), no share award remains and the count is set to 0.
    /// </summary>
    public static void CheckShare()
    {
        if (CanGetShareAwardToday())
        {
            GameUI.Find("mainUI/function/img_back/btns/btn_setting/tip").gameObject.SetActive(true);
            GameUI.Find("ui_setting/window/btns/btn_share/tip").gameObject.SetActive(true);
        }
        else
        {
            GameUI.Find("mainUI/function/img_back/btns/btn_setting/tip").gameObject.SetActive(false);
            GameUI.Find("ui_setting/window/btns/btn_share/tip").gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetString(DateTime.Today.ToString("yyyy-MM-dd")) == string.Empty)
        {
            GameData.Player.ShareAwardLeft = 0;
        }
    }

    /// <summary>
    /// Instance wrapper so the static CheckShare can be scheduled by name with Invoke.
    /// </summary>
    void CheckShare2()
    {
        CheckShare();
    }

    public static void Buy()
    {
    }

    
    /// <summary>
    /// One world tick, run from Update after GameData.WorldTimeGo. The award countdown, building
    /// pipeline, header and slider, Chou and son timers, news and scene buildings are refreshed in
    /// this order, and the auto-save counter advances last, so a save includes this tick's changes.
    /// </summary>
    void UpdateWorld()
    {
        CheckAward();
        CheckBuilding();
        RefreshInformation();
        RefreshTimeSlider();
        CheckChou();
        CheckSonInvest();
        CheckNews();
        RefreshSceneBuildings();
        CheckAutoSave();
    }

    /// <summary>
    /// Builds one scene object per configured building by cloning the "building" template child,
    /// tagging it with the prefab id, loading its texture from Resources and sizing the "finish"
    /// image to it. Objects are named by prefab id, which the Find calls in CheckBuildingSold and
    /// Map_MoveToCanAuction rely on. Sales and facilities are then caught up before the first draw.
    /// </summary>
    void InitScene()
    {
        for (int i = 0; i < GameConfig.Building.NameId.Length; i++)
        {
            Transform prefab = GameObject.Instantiate(Scene_Buildings.Find("building"));
            prefab.SetParent(Scene_Buildings, false);
            prefab.GetComponent<OptionData>().ID = i;

            Texture2D tex = (Texture2D)Resources.Load(GameConfig.Building.iconPath[i]);
            prefab.Find("finish").GetComponent<RectTransform>().sizeDelta = new Vector2(tex.width, tex.height);
            // The sprite covers the whole texture with a centred pivot.
            Sprite gameicon = Sprite.Create(tex, new Rect(new Vector2(0, 0), new Vector2(tex.width, tex.height)), new Vector2(0.5f, 0.5f));
            prefab.Find("finish").GetComponent<Image>().sprite = gameicon;

            prefab.localPosition = new Vector3(GameConfig.Building.Pos_x[i], GameConfig.Building.Pos_y[i], 0);
            prefab.name = i.ToString();
            prefab.gameObject.SetActive(true);
        }
        CheckBuildingSold();
        CheckBuildingFacility();
        RefreshSceneBuildings();
    }

    /// <summary>
    /// Maps each scene building to a display state stored in OptionData.ID2: 0 locked, 1 for sale,
    /// 2 under auction, and 3 to 6 for an owned building in state 0 to 3. Only the first five
    /// unsold prefabs, in child order, are for sale; later ones show as locked unless under
    /// auction. The state then decides which child parts are visible and which img_state icon is
    /// active.
    /// </summary>
    public void RefreshSceneBuildings()
    {
        int maxBuilding = 5;
        foreach (Transform child in Scene_Buildings)
        {
            int prefabId = child.GetComponent<OptionData>().ID;
            // Objects tagged -99 are skipped.
            if (prefabId == -99) continue;
            int buildingId = GameData.BuildingsId[prefabId];
            if (buildingId > -1)
            {
                // Runs before the state is read, so a building whose construction just ended shows
                // as selling in the same pass.
                UpdateBuildingNow(buildingId);
            }

            int state = 0;
            if (GameData.World.BuildingSold[prefabId] == 0)
            {
                state = 1;//未售
                // The counter drops before the check: the fifth unsold prefab brings it to 0 and
                // is still for sale, the sixth brings it to -1 and is locked.
                maxBuilding--;
                if (maxBuilding < 0)
                {
                    state = 0;
                }
                if (GameData.Player.AuctionId == prefabId)
                {
                    state = 2;//拍卖中
                }
            }
            else
            {
                if (GameData.Building.State[buildingId] == 0)
                {
                    state = 3;//准备建造
                }
                else if (GameData.Building.State[buildingId] == 1)
                {
                    state = 4;//建造中
                }
                else if (GameData.Building.State[buildingId] == 2)
                {
                    state = 5;//出售中
                }
                else if (GameData.Building.State[buildingId] == 3)
                {
                    state = 6;//售完
                }
            }
            child.GetComponent<OptionData>().ID2 = state;

            string time = string.Empty;
            string name = string.Empty;
            if (buildingId > -1)
            {
                name = GameData.Building.Name[buildingId];
            }

            bool finish = false;
            bool pre = false;
            bool building = false;
            bool state2 = false;
            bool img_time = false;
            bool img_name = false;
            if (state == 0)
            {
                pre = true;
            }
            else if (state == 1)
            {
                pre = true;
                state2 = true;
            }
            else if (state == 2)
            {
                pre = true;
                state2 = true;
                img_time = true;
                time = GetCountdown(GameDefine.AuctionNeedTime - GetRealTimeLong(GameData.Player.Auction_Time));
            }
            else if (state == 3)
            {
                pre = true;
                state2 = true;
            }
            else if (state == 4)
            {
                pre = true;
                building = true;
                state2 = true;
                img_time = true;
                float timeleft = GameData.GetBuildLeftTime(buildingId);
                time = GetCountdown(timeleft);
            }
            else if (state == 5)
            {
                finish = true;
                state2 = true;
                img_name = true;
            }
            else if (state == 6)
            {
                finish = true;
                img_name = true;
            }
            child.Find("finish").gameObject.SetActive(finish);
            child.Find("pre").gameObject.SetActive(pre);
            child.Find("building").gameObject.SetActive(building);
            child.Find("img_time/time").GetComponent<Text>().text = time;
            child.Find("img_time").gameObject.SetActive(img_time);
            child.Find("img_name/name").GetComponent<Text>().text = name;
            child.Find("img_name").gameObject.SetActive(img_name);
            if (state2)
            {
                foreach (Transform child2 in child.Find("img_state"))
                {
                    // Icons under img_state are named by state number, so only the matching one is
                    // shown.
                    if (child2.name == state.ToString())
                    {
                        child2.gameObject.SetActive(true);
                    }
                    else
                    {
                        child2.gameObject.SetActive(false);
                    }
                }
            }
            child.Find("img_state").gameObject.SetActive(state2);

            bool hasFacilityBuild = false;
            // The facility marker only applies to owned buildings from construction onward (states
            // 4 to 6), when any facility slot is in state 2.
            if (state > 3)
            {
                for (int j = 0; j < GameData.Building.Facility.Count; j++)
                {
                    if (GameData.GetFacilityState(buildingId, j) == 2)
                    {
                        hasFacilityBuild = true;
                        break;
                    }
                }
            }
            child.Find("facility").gameObject.SetActive(hasFacilityBuild);
        }
    }

    /// <summary>
    /// Start-up UI pass, invoked 0.5 s after Start. The first-launch window comes first, then
    /// header, share, award, Chou, goal and end-screen states.
    /// </summary>
    void InitUI()
    {
        CheckFirstEnter();
        RefreshInformation();
        RefreshTimeSlider();
        CheckShare();
        ShowBtns();
        CheckCanChou();
        CheckGoal();
        CheckOver();
    }

    /// <summary>
    /// Resets per-scene timers and the static counters, which otherwise keep their values across
    /// scene loads. The click timer starts at its full cooldown so the first click pays right away.
    /// </summary>
    void InitVariable()
    {
        timekeeping = 0;
        timekeeping_autosave = 0;
        timekeeping_clickgetmoney = GameDefine.ClickGetMoney_cooldown[0];
        Ani_GetMoneyNum = 0;
        Ani_SkillMsg = 0;
        Ani_Msg = 0;
        viewAD_Award = -1;
    }

    /// <summary>
    /// Shows the input cover and hides it after time seconds.
    /// </summary>
    public void ShowUICover(float time)
    {
        GameUI.Find("ui_cover").gameObject.SetActive(true);
        Invoke("HideUICover", time);
    }

    public void HideUICover()
    {
        GameUI.Find("ui_cover").gameObject.SetActive(false);
    }

    public static void ShowMainUIBtns(bool show)
    {
    }

    /// <summary>
    /// Plain digits below 10,000,000; from there on, millions with one decimal. Example: 12,500,000
    /// gives "12.5M".
    /// </summary>
    public static string GetSimplifyNum(int num)
    {
        if (num < 10000000)
        {
            return num.ToString();
        }
        else
        {
            return (num / 1000000f).ToString("f1") + "M";
        }
    }

    /// <summary>
    /// Formats seconds as h:m:s or m:s after rounding, without zero padding, and returns an empty
    /// string at 0 or below. Examples: 3725 gives "1:2:5", 125 gives "2:5", 45 gives "0:45", and
    /// 0.4 rounds to 0 and gives an empty string.
    /// </summary>
    public static string GetCountdown(float t)
    {
        int t2 = (int)Mathf.Round(t);
        int h = 0, m = 0, s = 0;
        if (t2 < 60)
        {
            s = t2;
        }
        else if (t2 < 3600)
        {
            m = t2 / 60;
            s = t2 - m * 60;
        }
        else
        {
            h = t2 / 3600;
            m = (t2 - h * 3600) / 60;
            s = t2 - h * 3600 - m * 60;
        }
        if (t2 <= 0) return string.Empty;
        if (h > 0)
        {
            return h.ToString() + ":" + m.ToString() + ":" + s.ToString();
        }
        else
        {
            return m.ToString() + ":" + s.ToString();
        }
    }

    public static void WorldTimeContinue()
    {
        TimeGo = true;
    }

    public static void WorldTimePause()
    {
        TimeGo = false;
    }

    public void WorldTimeContinue2()
    {
        WorldTimeContinue();
    }

    public static void Pause()
    {
    }

    public static void Resume()
    {
    }



    /// <summary>
    /// World-clock difference in ticks between now and the given time. Fields weigh 3600, 300, 75,
    /// 5 and 1, so a year spans 12 field-1 steps, a field-1 step 4 field-2 steps, a field-2 step 15
    /// field-3 steps and a field-3 step 5 ticks. A negative result means the given time is still
    /// ahead. Example: a time one field-2 step and 3 ticks earlier gives 75 + 3 = 78.
    /// </summary>
    public static int GetTimeLong(int[] time)
    {
        return (GameData.World.Time[0] - time[0]) * 3600 + (GameData.World.Time[1] - time[1]) * 300 + (GameData.World.Time[2] - time[2]) * 75 + (GameData.World.Time[3] - time[3]) * 5 + (GameData.World.Time[4] - time[4]);
    }

    /// <summary>
    /// Absolute real seconds between a stored UTC timestamp and now; an empty string gives 0.
    /// Duration() drops the sign, so a future timestamp also counts as elapsed time.
    /// Convert.ToDateTime parses with the current culture.
    /// </summary>
    public static float GetRealTimeLong(string time)
    {
        if (time == string.Empty) return 0;
        DateTime timeParam_date = Convert.ToDateTime(time);
        DateTime timeNow = DateTime.UtcNow;
        TimeSpan paramticks = new TimeSpan(timeParam_date.Ticks);
        TimeSpan nowticks = new TimeSpan(timeNow.Ticks);
        TimeSpan diff = paramticks.Subtract(nowticks).Duration();
        return (float)diff.TotalSeconds;
    }

    /// <summary>
    /// Same as GetRealTimeLong, but the parsed time is moved back eight hours before comparing with
    /// UTC.
    /// </summary>
    public static float GetRealTimeLong_BJ(string BJtime)
    {
        if (BJtime == string.Empty) return 0;
        DateTime timeParam_date = Convert.ToDateTime(BJtime).AddHours(-8);
        DateTime timeNow = DateTime.UtcNow;
        TimeSpan paramticks = new TimeSpan(timeParam_date.Ticks);
        TimeSpan nowticks = new TimeSpan(timeNow.Ticks);
        TimeSpan diff = paramticks.Subtract(nowticks).Duration();
        return (float)diff.TotalSeconds;
    }


    /// <summary>
    /// Week within the current year: world ticks since worldStartTime modulo 3600, split into
    /// 75-tick weeks and counted from 1. Example: 3000 ticks give 40 + 1 = 41; 3650 ticks leave 50,
    /// which gives week 1.
    /// </summary>
    public static int GetWeeks()
    {
        int timePast = GetTimeLong(GameDefine.worldStartTime);
        timePast = timePast % 3600;
        int weeks = timePast / 75 + 1;
        return weeks;
    }

    /// <summary>
    /// Requests the time from a remote server and passes the response body to CheckTime_; the
    /// request is disposed after the response is handled.
    /// </summary>
    IEnumerator CheckTime()
    {
        UnityWebRequest request = UnityEngine.Networking.UnityWebRequest.Get("http://cgi.im.qq.com/cgi-bin/cgi_svrtime");
        yield return request.SendWebRequest();
        CheckTime_(request.downloadHandler.text);
        request.Dispose();
    }

    /// <summary>
    /// Parses a "year-month-day hour:min:sec" response by turning every separator into '|' and
    /// splitting, returning on any field that is not an integer or is out of range. When the device
    /// clock differs from that time by more than 180 s, the difference is stored in PlayerPrefs; if
    /// a previous stored difference exists and the new one differs from it by more than 30 s,
    /// 150,000,000 is deducted from money first. Example: stored 3600 and new 7300 differ by 3700,
    /// so money is deducted.
    /// </summary>
    void CheckTime_(string dateTime)
    {
        if (dateTime == string.Empty) return;
        int year = 0;
        int month = 0;
        int day = 0;
        int hour = 0;
        int min = 0;
        int sec = 0;
        dateTime = dateTime.Replace("-", "|");
        dateTime = dateTime.Replace(" ", "|");
        dateTime = dateTime.Replace(":", "|");
        dateTime = dateTime.Replace("\n", string.Empty);
        string[] stringArray = dateTime.Split('|');

        if (!int.TryParse(stringArray[0], out year)) return;
        if (!int.TryParse(stringArray[1], out month)) return;
        if (!int.TryParse(stringArray[2], out day)) return;
        if (!int.TryParse(stringArray[3], out hour)) return;
        if (!int.TryParse(stringArray[4], out min)) return;
        if (!int.TryParse(stringArray[5], out sec)) return;
        if (year < 2017) return;
        if (month < 1 || month > 12) return;
        if (day < 1 || day > 31) return;
        if (hour < 0 || hour > 23) return;
        if (min < 0 || min > 59) return;
        if (sec < 0 || sec > 59) return;

        string newTime = string.Format("{0}-{1}-{2} {3}:{4}:{5}", year, month, day, hour, min, sec);
        float time_diff = GetRealTimeLong_BJ(newTime);
        if (time_diff > 180f)
        {
            if (PlayerPrefs.GetFloat("time_diff") > 0 && Mathf.Abs((int)(PlayerPrefs.GetFloat("time_diff") - time_diff)) > 30)
            {
                GameData.SetMoney(-150000000);
            }
            PlayerPrefs.SetFloat("time_diff", time_diff);

        }
    }

    /// <summary>
    /// The time check only runs when the system language is Chinese or Simplified Chinese.
    /// </summary>
    void CheckOthers()
    {
        if (Application.systemLanguage.ToString() != "ChineseSimplified" && Application.systemLanguage.ToString() != "Chinese")
        {
            return;
        }
        StartCoroutine(CheckTime());
    }

    #region 设置
    /// <summary>
    /// Settings are PlayerPrefs strings: only "yes" counts as on, so a missing key reads as off.
    /// </summary>
    public static bool IsSoundOn()
    {
        if (PlayerPrefs.GetString("SoundOn") == "yes")
        {
            return true;
        }
        return false;
    }

    public static bool IsMusicOn()
    {
        if (PlayerPrefs.GetString("MusicOn") == "yes")
        {
            return true;
        }
        return false;
    }

    public void SoundOn(bool state)
    {
        if (state)
        {
            PlayerPrefs.SetString("SoundOn", "yes");
        }
        else
        {
            PlayerPrefs.SetString("SoundOn", "no");
        }
    }

    /// <summary>
    /// Also mutes or unmutes the "BackgroundMusic" source at once.
    /// </summary>
    public void MusicOn(bool state)
    {
        if (state)
        {
            PlayerPrefs.SetString("MusicOn", "yes");
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute = false;
        }
        else
        {
            PlayerPrefs.SetString("MusicOn", "no");
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute = true;
        }
    }

    public static void MusicInit()
    {
        if (IsMusicOn())
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute = false;
        }
        else
        {
            GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute = true;
        }
    }

    public void AutoSaveOn(bool state)
    {
        if (state)
        {
            PlayerPrefs.SetString("AutoSaveOn", "yes");
        }
        else
        {
            PlayerPrefs.SetString("AutoSaveOn", "no");
        }
    }

    public static bool IsAutoSaveOn()
    {
        if (PlayerPrefs.GetString("AutoSaveOn") == "yes")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Counts world ticks; every perAutoSaveTime ticks the counter resets and the game is saved if
    /// auto-save is on. The counter resets even when auto-save is off.
    /// </summary>
    void CheckAutoSave()
    {
        timekeeping_autosave++;
        if (timekeeping_autosave >= GameDefine.perAutoSaveTime)
        {
            timekeeping_autosave = 0;
            if (IsAutoSaveOn())
            {
                GameData.Save();
            }
        }
    }

    public void ContactUs()
    {
        SystemTip(LanguageBase.GetString(428));
    }
    #endregion

    void OtherEvent()
    {

    }

    /// <summary>
    /// Restarts only on the confirmCountMax-th click (5); earlier clicks report how many remain, 4
    /// after the first.
    /// </summary>
    public void Click_Restart()
    {
        confirmCount++;
        if (confirmCount >= confirmCountMax)
        {
            Restart();
            SceneManager.LoadSceneAsync("loading");
        }
        else
        {
            string msg = string.Format(LanguageBase.GetString(436), (confirmCountMax - confirmCount).ToString());
            SystemMsg(msg);
        }
    }

    /// <summary>
    /// Erases all PlayerPrefs, keeping only the language, the "review" value and the player's
    /// lifetime gem total, stored as "leftgem"; purchase, share, settings and first-launch flags
    /// are removed.
    /// </summary>
    public static void Restart()
    {
        int currentLanguage = PlayerPrefs.GetInt("Language");
        string v = PlayerPrefs.GetString("review");
        int leftgem = GameData.Player.AllGem;
        PlayerPrefs.DeleteAll();
        PlayerPrefs.SetString("DearPlayer", string.Empty);
        PlayerPrefs.SetString("review", v);
        PlayerPrefs.SetInt("leftgem", leftgem);
        LanguageBase.SetLanguage(currentLanguage);
    }

    #region 网络
    /// <summary>
    /// Shows the "netcheck" panel and returns false when no network is reachable; Start and the
    /// resume handler stop there.
    /// </summary>
    bool CheckNetwork()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            GameUI.Find("netcheck").gameObject.SetActive(true);
            return false;
        }
        return true;
    }
    #endregion

    #region 退出游戏
    public void QuitApp()
    {
        Application.Quit();
    }
    #endregion
    #region 审核
    /// <summary>
    /// Sets the "review" flag, hides its tip, rechecks the share dots and reloads the panel's data
    /// after 2 s.
    /// </summary>
    public void ToReview()
    {
        PlayerPrefs.SetString("review", "yes");
        Debug.Log("ToReview");
        GameUI.Find("ui_setting/window/btns/btn_review/tip").gameObject.SetActive(false);
        CheckShare();
        Invoke("RefreshReviewUI", 2f);
    }

    void RefreshReviewUI()
    {
        GameLogic.Game.GetComponent<UI_Review>().LoadData();
    }

    /// <summary>
    /// Grants reviewAwardGem once, only after the "review" flag is set and before the award flag
    /// is; the window closes either way.
    /// </summary>
    public void GetReviewaward()
    {
        if (IsPlayerReview() && !IsPlayerGetReviewAward())
        {
            PlayerPrefs.SetString("getreviewaward", "yes");
            GameData.SetGem2(GameDefine.reviewAwardGem);
        }
        GameLogic.Game.GetComponent<UI_Review>().CloseWindow();
    }

    public static bool IsPlayerReview()
    {
        if (PlayerPrefs.GetString("review") == "yes")
        {
            return true;
        }
        return false;
    }

    public static bool IsPlayerGetReviewAward()
    {
        if (PlayerPrefs.GetString("getreviewaward") == "yes")
        {
            return true;
        }
        return false;
    }

    public void CheckOpenReivewUI()
    {
    }

    public void OpenReivewUI()
    {
        GameLogic.Game.GetComponent<UI_Review>().OpenWindow();
    }

    public void CloseReivewUI()
    {
        GameLogic.Game.GetComponent<UI_Review>().CloseWindow();
    }
    #endregion
    #region 提示系统
    /// <summary>
    /// The message helpers look up the "Game" object by name on every call, so they do not depend
    /// on the static Game field being set.
    /// </summary>
    public static void SystemMsg(string msg)
    {
        GameObject.Find("Game").GetComponent<SystemMsg>().Msg(msg, false);
    }

    public static void SystemMsg_Big(string msg)
    {
        GameObject.Find("Game").GetComponent<SystemMsg>().Msg(msg, true);
    }

    public static void SystemMsg_Sell(string msg)
    {
        GameObject.Find("Game").GetComponent<SystemMsg>().Msg_Skill(msg);
    }

    public static void SystemTip(string tip)
    {
        GameObject.Find("Game").GetComponent<SystemTip>().ShowTip(tip, false);
    }

    public static void SystemTip_News(string tip)
    {
        GameObject.Find("Game").GetComponent<SystemTip>().ShowTip(tip, true);
    }

    public static void SystemTip_Fire(string tip)
    {
        GameObject.Find("Game").GetComponent<SystemTip>().SystemTip_Fire(tip);
    }

    public static void SystemTip_Destroy(string tip)
    {
        GameObject.Find("Game").GetComponent<SystemTip>().SystemTip_Destroy(tip);
    }


    /// <summary>
    /// Colours a cost label by affordability. totalType 0 compares with money and 1 with gems; the
    /// int cost1 is used when above -1, otherwise the long cost2. The flag named cannotBuy stays
    /// true when the cost fits and selects the normal colour; it turns false when the cost exceeds
    /// the balance and selects the not-enough colour. Any other totalType keeps the normal colour.
    /// </summary>
    public static void ColorCost(int cost1, long cost2, int totalType, GameObject costobj)
    {
        bool cannotBuy = true;
        if (totalType == 0)
        {
            if (cost1 > -1)
            {
                if (cost1 > GameData.Player.Money)
                {
                    cannotBuy = false;
                }
            }
            else
            {
                if (cost2 > GameData.Player.Money)
                {
                    cannotBuy = false;
                }
            }
        }
        else if (totalType == 1)
        {
            if (cost1 > -1)
            {
                if (cost1 > GameData.Player.Gem)
                {
                    cannotBuy = false;
                }
            }
            else
            {
                if (cost2 > GameData.Player.Gem)
                {
                    cannotBuy = false;
                }
            }
        }
        if (cannotBuy)
        {
            costobj.GetComponent<Text>().color = GameDefine.Text_CostNormal;
        }
        else
        {
            costobj.GetComponent<Text>().color = GameDefine.Text_CostNotEnough;
        }
    }

    /// <summary>
    /// Colours a money label by magnitude in five bands from 10 million upward; the label must hold
    /// a plain integer for long.Parse. Only the top band rewrites the text, in billions with two
    /// decimals: 12,345,678,901 becomes "12.35 B".
    /// </summary>
    public static void ColorMoney(GameObject moneyobj)
    {
        long m = long.Parse(moneyobj.GetComponent<Text>().text);
        if (m >= 10000000000)
        {
            moneyobj.GetComponent<Text>().color = GameDefine.Text_Money[4];
            moneyobj.GetComponent<Text>().text = (m / 1000000000f).ToString("f2") + " B";
        }
        else if (m >= 1000000000)
        {
            moneyobj.GetComponent<Text>().color = GameDefine.Text_Money[3];
        }
        else if (m >= 100000000)
        {
            moneyobj.GetComponent<Text>().color = GameDefine.Text_Money[2];
        }
        else if (m >= 10000000)
        {
            moneyobj.GetComponent<Text>().color = GameDefine.Text_Money[1];
        }
        else
        {
            moneyobj.GetComponent<Text>().color = GameDefine.Text_Money[0];
        }
    }

    /// <summary>
    /// Non-positive amounts play no animation.
    /// </summary>
    public static void PlayUIAni(int anitype, int num, bool big)
    {
        if (num <= 0) return;
        GameLogic.Game.GetComponent<UI_Ani>().PlayGetMoney(anitype, num, big);
    }

    public static void PlayUIAni_L(int anitype, long num, bool big)
    {
        if (num <= 0) return;
        GameLogic.Game.GetComponent<UI_Ani>().PlayGetMoney_L(anitype, num, big);
    }

    /// <summary>
    /// Shortens a money string for display. Language 2 uses billions (10^9) and millions (10^6);
    /// other languages use steps of 10^8 and 10^4, starting at 100,000. Values get two decimals, a
    /// ".00" ending is dropped, and a localized suffix is appended. Examples: in language 2,
    /// 3,000,000 gives "3" and 2,500,000 gives "2.50" before the 584 suffix; otherwise 123,456
    /// gives "12.35" plus that suffix and 99,999 stays "99999".
    /// </summary>
    public static string GetPopularMoneyNumber(string num)
    {
        long numL = long.Parse(num);
        string showText = numL.ToString();
        if (LanguageBase.Language == 2)
        {
            if (numL >= 1000000000)
            {
                showText = (numL / 1000000000f).ToString("f2");
                string[] array = showText.Split('.');
                if (array.Length > 1 && array[1] == "00")
                {
                    showText = array[0];
                }
                showText += LanguageBase.GetString(585);
            }
            else if (numL >= 1000000)
            {
                showText = (numL / 1000000f).ToString("f2");
                string[] array = showText.Split('.');
                if (array.Length > 1 && array[1] == "00")
                {
                    showText = array[0];
                }
                showText += LanguageBase.GetString(584);
            }
        }
        else
        {
            if (numL >= 100000000)
            {
                showText = (numL / 100000000f).ToString("f2");
                string[] array = showText.Split('.');
                if (array.Length > 1 && array[1] == "00")
                {
                    showText = array[0];
                }
                showText += LanguageBase.GetString(585);
            }
            else if (numL >= 100000)
            {
                showText = (numL / 10000f).ToString("f2");
                string[] array = showText.Split('.');
                if (array.Length > 1 && array[1] == "00")
                {
                    showText = array[0];
                }
                showText += LanguageBase.GetString(584);
            }
        }
        return showText;
    }
    #endregion

    #region loading
    void ChangeScene()
    {
        SceneManager.LoadSceneAsync("menu");
    }

    /// <summary>
    /// Saves, stops world time, shows the loading panel and switches to the menu scene after
    /// loadingTime seconds.
    /// </summary>
    public void EnterMenu()
    {
        GameData.Save();
        WorldTimePause();
        Invoke("ChangeScene", GameDefine.loadingTime);
        ShowLoading();
    }

    void ShowLoading()
    {
        GameUI.Find("loading").gameObject.SetActive(true);
    }
    void HideLoading()
    {
        GameUI.Find("loading").gameObject.SetActive(false);
    }
    #endregion

    /// <summary>
    /// Pauses world time and turns on the camera's two screen effects and the input cover for time
    /// seconds; ChangeSceneEffectOver turns the effects off and resumes time.
    /// </summary>
    public void ChangeSceneEffect(float time)
    {
        WorldTimePause();
        UICamera.gameObject.GetComponent<WaterWaveScript>().enabled = true;
        UICamera.gameObject.GetComponent<BlurScript>().enabled = true;
        ShowUICover(time);
        Invoke("ChangeSceneEffectOver", time);
    }

    public void ChangeSceneEffectOver()
    {
        WorldTimeContinue();
        UICamera.gameObject.GetComponent<WaterWaveScript>().enabled = false;
        UICamera.gameObject.GetComponent<BlurScript>().enabled = false;
    }

    /// <summary>
    /// Runs once per install until a restart wipes PlayerPrefs: opens the start window and tweens
    /// the camera to the first-visit position.
    /// </summary>
    void CheckFirstEnter()
    {
        if (PlayerPrefs.GetString("firstenter") == "yes")
        {
            return;
        }
        Game.GetComponent<UI_Start>().OpenWindow();
        PlayerPrefs.SetString("firstenter", "yes");
        UnityEngine.Camera.main.transform.DOLocalMoveX(GameDefine.SceneInitPos_First[0], 0.5f);
        UnityEngine.Camera.main.transform.DOLocalMoveY(GameDefine.SceneInitPos_First[1], 0.5f);

    }

    public void OpenWindow_NewGame()
    {
        GameUI.Find("ui_newgame").gameObject.SetActive(true);
    }
    public void CloseWindow_NewGame()
    {
        GameUI.Find("ui_newgame").gameObject.SetActive(false);
    }
	
    /// <summary>
    /// Opens an external page in the browser; both values of game lead to the same page.
    /// </summary>
    public void DownloadNewGame(int game)
    {
    	if(game == 0)
    	{
    		Application.OpenURL("https://newgame.example/home");
    	}
    	else
    	{
    		Application.OpenURL("https://newgame.example/home");
    	}
    }

    public void Test()
    {
        SystemTip(Application.systemLanguage.ToString());
    }

    /// <summary>
    /// Runs the price-run check with a fixed price of 3000, 500 units and a recommended price of
    /// 1500.
    /// </summary>
    public void Test2()
    {
        CheckLowHighPriceBuildings(3000, 500, 1500);
    }
    /// <summary>
    /// Zeroing both durations makes the next CheckLowHighPriceEffect end any running award or
    /// punishment, since elapsed time is never below 0.
    /// </summary>
    public void Test3()
    {
        GameData.Player.HighPricePunish_LeftTime = 0;
        GameData.Player.LowPriceAward_LeftTime = 0;
    }

    /// <summary>
    /// On return to the foreground, stops if offline; otherwise it rechecks the share state after 1
    /// s and the server time after 3 s.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (!paused)
        {
            if (!CheckNetwork()) return;
            Invoke("CheckOpenReivewUI", 1.5f);
            Invoke("CheckShare2", 1f);
            Invoke("CheckOthers", 3f);
        }
    }

    /// <summary>
    /// Caches the static Game and GameUI transforms first, since everything else reaches the UI
    /// through them. Screens taller than 16:9 widen the camera proportionally: at 19.5:9 (ratio
    /// 2.167) the size becomes 2.167 / 1.778 * 6.6, about 8.04. When offline it returns before the
    /// scene, the UI and WorldTimeContinue are scheduled. Otherwise scene and UI build 0.5 s later
    /// and the loading panel hides after 1 s.
    /// </summary>
    void Start()
    {
        InitVariable();
        Game = GameObject.Find("Game").transform;
        GameUI = GameObject.Find("Canvas/UI").transform;
        if ((1f * Screen.height / Screen.width) > 1.777778f)
        {
            GameObject.Find("Main Camera").GetComponent<Camera>().orthographicSize = ((1f * Screen.height / Screen.width) / 1.777778f) * 6.6f;
        }
        if (!CheckNetwork()) return;
        ShowLoading();
        Invoke("HideLoading", 1f);
        Invoke("InitUI", 0.5f);
        Invoke("InitScene", 0.5f);
        MusicInit();
        Invoke("CheckOpenReivewUI", 1.5f);
        Invoke("OtherEvent", 1f);
        Invoke("CheckOthers", 3f);
        WorldTimeContinue();
    }

    /// <summary>
    /// Advances world time in fixed steps of perWorldTime real seconds while TimeGo is set. The
    /// click cooldown timer also only grows while time runs, and it stops growing once it is full.
    /// </summary>
    void Update()
    {
        if (GameLogic.TimeGo)
        {
            timekeeping += Time.deltaTime;
            //world time go
            if (timekeeping >= GameDefine.perWorldTime)
            {
                timekeeping = 0;
                GameData.WorldTimeGo();
                UpdateWorld();
            }

            if (timekeeping_clickgetmoney < GameDefine.ClickGetMoney_cooldown[0])
            {
                timekeeping_clickgetmoney += Time.deltaTime;
            }
        }
    }

}
