/*
 * Drives the company side of the game through the running scene. It covers continuing a saved game
 * or starting fresh, and saving and loading player, world, news and son data. It also covers the
 * world clock with its monthly tax and year rollover, renaming, the money-making clicks, staff and
 * the gem draw, goals, news choices and the son's investments. TickTo sets the world clock one
 * step before a wanted time and ticks once, so clock-driven events fire exactly there; TaxNews
 * builds on it to create a tax news at the month's tax time and return its index. Rows are found
 * by their OptionData ID, and random outcomes are handled by reading which branch happened, then
 * asserting the result of that branch.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Continuing a game, the world clock, the company name, money, staff, goals, news, the son.</summary>
public class PlayerTests : SceneTest
{
    /// <summary>
    /// Paths to the system tip text, the message line, the three list grids and the son's invest
    /// panel.
    /// </summary>
    const string Tip = "ui_systemtip/window/txt";
    const string Msg = "systemmsg/msg/txt";
    const string NewsGrid = "ui_news/window/list/scroll/grid";
    const string EmployeeGrid = "ui_employee/window/list/scroll/grid";
    const string GoalGrid = "ui_goal/window/list/grid";
    const string Invest = "ui_son/window/invest";

    /// <summary>
    /// Money formatted the way the game's labels show it, so expected texts match.
    /// </summary>
    static string Popular(long n)
    {
        return GameLogic.GetPopularMoneyNumber(n.ToString());
    }

    /// <summary>The data ids of a list's rows, top to bottom (the template row left out).</summary>
    static List<int> Ids(string grid)
    {
        return Rows(grid).Select(t => t.GetComponent<OptionData>().ID).ToList();
    }

    /// <summary>
    /// Whether a named child of the row with that id is active, such as a news row's notsolved
    /// part.
    /// </summary>
    static bool RowShows(string grid, int id, string part)
    {
        return Row(grid, id).Find(part).gameObject.activeSelf;
    }

    /// <summary>
    /// The text of a named child of the row with that id.
    /// </summary>
    static string RowText(string grid, int id, string part)
    {
        return Row(grid, id).Find(part).GetComponent<UnityEngine.UI.Text>().text;
    }

    /// <summary>Sets the world clock {year, month, week, hour, minute} one tick before t and ticks.</summary>
    static void TickTo(params int[] t)
    {
        // Copied so that t stays the target for the final check.
        int[] before = (int[])t.Clone();
        // The highest value of each field below the year: 12 months, 4 weeks, 15 hours and 5
        // minutes.
        int[] last = { 0, 12, 4, 15, 5 };
        int i = 4;
        // Borrows down from the minute: each field at 1 wraps to its highest value, and the field
        // above drops by one. {2010, 1, 1, 1, 1} wraps every field below the year and drops the
        // year, giving {2009, 12, 4, 15, 5}; {2010, 1, 2, 8, 3} only drops the minute, to 2. The
        // year never wraps because the loop stops at index 0.
        for (; i > 0 && before[i] == 1; i--)
        {
            before[i] = last[i];
        }
        before[i]--;
        GameData.World.Time = before;
        Tick();
        // Proves that one Tick moves the clock exactly one minute step, to t.
        Assert.Equal(t, GameData.World.Time);
    }

    /// <summary>Lets the clock reach the month's tax with the given income; returns the tax news' id.</summary>
    static int TaxNews(long monthMoney)
    {
        // Set before the tick, so the tax at TaxTime uses this income.
        GameData.Player.MonthMoney = monthMoney;
        TickTo(2010, 1, GameDefine.TaxTime[0], GameDefine.TaxTime[1], GameDefine.TaxTime[2]);
        // The index of the last news. It is the tax news only when one was sent, so it is not the
        // tax news for zero income.
        return GameData.News.Info.Count - 1;
    }

    [Fact]
    public void ContinueLoadsTheGameLeftAndFreshPrefsStartANewOne()
    {
        // Builds state of each kind: a won building with a finished facility, an extra employee, a
        // tax news and a son news.
        Win(0);
        GameData.Building.FacilityId[0][0] = 1;
        GameData.Building.Facility[0][0] = "finish";
        GameData.Player.Employees.Add(5);
        TaxNews(1000000);
        GameData.Son.News.Add("son news");
        GameData.Son.NewsType.Add(1);
        long money = GameData.Player.Money;
        int[] time = (int[])GameData.World.Time.Clone();
        List<string> news = GameData.News.Info.ToList();

        // Pausing the app saves the game here; the changes that follow are made after that save.
        PlayerLoop.SendApplicationPause(true);
        GameData.Building.Facility[0][0] = string.Empty;    // unsaved play is lost
        GameData.InitData();    // a new process holds nothing of the game left
        Reload();

        // Everything saved at the pause comes back: the facility cleared after it, the localized
        // building name, and no auction window for the won building.
        Assert.Equal(money, GameData.Player.Money);
        Assert.Equal(Popular(money), Text("information/img_back/money/num"));
        Assert.Equal(time, GameData.World.Time);
        Assert.Equal(new[] { 0, 1, 5 }, GameData.Player.Employees);
        Assert.Equal(news, GameData.News.Info);
        Assert.Equal(new[] { "son news" }, GameData.Son.News);
        Assert.Equal(Lang(GameConfig.Building.NameId[0]), GameData.Building.Name[0]);
        Assert.Equal(1, GameData.Building.FacilityId[0][0]);
        Assert.True(GameData.IsFacilityFinish(0, 0));
        Game<GameLogic>().OpenWindow_BuildingInfo(GameObject.Find("Scene/Buildings/Canvas/0"));
        Assert.True(Shown("ui_buildinginfo"));
        Assert.False(Shown("ui_auction"));

        // With no stored data, the start builds a new game: start money and time, no buildings,
        // the two starting employees, only the opening news, and the start window.
        PlayerPrefs.DeleteAll();
        Reload();

        Assert.Equal(GameDefine.startMoney, GameData.Player.Money);
        Assert.Equal(GameDefine.worldStartTime, GameData.World.Time);
        Assert.Empty(GameData.Buildings);
        Assert.Equal(new[] { 0, 1 }, GameData.Player.Employees);
        Assert.Equal(new[] { Lang(530) }, GameData.News.Info);
        Assert.Empty(GameData.Son.News);
        Assert.True(Shown("ui_start"));
    }

    [Fact]
    public void SaveAndLoadKeepThePlayerWorldNewsAndSon()
    {
        // Money and son earnings above int.MaxValue check that long values come back whole.
        GameData.Player.Name = "Acme";
        GameData.Player.Money = 12345678901234L;
        GameData.Player.Gem = 321;
        GameData.Player.ShareAwardLeft = 2;
        GameData.Player.Goal[19] = 2;
        GameData.Player.TaxFactor = 0.15f;
        GameData.Player.NotPayTaxCount = 3;
        GameData.Player.Chou_Time = Ago(10);
        GameData.Player.MakeMoney_Time = new[] { string.Empty, Ago(5) };
        GameData.World.Time = new[] { 2013, 12, 4, 15, 5 };
        GameData.World.CompanyPrice[0] = 98765432109L;
        GameData.World.HotFacilityType = 2;
        GameNews.Send("taxes: 1,2", 0, 0, 12345, 300f);
        GameData.Son.Name = "Bob";
        GameData.Son.InvestKind = 2;
        GameData.Son.SuccessRateUp = 25f;
        GameData.Son.Earn = new long[] { 1, 2, 30000000000L };
        string chou = GameData.Player.Chou_Time, speech = GameData.Player.MakeMoney_Time[1];

        // Save, wipe the in-memory data, then Reload reads everything back from the save.
        GameData.Save();
        GameData.InitData();
        Reload();

        // The name is read from the information bar, so the load must also refresh the labels.
        Assert.Equal("Acme", Text("information/img_back/img_name/name"));
        Assert.Equal(12345678901234L, GameData.Player.Money);
        Assert.Equal(321, GameData.Player.Gem);
        Assert.Equal(2, GameData.Player.ShareAwardLeft);
        Assert.Equal(2, GameData.Player.Goal[19]);
        Assert.Equal(0.15f, GameData.Player.TaxFactor);
        Assert.Equal(3, GameData.Player.NotPayTaxCount);
        Assert.Equal(chou, GameData.Player.Chou_Time);
        Assert.Equal(new[] { string.Empty, speech }, GameData.Player.MakeMoney_Time);
        Assert.Equal(new[] { 2013, 12, 4, 15, 5 }, GameData.World.Time);
        Assert.Equal(98765432109L, GameData.World.CompanyPrice[0]);
        Assert.Equal(2, GameData.World.HotFacilityType);
        // The news sent by GameNews.Send is the last entry, with 12345 as its effect.
        Assert.Equal("taxes: 1,2", GameData.News.Info.Last());
        Assert.Equal(12345, GameData.News.Effect.Last());
        Assert.Equal("Bob", GameData.Son.Name);
        Assert.Equal(2, GameData.Son.InvestKind);
        Assert.Equal(25f, GameData.Son.SuccessRateUp);
        Assert.Equal(new long[] { 1, 2, 30000000000L }, GameData.Son.Earn);
    }

    [Fact]
    public void WorldClockWarnsOfTaxSendsTheTaxNewsAndRollsTheYear()
    {
        // At the tax tip time, the tip shows the rate as a percentage (a factor of 0.15 shows 15),
        // and the week label reads week 2.
        TickTo(2010, 1, GameDefine.TaxTipTime[0], GameDefine.TaxTipTime[1], GameDefine.TaxTipTime[2]);
        Assert.Equal(string.Format(Lang(537), GameData.Player.TaxFactor * 100), Text(Tip));
        Assert.Equal(string.Format(Lang(422), 2), Text("information/img_back/time/week"));

        // The tax is the factor times the month's income, truncated, so 0.15 of 1000000 gives
        // 150000. The news starts unsolved (state 0), the month's income resets and the news
        // button shows its mark.
        int id = TaxNews(1000000);
        Assert.Equal((int)(GameData.Player.TaxFactor * 1000000), GameData.News.Effect[id]);
        Assert.Equal(0, GameData.News.State[id]);
        Assert.Equal(0, GameData.Player.MonthMoney);
        Assert.True(Shown("mainUI/function/img_back/btns/btn_news/tip"));

        // At minute 4 of the year's last hour, the year's income moves to LastYearMoney and resets
        // to 0.
        GameData.Player.YearMoney = 5000;
        TickTo(2010, 12, 4, 15, 4);
        Assert.Equal(5000, GameData.Player.LastYearMoney);
        Assert.Equal(0, GameData.Player.YearMoney);
        // Two more ticks, to minute 5 and then across the year end, reach the first minute of
        // 2011, with the year and week labels updated.
        Tick();
        Tick();
        Assert.Equal(new[] { 2011, 1, 1, 1, 1 }, GameData.World.Time);
        Assert.Equal("2011", Text("information/img_back/time/year"));
        Assert.Equal(string.Format(Lang(422), 1), Text("information/img_back/time/week"));
    }

    [Fact]
    public void TaxNewsNeedsIncomeAndCapsTheTax()
    {
        int count = GameData.News.Info.Count;
        // With no income, no tax news is sent.
        TaxNews(0);
        Assert.Equal(count, GameData.News.Info.Count);

        // An income of 7000000000 must give a tax of exactly 2100000000, which still fits the int
        // effect, whose maximum is 2147483647.
        int id = TaxNews(7000000000L);
        Assert.Equal(2100000000, GameData.News.Effect[id]);
        Assert.Equal(0, GameData.Player.MonthMoney);
    }

    [Fact]
    public void SonInvestOfferWaitsForEventTimeAndKeepsAPendingOne()
    {
        // Twenty passes of the offer time before eventTime; an offer there would show as a kind
        // other than -1.
        int[] offer = GameDefine.SonInvestTime;
        for (int i = 0; i < 20; i++)
        {
            TickTo(2010, 1, 2, offer[0], offer[1]);     // before eventTime: never
            Assert.Equal(-1, GameData.Son.InvestKind);
        }

        // At eventTime the offer may or may not come, so only the range is checked: -1 for none,
        // or an index into Earn.
        TickTo(GameDefine.eventTime[0], GameDefine.eventTime[1], 1, offer[0], offer[1]);
        Assert.InRange(GameData.Son.InvestKind, -1, GameData.Son.Earn.Length - 1);

        // A pending offer stays: a later offer time leaves kind 2 in place.
        GameData.Son.InvestKind = 2;
        TickTo(GameDefine.eventTime[0], GameDefine.eventTime[1], 2, offer[0], offer[1]);
        Assert.Equal(2, GameData.Son.InvestKind);
    }

    [Fact]
    public void RenameCompany()
    {
        const string input = "mainUI/changename/InputField/Text";
        // An empty name is refused with Lang(441), keeping the old name and the open panel. A
        // valid name updates the bar, shows Lang(529) and closes the panel.
        Game<GameLogic>().OpenWindow_ChangeName(0);
        Game<GameLogic>().ChangeName_Company(Typed(input, string.Empty));
        Assert.Equal(Lang(441), Text(Msg));
        Assert.Equal("Dea", GameData.Player.Name);
        Assert.True(Shown("mainUI/changename"));

        Game<GameLogic>().ChangeName_Company(Typed(input, "Acme"));
        Assert.Equal("Acme", Text("information/img_back/img_name/name"));
        Assert.Equal(Lang(529), Text(Msg));
        Assert.False(Shown("mainUI/changename"));
    }

    [Fact]
    public void ClickEarnsMoneyOrGemsOnceEveryHalfSecond()
    {
        // ClickMoney sums what clicks have earned. A roll of zero gives ClickGetMoney_Gem gems
        // instead, and one click stays within the top of the range times the base.
        long money = GameData.Player.Money;
        int gem = GameData.Player.Gem;
        Game<GameLogic>().ClickGetMoney();
        int clicked = GameData.Player.ClickMoney;
        Assert.Equal(money + clicked, GameData.Player.Money);
        Assert.Equal(clicked == 0 ? gem + GameDefine.ClickGetMoney_Gem : gem, GameData.Player.Gem);
        Assert.InRange(clicked, 0, (int)(GameDefine.ClickGetMoney_range[1] * GameDefine.ClickGetMoney_base));

        // A click within the cooldown changes neither ClickMoney nor gems.
        gem = GameData.Player.Gem;
        Game<GameLogic>().ClickGetMoney();
        Assert.Equal(clicked, GameData.Player.ClickMoney);
        Assert.Equal(gem, GameData.Player.Gem);

        // Once ClickGetMoney_cooldown[0] has passed, a click earns again: either ClickMoney grows
        // or the gem award comes, and money stays the start plus ClickMoney.
        Frames(GameDefine.ClickGetMoney_cooldown[0]);
        Game<GameLogic>().ClickGetMoney();
        Assert.True(GameData.Player.ClickMoney > clicked || GameData.Player.Gem == gem + GameDefine.ClickGetMoney_Gem);
        Assert.Equal(money + GameData.Player.ClickMoney, GameData.Player.Money);
    }

    [Fact]
    public void GambleWinsTheFirstTimeAndSpeechPays()
    {
        // The cooldown is set one past so the gamble is allowed. The first gamble wins the top of
        // its range, truncated to int.
        GameData.Player.MakeMoney_Time[0] = Ago(GameDefine.ClickGetMoney_cooldown[1] + 1);
        long money = GameData.Player.Money;
        Game<GameLogic>().ClickGetMoney2(0);
        int won = (int)(GameDefine.ClickGetMoney2_range[1] * GameDefine.ClickGetMoney2_Income);
        Assert.Equal(money + won, GameData.Player.Money);
        Assert.Equal(string.Format(Lang(548), won), Text(Tip));
        Game<SystemTip>().OK();

        // The speech pays an amount within ClickGetMoney3_range, and the tip shows it.
        GameData.Player.MakeMoney_Time[1] = Ago(GameDefine.ClickGetMoney_cooldown[2] + 1);
        money = GameData.Player.Money;
        Game<GameLogic>().ClickGetMoney2(1);
        long speech = GameData.Player.Money - money;
        Assert.InRange(speech, (long)GameDefine.ClickGetMoney3_range[0], (long)GameDefine.ClickGetMoney3_range[1]);
        Assert.Equal(string.Format(Lang(550), Popular(speech)), Text(Tip));

        // Later gambles win within the range or lose the stake.
        GameData.Player.MakeMoney_Time[0] = Ago(GameDefine.ClickGetMoney_cooldown[1] + 1);
        money = GameData.Player.Money;
        Game<GameLogic>().ClickGetMoney2(0);
        long gain = GameData.Player.Money - money;
        long least = (long)(GameDefine.ClickGetMoney2_range[0] * GameDefine.ClickGetMoney2_Income);
        // A later gamble either loses exactly the stake ClickGetMoney2_Need or wins between the
        // low and the top of the range.
        Assert.True(gain == -GameDefine.ClickGetMoney2_Need || (gain >= least && gain <= won), gain.ToString());
    }

    [Fact]
    public void MakeMoneyRefusals()
    {
        long money = GameData.Player.Money;
        // At maxClickEarn, a click is refused with Lang(582).
        GameData.Player.ClickMoney = GameDefine.maxClickEarn;
        Game<GameLogic>().ClickGetMoney();
        Assert.Equal(Lang(582), Text(Msg));

        // A new game starts both cooldowns.
        Game<GameLogic>().ClickGetMoney2(1);
        // The speech is refused with Lang(546). The gamble is refused too, without restarting its
        // cooldown, marking a first win or taking money.
        Assert.Equal(Lang(546), Text(Msg));
        string started = GameData.Player.MakeMoney_Time[0];
        Game<GameLogic>().ClickGetMoney2(0);
        Assert.Equal(started, GameData.Player.MakeMoney_Time[0]);
        Assert.Equal(0, GameData.Player.FirstLuckWin);
        Assert.Equal(money, GameData.Player.Money);

        // One short of the stake, with the cooldown passed, the gamble is refused with Lang(547)
        // and money is left untouched.
        GameData.Player.Money = GameDefine.ClickGetMoney2_Need - 1;
        GameData.Player.MakeMoney_Time[0] = Ago(GameDefine.ClickGetMoney_cooldown[1] + 1);
        Game<GameLogic>().ClickGetMoney2(0);
        Assert.Equal(string.Format(Lang(547), GameDefine.ClickGetMoney2_Need), Text(Msg));
        Assert.Equal(GameDefine.ClickGetMoney2_Need - 1, GameData.Player.Money);
        Assert.Equal(0, GameData.Player.FirstLuckWin);
    }

    [Fact]
    public void EmployeesListShowsOneAndFiresOnlyOnConfirm()
    {
        // The two starting employees are listed in order. Firing asks for confirmation through the
        // system tip: Cancel keeps the staff, while Confirm removes employee 1, shows Lang(501),
        // closes the info window and refreshes the list.
        Game<UI_Employee>().OpenWindow();
        Assert.Equal(new[] { 0, 1 }, Ids(EmployeeGrid));
        Assert.Equal(Lang(GameConfig.Employees.NameId[0]), RowText(EmployeeGrid, 0, "name"));

        Game<UI_EmployeeInfo>().OpenWindow(Row(EmployeeGrid, 1).gameObject);
        Assert.True(Shown("ui_employeeinfo"));
        Assert.Equal(Lang(GameConfig.Employees.NameId[1]), Text("ui_employeeinfo/window/img_back/name"));
        Assert.Equal(GameConfig.Employees.Pay[1].ToString(), Text("ui_employeeinfo/window/img_back/income/num"));

        Game<UI_EmployeeInfo>().Fire();
        Assert.Equal(Lang(500), Text(Tip));
        Assert.True(Shown("ui_systemtip/window/btn_confirm"));
        Game<SystemTip>().Cancel();
        Assert.Equal(new[] { 0, 1 }, GameData.Player.Employees);
        Assert.False(Shown("ui_systemtip"));

        Game<UI_EmployeeInfo>().Fire();
        Game<SystemTip>().Confirm();
        Assert.Equal(new[] { 0 }, GameData.Player.Employees);
        Assert.Equal(Lang(501), Text(Msg));
        Assert.False(Shown("ui_employeeinfo"));
        Assert.Equal(new[] { 0 }, Ids(EmployeeGrid));
    }

    [Fact]
    public void SalariesArePaidAfterAWonAuction()
    {
        // With employees 0, 1 and 29, the salaries are the sum of their Pay.
        GameData.Player.Employees.Add(29);
        int pay = GameConfig.Employees.Pay[0] + GameConfig.Employees.Pay[1] + GameConfig.Employees.Pay[29];
        long money = GameData.Player.Money, all = GameData.Player.AllMoney;
        Win(0);
        long refund = GameData.Player.AllMoney - all;   // the auction's refund is the only gain
        // Money after winning building 0 is the start money minus MaxCost[0], plus the refund read
        // from the AllMoney change, minus the salaries that the sell message shows.
        Assert.Equal(money - GameConfig.Building.MaxCost[0] + refund - pay, GameData.Player.Money);
        Assert.Equal(string.Format(Lang(453), Popular(pay)), Text("systemmsg/msg_sell/txt"));
    }

    [Fact]
    public void DrawCostsGemsAndHiresOneAfterFiveSeconds()
    {
        // ChouCostGem plus 40, so a draw must leave exactly 40.
        GameData.Player.Gem = GameDefine.ChouCostGem + 40;
        Game<UI_Mystery>().OpenWindow();
        Assert.True(Shown("ui_mystery"));
        Assert.Equal(GameDefine.ChouCostGem.ToString(), Text("ui_mystery/window/btn_hire/cost/num"));

        Game<UI_Mystery>().Hire();
        Assert.Equal(40, GameData.Player.Gem);
        Assert.True(Shown("ui_mystery/window/produce_tip"));
        // At 4.5 seconds no one is hired yet and the clock has not moved. By 5.5 seconds the third
        // employee is hired, the info window shows them and the draw time is stamped.
        int[] time = (int[])GameData.World.Time.Clone();
        Frames(4.5f);
        Assert.Equal(2, GameData.Player.Employees.Count);
        Assert.Equal(time, GameData.World.Time);    // the clock waits for the draw

        Frames(1f);
        Assert.Equal(3, GameData.Player.Employees.Count);
        int hired = GameData.Player.Employees[2];
        Assert.False(Shown("ui_mystery"));
        Assert.True(Shown("ui_employeeinfo"));
        Assert.Equal(Lang(GameConfig.Employees.NameId[hired]), Text("ui_employeeinfo/window/img_back/name"));
        Assert.NotEqual(string.Empty, GameData.Player.Chou_Time);
    }

    [Fact]
    public void DrawRefusals()
    {
        // With the starting gems, a draw is refused with Lang(444) and costs nothing.
        Game<UI_Mystery>().Hire();
        Assert.Equal(Lang(444), Text(Msg));
        Assert.Equal(GameDefine.startGem, GameData.Player.Gem);

        // Ten seconds into the cooldown, the window refuses to open. The message names the seconds
        // left: ChouTime - 10, or one less if a second passes.
        GameData.Player.Chou_Time = Ago(10);
        Game<UI_Mystery>().OpenWindow();
        int left = (int)GameDefine.ChouTime - 10;
        Assert.Contains(Text(Msg), new[] { string.Format(Lang(506), left), string.Format(Lang(506), left - 1) });
        Assert.False(Shown("ui_mystery"));
        // One past ChouTime, the window opens.
        GameData.Player.Chou_Time = Ago(GameDefine.ChouTime + 1);
        Game<UI_Mystery>().OpenWindow();
        Assert.True(Shown("ui_mystery"));
        Game<UI_Mystery>().CloseWindow();

        // Owning every employee in config refuses the draw with Lang(505).
        GameData.Player.Employees = Enumerable.Range(0, GameConfig.Employees.NameId.Length).ToList();
        Game<UI_Mystery>().OpenWindow();
        Assert.Equal(Lang(505), Text(Msg));
        Assert.False(Shown("ui_mystery"));
    }

    [Fact]
    public void GoalIsReachedThenItsAwardClaimed()
    {
        const int g = 11;   // money earned
        Game<UI_Goal>().OpenWindow();
        // Goal progress is a fraction. The goal's row shows it as a percent with two decimals, so
        // 0.4 shows as 40.00, formatted in the current culture.
        Assert.Equal(0.4f, GameLogic.GetOneGoalProgress(19));    // 2 of 5 employees
        Assert.Equal(40.ToString("f2") + "%", RowText(GoalGrid, 19, "processing/progress/txt"));
        Game<UI_Goal>().CloseWindow();

        // The money condition of goal 11 is set 1000 short, so the speech's income reaches it;
        // state 1 means the goal is reached.
        GameData.Player.AllMoney = GameConfig.Goal.Condition[g] - 1000;
        GameData.Player.MakeMoney_Time[1] = Ago(GameDefine.ClickGetMoney_cooldown[2] + 1);
        Game<GameLogic>().ClickGetMoney2(1);
        Assert.Equal(1, GameData.Player.Goal[g]);
        Game<SystemTip>().OK();     // the speech's tip first
        // The goal tip follows in turn, and the goal button is marked.
        Assert.Equal(string.Format(Lang(452), Lang(GameConfig.Goal.InfoId[g])), Text(Tip));
        Assert.True(Shown("mainUI/function/img_back/btns/btn_goal/tip"));

        Game<UI_Goal>().OpenWindow();
        Assert.True(RowShows(GoalGrid, g, "processing/award/btn_get"));
        long money = GameData.Player.Money;
        // Claiming adds the award money, moves the state to 2 and shows the finish mark; the
        // button's mark clears.
        Game<UI_Goal>().GetAward(Row(GoalGrid, g).gameObject);
        Assert.Equal(money + GameConfig.Goal.Award[g], GameData.Player.Money);
        Assert.Equal(2, GameData.Player.Goal[g]);
        Assert.True(RowShows(GoalGrid, g, "finish"));
        Assert.False(Shown("mainUI/function/img_back/btns/btn_goal/tip"));
    }

    [Fact]
    public void GoalProgressIsCappedAndAClaimedGoalIsNotReachedAgain()
    {
        // With ten employees, goal 19 is capped at 1 and goal 21 is half done.
        GameData.Player.Employees = Enumerable.Range(0, 10).ToList();
        Assert.Equal(1f, GameLogic.GetOneGoalProgress(19));      // 10 of 5
        Assert.Equal(0.5f, GameLogic.GetOneGoalProgress(21));    // 10 of 20
        // Goal 19 is already claimed (state 2); the money check must not set it back to reached.
        GameData.Player.Goal[19] = 2;

        GameData.Player.MakeMoney_Time[1] = Ago(GameDefine.ClickGetMoney_cooldown[2] + 1);
        Game<GameLogic>().ClickGetMoney2(1);    // any money change checks the goals
        Assert.Equal(2, GameData.Player.Goal[19]);
        // Goal 20 is reached; goal 21 is not.
        Assert.Equal(1, GameData.Player.Goal[20]);
        Assert.Equal(0, GameData.Player.Goal[21]);

        int gem = GameData.Player.Gem;
        Game<UI_Goal>().OpenWindow();
        // The award of goal 20 is paid in gems.
        Game<UI_Goal>().GetAward(Row(GoalGrid, 20).gameObject);
        Assert.Equal(gem + GameConfig.Goal.Award[20], GameData.Player.Gem);
        Assert.Equal(2, GameData.Player.Goal[20]);
    }

    [Fact]
    public void NewsListsRowsAndPayingTheTaxTakesIt()
    {
        long money = GameData.Player.Money;
        // The tax news is listed above the opening news with id 0. Its info shows the tax, and
        // both choices show while it is unsolved.
        int id = TaxNews(1000000);
        int tax = GameData.News.Effect[id];
        Game<UI_News>().OpenWindow();
        Assert.Equal(new[] { id, 0 }, Ids(NewsGrid));
        Transform row = Row(NewsGrid, id);
        Assert.Equal(string.Format(Lang(429), Popular(tax)), RowText(NewsGrid, id, "info"));
        Assert.True(RowShows(NewsGrid, id, "notsolved"));
        Assert.Equal(Lang(470), RowText(NewsGrid, id, "notsolved/choice1/name"));
        Assert.Equal(Lang(471), RowText(NewsGrid, id, "notsolved/choice2/name"));
        Assert.Equal(Lang(530), RowText(NewsGrid, 0, "info"));
        Assert.False(RowShows(NewsGrid, 0, "notsolved"));

        // SelectYes pays the tax and marks the news solved (state 1).
        Game<UI_News>().SelectYes(row.gameObject);
        Assert.Equal(money - tax, GameData.Player.Money);
        Assert.Equal(1, GameData.News.State[id]);
        Assert.True(RowShows(NewsGrid, id, "solved"));
        Assert.False(RowShows(NewsGrid, id, "notsolved"));
    }

    [Fact]
    public void TaxChoiceRules()
    {
        // The eighth payment in a row earns gems.
        int id = TaxNews(1000000);
        Game<SystemTip>().OK();     // the news tip opens the news
        // One payment short of PayTaxAwardCondition, so this payment earns PayTaxAwardGem and
        // resets the count.
        GameData.Player.PayTaxCount = GameDefine.PayTaxAwardCondition - 1;
        int gem = GameData.Player.Gem;
        Game<UI_News>().SelectYes(Row(NewsGrid, id).gameObject);
        Assert.Equal(gem + GameDefine.PayTaxAwardGem, GameData.Player.Gem);
        Assert.Equal(0, GameData.Player.PayTaxCount);
        Assert.Equal(string.Format(Lang(556), GameDefine.PayTaxAwardCondition, GameDefine.PayTaxAwardGem), Text(Tip));
        Game<SystemTip>().OK();

        // Evading escapes or is fined; either way the paying streak ends.
        id = TaxNews(1000000);
        Game<SystemTip>().OK();
        // The fine is the tax plus its factor of the tax, truncated; a tax of 150000 with a factor
        // of 0.5 gives 225000.
        int tax = GameData.News.Effect[id], fine = tax + (int)(tax * GameDefine.NotPayTaxFineFactor);
        string fined = string.Format(Lang(433), GameDefine.NotPayTaxFineFactor * 100);
        GameData.Player.PayTaxCount = 3;
        long money = GameData.Player.Money;
        Game<UI_News>().SelectNo(Row(NewsGrid, id).gameObject);
        // Whether the evasion was caught is read from a money change, then that branch is checked.
        // If caught, the fine is paid, the evasion count resets and the tip shows; if it escaped,
        // one evasion is counted and a message shows.
        bool caught = GameData.Player.Money != money;
        Assert.Equal(caught ? money - fine : money, GameData.Player.Money);
        Assert.Equal(caught ? 0 : 1, GameData.Player.NotPayTaxCount);
        Assert.Equal(caught ? fined : Lang(432), caught ? Text(Tip) : Text(Msg));
        Assert.Equal(0, GameData.Player.PayTaxCount);
        Assert.Equal(1, GameData.News.State[id]);
        if (caught) Game<SystemTip>().OK();

        // After enough evasions the fine is sure.
        id = TaxNews(1000000);
        Game<SystemTip>().OK();
        // At five evasions the fine is certain, and the count resets.
        GameData.Player.NotPayTaxCount = 5;
        money = GameData.Player.Money;
        Game<UI_News>().SelectNo(Row(NewsGrid, id).gameObject);
        Assert.Equal(money - fine, GameData.Player.Money);
        Assert.Equal(0, GameData.Player.NotPayTaxCount);
        Assert.Equal(fined, Text(Tip));
        Game<SystemTip>().OK();

        // ...unless the company has less than DutyFreeMoney.
        id = TaxNews(1000000);
        Game<SystemTip>().OK();
        GameData.Player.NotPayTaxCount = 5;
        // Below DutyFreeMoney no fine is taken even at five evasions, and the count rises to 6.
        GameData.Player.Money = GameDefine.DutyFreeMoney - 1;
        Game<UI_News>().SelectNo(Row(NewsGrid, id).gameObject);
        Assert.Equal(GameDefine.DutyFreeMoney - 1, GameData.Player.Money);
        Assert.Equal(6, GameData.Player.NotPayTaxCount);
    }

    [Fact]
    public void BadThingTakesMoneyWhenSentAndItsChoicesOnlyGiveGems()
    {
        long money = GameData.Player.Money;
        // Sending a bad thing takes money at once, within the range times the basis, with one of
        // slack for truncation; the news text ends with the loss.
        GameNews.SendNews((int)NewsType.BadThing);
        int id = GameData.News.Info.Count - 1;
        long lost = money - GameData.Player.Money;
        float basis = GameDefine.BadThing_LostMoneyByGem * GameDefine.StartGemExchangeMoney * GameData.GetMoneyScale();
        Assert.InRange(lost, (long)(basis * GameDefine.BadThingLoseRange[0]) - 1, (long)(basis * GameDefine.BadThingLoseRange[1]) + 1);
        Assert.EndsWith(Lang(431) + Popular(lost), GameData.News.Info[id]);
        Assert.Equal(Lang(463), Text(Tip));
        Game<SystemTip>().OK();     // opens the news

        money = GameData.Player.Money;
        int gem = GameData.Player.Gem;
        // A choice may add gems (PayGem2 for yes, PayGem for no), with a tip for each outcome;
        // money does not change, and the news is solved.
        Game<UI_News>().SelectYes(Row(NewsGrid, id).gameObject);
        bool paid = GameData.Player.Gem != gem;
        Assert.Equal(paid ? gem + GameDefine.BadThing_PayGem2 : gem, GameData.Player.Gem);
        Assert.Equal(Lang(paid ? 466 : 467), Text(Tip));
        Assert.Equal(money, GameData.Player.Money);
        Assert.Equal(1, GameData.News.State[id]);
        Game<SystemTip>().OK();

        GameNews.SendNews((int)NewsType.BadThing);
        id = GameData.News.Info.Count - 1;
        Game<SystemTip>().OK();
        money = GameData.Player.Money;
        gem = GameData.Player.Gem;
        Game<UI_News>().SelectNo(Row(NewsGrid, id).gameObject);
        paid = GameData.Player.Gem != gem;
        Assert.Equal(paid ? gem + GameDefine.BadThing_PayGem : gem, GameData.Player.Gem);
        Assert.Equal(Lang(paid ? 468 : 469), Text(Tip));
        Assert.Equal(money, GameData.Player.Money);
        Assert.Equal(1, GameData.News.State[id]);
    }

    [Fact]
    public void UnpaidTaxExpiresWithAFineOnce()
    {
        int id = TaxNews(1000000);
        int tax = GameData.News.Effect[id];
        string info = GameData.News.Info[id];
        // CreateTime is set past EffectiveTime, so the next tick expires the unpaid tax.
        GameData.News.CreateTime[id] = Ago(GameData.News.EffectiveTime[id] + 1);
        long money = GameData.Player.Money;
        // Expiry sets state 2, appends the fine note and takes the tax plus its truncated fine.
        Tick();
        Assert.Equal(2, GameData.News.State[id]);
        Assert.Equal(info + string.Format(Lang(434), GameDefine.TaxFineFactor * 100), GameData.News.Info[id]);
        Assert.Equal(money - tax - (int)(tax * GameDefine.TaxFineFactor), GameData.Player.Money);
        // A second tick charges nothing more.
        Tick();
        Assert.Equal(money - tax - (int)(tax * GameDefine.TaxFineFactor), GameData.Player.Money);

        Game<UI_News>().OpenWindow();
        Assert.True(RowShows(NewsGrid, id, "expired"));
    }

    [Fact]
    public void TipsShowInTurnAndANewsTipOpensTheNews()
    {
        // The tax tip and the tax news queue up. OK on the first tip brings the news tip, with a
        // different button label and Lang(430) after the news; OK on that tip closes it and opens
        // the news, tax news first.
        TickTo(2010, 1, GameDefine.TaxTipTime[0], GameDefine.TaxTipTime[1], GameDefine.TaxTipTime[2]);
        int id = TaxNews(1000000);
        Assert.Equal(string.Format(Lang(537), GameData.Player.TaxFactor * 100), Text(Tip));
        Assert.Equal(Lang(438), Text("ui_systemtip/window/btn_ok/txt"));

        Game<SystemTip>().OK();
        Assert.False(Shown("ui_news"));
        Assert.Equal(GameData.News.Info[id] + Lang(430), Text(Tip));
        Assert.Equal(Lang(437), Text("ui_systemtip/window/btn_ok/txt"));

        Game<SystemTip>().OK();
        Assert.False(Shown("ui_systemtip"));
        Assert.True(Shown("ui_news"));
        Assert.Equal(id, Ids(NewsGrid)[0]);
    }

    [Fact]
    public void SonAsksToInvestAndAgreeingPays()
    {
        // Kind 1 is pending, so the son's window shows the offer with its name and SonInvestCost.
        GameData.Son.InvestKind = 1;
        Game<UI_Son>().OpenWindow();
        Assert.True(Shown(Invest));
        Assert.Equal(string.Format(Lang(477), Lang(GameDefine.SonInvestName[1]), Popular(GameDefine.SonInvestCost)), Text(Invest + "/img_back/tip"));

        long money = GameData.Player.Money;
        // Agreeing pays the cost, stamps InvestTime and closes the offer, which stays closed on
        // reopen.
        Game<UI_Son>().AgreeInvest();
        Assert.Equal(money - GameDefine.SonInvestCost, GameData.Player.Money);
        Assert.NotEqual(string.Empty, GameData.Son.InvestTime);
        Assert.Equal(1, GameData.Son.InvestKind);
        Assert.Equal(Lang(478), Text(Msg));
        Assert.False(Shown(Invest));
        Game<UI_Son>().CloseWindow();
        Game<UI_Son>().OpenWindow();
        Assert.False(Shown(Invest));
    }

    [Fact]
    public void SonInvestRefusals()
    {
        // With less money than the cost, Lang(446) shows, nothing is paid or stamped and the offer
        // stays.
        GameData.Son.InvestKind = 0;
        GameData.Player.Money = GameDefine.SonInvestCost - 1;
        Game<UI_Son>().OpenWindow();
        Game<UI_Son>().AgreeInvest();
        Assert.Equal(Lang(446), Text(Msg));
        Assert.Equal(GameDefine.SonInvestCost - 1, GameData.Player.Money);
        Assert.Equal(string.Empty, GameData.Son.InvestTime);
        Assert.True(Shown(Invest));

        // Refusing sets SuccessRateUp to SonInvestFaildAward, clears the kind and closes the
        // offer, which stays closed on reopen.
        Game<UI_Son>().RefuseInvest();
        Assert.Equal(Lang(479), Text(Msg));
        Assert.Equal(GameDefine.SonInvestFaildAward, GameData.Son.SuccessRateUp);
        Assert.Equal(-1, GameData.Son.InvestKind);
        Assert.False(Shown(Invest));
        Game<UI_Son>().CloseWindow();
        Game<UI_Son>().OpenWindow();
        Assert.False(Shown(Invest));
    }

    [Fact]
    public void SonInvestResultComesAfterItsTime()
    {
        GameData.Son.InvestKind = 2;
        // One past SonInvestNeedTime, so the next tick settles the investment.
        GameData.Son.InvestTime = Ago(GameDefine.SonInvestNeedTime + 1);
        long money = GameData.Player.Money;
        Tick();
        long earned = GameData.Player.Money - money;
        // Win or loss is read from the son news type, then that branch's news text, earned range
        // and rate change are checked. A win resets the rate to 0; a loss sets it to
        // SonInvestFaildAward.
        bool won = GameData.Son.NewsType.Single() > 0;
        string news = GameData.Son.News.Single();
        Assert.Equal(string.Format(Lang(won ? 449 : 450), Lang(GameDefine.SonInvestName[2]), Popular(earned)), news);
        Assert.Equal(news, Text(Tip));
        Assert.InRange(earned, won ? GameDefine.SonInvestIncome[0] : 0L, won ? (long)(GameDefine.SonInvestIncome[1] * GameDefine.SonInvestBigIncomeFactor) : 0L);
        Assert.Equal(won ? 0 : GameDefine.SonInvestFaildAward, GameData.Son.SuccessRateUp);
        Assert.Equal(-1, GameData.Son.InvestKind);
        Assert.Equal(string.Empty, GameData.Son.InvestTime);
        // The result shows in the son window as its one news row.
        Assert.True(Shown("ui_son"));
        Assert.Equal(new[] { 0 }, Ids("ui_son/window/list/scroll/grid"));
    }

    [Fact]
    public void SonInvestWaitsItsTimeAndSucceedsOnceTheRateIsUpByHalf()
    {
        GameData.Son.InvestKind = 0;
        // Sixty seconds short of the time, a tick changes nothing.
        GameData.Son.InvestTime = Ago(GameDefine.SonInvestNeedTime - 60);
        Tick();
        Assert.Empty(GameData.Son.News);
        Assert.Equal(0, GameData.Son.InvestKind);

        for (int i = 0; i < 10; i++)
        {
            GameData.Son.InvestKind = 0;
            // A rate up of SonInvestSuccessProb[0] minus [1] must succeed every time. Ten runs
            // make a lucky pass unlikely, and each success resets the rate.
            GameData.Son.SuccessRateUp = GameDefine.SonInvestSuccessProb[0] - GameDefine.SonInvestSuccessProb[1];
            GameData.Son.InvestTime = Ago(GameDefine.SonInvestNeedTime + 1);
            Tick();
            Assert.NotEqual(0, GameData.Son.NewsType.Last());
            Assert.Equal(0, GameData.Son.SuccessRateUp);
        }
    }

    [Fact]
    public void RenameSon()
    {
        const string input = "ui_son/window/changename/InputField/Text";
        // An empty name is refused with Lang(441), keeping the name and the panel; "Tom" updates
        // the label and closes the panel.
        Game<UI_Son>().OpenWindow();
        Game<UI_Son>().OpenWindow_ChangeName();
        string name = GameData.Son.Name;
        Game<UI_Son>().ChangeName(Typed(input, string.Empty));
        Assert.Equal(Lang(441), Text(Msg));
        Assert.Equal(name, GameData.Son.Name);
        Assert.True(Shown("ui_son/window/changename"));

        Game<UI_Son>().ChangeName(Typed(input, "Tom"));
        Assert.Equal("Tom", Text("ui_son/window/name"));
        Assert.False(Shown("ui_son/window/changename"));
    }
}
