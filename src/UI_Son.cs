/*
 * Shows a news list about the son, the son's name, and dialogs for an investment offer and for
 * renaming. LoadData rebuilds the news rows newest first, destroying earlier rows and their
 * runtime-created sprites, and it opens the invest dialog while an offer is still unanswered.
 * Accepting pays and stamps InvestTime, refusing adds a success bonus and clears InvestKind, and
 * both update the son button in GameLogic.
 */
using UnityEngine;

public class UI_Son : MonoBehaviour
{
    public Transform Game;
    public Transform thisUI;
    Transform list;

    Transform ui_invest;
    Transform ui_changename;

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
        // Rebuilding starts by clearing old rows, so repeated opens do not pile up duplicates.
        DealWithData();
        // Every item is shown, newest first, with no cap on the count.
        for (int i = GameData.Son.News.Count - 1; i >= 0; --i)
        {
            Transform one = Instantiate(list.Find("child"));
            one.SetParent(list, false);
            one.GetComponent<OptionData>().ID = i;
            Texture2D icon = (Texture2D)Resources.Load(GameDefine.SonNewTypePath[GameData.Son.NewsType[i]]);
            Sprite sprite = Sprite.Create(icon, new Rect(new Vector2(0, 0), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
            one.Find("icon").GetComponent<UnityEngine.UI.Image>().sprite = sprite;
            one.Find("info").GetComponent<UnityEngine.UI.Text>().text = GameData.Son.News[i];
            one.gameObject.SetActive(true);
        }
        if (GameData.Son.News.Count == 0)
        {
            // The empty-list tip shows only when there are no news items at all.
            thisUI.Find("window/list/tip").gameObject.SetActive(true);
        }
        else
        {
            thisUI.Find("window/list/tip").gameObject.SetActive(false);
        }
        UpdateUI();

        // An InvestKind above -1 with no InvestTime means a request is pending, so the invest
        // panel opens automatically; once paid for, the investment runs until its result.
        if(GameData.Son.InvestKind > -1 && GameData.Son.InvestTime == string.Empty)
        {
            OpenWindow_Invest();
        }
    }

    public void DealWithData()
    {
        foreach(Transform t in list)
        {
            int dataid = t.GetComponent<OptionData>().ID;
            if(dataid != -99)
            {
                // Sprites made with Sprite.Create are separate objects that are not released with
                // the row, so each one is destroyed explicitly.
                Destroy(t.Find("icon").GetComponent<UnityEngine.UI.Image>().sprite);
                Destroy(t.gameObject);
            }
        }
    }

    //每次数据变化时更新UI
    void UpdateUI()
    {
        thisUI.Find("window/name").GetComponent<UnityEngine.UI.Text>().text = GameData.Son.Name;
    }

    void OpenWindow_Invest()
    {
        ui_invest.gameObject.SetActive(true);
        string kindname = LanguageBase.GetString(GameDefine.SonInvestName[GameData.Son.InvestKind]);
        int cost = GameDefine.SonInvestCost;
        string tipstr = string.Format(LanguageBase.GetString(477), kindname, GameLogic.GetPopularMoneyNumber(cost.ToString()));
        ui_invest.Find("img_back/tip").GetComponent<UnityEngine.UI.Text>().text = tipstr;
        ui_invest.Find("img_back/btn_ok/cost").GetComponent<UnityEngine.UI.Text>().text = GameLogic.GetPopularMoneyNumber(cost.ToString());
    }

    void CloseWindow_Invest()
    {
        ui_invest.gameObject.SetActive(false);
    }

    public void AgreeInvest()
    {
        int cost = GameDefine.SonInvestCost;
        // Money must cover the whole cost; nothing is deducted on failure.
        if (GameData.Player.Money < cost)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(446));
            return;
        }
        GameData.SetMoney(-cost);
        // A non-empty InvestTime makes the pending check in LoadData false, so the dialog does not
        // reopen.
        GameData.Son.InvestTime = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
        GameLogic.SystemMsg(LanguageBase.GetString(478));
        UpdateBtnAndCloseWindow();
    }

    public void RefuseInvest()
    {
        // Refusing still pays out: the bonus adds to SuccessRateUp, and InvestKind -1 clears the
        // offer.
        GameData.Son.SuccessRateUp += GameDefine.SonInvestFaildAward;
        GameData.Son.InvestKind = -1;
        GameLogic.SystemMsg(LanguageBase.GetString(479));
        UpdateBtnAndCloseWindow();
    }

    void UpdateBtnAndCloseWindow()
    {
        Game.GetComponent<GameLogic>().UpdateBtnSonState(false);
        CloseWindow_Invest();
    }

    public void OpenWindow_ChangeName()
    {
        ui_changename.gameObject.SetActive(true);
    }

    public void ChangeName(UnityEngine.UI.Text name)
    {
        // Only an empty string is rejected; a name made only of spaces is accepted.
        if(name.text == string.Empty)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(441));
            return;
        }
        GameData.Son.Name = name.text;
        UpdateUI();
        CloseWindow_ChangeName();
    }

    public void CloseWindow_ChangeName()
    {
        ui_changename.gameObject.SetActive(false);
    }


    private void Start()
    {
        list = thisUI.Find("window/list/scroll/grid");
        ui_invest = thisUI.Find("window/invest");
        ui_changename = thisUI.Find("window/changename");
    }

    private void Update()
    {
    }
}
