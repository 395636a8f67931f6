/*
 * Lists the player's buildings, with those in state 2 (marked as selling) moved to the top, and
 * while the window is visible calls UpdateUI once per GameDefine.perWorldTime seconds. Rows are
 * cloned from a template under the grid and removed by DealWithData, which runs before each load
 * and after each close.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class UI_MyBuilding : MonoBehaviour {
    public Transform thisUI;

    Transform list;
    float timekeeping;
	// Use this for initialization
	void Start () {
        list = thisUI.Find("window/list/scroll/grid");
    }
	
	// Update is called once per frame
	void Update () {
        // Nothing is counted while the window is hidden, so the timer resumes where it stopped.
        if (!thisUI.gameObject.activeSelf)
        {
            return;
        }
        timekeeping += Time.deltaTime;
        if (timekeeping >= GameDefine.perWorldTime)
        {
            // Reset to zero rather than reduced by the interval, so any time beyond the interval
            // is dropped.
            timekeeping = 0f;
            UpdateUI();
        }
    }

    public void OpenWindow()
    {
        DealWithData();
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
        // State-2 buildings are inserted at the front, so they come out in reverse order while the
        // rest keep their order. Example: Buildings [3,5,7] with 5 and 7 selling gives [3], then
        // [5,3], then [7,5,3].
        List<int> sort = new List<int>();
        for (int a = 0; a < GameData.Buildings.Count; a++)
        {
            int aIndex = GameData.Buildings[a];
            if (GameData.Building.State[aIndex] == 2)
            {
                sort.Insert(0, aIndex);
            }
            else
            {
                sort.Add(aIndex);
            }
        }
        for (int a = 0; a < sort.Count; a++)
        {
            int ID = sort[a];
            Transform child = Transform.Instantiate(list.Find("child"));
            child.SetParent(list, false);
            child.GetComponent<OptionData>().ID = ID;
            int prefabID = GameData.Building.prefabId[ID];
            Texture2D icon = (Texture2D)Resources.Load(GameConfig.Building.iconPath[prefabID]);          
            // The icon is sized to the texture's pixel size, so icons keep their own proportions.
            child.Find("icon").GetComponent<RectTransform>().sizeDelta = new Vector2(icon.width, icon.height);
            Sprite img = Sprite.Create(icon, new Rect(new Vector2(0f, 0f), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
            child.Find("icon").GetComponent<Image>().sprite = img;
            // The name comes from the building's own data, not from localized config.
            child.Find("name").GetComponent<Text>().text = GameData.Building.Name[ID];
            child.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Building.InfoId[prefabID]);
            child.Find("state").GetComponent<Text>().text = GameData.GetBuildingState(ID);
            if(GameData.Building.State[ID] == 2)
            {
                // The marker is only turned on here; rows that are not selling keep the template's
                // state.
                child.Find("selling").gameObject.SetActive(true);
            }
            child.gameObject.SetActive(true);
        }
        // The tip depends on GameData.Buildings being empty and is set after the rows are built.
        if(GameData.Buildings.Count == 0)
        {
            thisUI.Find("window/list/tip").gameObject.SetActive(true);
        }
        else
        {
            thisUI.Find("window/list/tip").gameObject.SetActive(false);
        }
    }

    public void DealWithData()
    {
        foreach (Transform child in list)
        {
            int ID = child.GetComponent<OptionData>().ID;
            if (ID != -99)
            {
                Destroy(child.gameObject);
            }
        }
    }

    public void UpdateUI() {
    }
}
