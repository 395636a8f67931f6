using System.Reflection;
using UnityEngine;

/// <summary>
/// Builds the game scene that the engine's scene file holds: the "Game" object with every script,
/// added in the order their Start methods need (GameLogic.Start sets GameUI and Game, which
/// GameData.Start already uses), one inactive root per window under "Canvas/UI" set as that
/// window's thisUI, the cameras, the music, the scene's buildings and the template rows the
/// windows clone. Every start of the game goes through Load.
/// </summary>
public class GameScene
{
    static System.Type[] Windows = { typeof(UI_BuildingInfo), typeof(UI_CompanyRank), typeof(UI_Employee), typeof(UI_EmployeeInfo),
        typeof(UI_FindJob), typeof(UI_Focus), typeof(UI_Goal), typeof(UI_Language), typeof(UI_MyBuilding), typeof(UI_Mystery),
        typeof(UI_NewGameStart), typeof(UI_News), typeof(UI_Pay), typeof(UI_Review), typeof(UI_Setting), typeof(UI_Share),
        typeof(UI_Son), typeof(UI_Start), typeof(UI_Auction), typeof(UI_Award) };

    // The lists whose hidden "child" row the windows keep and clone.
    static string[] Grids = { "ui_buildinginfo/window/img_back/list/scroll/grid", "ui_buildinginfo/window/facility/list/grid",
        "ui_companyrank/window/list/grid", "ui_companyrank/window/list2/grid", "ui_employee/window/list/scroll/grid",
        "ui_employeeinfo/window/img_back/list/scroll/grid", "ui_findjob/window/img_back/list/scroll/grid", "ui_goal/window/list/grid",
        "ui_language/window/scroll/grid", "ui_mybuilding/window/list/scroll/grid", "ui_news/window/list/scroll/grid",
        "ui_son/window/list/scroll/grid" };

    // Panels and buttons that show only on a click or an event.
    static string[] Panels = { "ui_restore", "ui_over", "netcheck", "ui_newgame", "ui_cover", "loading", "ui_systemtip",
        "mainUI/changename", "mainUI/btn_auctiontip", "mainUI/btn_newgame", "ui_pay/window/exchange", "ui_son/window/invest",
        "ui_son/window/changename" };

    public static void Load()
    {
        GameObject game = new GameObject("Game");
        Transform ui = GameObject.Find("Canvas/UI").transform;
        GameObject.Find("Main Camera").AddComponent<Camera>();
        GameObject.Find("BackgroundMusic").AddComponent<AudioSource>();
        Transform uiCamera = GameObject.Find("UICamera").transform;
        uiCamera.gameObject.AddComponent<WaterWaveScript>().enabled = false;
        uiCamera.gameObject.AddComponent<BlurScript>().enabled = false;
        Transform buildings = GameObject.Find("Scene/Buildings/Canvas").transform;
        Template(buildings.Find("building"));
        foreach (string grid in Grids)
        {
            Template(ui.Find(grid + "/child"));
        }
        foreach (string panel in Panels)
        {
            ui.Find(panel).gameObject.SetActive(false);
        }
        // One row per pack the pay window sells; pack 0 removes the ads and has no row.
        for (int i = 1; i < GameConfig.Pay.IAPID.Length; i++)
        {
            ui.Find("ui_pay/window/list/" + i).GetComponent<OptionData>().ID = i;
        }

        game.AddComponent<LanguageBase>();
        GameLogic logic = game.AddComponent<GameLogic>();
        logic.UICamera = uiCamera;
        logic.Scene_Buildings = buildings;
        logic.Award = ui.Find("mainUI/btn_award");
        logic.UI_Restore = ui.Find("ui_restore");
        game.AddComponent<GameData>();
        game.AddComponent<GameNews>();
        game.AddComponent<SystemMsg>();
        game.AddComponent<SystemTip>();
        game.AddComponent<UI_Ani>();
        game.AddComponent<GuideTip>();
        foreach (System.Type type in Windows)
        {
            Component window = game.AddComponent(type);
            Transform thisUI = ui.Find("ui_" + type.Name.Substring(3).ToLower());
            thisUI.gameObject.SetActive(false);
            type.GetField("thisUI").SetValue(window, thisUI);
            FieldInfo gameField = type.GetField("Game");
            if (gameField != null)
            {
                gameField.SetValue(window, game.transform);
            }
        }
        game.AddComponent<Ads>();
        game.AddComponent<Store>();
        game.AddComponent<Share>();
    }

    static void Template(Transform row)
    {
        row.GetComponent<OptionData>().ID = -99;
        row.gameObject.SetActive(false);
    }
}
