/*
 * Exercises the building side of the game through its window handlers and GameData: auctions,
 * paying for and speeding up construction, pricing, renaming, facilities, timed sales with their
 * price award and punishment, rankings, yearly company value rises and job seekers. Each test
 * calls a handler the way a button would. It then moves the game's clocks by backdating a stored
 * start time and calling Tick, and checks GameData, which windows are shown and the texts they
 * hold. The private helpers chain the common setups: winning several buildings, finishing a
 * construction or a second phase, selling after a gap, and reading the queued system tips in
 * order. Expected numbers are derived from GameConfig and GameDefine instead of being written out,
 * so the tests follow the configuration.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class BuildingTests : SceneTest
{
    /// <summary>
    /// These are scene paths inside the building info window. FacilityGrid lists the facilities
    /// that can still be built, with each row's OptionData.ID being the facility id. SlotGrid lists
    /// the building's facility slots, in slot order.
    /// </summary>
    const string Info = "ui_buildinginfo/window/";
    const string FacilityGrid = Info + "facility/list/grid";
    const string SlotGrid = Info + "img_back/list/scroll/grid";
    const string TipText = "ui_systemtip/window/txt";

    /// <summary>
    /// This is the short system message. Most refusal and success checks compare it with a Lang
    /// entry.
    /// </summary>
    static string Msg { get { return Text("systemmsg/msg/txt"); } }
    static UI_BuildingInfo BuildingInfo { get { return Game<UI_BuildingInfo>(); } }

    /// <summary>
    /// Finds a building's map object by its index under the buildings canvas.
    /// OpenWindow_BuildingInfo takes it as the clicked building.
    /// </summary>
    static GameObject SceneBuilding(int prefabId)
    {
        return GameObject.Find("Scene/Buildings/Canvas/" + prefabId);
    }

    /// <summary>Wins, pays and finishes building 0; the price panel is then open.</summary>
    static void FinishFirstBuilding()
    {
        Win(0);
        BuildingInfo.PayBuildCost();
        // Backdating the start by NeedTime plus one second makes the next Tick see the
        // construction as over, so State moves to 2.
        GameData.Building.BuildStartTime[0] = Ago(GameConfig.Building.NeedTime[0] + 1);
        Tick();
    }

    static void SetPrice(object price)
    {
        // Types the price into the change-price field and submits it. The parameter is an object
        // so that tests can pass an empty string as well as numbers.
        BuildingInfo.ChangePrice(Typed(Info + "changeprice/img_back/InputField/Text", price.ToString()));
    }

    static string Label(Transform row, string path)
    {
        return row.Find(path).GetComponent<Text>().text;
    }

    /// <summary>Reads the queued tips in order, closing each with its ok button.</summary>
    static List<string> TakeTips()
    {
        List<string> tips = new List<string>();
        // OK closes the tip on display and lets the next one show, so the loop ends only when no
        // tip is shown at all.
        while (Shown("ui_systemtip"))
        {
            tips.Add(Text(TipText));
            Game<SystemTip>().OK();
        }
        return tips;
    }

    /// <summary>Builds facility 0 (second phase, type 0) on building 0 and lets it finish.</summary>
    static void FinishSecondPhase()
    {
        Win(0);
        BuildingInfo.OpenWindow_FacilityList();
        // The facility list has just been opened on a new building. Its first row is therefore
        // facility 0, since every facility is offered in id order there.
        BuildingInfo.BuildFacility(Row(FacilityGrid, 0).gameObject);
        // Tips already raised are taken here, so that the tip left up after the Tick is the one
        // announcing the finished facility.
        TakeTips();
        // Facility is indexed slot first and then building, as FacilityId is. Backdating slot 0's
        // start past NeedTime[0] lets the next Tick finish it.
        GameData.Building.Facility[0][0] = Ago(GameConfig.Facility.NeedTime[0] + 1);
        Tick();
    }

    /// <summary>Wins buildings 0..4: the fifth is the first FindJobCondition.</summary>
    static void WinFive()
    {
        Win(0);
        // Together with Win(0) outside the loop, buildings 0 up to FindJobCondition[0] - 1 are
        // won, so exactly FindJobCondition[0] buildings are owned.
        for (int p = 1; p < GameDefine.FindJobCondition[0]; p++) Win(p);
    }

    static void SellAfter(float seconds)
    {
        // Backdating Sell_Time lets a single Tick cover that many seconds of selling. How much a
        // long gap yields is what the sales tests check.
        GameData.Player.Sell_Time = Ago(seconds);
        Tick();
    }

    [Fact]
    public void AuctionPaysTheBidAndWinsTheBuildingAfterItsTime()
    {
        // Clicking an unsold building opens the auction window, not the building info window.
        Game<GameLogic>().OpenWindow_BuildingInfo(SceneBuilding(0));
        Assert.True(Shown("ui_auction"));
        Assert.Equal(Lang(GameConfig.Building.NameId[0]), Text("ui_auction/window/img_back/name"));
        long money = GameData.Player.Money;
        // The bid taken is MaxCost, as the money check right after StartAuction shows.
        int bid = GameConfig.Building.MaxCost[0];

        Game<UI_Auction>().StartAuction();
        Assert.Equal(money - bid, GameData.Player.Money);
        // AuctionId holds the building being bid on. It is -1 when there is none, as it is again
        // after the auction is settled.
        Assert.Equal(0, GameData.Player.AuctionId);
        Assert.False(Shown("ui_auction"));
        // One Tick before AuctionNeedTime has passed leaves the building unsold.
        Tick();
        Assert.Equal(0, GameData.World.BuildingSold[0]);

        // Backdating Auction_Time past AuctionNeedTime makes the next Tick settle the auction: the
        // building is sold and the info window opens on its unpaid tip.
        GameData.Player.Auction_Time = Ago(GameDefine.AuctionNeedTime + 1);
        Tick();
        Assert.Equal(1, GameData.World.BuildingSold[0]);
        Assert.Equal(-1, GameData.Player.AuctionId);
        Assert.True(Shown("ui_buildinginfo"));
        Assert.True(Shown(Info + "tip_nopay"));
        // The same Tick that settles the auction also takes the employees' salaries, so they are
        // added back to isolate the part of the bid returned.
        int salaries = GameData.Player.Employees.Sum(e => GameConfig.Employees.Pay[e]);
        long refund = GameData.Player.Money - (money - bid) + salaries;
        // The refund must lie between the AuctionBuildingReduce and CostReduce shares of the bid,
        // with one unit of slack for truncation. For example, a bid of 1000 with shares 0.1 and
        // 0.3 allows 100 to 301.
        Assert.InRange(refund, (long)(bid * GameDefine.AuctionBuildingReduce[0]), (long)(bid * GameConfig.Building.CostReduce[0]) + 1);
        // Tip 442 shows the refund in the game's popular money format.
        Assert.Equal(string.Format(Lang(442), GameLogic.GetPopularMoneyNumber(refund.ToString())), Text(TipText));
    }

    [Fact]
    public void AuctionRefusals()
    {
        GameLogic logic = Game<GameLogic>();
        // Clicking building 5 is refused with message 490, and no auction window opens.
        logic.OpenWindow_BuildingInfo(SceneBuilding(5));
        Assert.Equal(Lang(490), Msg);
        Assert.False(Shown("ui_auction"));

        logic.OpenWindow_BuildingInfo(SceneBuilding(0));
        // Being one unit short of MaxCost is refused with 446. No auction is recorded and no money
        // is taken.
        GameData.Player.Money = GameConfig.Building.MaxCost[0] - 1;
        Game<UI_Auction>().StartAuction();
        Assert.Equal(Lang(446), Msg);
        Assert.Equal(-1, GameData.Player.AuctionId);
        Assert.Equal(GameConfig.Building.MaxCost[0] - 1, GameData.Player.Money);

        GameData.Player.Money = GameDefine.startMoney;
        Game<UI_Auction>().StartAuction();
        // While the auction on building 0 runs, clicking that building again answers 521.
        logic.OpenWindow_BuildingInfo(SceneBuilding(0));
        Assert.Equal(Lang(521), Msg);
        logic.OpenWindow_BuildingInfo(SceneBuilding(1));
        long money = GameData.Player.Money;
        // A second auction while one is running is refused with 489. AuctionId stays on building 0
        // and the money is untouched.
        Game<UI_Auction>().StartAuction();
        Assert.Equal(Lang(489), Msg);
        Assert.Equal(0, GameData.Player.AuctionId);
        Assert.Equal(money, GameData.Player.Money);
    }

    [Fact]
    public void PayBuildCostChargesTheShownCostAndStartsTheBuild()
    {
        Win(0);
        // The cost is read from the unpaid tip before paying. It is then compared, in the same
        // money format, with what was actually taken.
        string shown = Text(Info + "tip_nopay/cost");
        long money = GameData.Player.Money;

        BuildingInfo.PayBuildCost();
        Assert.Equal(shown, GameLogic.GetPopularMoneyNumber((money - GameData.Player.Money).ToString()));
        Assert.True(money > GameData.Player.Money);
        // State 1 marks a construction under way. The later tests show 2 once it is finished and 3
        // once it is sold out.
        Assert.Equal(1, GameData.Building.State[0]);
        Assert.Equal(Lang(447), Msg);
        Assert.False(Shown(Info + "tip_nopay"));
        Assert.True(Shown(Info + "img_back/img_building"));
    }

    [Fact]
    public void PayBuildCostRefusals()
    {
        Win(0);
        // 1000 is too little to pay. Refusal 446 leaves the state at 0 and the money unchanged.
        GameData.Player.Money = 1000;
        BuildingInfo.PayBuildCost();
        Assert.Equal(Lang(446), Msg);
        Assert.Equal(0, GameData.Building.State[0]);
        Assert.Equal(1000, GameData.Player.Money);

        GameData.Player.Money = GameDefine.startMoney;
        BuildingInfo.PayBuildCost();
        Win(1);
        BuildingInfo.PayBuildCost();
        Win(2);
        long money = GameData.Player.Money;
        // Buildings 0 and 1 are already paid. At this third payment the count of builds under way
        // equals BuildBuildingLimit, so it is refused with 565 and nothing is charged.
        BuildingInfo.PayBuildCost();
        Assert.Equal(Lang(565), Msg);
        Assert.Equal(GameDefine.BuildBuildingLimit, GameData.GetCurBuildBuildingNum());
        Assert.Equal(0, GameData.Building.State[2]);
        Assert.Equal(money, GameData.Player.Money);
    }

    [Fact]
    public void ReduceBuildTimeCostsGemsAndShortensTheBuild()
    {
        Win(0);
        BuildingInfo.PayBuildCost();
        int gem = GameData.Player.Gem;

        // Reducing costs ReduceCost[0] gems, answers 445 and hides the reduce button.
        BuildingInfo.ReduceBuildTime();
        Assert.Equal(gem - GameConfig.Building.ReduceCost[0], GameData.Player.Gem);
        Assert.Equal(Lang(445), Msg);
        Assert.False(Shown(Info + "img_back/img_building/btn_reduce"));

        // Well under the full build time, past the shortened one.
        GameData.Building.BuildStartTime[0] = Ago(GameConfig.Building.NeedTime[0] * (1 - GameDefine.ReduceTime_Build_Factor) + 1);
        // State 2 after this Tick shows that the shortened time was applied: the start lies one
        // second past NeedTime times (1 - ReduceTime_Build_Factor).
        Tick();
        Assert.Equal(2, GameData.Building.State[0]);
    }

    [Fact]
    public void ReduceBuildTimeRefusesShortGemsHalvesLateAndChargesOnce()
    {
        Win(0);
        BuildingInfo.PayBuildCost();
        int cost = GameConfig.Building.ReduceCost[0];
        // Being one gem short is refused with 444. No gems are taken and the build is not marked
        // as reduced.
        GameData.Player.Gem = cost - 1;
        BuildingInfo.ReduceBuildTime();
        Assert.Equal(Lang(444), Msg);
        Assert.Equal(cost - 1, GameData.Player.Gem);
        Assert.False(GameData.IsBuildTimeReduce(0));

        GameData.Player.Gem = 100;
        // With more than half of NeedTime already gone, the reduction costs half of ReduceCost in
        // integer division. For example, a cost of 5 charges 2.
        GameData.Building.BuildStartTime[0] = Ago(GameConfig.Building.NeedTime[0] / 2 + 2);
        BuildingInfo.ReduceBuildTime();
        Assert.Equal(100 - cost / 2, GameData.Player.Gem);
        // A second reduce on the same build charges nothing more.
        BuildingInfo.ReduceBuildTime();
        Assert.Equal(100 - cost / 2, GameData.Player.Gem);
    }

    [Fact]
    public void FinishedBuildAsksForAPriceWithTheClockStopped()
    {
        FinishFirstBuilding();
        Assert.Equal(2, GameData.Building.State[0]);
        Assert.Equal(Lang(443), Msg);
        Assert.True(Shown(Info + "changeprice"));
        Assert.Equal(GameData.Building.Name[0], Text(Info + "changeprice/img_back/name"));
        // The price starts at the recommended price, and BuildingNow is empty again once the
        // building is finished.
        Assert.Equal(GameData.GetBuildingRecommendPrice(0), GameData.Building.Price[0]);
        Assert.Empty(GameData.Player.BuildingNow);

        // Clone gives a separate array, so the comparison proves that a Tick with the price panel
        // still open leaves the world time unchanged.
        int[] time = (int[])GameData.World.Time.Clone();
        Tick();
        Assert.Equal(time, GameData.World.Time);
    }

    [Fact]
    public void ChangePriceMessages()
    {
        FinishFirstBuilding();
        int recommended = GameData.GetBuildingRecommendPrice(0);
        // Empty input answers 493. A price below BuildingPriceRange answers 494 with both bounds,
        // keeps the recommended price and leaves the panel open.
        SetPrice("");
        Assert.Equal(Lang(493), Msg);
        SetPrice(GameDefine.BuildingPriceRange[0] - 1);
        Assert.Equal(string.Format(Lang(494), GameDefine.BuildingPriceRange[0], GameDefine.BuildingPriceRange[1]), Msg);
        Assert.Equal(recommended, GameData.Building.Price[0]);
        Assert.True(Shown(Info + "changeprice"));

        // Prices far above and far below the recommendation are answered with 526 and 527. A price
        // 200 over answers 528, is stored and shown, and closes the panel.
        SetPrice(recommended * 2);
        Assert.Equal(Lang(526), Msg);
        SetPrice(recommended / 2);
        Assert.Equal(Lang(527), Msg);
        SetPrice(recommended + 200);
        Assert.Equal(Lang(528), Msg);
        Assert.Equal(recommended + 200, GameData.Building.Price[0]);
        Assert.Equal((recommended + 200).ToString(), Text(Info + "img_back/img_data/price/num"));
        Assert.False(Shown(Info + "changeprice"));
    }

    [Fact]
    public void RenameBuilding()
    {
        Win(0);
        BuildingInfo.OpenWindow_ChangeName();
        string field = Info + "changename/img_back/InputField/Text";
        // An empty name is refused with 441, and the name stays the configured one.
        BuildingInfo.ChangeName(Typed(field, ""));
        Assert.Equal(Lang(441), Msg);
        Assert.Equal(Lang(GameConfig.Building.NameId[0]), GameData.Building.Name[0]);

        // A valid name is stored and shown in the window header, and the rename panel closes.
        BuildingInfo.ChangeName(Typed(field, "Sunrise Tower"));
        Assert.Equal("Sunrise Tower", GameData.Building.Name[0]);
        Assert.Equal("Sunrise Tower", Text(Info + "img_back/img_name/name"));
        Assert.False(Shown(Info + "changename"));
    }

    [Fact]
    public void FacilityListOffersWhatIsNotBuiltAndBuildingChargesItsCost()
    {
        Win(0);
        BuildingInfo.OpenWindow_FacilityList();
        // On a new building every facility is offered, in id order. Row 1 shows facility 1's cost
        // in the money format.
        Assert.Equal(Enumerable.Range(0, GameConfig.Facility.NameId.Length), Rows(FacilityGrid).Select(t => t.GetComponent<OptionData>().ID));
        Assert.Equal(GameLogic.GetPopularMoneyNumber(GameConfig.Facility.Cost[1].ToString()), Label(Row(FacilityGrid, 1), "cost/num"));
        long money = GameData.Player.Money;

        // Facility 1 goes into the first free slot, slot 0, at state 2. The slot row shows that
        // state through StateInfoId[2], and the facility list closes.
        BuildingInfo.BuildFacility(Row(FacilityGrid, 1).gameObject);
        Assert.Equal(money - GameConfig.Facility.Cost[1], GameData.Player.Money);
        Assert.Equal(1, GameData.Building.FacilityId[0][0]);
        Assert.Equal(2, GameData.GetFacilityState(0, 0));
        Assert.Equal(Lang(498), Msg);
        Assert.False(Shown(Info + "facility"));
        Assert.Equal(Lang(GameConfig.Facility.StateInfoId[2]), Label(Row(SlotGrid, 0), "state"));

        BuildingInfo.OpenWindow_FacilityList();
        // Once built, facility 1 is left out of a freshly opened list.
        Assert.Equal(GameConfig.Facility.NameId.Length - 1, Rows(FacilityGrid).Count);
        Assert.DoesNotContain(Rows(FacilityGrid), t => t.GetComponent<OptionData>().ID == 1);
    }

    [Fact]
    public void BuildFacilityRefusals()
    {
        Win(0);
        BuildingInfo.OpenWindow_FacilityList();
        // The rows are kept from this one opening, so the later calls use rows of a list that is
        // out of date.
        List<GameObject> rows = Rows(FacilityGrid).Select(t => t.gameObject).ToList();
        GameData.Player.Money = GameConfig.Facility.Cost[1] - 1;
        // Being one unit short of the cost is refused with 446, and slot 0 stays empty (-1).
        BuildingInfo.BuildFacility(rows[1]);
        Assert.Equal(Lang(446), Msg);
        Assert.Equal(-1, GameData.Building.FacilityId[0][0]);

        GameData.Player.Money = GameDefine.startMoney;
        BuildingInfo.BuildFacility(rows[1]);
        long money = GameData.Player.Money;
        BuildingInfo.BuildFacility(rows[1]);   // the row of a list opened before it was built
        Assert.Equal(Lang(497), Msg);
        // FacilityId[1][0] is slot 1 of building 0. It staying -1 shows that the duplicate took no
        // slot.
        Assert.Equal(-1, GameData.Building.FacilityId[1][0]);
        Assert.Equal(money, GameData.Player.Money);

        // Facilities 2 to 5 fill slots 1 to 4. FacilityId has five slots, as the sequence check
        // shows, so facility 6 is refused with 496 and nothing is charged.
        for (int id = 2; id <= 5; id++) BuildingInfo.BuildFacility(rows[id]);
        money = GameData.Player.Money;
        BuildingInfo.BuildFacility(rows[6]);
        Assert.Equal(Lang(496), Msg);
        Assert.Equal(new[] { 1, 2, 3, 4, 5 }, GameData.Building.FacilityId.Select(slot => slot[0]));
        Assert.Equal(money, GameData.Player.Money);
    }

    [Fact]
    public void ReduceFacilityTimeCostsGemsAndShortensTheBuild()
    {
        Win(0);
        BuildingInfo.OpenWindow_FacilityList();
        BuildingInfo.BuildFacility(Row(FacilityGrid, 1).gameObject);
        int cost = GameConfig.Facility.ReduceCost[1];
        GameData.Player.Gem = cost - 1;
        // Reducing through the slot's row with too few gems answers 444 and leaves the facility
        // unreduced.
        BuildingInfo.ReduceFacilityTime(Row(SlotGrid, 0).gameObject);
        Assert.Equal(Lang(444), Msg);
        Assert.False(GameData.IsFacilityTimeReduce(0, 0));

        GameData.Player.Gem = 100;
        BuildingInfo.ReduceFacilityTime(Row(SlotGrid, 0).gameObject);
        Assert.Equal(100 - cost, GameData.Player.Gem);
        Assert.Equal(Lang(445), Msg);
        // Backdating by the shortened time plus one second lets the next Tick finish the facility.
        GameData.Building.Facility[0][0] = Ago(GameConfig.Facility.NeedTime[1] * (1 - GameDefine.ReduceTime_Facility_Factor) + 1);
        Tick();
        Assert.True(GameData.IsFacilityFinish(0, 0));
    }

    [Fact]
    public void FinishedSecondPhaseAddsHouses()
    {
        // The house count is read first, because finishing facility 0 adds FacilityEffect[0] to
        // Num[0].
        int houses = GameConfig.Building.Num[0];
        FinishSecondPhase();
        Assert.True(GameData.IsFacilityFinish(0, 0));
        Assert.Equal(houses + (int)GameConfig.Facility.FacilityEffect[0], GameData.Building.Num[0]);
        // Tip 420 names the building and the finished facility.
        Assert.Equal(string.Format(Lang(420), GameData.Building.Name[0], Lang(GameConfig.Facility.NameId[0])), Text(TipText));
    }

    [Fact]
    public void DestroyFacilityAsksFirst()
    {
        FinishSecondPhase();
        TakeTips();
        // The destroy tip 576 names the facility and offers confirm. Cancel closes it and keeps
        // facility 0 in its slot.
        BuildingInfo.ShowDestroyTip(Row(SlotGrid, 0).gameObject);
        Assert.Equal(string.Format(Lang(576), Lang(GameConfig.Facility.NameId[0])), Text(TipText));
        Assert.True(Shown("ui_systemtip/window/btn_confirm"));
        Game<SystemTip>().Cancel();
        Assert.False(Shown("ui_systemtip"));
        Assert.Equal(0, GameData.Building.FacilityId[0][0]);

        BuildingInfo.ShowDestroyTip(Row(SlotGrid, 0).gameObject);
        // Confirm empties the slot (-1, state 1) and takes the facility's houses back off Num. The
        // slot list is then empty.
        Game<SystemTip>().Confirm();
        Assert.Equal(-1, GameData.Building.FacilityId[0][0]);
        Assert.Equal(1, GameData.GetFacilityState(0, 0));
        Assert.Equal(GameConfig.Building.Num[0], GameData.Building.Num[0]);
        Assert.Empty(Rows(SlotGrid));
    }

    [Fact]
    public void DestroyFacilityRefusedWhileResidentsLiveInItsHouses()
    {
        FinishSecondPhase();
        TakeTips();
        // SellNum is set one above what Num leaves without the facility's houses, so removing them
        // would leave fewer houses than are sold. For example, Num 110 with an effect of 10 gives
        // SellNum 101.
        GameData.Building.SellNum[0] = GameData.Building.Num[0] - (int)GameConfig.Facility.FacilityEffect[0] + 1;
        int houses = GameData.Building.Num[0];
        BuildingInfo.ShowDestroyTip(Row(SlotGrid, 0).gameObject);
        // The refusal is tip 577, which has no confirm button.
        Assert.Equal(Lang(577), Text(TipText));
        Assert.False(Shown("ui_systemtip/window/btn_confirm"));
        Game<SystemTip>().OK();
        // Calling DestroyFacility directly after the refusal changes nothing either.
        BuildingInfo.DestroyFacility();
        Assert.Equal(0, GameData.Building.FacilityId[0][0]);
        Assert.Equal(houses, GameData.Building.Num[0]);
    }

    [Fact]
    public void SalesEachThirtySeconds()
    {
        FinishFirstBuilding();
        // Submitting the price closes the panel, which would otherwise keep the clock stopped.
        SetPrice(GameData.Building.Price[0]);
        long money = GameData.Player.Money;
        SellAfter(GameData.GetCurSellNeedTime() + 1);
        int sold = GameData.Building.SellNum[0];
        // Income is houses sold times price times perLarge. It is computed in long and added both
        // to the money and to the building's income.
        long income = (long)sold * GameData.Building.Price[0] * GameDefine.perLarge;
        Assert.InRange(sold, 1, GameDefine.BuildingSellRange[1]);
        Assert.Equal(money + income, GameData.Player.Money);
        Assert.Equal(income, GameData.Building.Income[0]);
        Assert.Equal(string.Format(Lang(511), GameData.Building.Name[0], sold), Text("systemmsg/msg_sell/txt"));

        // A further Tick within the same sale period sells nothing more.
        Tick();
        Assert.Equal(sold, GameData.Building.SellNum[0]);
    }

    [Fact]
    public void SalesStopAbovePriceLimitAndAtTheUnlockedShare()
    {
        FinishFirstBuilding();
        int recommended = GameData.Building.Price[0];
        // A price above BuildingPriceLimitMaxFactor times the recommendation sells nothing during
        // a sale period.
        SetPrice((int)(recommended * GameDefine.BuildingPriceLimitMaxFactor) + 100);
        TakeTips();
        long money = GameData.Player.Money;
        SellAfter(GameData.GetCurSellNeedTime() + 1);
        Assert.Equal(0, GameData.Building.SellNum[0]);
        Assert.Equal(money, GameData.Player.Money);

        SetPrice(recommended);
        // Over a hundred periods, sales stop at Num times baseSellPercent, truncated. Tip 448
        // announces that share with its income, and the state stays 2 instead of sold out.
        SellAfter(GameData.GetCurSellNeedTime() * 100);
        int share = (int)(GameData.Building.Num[0] * GameDefine.baseSellPercent);
        Assert.Equal(share, GameData.Building.SellNum[0]);
        long income = (long)share * recommended * GameDefine.perLarge;
        Assert.Equal(string.Format(Lang(448), share, GameLogic.GetPopularMoneyNumber(income.ToString())), Text(TipText));
        Assert.Equal(2, GameData.Building.State[0]);
    }

    [Fact]
    public void LastHouseSoldMarksTheBuildingSoldOut()
    {
        FinishFirstBuilding();
        SetPrice(GameData.Building.Price[0]);
        // One house is left, so the next sale sells out the building.
        GameData.Building.SellNum[0] = GameData.Building.Num[0] - 1;
        SellAfter(GameData.GetCurSellNeedTime() + 1);
        Assert.Equal(GameData.Building.Num[0], GameData.Building.SellNum[0]);
        Assert.Equal(3, GameData.Building.State[0]);
        // Selling out sets State 3 and copies the building's income into SingleBuildingIncome.
        Assert.Equal(GameData.Building.Income[0], GameData.Player.SingleBuildingIncome);
        // The Tick refreshes the window: the price line shows 539 and its button is hidden.
        Tick();
        Assert.Equal(Lang(539), Text(Info + "img_back/img_data/price"));
        Assert.False(Shown(Info + "img_back/img_data/price/btn_price"));
    }

    [Fact]
    public void AllBuildingsSoldShowsTheEndWindow()
    {
        for (int p = 0; p < GameConfig.Building.NameId.Length; p++)
        {
            // Every building is created and marked sold out, except building 0, which keeps one
            // unsold house at the recommended price.
            GameLogic.CreateBuilding(p);
            GameData.World.BuildingSold[p] = 1;
            GameData.Building.State[p] = 3;
            GameData.Building.SellNum[p] = GameData.Building.Num[p];
        }
        GameData.Building.State[0] = 2;
        GameData.Building.SellNum[0]--;
        GameData.Building.Price[0] = GameData.GetBuildingRecommendPrice(0);
        // The start class leaves ui_over up from the start (reported), so it is closed first.
        Game<GameLogic>().CloseOverWindow();
        // While that house is unsold, a Tick neither shows ui_over nor sets AllDone.
        Tick();
        Assert.False(Shown("ui_over"));
        Assert.Equal(0, GameData.Player.AllDone);

        SellAfter(GameData.GetCurSellNeedTime() + 1);
        Assert.True(Shown("ui_over"));
        Assert.Equal(1, GameData.Player.AllDone);
    }

    [Fact]
    public void ManyHousesSoldFarBelowAverageEarnTheTaxAward()
    {
        FinishFirstBuilding();
        // The lowest allowed price is used, and it is checked to be below LowPriceCondition times
        // the average price.
        SetPrice(GameDefine.BuildingPriceRange[0]);
        Assert.True(GameDefine.BuildingPriceRange[0] < GameData.GetCurAveragePrice() * GameDefine.LowPriceCondition);
        // Num is raised to 1000 so that enough houses remain to reach LowPriceAwardCondition.
        GameData.Building.Num[0] = 1000;
        TakeTips();
        SellAfter(GameData.GetCurSellNeedTime() * 30);
        Assert.True(GameData.Building.SellNum[0] >= GameDefine.LowPriceAwardCondition);
        // Tip 544 shows the award's length in minutes and its tax as a percent of TaxFactor. The
        // award's timer is then shown on the main UI.
        Assert.Equal(string.Format(Lang(544), GameDefine.LowPriceAwardTime / 60, GameDefine.LowPriceAward_Tax / GameDefine.TaxFactor * 100), Text(TipText));
        Assert.Equal(GameDefine.LowPriceAward_Tax, GameData.Player.TaxFactor);
        Assert.True(Shown("mainUI/tip_time_jl"));
    }

    [Fact]
    public void ManyHousesSoldFarAboveAverageRaiseCosts()
    {
        FinishFirstBuilding();
        int price = GameData.Building.Price[0] + 500;
        SetPrice(price);
        // The price is checked to exceed HighPriceCondition times the average. The longer gap of
        // 150 periods is then used to reach HighPricePunishCondition.
        Assert.True(price > GameData.GetCurAveragePrice() * GameDefine.HighPriceCondition);
        GameData.Building.Num[0] = 1000;
        TakeTips();
        SellAfter(GameData.GetCurSellNeedTime() * 150);
        Assert.True(GameData.Building.SellNum[0] >= GameDefine.HighPricePunishCondition);
        Assert.Equal(string.Format(Lang(545), GameDefine.HighPricePunishTime / 60, GameDefine.HighPricePunish_CostAdd * 100), Text(TipText));
        Assert.Equal(1, GameData.Player.HighPricePunishState);
        // The punishment multiplies costs by 1 + HighPricePunish_CostAdd. The facility list shows
        // facility 0's cost truncated to int with it.
        Assert.Equal(1 + GameDefine.HighPricePunish_CostAdd, GameData.GetCurCostFactor());
        BuildingInfo.OpenWindow_FacilityList();
        int cost = (int)(GameConfig.Facility.Cost[0] * (1 + GameDefine.HighPricePunish_CostAdd));
        Assert.Equal(GameLogic.GetPopularMoneyNumber(cost.ToString()), Label(Row(FacilityGrid, 0), "cost/num"));
    }

    [Fact]
    public void PriceAwardAndPunishmentEndWhenTheirTimeIsOver()
    {
        // The award and the punishment are both backdated past their length with their full time
        // left. One Tick ends both, restores TaxFactor and cost factor 1, and hides both timers.
        GameData.Player.LowPriceAward_Time = Ago(GameDefine.LowPriceAwardTime + 1);
        GameData.Player.LowPriceAward_LeftTime = GameDefine.LowPriceAwardTime;
        GameData.Player.TaxFactor = GameDefine.LowPriceAward_Tax;
        GameData.Player.HighPricePunish_Time = Ago(GameDefine.HighPricePunishTime + 1);
        GameData.Player.HighPricePunish_LeftTime = GameDefine.HighPricePunishTime;
        GameData.Player.HighPricePunishState = 1;
        Tick();
        Assert.Equal(GameDefine.TaxFactor, GameData.Player.TaxFactor);
        Assert.Equal(0, GameData.Player.HighPricePunishState);
        Assert.Equal(1f, GameData.GetCurCostFactor());
        Assert.False(Shown("mainUI/tip_time_jl"));
        Assert.False(Shown("mainUI/tip_time_cf"));
    }

    [Fact]
    public void CameraMovesToTheAuctionableBuilding()
    {
        GameObject button = GameObject.Find("Canvas/UI/mainUI/btn_auctiontip");
        Vector3 start = Camera.main.transform.position;
        // An ID equal to the number of buildings names no building, so the camera stays put.
        button.GetComponent<OptionData>().ID = GameConfig.Building.NameId.Length;
        Game<GameLogic>().Map_MoveToCanAuction(button);
        Assert.Equal(start, Camera.main.transform.position);

        // A valid ID moves the camera onto that building's configured Pos_x and Pos_y.
        button.GetComponent<OptionData>().ID = 7;
        Game<GameLogic>().Map_MoveToCanAuction(button);
        Assert.Equal(GameConfig.Building.Pos_x[7], Camera.main.transform.position.x);
        Assert.Equal(GameConfig.Building.Pos_y[7], Camera.main.transform.position.y);
    }

    [Fact]
    public void AuctionTipPointsAtTheFirstUnsoldBuildingWhileItIsAffordable()
    {
        Win(0);
        Win(1);
        // With buildings 0 and 1 won, the auction tip points at building 2.
        Assert.Equal(2, GameObject.Find("Canvas/UI/mainUI/btn_auctiontip").GetComponent<OptionData>().ID);
        long money = GameData.Player.Money;
        // One unit below MaxCost[2] cannot pay for building 2, so the Tick hides the tip.
        // Restoring the money shows it again at the next Tick.
        GameData.Player.Money = GameConfig.Building.MaxCost[2] - 1;
        Tick();
        Assert.False(Shown("mainUI/btn_auctiontip"));

        GameData.Player.Money = money;
        Tick();
        Assert.True(Shown("mainUI/btn_auctiontip"));
    }

    [Fact]
    public void MyBuildingsListsSellingFirst()
    {
        UI_MyBuilding window = Game<UI_MyBuilding>();
        const string grid = "ui_mybuilding/window/list/scroll/grid";
        window.OpenWindow();
        // With no building owned, the list is empty and its tip is shown.
        Assert.True(Shown("ui_mybuilding/window/list/tip"));
        Assert.Empty(Rows(grid));
        window.CloseWindow();

        Win(0);
        Win(1);
        // Building 1 is set to selling (state 2) and is listed before building 0, with state
        // labels 517 and 519.
        GameData.Building.State[1] = 2;
        window.OpenWindow();
        List<Transform> rows = Rows(grid);
        Assert.Equal(new[] { 1, 0 }, rows.Select(t => t.GetComponent<OptionData>().ID));
        Assert.Equal(new[] { GameData.Building.Name[1], GameData.Building.Name[0] }, rows.Select(t => Label(t, "name")));
        Assert.Equal(new[] { Lang(517), Lang(519) }, rows.Select(t => Label(t, "state")));
        Assert.False(Shown("ui_mybuilding/window/list/tip"));
    }

    [Fact]
    public void CompanyRankingPlacesThePlayerAmongTheCompaniesByValue()
    {
        // The large sum places the player among the companies. The player's row carries ID -1 and
        // shows the player's money as its value.
        GameData.Player.Money = 1000000000;
        Game<UI_CompanyRank>().OpenWindow();
        List<Transform> rows = Rows("ui_companyrank/window/list/grid");
        Func<Transform, long> value = t =>
        {
            int id = t.GetComponent<OptionData>().ID;
            return id == -1 ? GameData.Player.Money : GameData.World.CompanyPrice[id];
        };
        Assert.Equal(GameConfig.Company.NameId.Length + 1, rows.Count);
        // The rows are sorted by value, highest first. The player's index equals the number of
        // companies worth more, and the rank label is that index plus one.
        Assert.Equal(rows.Select(value).OrderByDescending(v => v), rows.Select(value));
        int player = rows.FindIndex(t => t.GetComponent<OptionData>().ID == -1);
        Assert.Equal(GameData.World.CompanyPrice.Count(p => p > GameData.Player.Money), player);
        Assert.Equal(GameData.Player.Name, Label(rows[player], "name"));
        Assert.Equal(GameLogic.GetPopularMoneyNumber(GameData.Player.Money.ToString()), Label(rows[player], "price/num"));
        Assert.Equal((player + 1).ToString(), Label(rows[player], "img_rank/rank"));
        // Company 19 heads the list.
        Assert.Equal(Lang(GameConfig.Company.NameId[19]), Label(rows[0], "name"));
    }

    [Fact]
    public void BuildingRankingSortsMyBuildingsByIncome()
    {
        Win(0);
        Win(1);
        Win(2);
        GameData.Building.Income[0] = 100;
        GameData.Building.Income[1] = 300;
        GameData.Building.Income[2] = 200;
        UI_CompanyRank window = Game<UI_CompanyRank>();
        window.OpenWindow();
        // LoadData2 switches from the company list to the list of the player's buildings.
        window.LoadData2();
        Assert.True(Shown("ui_companyrank/window/list2"));
        Assert.False(Shown("ui_companyrank/window/list"));
        List<Transform> rows = Rows("ui_companyrank/window/list2/grid");
        // Incomes of 100, 300 and 200 sort highest first into buildings 1, 2 and 0, ranked 1 to 3.
        Assert.Equal(new[] { 1, 2, 0 }, rows.Select(t => t.GetComponent<OptionData>().ID));
        Assert.Equal(Lang(GameConfig.Building.NameId[1]), Label(rows[0], "name"));
        Assert.Equal("300", Label(rows[0], "income/num"));
        Assert.Equal(new[] { "1", "2", "3" }, rows.Select(t => Label(t, "img_rank/rank")));
    }

    [Fact]
    public void CompaniesRiseInValueOnceAYear()
    {
        int[] rise = GameDefine.CompanyRiseTime;
        // One tick before {month, day, hour, minute} = CompanyRiseTime: the minute rolls over past 5.
        GameData.World.Time = new[] { 2010, rise[0], rise[1], rise[2] - 1, 5 };
        // Company 19 is set one under the cap, so its rise is clipped to maxCompanyValue.
        GameData.World.CompanyPrice[19] = GameDefine.maxCompanyValue - 1;
        // The expected values are computed before the Tick with the same rise scale, each capped
        // at maxCompanyValue.
        List<long> expected = GameData.World.CompanyPrice
            .Select(p => Math.Min((long)(p * (1 + GameData.GetCompanyRiseScale())), GameDefine.maxCompanyValue)).ToList();
        Tick();
        Assert.Equal(rise, GameData.World.Time.Skip(1));
        Assert.Equal(expected, GameData.World.CompanyPrice);
        Assert.Equal(GameDefine.maxCompanyValue, GameData.World.CompanyPrice[19]);
    }

    [Fact]
    public void FifthBuildingBringsAJobSeeker()
    {
        // Owning one building fewer than FindJobCondition[0] brings neither tip 581 nor the job
        // window.
        for (int p = 0; p < GameDefine.FindJobCondition[0] - 1; p++) Win(p);
        Assert.DoesNotContain(Lang(581), TakeTips());
        Assert.False(Shown("ui_findjob"));

        Win(GameDefine.FindJobCondition[0] - 1);
        Assert.Contains(Lang(581), TakeTips());
        Assert.True(Shown("ui_findjob"));
        // The seeker offered is the first level 1 employee not yet hired, with FindJobCost as the
        // hire price.
        int seeker = Enumerable.Range(0, GameConfig.Employees.Level.Length).First(i => GameConfig.Employees.Level[i] == 1 && !GameData.IsHaveEmployee(i));
        Assert.Equal(Lang(GameConfig.Employees.NameId[seeker]), Text("ui_findjob/window/img_back/name"));
        Assert.Equal(GameConfig.Employees.FindJobCost[seeker].ToString(), Text("ui_findjob/window/img_back/btn_hire/num"));
    }

    [Fact]
    public void FifthBuildingBringsNobodyWhenTheLevelIsAllHired()
    {
        // Every level 1 employee is hired in advance, so there is nobody left to offer.
        GameData.Player.Employees = Enumerable.Range(0, GameConfig.Employees.Level.Length).Where(i => GameConfig.Employees.Level[i] == 1).ToList();
        WinFive();
        Assert.DoesNotContain(Lang(581), TakeTips());
        Assert.False(Shown("ui_findjob"));
    }

    [Fact]
    public void HireTheJobSeekerForGems()
    {
        WinFive();
        TakeTips();
        List<int> before = new List<int>(GameData.Player.Employees);
        int seeker = Enumerable.Range(0, GameConfig.Employees.Level.Length).First(i => GameConfig.Employees.Level[i] == 1 && !GameData.IsHaveEmployee(i));
        int cost = GameConfig.Employees.FindJobCost[seeker];
        // Being one gem short answers 444. Nobody is hired and the window stays open.
        GameData.Player.Gem = cost - 1;
        Game<UI_FindJob>().Hire();
        Assert.Equal(Lang(444), Msg);
        Assert.Equal(before, GameData.Player.Employees);
        Assert.True(Shown("ui_findjob"));

        GameData.Player.Gem = 100;
        // With enough gems, FindJobCost is taken, the seeker is appended to the employees, 580 is
        // shown and the window closes.
        Game<UI_FindJob>().Hire();
        Assert.Equal(100 - cost, GameData.Player.Gem);
        Assert.Equal(before.Concat(new[] { seeker }), GameData.Player.Employees);
        Assert.Equal(Lang(580), Msg);
        Assert.False(Shown("ui_findjob"));
    }
}
