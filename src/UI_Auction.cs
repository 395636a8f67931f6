using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Auction window for a building that can be bid on: shows its name, info, icon and expected
/// price. Starting pays the price and marks the building as in auction; GameLogic finishes the
/// auction after AuctionNeedTime and refunds part of the price.
/// </summary>
public class UI_Auction : MonoBehaviour
{
    public Transform thisUI;
    public Transform Game;

    int prefabId;

    public void OpenWindow(int prefabId)
    {
        this.prefabId = prefabId;
        LoadData();
        thisUI.gameObject.SetActive(true);

        GuideTip.CloseGuideTip(0);
    }

    public void CloseWindow()
    {
        thisUI.gameObject.SetActive(false);
        DealWithData();
    }

    public void LoadData()
    {
        Transform Info = thisUI.Find("window/img_back");
        Texture2D icon = (Texture2D)Resources.Load(GameConfig.Building.iconPath[prefabId]);
        Info.Find("icon").GetComponent<RectTransform>().sizeDelta = new Vector2(icon.width, icon.height);
        Info.Find("icon").GetComponent<Image>().sprite = Sprite.Create(icon, new Rect(new Vector2(0, 0), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
        Info.Find("name").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Building.NameId[prefabId]);
        Info.Find("info").GetComponent<Text>().text = LanguageBase.GetString(GameConfig.Building.InfoId[prefabId]);
        Info.Find("cost").GetComponent<Text>().text = LanguageBase.GetString(22);
        Info.Find("cost/num").GetComponent<Text>().text = GameLogic.GetPopularMoneyNumber(GameConfig.Building.MaxCost[prefabId].ToString());
        thisUI.Find("window/btn_start/txt").GetComponent<Text>().text = LanguageBase.GetString(491);
    }

    public void DealWithData()
    {
    }

    public void StartAuction()
    {
        // Only one building can be in auction at a time.
        if (GameData.Player.AuctionId > -1)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(489));
            return;
        }
        int cost = GameConfig.Building.MaxCost[prefabId];
        if (GameData.Player.Money < cost)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(446));
            return;
        }
        GameData.SetMoney(-cost);
        GameData.Player.AuctionId = prefabId;
        GameData.Player.Auction_Time = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");

        CloseWindow();
        Game.GetComponent<GameLogic>().RefreshSceneBuildings();

        GuideTip.CloseGuideTip(5);
    }

    void Start()
    {
    }

    void Update()
    {
    }
}
