/*
 * Builds two ranked tables in one window: companies ordered by value, with the player's own money
 * entered as one of the companies, and buildings ordered by income. Each table is filled by
 * cloning a template row named "child" under its grid, and DealWithData empties both grids by
 * destroying every row whose OptionData ID is not -99. LoadData and LoadData2 each begin with
 * ChangeList, which clears both grids and then shows one table and its button, so switching tables
 * always rebuilds from current data. Start must have run before either load, because it resolves
 * both grid transforms.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_CompanyRank : MonoBehaviour {
    public Transform thisUI;
    public Transform Game;

    /// <summary>
    /// Grid of the company table, resolved in Start; every cloned company row is parented here.
    /// </summary>
    Transform list;
 

    // Use this for initialization
    void Start () {
        list = thisUI.Find("window/list/grid");
        list2 = thisUI.Find("window/list2/grid");
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OpenWindow()
    {
        // Rows are built before the window is shown; CloseWindow does the reverse, hiding first
        // and then destroying the rows.
        LoadData();
        thisUI.gameObject.SetActive(true);
    }

    public void CloseWindow()
    {
        thisUI.gameObject.SetActive(false);
        DealWithData();
    }

    public void LoadData()
    {
        ChangeList(0);
        // Holds indices in descending order of value; -1 stands for the player, valued at
        // GameData.Player.Money, so the table has the player's row even when there are no
        // companies.
        List<int> sort = new List<int>();
        sort.Add(-1);

        long price = 0;
        for (int a = 0; a < GameData.World.CompanyPrice.Count; a++)
        {
            // Insertion sort: company a goes in front of the first entry it strictly beats, so
            // equal values land after entries already placed. Example with Money 50 and prices 80,
            // 30, 50: [-1] becomes [0,-1], then [0,-1,1], then 50 is not above 50 but is above 30,
            // giving [0,-1,2,1].
            for(int b = 0; b < sort.Count; b++)
            {
                if(sort[b] == -1)
                {
                    price = GameData.Player.Money;
                }
                else
                {
                    price = GameData.World.CompanyPrice[sort[b]];
                }
                if (GameData.World.CompanyPrice[a] > price)
                {
                    sort.Insert(b, a);
                    // The break is needed because Insert shifts the list; carrying on would
                    // compare a against entries that have moved, including itself.
                    break;
                }
                else if(b == sort.Count - 1)
                {
                    // After Add the loop runs once more and reaches a itself as the last entry;
                    // this check stops it being appended a second time.
                    if (a != sort[b])
                    {
                        sort.Add(a);
                    }
                }
            }
        }
        for(int a = 0; a < sort.Count; a++)
        {
            Transform child = Transform.Instantiate(list.Find("child"));
            child.SetParent(list, false);
            // The row's ID is the sorted index (-1 for the player), never -99, so DealWithData
            // will remove it.
            child.GetComponent<OptionData>().ID = sort[a];
            int eIndex = sort[a];
            if (eIndex == -1)//玩家自身
            {
                Texture2D icon = (Texture2D)Resources.Load(GameDefine.MyCompanyIconPath);
                // The sprite covers the whole texture with a centred pivot.
                Sprite img = Sprite.Create(icon, new Rect(new Vector2(0f, 0f), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
                child.Find("icon").GetComponent<Image>().sprite = img;
                child.Find("name").GetComponent<Text>().text = GameData.Player.Name;
                child.Find("info").GetComponent<Text>().text = LanguageBase.GetString(499);
                child.Find("price/num").GetComponent<Text>().text = GameLogic.GetPopularMoneyNumber(GameData.Player.Money.ToString());
            }
            else
            {//NPC公司
                Texture2D icon = (Texture2D)Resources.Load(GameConfig.Company.iconPath[eIndex]);
                Sprite img = Sprite.Create(icon, new Rect(new Vector2(0f, 0f), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
                child.Find("icon").GetComponent<Image>().sprite = img;
                child.Find("name").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Company.NameId[eIndex]);
                child.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Company.InfoId[eIndex]);
                child.Find("price/num").GetComponent<Text>().text = GameLogic.GetPopularMoneyNumber(GameData.World.CompanyPrice[eIndex].ToString());
            }            
            // The rank label is 1-based, taken from the position in the sorted order.
            child.Find("img_rank/rank").GetComponent<Text>().text = (a + 1).ToString();
            child.gameObject.SetActive(true);
        }
    }

    Transform list2;

    public void LoadData2()
    {
        ChangeList(1);
        // Unlike LoadData this starts empty, so the inner loop has nothing to compare against at
        // first and the Count check below seeds the first building.
        List<int> sort = new List<int>();

        long price = 0;
        // Same descending insertion as LoadData, keyed on GameData.Building.Income; ties keep the
        // earlier building first.
        for (int a = 0; a < GameData.Building.Income.Count; a++)
        {
            for (int b = 0; b < sort.Count; b++)
            {
                price = GameData.Building.Income[sort[b]];
                if (GameData.Building.Income[a] > price)
                {
                    sort.Insert(b, a);
                    break;
                }
                else if (b == sort.Count - 1)
                {
                    if (a != sort[b])
                    {
                        sort.Add(a);
                    }
                }
            }
            if(sort.Count == 0)
            {
                sort.Add(a);
            }
        }
        for (int a = 0; a < sort.Count; a++)
        {
            Transform child = Transform.Instantiate(list2.Find("child"));
            child.SetParent(list2, false);
            child.GetComponent<OptionData>().ID = sort[a];
            int eIndex = sort[a];
            // Icon, name and description come from the building's prefab config, while the income
            // comes from the building's own entry.
            int prefabID = GameData.Building.prefabId[eIndex];
            Texture2D icon = (Texture2D)Resources.Load(GameConfig.Building.iconPath[prefabID]);
            // Sizes the icon to the texture's pixel dimensions, so icons of different sizes are
            // not stretched to one box.
            child.Find("icon").GetComponent<RectTransform>().sizeDelta = new Vector2(icon.width, icon.height);
            Sprite img = Sprite.Create(icon, new Rect(new Vector2(0f, 0f), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
            child.Find("icon").GetComponent<Image>().sprite = img;
            child.Find("name").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Building.NameId[prefabID]);
            child.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Building.InfoId[prefabID]);
            child.Find("income/num").GetComponent<Text>().text = GameLogic.GetPopularMoneyNumber(GameData.Building.Income[eIndex].ToString());
            child.Find("img_rank/rank").GetComponent<Text>().text = (a + 1).ToString();
            child.gameObject.SetActive(true);
        }
    }

    public void DealWithData()
    {
        // Unity defers Destroy to the end of the frame, so the loop can walk the very children it
        // is removing; rows with ID -99 are kept.
        foreach (Transform child in list)
        {
            int ID = child.GetComponent<OptionData>().ID;
            if(ID != -99)
            {
                Destroy(child.gameObject);
            }            
        }
        foreach (Transform child in list2)
        {
            int ID = child.GetComponent<OptionData>().ID;
            if (ID != -99)
            {
                Destroy(child.gameObject);
            }
        }
    }

    /// <summary>
    /// A listType of 0 shows the company table, any other value the building table; the two buttons
    /// are always set opposite to each other, as are the two lists.
    /// </summary>
    void ChangeList(int listType)
    {
        DealWithData();
        if(listType == 0)
        {
            thisUI.Find("window/btn_rank").gameObject.SetActive(false);
            thisUI.Find("window/btn_myrank").gameObject.SetActive(true);
            thisUI.Find("window/list").gameObject.SetActive(true);
            thisUI.Find("window/list2").gameObject.SetActive(false);
        }
        else
        {
            thisUI.Find("window/btn_rank").gameObject.SetActive(true);
            thisUI.Find("window/btn_myrank").gameObject.SetActive(false);
            thisUI.Find("window/list").gameObject.SetActive(false);
            thisUI.Find("window/list2").gameObject.SetActive(true);
        }
    }
}
