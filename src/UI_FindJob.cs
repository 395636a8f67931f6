/*
 * Shows an employee the player may hire, by config index EIndex, with the same detail layout as
 * the employee info panel plus the gem cost on the hire button. OpenWindow sets EIndex, clears
 * stars and skill rows, then loads; Hire checks and spends gems, adds the index to the player's
 * employees and rebuilds the employee list.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UI_FindJob : MonoBehaviour {

    public Transform thisUI;
    public Transform Game;

    Transform Info;
    Transform list;
    int EIndex;

    void Start()
    {
        Info = thisUI.Find("window/img_back");
        list = thisUI.Find("window/img_back/list/scroll/grid");        
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OpenWindow(int Index)
    {
        // EIndex is stored before clearing and loading, because LoadData reads it.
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
        Info.Find("income/num").GetComponent<Text>().text = GameConfig.Employees.Pay[EIndex].ToString();
        // The price shown here is the same FindJobCost value that Hire charges.
        Info.Find("btn_hire/num").GetComponent<Text>().text = GameConfig.Employees.FindJobCost[EIndex].ToString();
        for (int b = 0; b < GameConfig.Employees.Level[EIndex]; b++)
        {
            Info.Find("lvstar/star" + (b).ToString()).gameObject.SetActive(true);
        }
        for(int b = 0; b < GameConfig.Employees.Skills[EIndex].Length; b++)
        {
            int sIndex = GameConfig.Employees.Skills[EIndex][b];
            // Negative skill entries are empty slots and get no row.
            if(sIndex > -1)
            {
                Transform child = Transform.Instantiate(list.Find("child"));
                child.SetParent(list, false);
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
        // All stars are reset because LoadData only enables them.
        foreach(Transform child in Info.Find("lvstar"))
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

    public void Hire()
    {
        int cost = GameConfig.Employees.FindJobCost[EIndex];
        // The player needs at least cost gems; an equal amount is enough. Example: a cost of 30
        // with 30 gems passes, while 29 gems shows message 444 and changes nothing.
        if(cost > GameData.Player.Gem)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(444));
            return;
        }
        // SetGem receives the negated cost.
        GameData.SetGem(-cost);
        // The index is appended without looking for it among current employees.
        GameData.Player.Employees.Add(EIndex);

        GameLogic.SystemMsg(LanguageBase.GetString(580));
        CloseWindow();
        // Close then open rebuilds the employee list, and leaves it showing even if it was hidden
        // before the hire.
        Game.GetComponent<UI_Employee>().CloseWindow();
        Game.GetComponent<UI_Employee>().OpenWindow();
    }
}
