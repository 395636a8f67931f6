/*
 * Lists up to the 30 newest news items as rows cloned from a template row whose OptionData ID is
 * -99. Each row stores its news index, and UpdateInfo shows that item's solved, unsolved or
 * expired panel with a countdown and two choice labels. The rows refresh each world-time tick
 * while the window is open and after every choice; reopening destroys all non-template rows before
 * rebuilding.
 */
using UnityEngine;

public class UI_News : MonoBehaviour
{
    public Transform thisUI;
    /// <summary>
    /// Grid that holds the template and the cloned rows; it is cached in Start.
    /// </summary>
    Transform list;

    /// <summary>
    /// Seconds accumulated toward the next periodic refresh.
    /// </summary>
    float timekeeping = 0.0f;

    public void OpenWindow()
    {
        // Clears rows from an earlier open first; Destroy is deferred, so the old rows go at frame
        // end while the new ones are added.
        DealWithData();
        thisUI.gameObject.SetActive(true);
        LoadData();
    }

    public void CloseWindow()
    {
        thisUI.gameObject.SetActive(false);
        DealWithData();
    }

    public void LoadData()
    {
        // Walks from newest to oldest and stops after index Count - 30; e.g. with 50 items it
        // shows indices 49 down to 20, 30 rows, and with fewer than 30 items it shows all of them.
        for(int i = GameData.News.Info.Count - 1; i >= 0; --i)
        {
            Transform one = Instantiate(list.Find("child"));
            one.SetParent(list, false);
            one.GetComponent<OptionData>().ID = i;
            // The row icon is loaded from the resource path indexed by the item's EffectType.
            Texture2D icon = (Texture2D)Resources.Load(GameConfig.News.iconPath[GameData.News.EffectType[i]]);
            Sprite sprite = Sprite.Create(icon, new Rect(new Vector2(0, 0), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
            one.Find("icon").GetComponent<UnityEngine.UI.Image>().sprite = sprite;
            one.Find("info").GetComponent<UnityEngine.UI.Text>().text = GameData.News.Info[i];
            UpdateInfo(one);
            one.gameObject.SetActive(true);
            if(i == GameData.News.Info.Count - 30)
            {
                break;
            }
        }
    }

    public void DealWithData()
    {
        // Rows whose ID is -99 are skipped, which keeps the template that LoadData clones.
        foreach(Transform t in list)
        {
            int dataid = t.GetComponent<OptionData>().ID;
            if(dataid != -99)
            {
                Destroy(t.gameObject);
            }
        }
    }


    private void UpdateInfo(Transform child)
    {
        int dataid = child.GetComponent<OptionData>().ID;
        // Types 98 and 99 return early, so the row keeps the panel visibility it was cloned with.
        if(GameData.News.EffectType[dataid] == 98 || GameData.News.EffectType[dataid] == 99)
        {
            return;
        }
        if (GameData.News.State[dataid] == 0)
        {
            child.Find("solved").gameObject.SetActive(false);
            child.Find("notsolved").gameObject.SetActive(true);
            child.Find("expired").gameObject.SetActive(false);
            
            // Remaining time is the item's EffectiveTime minus the elapsed value GetRealTimeLong
            // gives for its CreateTime.
            float time = GameData.News.EffectiveTime[dataid] - GameLogic.GetRealTimeLong(GameData.News.CreateTime[dataid]);
            child.Find("notsolved/time").GetComponent<UnityEngine.UI.Text>().text = GameLogic.GetCountdown(time);

            int effecttype = GameData.News.EffectType[dataid];
            // Choice labels come from config tables indexed by effect type, not by news index.
            child.Find("notsolved/choice1/name").GetComponent<UnityEngine.UI.Text>().text = LanguageBase.GetString(GameConfig.News.Select0Id[effecttype]);
            child.Find("notsolved/choice2/name").GetComponent<UnityEngine.UI.Text>().text = LanguageBase.GetString(GameConfig.News.Select1Id[effecttype]);
        }else if(GameData.News.State[dataid] == 1)
        {
            child.Find("solved").gameObject.SetActive(true);
            child.Find("notsolved").gameObject.SetActive(false);
            child.Find("expired").gameObject.SetActive(false);
        }
        else
        {
            child.Find("solved").gameObject.SetActive(false);
            child.Find("notsolved").gameObject.SetActive(false);
            child.Find("expired").gameObject.SetActive(true);
        }
        // Hot facility and hot product news hide all three panels, overriding the state set above.
        if (GameData.News.EffectType[dataid] == (int)NewsType.HotFacility || GameData.News.EffectType[dataid] == (int)NewsType.HotProduct)
        {
            child.Find("solved").gameObject.SetActive(false);
            child.Find("notsolved").gameObject.SetActive(false);
            child.Find("expired").gameObject.SetActive(false);
        }
    }

    public void UpdateUI()
    {
        foreach (Transform t in list)
        {
            int dataid = t.GetComponent<OptionData>().ID;
            if (dataid != -99)
            {
                UpdateInfo(t);
            }
        }
    }

    public void SelectYes(GameObject child)
    {
        int dataid = child.GetComponent<OptionData>().ID;
        // The row's stored index picks the news item; true and false mark the two choices, and
        // afterwards every row is redrawn.
        GameNews.DealWithNews(dataid, true);
        UpdateUI();
    }
    public void SelectNo(GameObject child)
    {
        int dataid = child.GetComponent<OptionData>().ID;
        GameNews.DealWithNews(dataid, false);
        UpdateUI();
    }

    private void Start()
    {
        list = thisUI.Find("window/list/scroll/grid");
    }

    private void Update()
    {
        if(!thisUI.gameObject.activeSelf)
        {
            return;
        }
        timekeeping += Time.deltaTime;
        // The refresh runs once per GameDefine.perWorldTime seconds of frame time, and only while
        // the window is active.
        if (timekeeping >= GameDefine.perWorldTime)
        {
            timekeeping = 0.0f;
            UpdateUI();
        }
    }
}
