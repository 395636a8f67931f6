/*
 * Lists every goal in GameConfig.Goal, one cloned row each, and lets the player collect a goal's
 * award. GameData.Player.Goal[a] drives each row: 2 shows the finished mark, 1 shows progress with
 * an active collect button, and any other value shows progress without it. GetAward grants the
 * award, marks the goal 2, runs GameLogic.CheckGoal and rebuilds the whole list.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Goal : MonoBehaviour {

    public Transform thisUI;

    Transform list;

    // Use this for initialization
    void Start()
    {
        list = thisUI.Find("window/list/grid");        
    }
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OpenWindow()
    {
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
        // Clearing here lets GetAward call LoadData again without doubling rows.
        DealWithData();
        // Player.Goal must have at least as many entries as InfoId, since both are indexed by the
        // same a.
        for(int a = 0; a < GameConfig.Goal.InfoId.Length; a++)
        {
            Transform child = Transform.Instantiate(list.Find("child"));
            child.SetParent(list, false);
            child.GetComponent<OptionData>().ID = a;
            if (GameData.Player.Goal[a] == 2)
            {
                child.Find("finish").gameObject.SetActive(true);
                child.Find("processing").gameObject.SetActive(false);
            }
            else
            {
                child.Find("finish").gameObject.SetActive(false);
                child.Find("processing").gameObject.SetActive(true);
                // Progress is treated as a fraction: 0.4567 sets the slider to 0.4567 and the
                // label to "45.67%".
                float progress = GameLogic.GetOneGoalProgress(a);
                child.Find("processing/progress/Slider").GetComponent<Slider>().value = progress;
                child.Find("processing/progress/txt").GetComponent<Text>().text = (progress * 100).ToString("f2") + "%";

                // The award icon is chosen by award type through GameDefine.AwardIconPath.
                Texture2D icon2 = (Texture2D)Resources.Load(GameDefine.AwardIconPath[GameConfig.Goal.AwardType[a]]);
                Sprite img2 = Sprite.Create(icon2, new Rect(new Vector2(0f, 0f), new Vector2(icon2.width, icon2.height)), new Vector2(0.5f, 0.5f));
                child.Find("processing/award/icon").GetComponent<Image>().sprite = img2;

                child.Find("processing/award/num").GetComponent<Text>().text = GameConfig.Goal.Award[a].ToString();
                if(GameData.Player.Goal[a] == 1)
                {
                    child.Find("processing/award/btn_get").gameObject.SetActive(true);
                }
                else
                {
                    child.Find("processing/award/btn_get").gameObject.SetActive(false);
                }
            }
            // Text and icon are set for every state, finished goals included.
            child.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Goal.InfoId[a]);
            Texture2D icon = (Texture2D)Resources.Load(GameConfig.Goal.iconPath[a]);
            Sprite img = Sprite.Create(icon, new Rect(new Vector2(0f, 0f), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
            child.Find("icon").GetComponent<Image>().sprite = img;
            child.gameObject.SetActive(true);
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

    public void GetAward(GameObject goal) {
        // The ID is the goal index that LoadData set on the row.
        int ID = goal.GetComponent<OptionData>().ID;
        GameData.GetAward(GameConfig.Goal.AwardType[ID], GameConfig.Goal.Award[ID]);
        // Marked 2 after granting, so the rebuilt row shows as finished and its collect button is
        // gone.
        GameData.Player.Goal[ID] = 2;
        GameLogic.CheckGoal();
        LoadData();
    }
}
