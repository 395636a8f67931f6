/*
 * Fills the employee window with one cloned row per entry in GameData.Player.Employees, showing
 * icon, name and level stars, or a tip when the player has none.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UI_Employee : MonoBehaviour {
    public Transform thisUI;

    Transform list;

    void Start()
    { 
	   list = thisUI.Find("window/list/scroll/grid");
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OpenWindow()
    {
        // Clearing first keeps repeated opens from stacking rows.
        DealWithData();
        LoadData();
        thisUI.gameObject.SetActive(true);
    }

    public void CloseWindow()
    {
        thisUI.gameObject.SetActive(false);
        // Rows are destroyed after hiding, so the next OpenWindow rebuilds from current data.
        DealWithData();
    }

    public void LoadData()
    {
        if(GameData.Player.Employees.Count == 0){
            thisUI.Find("window/list/tip").gameObject.SetActive(true);
            // Returns before the loop, so the grid holds only what DealWithData left.
            return;
        }
        thisUI.Find("window/list/tip").gameObject.SetActive(false);
        for(int a = 0; a < GameData.Player.Employees.Count; a++){
            Transform child = Transform.Instantiate(list.Find("child"));
            child.SetParent(list, false);
            int eIndex = GameData.Player.Employees[a];
            // The row carries the employee's config index, the value UI_EmployeeInfo.OpenWindow
            // reads from the object it is given.
            child.GetComponent<OptionData>().ID = eIndex;
            Texture2D icon = (Texture2D)Resources.Load(GameConfig.Employees.iconPath[eIndex]);
            Sprite img = Sprite.Create(icon, new Rect(new Vector2(0f, 0f), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
            child.Find("icon").GetComponent<Image>().sprite = img;
            child.Find("name").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Employees.NameId[eIndex]);
            // Enables star0 up to star(Level-1); stars above the level keep the template's state.
            for(int b = 0; b < GameConfig.Employees.Level[eIndex]; b++){
                child.Find("lvstar/star" + (b).ToString()).gameObject.SetActive(true);
            }
            child.gameObject.SetActive(true);
        }
    }

    public void DealWithData()
    {
        foreach (Transform child in list)
        {
            int ID = child.GetComponent<OptionData>().ID;
            if(ID != -99)
            {
                Destroy(child.gameObject);
            }            
        }
    }
}
