/*
 * Shows the details of one employee, picked by the config index EIndex: icon, name, description,
 * pay, level stars and one row per skill, and lets the player dismiss that employee. EIndex comes
 * either from the OptionData ID of a clicked object (OpenWindow) or from a plain index
 * (OpenWindow2); both then clear and reload the same reused panel. Fire raises a confirmation
 * prompt, and Fire_ does the removal, closes this window and rebuilds the employee list if it is
 * open.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UI_EmployeeInfo : MonoBehaviour {
    
    public Transform thisUI;
    public Transform Game;

    Transform Info;
    Transform list; 
    /// <summary>
    /// Config index of the shown employee; it must be set before LoadData, which reads it directly.
    /// </summary>
    int EIndex;

    void Start()
    { 
        Info = thisUI.Find("window/img_back");
        list = thisUI.Find("window/img_back/list/scroll/grid");
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OpenWindow(GameObject child)
    {
        EIndex = child.GetComponent<OptionData>().ID;
        DealWithData();
        LoadData();
        thisUI.gameObject.SetActive(true);
    }

    public void OpenWindow2(int Index)
    {
        EIndex = Index;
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
        Texture2D icon = (Texture2D)Resources.Load(GameConfig.Employees.iconPath[EIndex]);
        Sprite img = Sprite.Create(icon, new Rect(new Vector2(0f, 0f), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
        Info.Find("icon").GetComponent<Image>().sprite = img;
        Info.Find("name").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Employees.NameId[EIndex]);
        Info.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Employees.InfoId[EIndex]);
        // Pay is shown as the raw number.
        Info.Find("income/num").GetComponent<Text>().text = GameConfig.Employees.Pay[EIndex].ToString();
        for (int b = 0; b < GameConfig.Employees.Level[EIndex]; b++)
        {
            Info.Find("lvstar/star" + (b).ToString()).gameObject.SetActive(true);
        }
        // Each employee has a fixed skill array; entries below 0 are empty slots and produce no
        // row.
        for (int b = 0; b < GameConfig.Employees.Skills[EIndex].Length; b++)
        {
            int sIndex = GameConfig.Employees.Skills[EIndex][b];
            if (sIndex > -1)
            {
                Transform child = Transform.Instantiate(list.Find("child"));
                child.SetParent(list, false);
                // Skill rows get the skill index as ID, which is never -99, so DealWithData
                // removes them.
                child.GetComponent<OptionData>().ID = sIndex;
                Texture2D icon2 = (Texture2D)Resources.Load(GameConfig.EmployeesSkill.iconPath[sIndex]);
                Sprite img2 = Sprite.Create(icon2, new Rect(new Vector2(0f, 0f), new Vector2(icon2.width, icon2.height)), new Vector2(0.5f, 0.5f));
                child.Find("icon").GetComponent<Image>().sprite = img2;        
                child.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.EmployeesSkill.InfoId[sIndex]);
                child.gameObject.SetActive(true);
            }
        }
    }

    public void DealWithData()
    {
        // Every star is switched off first, because LoadData only turns stars on and a lower-level
        // employee would otherwise inherit extra stars.
        foreach (Transform child in Info.Find("lvstar"))
        {
            child.gameObject.SetActive(false);
        }
        foreach (Transform child in list)
        {
            int ID = child.GetComponent<OptionData>().ID;
            if (ID != -99)
            {
                Destroy(child.gameObject);
            }
        }
    }

    public void Fire() {
        // Only raises the prompt through GameLogic.SystemTip_Fire; nothing is removed here.
        GameLogic.SystemTip_Fire(LanguageBase.GetString(500));
    }

    public void Fire_()
    {
        // Removes the first entry equal to EIndex; the break is needed because RemoveAt shifts the
        // list, and any further copies of the same index stay.
        for(int a = 0; a < GameData.Player.Employees.Count; a++)
        {
            if(GameData.Player.Employees[a] == EIndex)
            {
                GameData.Player.Employees.RemoveAt(a);
                GameLogic.SystemMsg(LanguageBase.GetString(501));
                CloseWindow();
                // The employee list is rebuilt by close-then-open only when it is visible, so a
                // hidden list is left alone.
                if(Game.GetComponent<UI_Employee>().thisUI.gameObject.activeSelf)
                {
                    Game.GetComponent<UI_Employee>().CloseWindow();
                    Game.GetComponent<UI_Employee>().OpenWindow();
                }
                break;
            }
        }
    }
}
