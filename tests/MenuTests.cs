/*
 * Drives the menu-side features through the running game scene: language choice and the reload it
 * causes, settings, saving and autosave, restart, quitting, ad awards, the shop and gem exchange,
 * sharing, the GetReviewaward award, the follow code, the menu loading screen, guide tips, and the
 * time and network checks. Each test calls the game's window and logic methods, then checks shown
 * state, UI texts, PlayerPrefs keys and GameData fields. Scene loads go through
 * PlayerLoop.SceneBuilder. RecordScenes swaps in a builder that logs each requested name and still
 * builds the game scene, so a test can count reloads and then settle the new scene with Rebuilt.
 * Culture, the scene builder, network reachability and the quit flag are static, so Dispose puts
 * them back after every test.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// xUnit builds a new instance for each test and calls Dispose after it. The fields below therefore
/// start fresh per test, and Dispose resets the static state they touch.
/// </summary>
public class MenuTests : SceneTest, IDisposable
{
    /// <summary>
    /// Captured when the instance is built, before any test sets en-US or zh-CN, so Dispose can
    /// restore the culture that later tests would otherwise inherit.
    /// </summary>
    readonly CultureInfo culture = CultureInfo.CurrentCulture;
    /// <summary>
    /// Filled only after RecordScenes; each entry is one scene request, so its count is the number
    /// of loads the game asked for.
    /// </summary>
    readonly List<string> scenes = new List<string>();

    /// <summary>
    /// Paths into the UI hierarchy for the short message line, the system tip text and the gem
    /// counter on the information bar.
    /// </summary>
    const string MsgTxt = "systemmsg/msg/txt", TipTxt = "ui_systemtip/window/txt", GemNum = "information/img_back/gem/num";

    public void Dispose()
    {
        // Each of these statics outlives the test instance. Without this reset, a culture, a
        // recording builder, an offline state or a pending quit would carry into the next test.
        CultureInfo.CurrentCulture = culture;
        // Back to building the game scene without logging, since the recording closure captures
        // this instance's list.
        PlayerLoop.SceneBuilder = name => GameScene.Load();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        PlayerLoop.QuitRequested = false;
    }

    /// <summary>Keeps the names of the scenes asked for; every one is built as the game scene.</summary>
    void RecordScenes()
    {
        // The name is logged and the game scene is still built, so even a request for "menu"
        // leaves a playable game scene for later assertions.
        PlayerLoop.SceneBuilder = name => { scenes.Add(name); GameScene.Load(); };
    }

    /// <summary>The frames of Reload after a load the game asked for itself.</summary>
    static void Rebuilt()
    {
        // Used after the frame that requested a load. It can also follow ChooseLanguage directly,
        // as in the restart test, where its first frame makes the request; tests then read
        // language, texts and data from the rebuilt scene.
        PlayerLoop.RunFrame(0f);
        PlayerLoop.RunFrame(0f);
        PlayerLoop.RunFrame(0.6f);
    }

    static void ChooseLanguage(int id)
    {
        // Opening the window fills the grid rows, one of which SetLanguage1 is then handed.
        Game<UI_Language>().OpenWindow();
        // The row is picked by its OptionData ID, not by its position. First throws
        // InvalidOperationException when no row has that id, so only ids the list shows (0, 1 and
        // 2) work.
        Game<LanguageBase>().SetLanguage1(Rows("ui_language/window/scroll/grid").First(r => r.GetComponent<OptionData>().ID == id).gameObject);
    }

    static string Week()
    {
        // The week label built the way the game builds it, from Lang(422) in the active language,
        // so the same week reads differently before and after a language change.
        return string.Format(Lang(422), GameLogic.GetWeeks());
    }

    [Fact]
    public void LanguageWindowListsThreeLanguages()
    {
        // Opening, closing and opening again checks that a second open does not add rows: exactly
        // three ids must follow.
        Game<UI_Language>().OpenWindow();
        Game<UI_Language>().CloseWindow();
        Game<UI_Language>().OpenWindow();

        List<Transform> rows = Rows("ui_language/window/scroll/grid");
        Assert.True(Shown("ui_language"));
        Assert.Equal(new[] { 0, 1, 2 }, rows.Select(r => r.GetComponent<OptionData>().ID));
        Assert.Equal(new[] { Lang(485), Lang(486), Lang(487) }, rows.Select(r => r.Find("name").GetComponent<Text>().text));
    }

    [Fact]
    public void ChoosingALanguageReloadsTheSceneInIt()
    {
        RecordScenes();
        long money = GameData.Player.Money;
        string week = Week();
        // Any language but the current one, so the choice must cause a reload: current 1 gives 2,
        // and current 0 or 2 gives 1.
        int other = LanguageBase.Language == 1 ? 2 : 1;
        ChooseLanguage(other);
        // The choice is stored at once, but no scene is requested until a frame runs.
        Assert.Equal(other, PlayerPrefs.GetInt("Language"));
        Assert.Empty(scenes);

        // One frame issues exactly one request, and Rebuilt then settles the new scene.
        PlayerLoop.RunFrame(0f);
        Assert.Single(scenes);
        Rebuilt();

        Assert.Equal(other, LanguageBase.Language);
        // The week label on screen must follow the new language and differ from the string taken
        // before the switch.
        Assert.Equal(Week(), Text("information/img_back/time/week"));
        Assert.NotEqual(week, Week());
        // Money survives the reload, so the load keeps the game state.
        Assert.Equal(money, GameData.Player.Money);

        // Choosing the language already active requests no second load, so the count stays at one.
        ChooseLanguage(other);
        PlayerLoop.RunFrame(0f);
        Assert.Single(scenes);
    }

    [Fact]
    public void EnglishDeviceKeepsEnglishAndCanChooseSimplifiedChinese()
    {
        // An en-US culture with no stored choice must make the start pick language 2. The second
        // Reload checks that this default still holds on a later start.
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        PlayerPrefs.DeleteAll();
        Reload();
        Reload();
        Assert.Equal(2, LanguageBase.Language);

        // Cleared again so the start picks from the culture, then switched to 0 with exactly one
        // recorded load.
        PlayerPrefs.DeleteAll();
        Reload();
        RecordScenes();
        ChooseLanguage(0);
        PlayerLoop.RunFrame(0f);
        Assert.Single(scenes);
        Rebuilt();
        Assert.Equal(0, LanguageBase.Language);
    }

    [Fact]
    public void SettingsWindowShowsTheStoredChoices()
    {
        // The choices are set before the window opens, so the toggles must be read from them on
        // open.
        GameLogic logic = Game<GameLogic>();
        logic.MusicOn(false);
        logic.SoundOn(true);
        logic.AutoSaveOn(true);
        Game<UI_Setting>().OpenWindow();

        Assert.True(Shown("ui_setting"));
        Assert.False(UI("ui_setting/window/tog_music").GetComponent<Toggle>().isOn);
        Assert.True(UI("ui_setting/window/tog_sound").GetComponent<Toggle>().isOn);
        Assert.True(UI("ui_setting/window/tog_autosave").GetComponent<Toggle>().isOn);

        // Changes made while the window is open only show after a reopen. The sound choice is
        // stored as the string "no".
        logic.SoundOn(false);
        logic.MusicOn(true);
        Game<UI_Setting>().CloseWindow();
        Game<UI_Setting>().OpenWindow();
        Assert.True(UI("ui_setting/window/tog_music").GetComponent<Toggle>().isOn);
        Assert.False(UI("ui_setting/window/tog_sound").GetComponent<Toggle>().isOn);
        Assert.Equal("no", PlayerPrefs.GetString("SoundOn"));
    }

    [Fact]
    public void MusicOffMutesTheMusicAndStaysOffAfterAStart()
    {
        // Turning music off mutes the BackgroundMusic source at once and stores "no" under
        // MusicOn. The two Reloads check that both the off and the on choice are applied again at
        // a start.
        Game<GameLogic>().MusicOn(false);
        Assert.True(GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute);
        Assert.Equal("no", PlayerPrefs.GetString("MusicOn"));
        Reload();
        Assert.True(GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute);

        Game<GameLogic>().MusicOn(true);
        Reload();
        Assert.False(GameObject.Find("BackgroundMusic").GetComponent<AudioSource>().mute);
    }

    [Fact]
    public void AutoSaveSavesEveryPerAutoSaveTimeSteps()
    {
        // Slot 0's name key still holds the name saved before this test, so renaming without
        // saving shows whether an autosave happened.
        Game<GameLogic>().AutoSaveOn(true);
        GameData.Player.Name = "Auto";
        // perAutoSaveTime - 1 ticks: with a value of 5, ticks 1 to 4 leave the save untouched, and
        // the following Tick writes it.
        for (int step = 1; step < GameDefine.perAutoSaveTime; step++)
        {
            Tick();
        }
        Assert.Equal("Dea", PlayerPrefs.GetString("0Name"));
        Tick();
        Assert.Equal("Auto", PlayerPrefs.GetString("0Name"));

        // With autosave off, frames for twice the interval pass and the slot keeps the last
        // autosaved name.
        Game<GameLogic>().AutoSaveOn(false);
        GameData.Player.Name = "Off";
        Frames(GameDefine.perAutoSaveTime * 2);
        Assert.Equal("Auto", PlayerPrefs.GetString("0Name"));
    }

    [Fact]
    public void SaveGameSavesAndSaysSo()
    {
        GameData.Player.Name = "Saved";
        // SaveGame writes the slot at once and shows the Lang(419) message.
        Game<GameData>().SaveGame();
        Assert.Equal("Saved", PlayerPrefs.GetString("0Name"));
        Assert.Equal(Lang(419), Text(MsgTxt));
    }

    [Fact]
    public void ContactUsShowsTheContactTip()
    {
        // The contact tip closes on OK.
        Game<GameLogic>().ContactUs();
        Assert.Equal(Lang(428), Text(TipTxt));
        Game<SystemTip>().OK();
        Assert.False(Shown("ui_systemtip"));
    }

    [Fact]
    public void FifthRestartClickStartsANewGameKeepingLanguageAndEarnedGems()
    {
        // Recording starts first, so the language reload is the single entry before any restart
        // click.
        RecordScenes();
        ChooseLanguage(2);
        Rebuilt();
        // An ad award is claimed so the restart can be shown to keep those earned gems while
        // resetting the rest.
        Game<GameLogic>().ViewAd(0);
        Game<GameLogic>().GetADAward();
        // A saved name that must not survive the restart.
        GameData.Player.Name = "Old";
        GameData.Save();

        // Clicks one to four only warn. The message counts the clicks left (4, 3, 2, then 1), and
        // no scene is requested.
        for (int click = 1; click < 5; click++)
        {
            Game<GameLogic>().Click_Restart();
            Assert.Equal(string.Format(Lang(436), 5 - click), Text(MsgTxt));
        }
        Assert.Single(scenes);
        // The fifth click requests the second load.
        Game<GameLogic>().Click_Restart();
        Rebuilt();

        Assert.Equal(2, scenes.Count);
        // A new game: the name is the start's default, the language choice stays, and gems are the
        // starting amount plus the single ad award.
        Assert.Equal("Dea", GameData.Player.Name);
        Assert.Equal(2, LanguageBase.Language);
        Assert.Equal(GameDefine.startGem + GameDefine.awardGem, GameData.Player.Gem);
        Assert.True(Shown("ui_start"));
    }

    [Fact]
    public void QuitEndsTheLoop()
    {
        // Set false first, so only QuitApp can turn it true.
        PlayerLoop.QuitRequested = false;
        Game<GameLogic>().QuitApp();
        Assert.True(PlayerLoop.QuitRequested);
    }

    [Fact]
    public void WatchingAnAdThenClaimingGivesGemsAndStartsTheCountdown()
    {
        // Before an ad, the choice panel shows and the claim button is hidden.
        Game<UI_Award>().OpenWindow();
        Assert.True(Shown("ui_award/window/choice"));
        Assert.False(Shown("ui_award/window/btn_get"));
        Assert.Equal(Lang(41), Text("ui_award/window/choice/btn_view/txt"));

        // ViewAd swaps the panel for the claim button.
        Game<GameLogic>().ViewAd(0);
        Assert.False(Shown("ui_award/window/choice"));
        Assert.True(Shown("ui_award/window/btn_get"));

        int gem = GameData.Player.Gem;
        // Claiming adds awardGem, shows the big message and stamps ADAward_Time, which starts the
        // countdown.
        Game<GameLogic>().GetADAward();
        Assert.Equal(gem + GameDefine.awardGem, GameData.Player.Gem);
        Assert.Equal(Lang(424), Text("systemmsg/msg_big/txt"));
        Assert.NotEqual(string.Empty, GameData.Player.ADAward_Time);
        // One tick puts the choice panel back for the next round.
        Tick();
        Assert.True(Shown("ui_award/window/choice"));
        Assert.False(Shown("ui_award/window/btn_get"));
    }

    [Fact]
    public void AdAwardRefusesAClaimWithoutAdAndAnAdInTheCountdown()
    {
        int gem = GameData.Player.Gem;
        // A claim with no watched ad changes nothing.
        Game<GameLogic>().GetADAward();
        Assert.Equal(gem, GameData.Player.Gem);

        // The last award is set ten seconds back, inside the countdown.
        GameData.Player.ADAward_Time = Ago(10);
        // The time left is formatted both before and after ViewAd, because a second boundary may
        // pass between the two; the refusal message must match either.
        string before = GameLogic.GetCountdown(GameDefine.awardTime - GameLogic.GetRealTimeLong(GameData.Player.ADAward_Time));
        Game<GameLogic>().ViewAd(0);
        string after = GameLogic.GetCountdown(GameDefine.awardTime - GameLogic.GetRealTimeLong(GameData.Player.ADAward_Time));
        Assert.Contains(Text(MsgTxt), new[] { string.Format(Lang(423), before), string.Format(Lang(423), after) });
        // The ad was refused, so this claim again adds nothing.
        Game<GameLogic>().GetADAward();
        Assert.Equal(gem, GameData.Player.Gem);

        // One past awardTime, the next tick clears the stamp, and a watched ad can be claimed
        // again.
        GameData.Player.ADAward_Time = Ago(GameDefine.awardTime + 1);
        Tick();
        Assert.Equal(string.Empty, GameData.Player.ADAward_Time);
        Game<GameLogic>().ViewAd(0);
        Game<GameLogic>().GetADAward();
        Assert.Equal(gem + GameDefine.awardGem, GameData.Player.Gem);
    }

    [Fact]
    public void ShopListsThePacks()
    {
        // Opening the shop hides the exchange panel.
        Game<UI_Pay>().OpenWindow();
        Assert.True(Shown("ui_pay"));
        Assert.False(Shown("ui_pay/window/exchange"));
        // Packs 1 to 3 take their info and cost texts from config, and none is marked bought.
        for (int pack = 1; pack <= 3; pack++)
        {
            Assert.Equal(Lang(GameConfig.Pay.InfoId[pack]), Text("ui_pay/window/list/" + pack + "/info"));
            Assert.Equal(Lang(GameConfig.Pay.CostId[pack]), Text("ui_pay/window/list/" + pack + "/cost/num"));
            Assert.False(Shown("ui_pay/window/list/" + pack + "/bought"));
        }
    }

    [Fact]
    public void BuyingIsAnsweredUnpaid()
    {
        Game<UI_Pay>().OpenWindow();
        int gem = GameData.Player.Gem;
        // Buy is answered unpaid: the restore window shows with Lang(425), and the clock pauses.
        Game<Store>().Buy(1);
        Assert.True(Shown("ui_restore"));
        Assert.Equal(Lang(425), Text("ui_restore/window/tip"));
        Assert.False(GameLogic.TimeGo);

        // After 1.25 of frames, the window closes with the unpaid message, no gems come in and the
        // clock runs again.
        Frames(1.25f);
        Assert.False(Shown("ui_restore"));
        Assert.Equal(Lang(418), Text(MsgTxt));
        Assert.Equal(gem, GameData.Player.Gem);
        Assert.True(GameLogic.TimeGo);
    }

    [Fact]
    public void PaidPackGivesItsGems()
    {
        Game<UI_Pay>().OpenWindow();
        int gem = GameData.Player.Gem;
        // BuySuccess takes the pack index and adds that pack's IAPParam in gems; the gem counter
        // updates too.
        Game<GameLogic>().BuySuccess(1);
        Assert.Equal(gem + GameConfig.Pay.IAPParam[1], GameData.Player.Gem);
        Assert.Equal(Lang(417), Text(MsgTxt));
        Assert.Equal((gem + GameConfig.Pay.IAPParam[1]).ToString(), Text(GemNum));
    }

    [Fact]
    public void GemPacksSellAgainButTheAdRemovalOnlyOnce()
    {
        Game<UI_Pay>().OpenWindow();
        int gem = GameData.Player.Gem;
        // A gem pack can be bought again: two buys add twice its gems, and its cost stays shown.
        Game<GameLogic>().BuySuccess(1);
        Game<GameLogic>().BuySuccess(1);
        Assert.Equal(gem + 2 * GameConfig.Pay.IAPParam[1], GameData.Player.Gem);
        Assert.True(Shown("ui_pay/window/list/1/cost"));

        // Pack 0 removes ads. A second buy of it is refused with Lang(416) and gives no gems.
        Game<GameLogic>().BuySuccess(0);
        Assert.True(GameLogic.IsADRemoved());
        Assert.Equal(Lang(417), Text(MsgTxt));
        Game<GameLogic>().BuySuccess(0);
        Assert.Equal(Lang(416), Text(MsgTxt));
        Assert.Equal(gem + 2 * GameConfig.Pay.IAPParam[1], GameData.Player.Gem);
    }

    [Fact]
    public void ExchangeTurnsGemsIntoMoney()
    {
        Game<UI_Pay>().OpenWindow2();
        Assert.True(Shown("ui_pay/window/exchange"));
        // The rate is the float product truncated to int; for example, 1234.7 becomes 1234, so 10
        // gems give 12340.
        long perGem = (int)(GameDefine.StartGemExchangeMoney * GameData.GetMoneyScale());
        int gem = GameData.Player.Gem;
        long money = GameData.Player.Money;

        // Setting the slider and calling OnExchange only updates the preview labels; nothing is
        // traded yet.
        UI("ui_pay/window/exchange/img_back/Slider").GetComponent<Slider>().value = 10;
        Game<UI_Pay>().OnExchange();
        Assert.Equal("10", Text("ui_pay/window/exchange/img_back/gem/change"));
        Assert.Equal(GameLogic.GetPopularMoneyNumber((10 * perGem).ToString()), Text("ui_pay/window/exchange/img_back/money/change"));

        // Exchange trades the slider amount, shows Lang(415) and sets the slider back to 0.
        Game<UI_Pay>().Exchange();
        Assert.Equal(gem - 10, GameData.Player.Gem);
        Assert.Equal(money + 10 * perGem, GameData.Player.Money);
        Assert.Equal(Lang(415), Text(MsgTxt));
        Assert.Equal(0f, UI("ui_pay/window/exchange/img_back/Slider").GetComponent<Slider>().value);
    }

    [Fact]
    public void ExchangeRefusesNoGemsAndMoreThanOwned()
    {
        Game<UI_Pay>().OpenWindow2();
        Slider slider = UI("ui_pay/window/exchange/img_back/Slider").GetComponent<Slider>();
        int gem = GameData.Player.Gem;
        long money = GameData.Player.Money;
        // Neither Exchange call may trade, and the message line must stay empty.
        Game<UI_Pay>().Exchange();

        // The slider asks for every gem owned, then SetGem(-1) takes one away, so the request is
        // one more than the player has.
        slider.value = gem;
        GameData.SetGem(-1);
        Game<UI_Pay>().Exchange();

        Assert.Equal(gem - 1, GameData.Player.Gem);
        Assert.Equal(money, GameData.Player.Money);
        Assert.Equal(string.Empty, Text(MsgTxt));
    }

    [Fact]
    public void SharingGivesTheAwardOnceADay()
    {
        Game<UI_Share>().OpenWindow();
        // The tip states the award times and gems. The state mark, shown once today's award is
        // taken, starts hidden.
        Assert.Equal(string.Format(Lang(56), GameDefine.shareAwardTimes, GameDefine.shareAwardGem), Text("ui_share/window/tip"));
        Assert.True(Shown("ui_share/window/tip"));
        Assert.False(Shown("ui_share/window/tip/state"));
        int gem = GameData.Player.Gem;

        // The first share today adds shareAwardGem, shows the tip, uses one of the awards left and
        // closes the window.
        Game<Share>().ShareTo(0);
        Assert.Equal(gem + GameDefine.shareAwardGem, GameData.Player.Gem);
        Assert.Equal(string.Format(Lang(427), GameDefine.shareAwardGem), Text(TipTxt));
        Assert.Equal(GameDefine.shareAwardTimes - 1, GameData.Player.ShareAwardLeft);
        Assert.False(Shown("ui_share"));

        // A second share the same day adds nothing, and reopening shows the state mark.
        Game<Share>().ShareTo(0);
        Assert.Equal(gem + GameDefine.shareAwardGem, GameData.Player.Gem);
        Game<UI_Share>().OpenWindow();
        Assert.True(Shown("ui_share/window/tip/state"));
        // The number of awards left is kept across a Reload.
        Reload();
        Assert.Equal(GameDefine.shareAwardTimes - 1, GameData.Player.ShareAwardLeft);
    }

    [Fact]
    public void ShareGivesNothingOnADayOutsideTheAwardDaysOrWithNoneLeft()
    {
        int gem = GameData.Player.Gem;
        // With no awards left, the share tip is hidden.
        GameData.Player.ShareAwardLeft = 0;
        Game<Share>().ShareTo(0);
        Game<UI_Share>().OpenWindow();
        Assert.False(Shown("ui_share/window/tip"));

        GameData.Player.ShareAwardLeft = 1;
        // Deleting today's yyyy-MM-dd key makes today fall outside the award days, so a share with
        // one award left still adds nothing.
        PlayerPrefs.DeleteKey(DateTime.Today.ToString("yyyy-MM-dd"));
        Game<Share>().ShareTo(0);
        Assert.Equal(gem, GameData.Player.Gem);
    }

    [Fact]
    public void ReviewGivesItsAwardOnce()
    {
        Game<UI_Review>().OpenWindow();
        // The award amount shows, and only the first button is active, not the claim button.
        Assert.Equal(GameDefine.reviewAwardGem.ToString(), Text("ui_review/window/txt/num"));
        Assert.True(Shown("ui_review/window/btn_review"));
        Assert.False(Shown("ui_review/window/btn_getaward"));
        int gem = GameData.Player.Gem;

        // ToReview switches to the claim button after two seconds of frames.
        Game<GameLogic>().ToReview();
        Frames(2f);
        Assert.False(Shown("ui_review/window/btn_review"));
        Assert.True(Shown("ui_review/window/btn_getaward"));

        // Claiming twice adds the award once and closes the window. When reopened, the award text
        // is gone and the first button is back.
        Game<GameLogic>().GetReviewaward();
        Game<GameLogic>().GetReviewaward();
        Assert.Equal(gem + GameDefine.reviewAwardGem, GameData.Player.Gem);
        Assert.False(Shown("ui_review"));
        Game<UI_Review>().OpenWindow();
        Assert.False(Shown("ui_review/window/txt"));
        Assert.True(Shown("ui_review/window/btn_review"));
    }

    [Fact]
    public void ReviewAwardNeedsAReview()
    {
        int gem = GameData.Player.Gem;
        // GetReviewaward without ToReview first adds nothing and leaves its PlayerPrefs flag
        // empty.
        Game<GameLogic>().GetReviewaward();
        Assert.Equal(gem, GameData.Player.Gem);
        Assert.Equal(string.Empty, PlayerPrefs.GetString("getreviewaward"));
    }

    [Fact]
    public void FollowCodeWrongRightAndAgain()
    {
        // The follow window pauses the clock while it is open.
        Game<UI_Focus>().OpenWindow();
        Assert.False(GameLogic.TimeGo);
        int gem = GameData.Player.Gem;
        string input = "ui_focus/window/InputField/Text";

        // A wrong code shows Lang(503) and adds no gems.
        Game<UI_Focus>().GetAward(Typed(input, "WRONG"));
        Assert.Equal(Lang(503), Text(MsgTxt));
        Assert.Equal(gem, GameData.Player.Gem);

        // The right code adds focusAwardGem, closes the window and restarts the clock.
        Game<UI_Focus>().GetAward(Typed(input, GameDefine.focusCode));
        Assert.Equal(Lang(504), Text(MsgTxt));
        Assert.Equal(gem + GameDefine.focusAwardGem, GameData.Player.Gem);
        Assert.False(Shown("ui_focus"));
        Assert.True(GameLogic.TimeGo);

        // A second use of the code is refused with Lang(502) and adds nothing.
        Game<UI_Focus>().GetAward(Typed(input, GameDefine.focusCode));
        Assert.Equal(Lang(502), Text(MsgTxt));
        Assert.Equal(gem + GameDefine.focusAwardGem, GameData.Player.Gem);
    }

    [Fact]
    public void EnterMenuSavesPausesAndLoadsTheMenu()
    {
        RecordScenes();
        // One tick first, so the loading screen is known to be hidden before EnterMenu.
        Tick();
        Assert.False(Shown("loading"));
        GameData.Player.Name = "Menu";
        // EnterMenu saves the slot, pauses the clock and shows the loading screen before any scene
        // is requested.
        Game<GameLogic>().EnterMenu();
        Assert.Equal("Menu", PlayerPrefs.GetString("0Name"));
        Assert.False(GameLogic.TimeGo);
        Assert.True(Shown("loading"));

        // Half a second short of loadingTime, nothing is requested. After 0.75 more, loadingTime
        // plus 0.25 in all, "menu" is requested once.
        Frames(GameDefine.loadingTime - 0.5f);
        Assert.Empty(scenes);
        Frames(0.75f);
        Assert.Equal(new[] { "menu" }, scenes);
    }

    [Fact]
    public void NewGameWindowsOpenAndClose()
    {
        // Closed first: the start class leaves ui_newgame shown at a start (see the report).
        Game<GameLogic>().CloseWindow_NewGame();
        Assert.False(Shown("ui_newgame"));
        Game<GameLogic>().OpenWindow_NewGame();
        Assert.True(Shown("ui_newgame"));
        Game<GameLogic>().CloseWindow_NewGame();
        Assert.False(Shown("ui_newgame"));

        // The start window opens and closes through UI_NewGameStart itself.
        Game<UI_NewGameStart>().OpenWindow();
        Assert.True(Shown("ui_newgamestart"));
        Game<UI_NewGameStart>().CloseWindow();
        Assert.False(Shown("ui_newgamestart"));
    }

    [Fact]
    public void GuideTipsFollowThePlayersSteps()
    {
        // At a new game the first guide text shows. Closing index 3, which is not the current
        // step, leaves that text in place.
        Assert.True(Shown("guidetip"));
        Assert.Equal(Lang(558), Text("guidetip/txt"));
        GuideTip.CloseGuideTip(3);
        Assert.Equal(Lang(558), Text("guidetip/txt"));

        // Opening building 0 moves the guide to the next text, and a money click to the one after.
        Game<GameLogic>().OpenWindow_BuildingInfo(GameObject.Find("Scene/Buildings/Canvas/0"));
        Assert.Equal(Lang(559), Text("guidetip/txt"));
        Game<GameLogic>().ClickGetMoney();
        Assert.Equal(Lang(560), Text("guidetip/txt"));

        // With the index at MaxGuideTipNum, opening the settings window hides the guide tip.
        GameData.Player.GuideTipIndex = GameDefine.MaxGuideTipNum;
        Game<UI_Setting>().OpenWindow();
        Assert.False(Shown("guidetip"));
    }

    [Fact]
    public void TimeCheckInChinaChangesNoMoney()
    {
        // Under zh-CN, three seconds pass without the time check changing money or storing a
        // time_diff.
        CultureInfo.CurrentCulture = new CultureInfo("zh-CN");
        long money = GameData.Player.Money;
        Frames(3f);
        Assert.Equal(money, GameData.Player.Money);
        Assert.Equal(0f, PlayerPrefs.GetFloat("time_diff"));
    }

    [Fact]
    public void WithoutNetworkTheGameDoesNotStart()
    {
        // As at a launch, where the clock starts stopped: a reload keeps the static TimeGo of the scene before.
        // The start class leaves netcheck shown at every start; hidden here as a scene file has it.
        GameLogic.WorldTimePause();
        // The build hides the scene's netcheck, so only the game itself can show it again.
        Application.internetReachability = NetworkReachability.NotReachable;
        PlayerLoop.SceneBuilder = name => { GameScene.Load(); UI("netcheck").gameObject.SetActive(false); };
        Reload();
        // Cloned because the clock array may be changed in place; a comparison with the same
        // reference would pass whatever happened.
        int[] time = (int[])GameData.World.Time.Clone();
        Frames(3f);
        // After three seconds netcheck shows, the clock stays paused and the world time has not
        // moved.
        Assert.True(Shown("netcheck"));
        Assert.False(GameLogic.TimeGo);
        Assert.Equal(time, GameData.World.Time);
    }
}
