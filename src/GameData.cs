/*
 * Holds the whole game state as static fields in nested classes, with helpers that change it,
 * derive values from it and store it in PlayerPrefs. Per-building data lives in parallel lists
 * indexed by the same buildingId, so every list in Building must grow and shrink together. On
 * Start the component either loads a save and regroups the facility lists, or builds fresh
 * defaults, regroups them and saves at once. It saves again whenever the app is paused. The money
 * and gem setters also refresh the UI through GameLogic, while the Get helpers combine saved
 * values with GameConfig and GameDefine tables to produce times, prices, qualities and sale
 * counts.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Only the lifecycle and SaveGame methods are instance methods. All fields and the other helpers
/// are static, so every script reads and writes the same single copy of the state.
/// </summary>
public class GameData : MonoBehaviour
{
    /// <summary>
    /// Prefix added to every per-save PlayerPrefs key in Save and Load, and Start sets it to "0".
    /// Keys written without it, such as the first-run flag, the leave time and leftgem, are shared
    /// across saves.
    /// </summary>
    public static string SaveIndex = "0";
    /// <summary>
    /// Saved and loaded as int arrays. InitData empties Buildings and fills BuildingsId from
    /// GameConfig.Building.InitId.
    /// </summary>
    public static List<int> Buildings = new List<int>();
    public static List<int> BuildingsId = new List<int>();

    /// <summary>
    /// Player-wide values. Every field is static, so there is one player per process, and Load or
    /// InitData overwrite them all.
    /// </summary>
    public class Player
    {
        public static string Name = "Dea";

        /// <summary>
        /// Kept as long and saved as a decimal string, because PlayerPrefs has no 64-bit integer
        /// setter. SetMoney and SetMoney_L cap it at GameDefine.maxMoney.
        /// </summary>
        public static long Money = 0;
        /// <summary>
        /// Running total that grows only from positive additions made through SetMoney and
        /// SetMoney_L, and each such increase is also posted to analytics.
        /// </summary>
        public static long AllMoney;
        public static long EarnMoney;
        public static long MonthMoney;
        public static long LastYearMoney;
        public static long YearMoney;
        public static long SingleBuildingIncome;

        public static int Gem = 0;
        public static int AllGem = 0;

        /// <summary>
        /// Default used before a save exists. InitData replaces it with GameDefine.awardTime.
        /// </summary>
        public static int AwardLeftTime = 180;

        public static string ADAward_Time = string.Empty;

        public static int ShareAwardLeft = 3;

        public static List<int> Goal = new List<int>();

        public static int NotPayTaxCount = 0;
        public static float TaxFactor = 0;
        public static int PayTaxCount = 0;

        public static string Chou_Time = string.Empty;

        public static int GuideTipIndex = 0;

        public static float CurShare = 100;

        public static List<string> EventRecord = new List<string>();

        public static int AllDone = 0;
        public static string LeaveGame_Time = string.Empty;

		public static int AuctionId = -1;
		public static string Auction_Time = string.Empty;

		public static List<int> BuildingNow = new List<int> ();

		public static string Sell_Time = string.Empty;

		public static int Sell_Num = 0;

		public static List<int> Employees = new List<int>();

		public static int GetFocusAward = 0;
		public static int LowPriceBuildings = 0;
		public static int HighPriceBuildings = 0;

		public static string LowPriceAward_Time = string.Empty;
		public static string HighPricePunish_Time = string.Empty;
		public static int HighPricePunishState = 0;

		public static float LowPriceAward_LeftTime = 0;
		public static float HighPricePunish_LeftTime = 0;

		/// <summary>
		/// Two time strings. InitData sets both to the current UTC time in yyyy-MM-dd HH:mm:ss
		/// form, and Load replaces the array with whatever length was saved.
		/// </summary>
		public static string[] MakeMoney_Time = new string[]{ string.Empty,string.Empty};

		public static int FirstLuckWin = 0;
		public static int ClickMoney = 0;
		public static int CurSellNum = 0;

		public static int ViewADCount = 0;
    }

    /// <summary>
    /// Per-building data kept as parallel lists: the entry at index buildingId in each list belongs
    /// to the same building. Adding or removing a building must therefore touch every list here,
    /// including each FacilityN, FacilityNId and FacilityTimeReduceN.
    /// </summary>
    public class Building
    {
        public static List<string> Name = new List<string>();
        public static List<int> prefabId = new List<int>();
        public static List<float> curStudy = new List<float>();
        public static List<int> State = new List<int>();
        public static List<string> BuildStartTime = new List<string>();
        public static List<int> Quality = new List<int>();
        public static List<float> Occupancy = new List<float>();

        /// <summary>
        /// Groups Facility0Id to Facility4Id so callers index by slot first and building second, as
        /// FacilityId[slot][buildingId]. It holds references to those lists, not copies, so
        /// InitOther must rebuild it whenever the lists are replaced.
        /// </summary>
        public static List<List<int>> FacilityId = new List<List<int>>();
        public static List<int> Facility0Id = new List<int>();
        public static List<int> Facility1Id = new List<int>();
        public static List<int> Facility2Id = new List<int>();
        public static List<int> Facility3Id = new List<int>();
        public static List<int> Facility4Id = new List<int>();

        /// <summary>
        /// Per-slot status strings read by GetFacilityState: "finish", the empty string, "none", or
        /// any other text. GetFacilityLeftTime hands that other text to GameLogic.GetRealTimeLong
        /// as a start time.
        /// </summary>
        public static List<List<string>> Facility = new List<List<string>>();
        public static List<string> Facility0 = new List<string>();
        public static List<string> Facility1 = new List<string>();
        public static List<string> Facility2 = new List<string>();
        public static List<string> Facility3 = new List<string>();
        public static List<string> Facility4 = new List<string>();

        /// <summary>
        /// Per-slot flags. Only the exact string "yes" turns on the shorter facility time in
        /// IsFacilityTimeReduce.
        /// </summary>
        public static List<List<string>> FacilityTimeReduce = new List<List<string>>();
        public static List<string> FacilityTimeReduce0 = new List<string>();
        public static List<string> FacilityTimeReduce1 = new List<string>();
        public static List<string> FacilityTimeReduce2 = new List<string>();
        public static List<string> FacilityTimeReduce3 = new List<string>();
        public static List<string> FacilityTimeReduce4 = new List<string>();

        public static List<int> Price = new List<int>();
        public static List<long> Income = new List<long>();
        /// <summary>
        /// String copy of Income. Save rebuilds and writes it and Load parses it back, so the long
        /// values survive PlayerPrefs.
        /// </summary>
        public static List<string> Income_S = new List<string>();
        public static List<int> Num = new List<int>();
        public static List<int> SellNum = new List<int>();
        /// <summary>
        /// Only "yes" applies GameDefine.ReduceTime_Build_Factor in GetBuildLeftTime.
        /// </summary>
        public static List<string> BuildTimeReduce = new List<string>();
        public static List<int> BuildPay = new List<int>();
    }

    public class World
    {
        /// <summary>
        /// Five counters, from the largest unit at index 0 to the smallest at index 4, advanced by
        /// WorldTimeGo. Index 0 is also compared with GameDefine.worldStartTime[0] to pick the
        /// per-year scales.
        /// </summary>
        public static int[] Time = new int[] { 2010, 1, 1, 1, 1 };
        public static List<long> CompanyPrice = new List<long>();
        /// <summary>
        /// String form of CompanyPrice, rebuilt in Save and parsed back in Load.
        /// </summary>
        public static List<string> CompanyPrice_S = new List<string>();
        public static List<int> BuildingSold = new List<int>();

        /// <summary>
        /// Set to -1 by default. GetBuildingQuality multiplies the quality of any finished facility
        /// whose config Type equals this value by GameDefine.HotFacilityFactor.
        /// </summary>
        public static int HotFacilityType = -1;
    }

    /// <summary>
    /// Parallel lists with one news item at the same index in each list. All six are saved and
    /// loaded together.
    /// </summary>
    public class News
    {
        public static List<string> Info = new List<string>();
        public static List<int> State = new List<int>();
        public static List<int> EffectType = new List<int>();
        public static List<int> Effect = new List<int>();
        public static List<string> CreateTime = new List<string>();
        public static List<float> EffectiveTime = new List<float>();
    }

    public class Son
    {
        public static string Name = "My son";
        public static long AllIncome = 0;
        public static string InvestTime = string.Empty;

        public static List<string> News = new List<string>();
        public static List<int> NewsType = new List<int>();
        /// <summary>
        /// Exactly three values. Save writes them as three strings and Load parses s[0] to s[2], so
        /// a saved array shorter than three throws on load.
        /// </summary>
        public static long[] Earn = new long[3];

        public static int InvestKind = -1;
        public static float SuccessRateUp = 0;
    }

    /// <summary>
    /// Advances world time by one smallest step and carries any overflow upward. Index 4 wraps
    /// after 5, index 3 after 15, index 2 after 4 and index 1 after 12, and each wrapped index is
    /// reset to its GameDefine.worldStartTime value. The checks run in order after the increment,
    /// so one call can cascade. For example, {2010,12,4,15,5} pushes index 3 to 16, index 2 to 5
    /// and index 1 to 13, ending in year 2011 with the lower four indices reset.
    /// </summary>
    public static void WorldTimeGo()
    {
        if (++GameData.World.Time[4] > 5)
        {
            ++GameData.World.Time[3];
            GameData.World.Time[4] = GameDefine.worldStartTime[4];
        }

        if (GameData.World.Time[3] > 15)
        {
            ++GameData.World.Time[2];
            GameData.World.Time[3] = GameDefine.worldStartTime[3];
        }

        if (GameData.World.Time[2] > 4)    //为客观宇宙时间、所以月是4个周
        {
            ++GameData.World.Time[1];
            GameData.World.Time[2] = GameDefine.worldStartTime[2];
        }

        if (GameData.World.Time[1] > 12)
        {
            ++GameData.World.Time[0];
            GameData.World.Time[1] = GameDefine.worldStartTime[1];
        }
    }

    /// <summary>
    /// Adds a signed int amount. If the result tops GameDefine.maxMoney it is clamped, and because
    /// the else-if is then skipped, AllMoney and analytics miss that addition. Otherwise positive
    /// amounts raise AllMoney and post an analytics event. The UI refresh, money animation (kind 1,
    /// with the signed amount) and goal check run afterwards even for a zero or negative change.
    /// </summary>
    public static void SetMoney(int add)
    {
        GameData.Player.Money += add;
        if (GameData.Player.Money > GameDefine.maxMoney)
        {
            GameData.Player.Money = GameDefine.maxMoney;
        }
        else if (add > 0)
        {
            GameData.Player.AllMoney += add;
            MoneyAnalitics();
        }
        GameLogic.RefreshInformation();
        GameLogic.PlayUIAni(1, add, GameLogic.IsGetBigMoney);
        GameLogic.CheckGoal();
    }

    /// <summary>
    /// Long version of SetMoney that differs in order: a positive add always goes into AllMoney and
    /// analytics before the cap is applied. For example, with Money 90, maxMoney 100 and add 30,
    /// Money becomes 100 and AllMoney gains 30 here, while SetMoney would leave AllMoney unchanged.
    /// </summary>
    public static void SetMoney_L(long add)
    {
        GameData.Player.Money += add;

        if (add > 0)
        {
            GameData.Player.AllMoney += add;

            MoneyAnalitics();
        }

        if (GameData.Player.Money > GameDefine.maxMoney)
        {
            GameData.Player.Money = GameDefine.maxMoney;
        }
        GameLogic.RefreshInformation();
        GameLogic.PlayUIAni_L(1, add, GameLogic.IsGetBigMoney);
        GameLogic.CheckGoal();
    }

    /// <summary>
    /// Posts a Unity Analytics custom event named AllMoney that carries the current running total
    /// under the key num.
    /// </summary>
    static void MoneyAnalitics()
    {
        string name = "AllMoney";
        Dictionary<string, object> dic = new Dictionary<string, object>();
        dic.Add("num", GameData.Player.AllMoney);
        UnityEngine.Analytics.Analytics.CustomEvent(name, dic);
    }

    /// <summary>
    /// An add of -1 is a reset signal that zeroes MonthMoney only. Other positive amounts add to
    /// the month, year and overall earned totals, while zero and other negative amounts change
    /// nothing. A value of -1 therefore always means reset, never a change of one.
    /// </summary>
    public static void SetMonthMoney(int add)
    {
        if (add == -1)
        {
            GameData.Player.MonthMoney = 0;
        }
        else
        {
            if (add > 0)
            {
                GameData.Player.MonthMoney += add;
                GameData.Player.YearMoney += add;
                GameData.Player.EarnMoney += add;
            }
        }
    }

    /// <summary>
    /// Same rules as SetMonthMoney for long amounts: -1 resets MonthMoney, and only positive values
    /// add to MonthMoney, YearMoney and EarnMoney.
    /// </summary>
    public static void SetMonthMoney_L(long add)
    {
        if (add == -1)
        {
            GameData.Player.MonthMoney = 0;
        }
        else
        {
            if (add > 0)
            {
                GameData.Player.MonthMoney += add;
                GameData.Player.YearMoney += add;
                GameData.Player.EarnMoney += add;
            }
        }

    }

    /// <summary>
    /// Adds gems and caps the balance at GameDefine.maxGem with no lower bound. It then refreshes
    /// the UI, plays animation kind 2 with the signed amount and lets GameLogic.CheckCanChou
    /// re-evaluate.
    /// </summary>
    public static void SetGem(int add)
    {
        GameData.Player.Gem += add;
        if (GameData.Player.Gem > GameDefine.maxGem)
        {
            GameData.Player.Gem = GameDefine.maxGem;
        }
        GameLogic.RefreshInformation();
        GameLogic.PlayUIAni(2, add, GameLogic.IsGetBigMoney);
        GameLogic.CheckCanChou();
    }

    /// <summary>
    /// Only positive additions count toward this total, which is capped at the same
    /// GameDefine.maxGem as the balance.
    /// </summary>
    public static void SetAllGem(int add)
    {
        if (add > 0)
        {
            GameData.Player.AllGem += add;
            if (GameData.Player.AllGem > GameDefine.maxGem)
            {
                GameData.Player.AllGem = GameDefine.maxGem;
            }
        }
    }

    /// <summary>
    /// Runs the same steps as SetGem: add, cap at maxGem, refresh, animate kind 2, then
    /// CheckCanChou.
    /// </summary>
    public static void SetGem2(int add)
    {
        GameData.Player.Gem += add;
        if (GameData.Player.Gem > GameDefine.maxGem)
        {
            GameData.Player.Gem = GameDefine.maxGem;
        }
        GameLogic.RefreshInformation();
        GameLogic.PlayUIAni(2, add, GameLogic.IsGetBigMoney);
        GameLogic.CheckCanChou();
    }

    /// <summary>
    /// Raises the building's curStudy by add and caps it at 100. There is no lower clamp, so a
    /// negative add can take it below zero.
    /// </summary>
    public static void SetCurStudy(int buildingId,float add)
    {
        GameData.Building.curStudy[buildingId] += add;
        if (GameData.Building.curStudy[buildingId] > 100)
        {
            GameData.Building.curStudy[buildingId] = 100;
        } 
    }

    /// <summary>
    /// Stores the current UTC time as yyyy-MM-dd HH:mm:ss under the key LeaveGame_Time. That key
    /// has no SaveIndex prefix and is separate from Player.LeaveGame_Time, which Save writes under
    /// the prefixed key.
    /// </summary>
    public static void SetLeaveGameTime()
    {
        PlayerPrefs.SetString("LeaveGame_Time", System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
    }

    /// <summary>
    /// Only positive counts are added. Whether or not anything was added, a building in State 3
    /// moves back to State 2 once Num exceeds SellNum. For example, Num 5, SellNum 5, State 3 and
    /// num 2 give Num 7 and State 2.
    /// </summary>
    public static void SetBuildingNum(int buildingId,int num)
    {
        if (num > 0)
        {
            GameData.Building.Num[buildingId] += num;
        }
        if ( GameData.Building.Num [buildingId] > GameData.Building.SellNum [buildingId] && GameData.Building.State [buildingId] == 3) 
        {
            GameData.Building.State [buildingId] = 2;
        }
    }

    /// <summary>
    /// Parses each string with long.Parse, so an empty, non-numeric or out-of-range entry throws.
    /// An empty input list gives an empty result.
    /// </summary>
    public static List<long> ChangeStringListToLongList(List<string> s)
    {
        List<long> g = new List<long>();
        for (int i = 0; i < s.Count; i++)
        {
            g.Add(long.Parse(s[i]));
        }
        return g;
    }

    /// <summary>
    /// Inverse of ChangeStringListToLongList. Save uses it so long values can be stored as
    /// PlayerPrefs strings.
    /// </summary>
    public static List<string> ChangeLongListToStringList(List<long> l)
    {
        List<string> s = new List<string>();
        for (int i = 0; i < l.Count; i++)
        {
            s.Add(l[i].ToString());
        }
        return s;
    }

    /// <summary>
    /// Widens each int to float and keeps the order. An empty array yields an empty list.
    /// </summary>
    public static List<float> ChangeIntArrayToFloatList(int[] ia)
    {
        List<float> f = new List<float>();
        for (int i = 0; i < ia.Length; i++)
        {
            f.Add(ia[i]);
        }
        return f;
    }

    /// <summary>
    /// Returns the fraction of goals whose entry is 1 or more; for example, 3 done out of 4 gives
    /// 0.75. With an empty Goal list both counts stay 0, and the float division 0/0 returns NaN.
    /// </summary>
    public static float GetAllGoalProgress()
    {
        float goalCount = 0f;
        float doneCount = 0f;
        for (int i = 0; i < GameData.Player.Goal.Count; i++)
        {
            if (GameData.Player.Goal[i] >= 1)
            {
                doneCount++;
            }
            goalCount++;
        }
        return doneCount / goalCount;
    }

    /// <summary>
    /// Maps the building's State code to a localized label. Codes 0, 1 and 2 look up strings 519,
    /// 516 and 517, while 3 and any other value give an empty string.
    /// </summary>
    public static string GetBuildingState(int buildingId)
    {
		int s = GameData.Building.State[buildingId];
		if (s == 0)
		{
			return LanguageBase.GetString(519);
		}
		if (s == 1)
		{
			return LanguageBase.GetString(516);
		}
		if (s == 2)
		{
			return LanguageBase.GetString(517);
		}
		if (s == 3)
		{
			return string.Empty;
		}
		return string.Empty;
    }

    /// <summary>
    /// Turns a slot's status string into a code: "finish" gives 3, the empty string 1, "none" 0 and
    /// any other text 2. The argument order (building, slot) is the reverse of the list indexing
    /// Facility[slot][building].
    /// </summary>
    public static int GetFacilityState(int buildingId, int FacilityIndex)
    {
        string s = GameData.Building.Facility[FacilityIndex][buildingId];
        if(s == "finish")
            return 3;
        else if(s == string.Empty)
            return 1;
        else if(s == "none")
            return 0;
        return 2;
    }

    /// <summary>
    /// Remaining time for a facility slot. The config NeedTime of the installed facility id is
    /// scaled by a factor that starts at 1 minus employee effect 1. The factor drops further by
    /// ReduceTime_Facility_Factor when the slot's flag is "yes", and a factor below zero becomes
    /// 0.002. The time elapsed since the slot's start string is then subtracted, and results under
    /// zero become 0. For example, NeedTime 100, effect 0.2, reduction 0.3 and elapsed 20 give
    /// 100*0.5-20 = 30.
    /// </summary>
    public static float GetFacilityLeftTime(int buildingId, int FacilityIndex)
    {
        int facilityId = GameData.Building.FacilityId[FacilityIndex][buildingId];
		float needTime = GameConfig.Facility.NeedTime[facilityId];
        float timePast = GameLogic.GetRealTimeLong(GameData.Building.Facility[FacilityIndex][buildingId]);
		float factor = 1-GameLogic.GetEmployeesEffect(1);
        if (IsFacilityTimeReduce(FacilityIndex, buildingId))
        {
            factor -= GameDefine.ReduceTime_Facility_Factor;
        }
        if (factor < 0)
        {
            factor = 0.002f;
        }
		float leftTime = needTime * factor - timePast;
        if (leftTime < 0)
        {
            leftTime = 0;
        }
        return leftTime;
    }

    /// <summary>
    /// Applies the GetFacilityLeftTime formula to construction. The prefab's config NeedTime is
    /// scaled by 1 minus employee effect 0, and by ReduceTime_Build_Factor less when
    /// BuildTimeReduce is "yes". The time since BuildStartTime is subtracted and the result floored
    /// at 0, with a negative factor replaced by 0.002. For example, NeedTime 60, effect 0.1, no
    /// reduction and elapsed 50 give 60*0.9-50 = 4.
    /// </summary>
    public static float GetBuildLeftTime(int buildingId)
    {
        int prefabId = GameData.Building.prefabId[buildingId];
        float needTime = GameConfig.Building.NeedTime[prefabId];
        float timePast = GameLogic.GetRealTimeLong(GameData.Building.BuildStartTime[buildingId]);
        float factor = 1 - GameLogic.GetEmployeesEffect(0);
        if (IsBuildTimeReduce(buildingId))
        {
            factor -= GameDefine.ReduceTime_Build_Factor;
        }
        if (factor < 0)
        {
            factor = 0.002f;
        }
        float leftTime = needTime * factor - timePast;
        if (leftTime < 0)
        {
            leftTime = 0;
        }
        return leftTime;
    }

    /// <summary>
    /// Multiplies the config InitPrice by the config Num for the prefab and by 1 minus employee
    /// effect 3, then truncates to int. The cost never drops below InitPrice itself. For example,
    /// InitPrice 1000, Num 3 and effect 0.1 give 2700. With Num 0 the product is 0 and the floor
    /// lifts it to 1000.
    /// </summary>
    public static int GetBuildInitCost(int buildingId)
    {
        int pid = GameData.Building.prefabId[buildingId];
        int price = (int)(GameConfig.Building.InitPrice[pid] * GameConfig.Building.Num[pid] * (1f - GameLogic.GetEmployeesEffect(3)));
        if (price < GameConfig.Building.InitPrice[pid])
            price = GameConfig.Building.InitPrice[pid];
        return price;
    }

    /// <summary>
    /// Sums FacilityEffect over slots that hold a facility (id above -1), whose config Type is not
    /// 0 and that are finished. The sum is capped at 1 - baseSellPercent, so baseSellPercent plus
    /// this bonus never exceeds 1. For example, baseSellPercent 0.6 with effects 0.3 and 0.2 gives
    /// 0.5, which is capped to 0.4.
    /// </summary>
    public static float GetBuildingQualityFactorAdd(int buildingId)
    {
        float f = 0;
        for (int i = 0; i < GameData.Building.FacilityId.Count; i++)
        {
            int pid = GameData.Building.FacilityId[i][buildingId];
            if (pid > -1 && GameConfig.Facility.Type[pid] != 0 && GameData.IsFacilityFinish(buildingId, i))
            {
                f += GameConfig.Facility.FacilityEffect[pid];
            }
        }
        if (f > 1f - GameDefine.baseSellPercent)
        {
            f = 1f - GameDefine.baseSellPercent;
        }
        return f;
    }

    /// <summary>
    /// First clamps SellNum down to Num and writes that back into the saved list. The count is Num
    /// times (GameDefine.baseSellPercent plus the quality bonus), truncated, minus the units
    /// already sold. If that is zero or less, it returns 1 while any unit remains unsold, otherwise
    /// 0. For example, Num 10, base 0.5, bonus 0.2 and SellNum 7 give 7-7 = 0, and since 3 remain
    /// the result is 1.
    /// </summary>
    public static int GetBuildingLeftNum(int buildingId)
    {
        if (GameData.Building.SellNum[buildingId] > GameData.Building.Num[buildingId])
        {
            GameData.Building.SellNum[buildingId] = GameData.Building.Num[buildingId];
        }
        // The local named baseSellPercent holds the bonus from GetBuildingQualityFactorAdd, not
        // GameDefine.baseSellPercent.
        float baseSellPercent = GetBuildingQualityFactorAdd(buildingId);
        
		int num = (int)( GameData.Building.Num[buildingId]*(GameDefine.baseSellPercent + baseSellPercent)) - GameData.Building.SellNum[buildingId];

        if (num <= 0)
        {
            if (GameData.Building.Num[buildingId] - GameData.Building.SellNum[buildingId] <= 0)
            {
                num = 0;
            }
            else
            {
                num = 1;
            }
        }
        return num;
    }

    /// <summary>
    /// Starts at the prefab's config InitQuality and, for each finished slot, adds the facility's
    /// config Quality. That quality is multiplied by GameDefine.HotFacilityFactor when the
    /// facility's Type equals World.HotFacilityType, and each addition is truncated to int
    /// separately. Employee effect 5, truncated, is added last, and the total is clamped to
    /// BuildingQualityRange. For example, InitQuality 10 with finished qualities 20 and 15, the
    /// second at factor 1.5, gives 10+20+22 = 52 before employees.
    /// </summary>
    public static int GetBuildingQuality(int buildingId)
    {
        int f = GameConfig.Building.InitQuality[GameData.Building.prefabId[buildingId]];
        for (int i = 0; i < GameData.Building.Facility.Count; i++)
        {
            if (GameData.IsFacilityFinish(buildingId, i))
            {
                float com = 1;
                int fid = GameData.Building.FacilityId[i][buildingId];
                if (GameConfig.Facility.Type[fid] == GameData.World.HotFacilityType)
                {
                    com = GameDefine.HotFacilityFactor;
                }
                f += (int)(GameConfig.Facility.Quality[GameData.Building.FacilityId[i][buildingId]]*com);
            }
        }

        f += (int)GameLogic.GetEmployeesEffect(5);

        if (f < GameDefine.BuildingQualityRange[0])
        {
            f = GameDefine.BuildingQualityRange[0];
        }
        else if (f > GameDefine.BuildingQualityRange[1])
        {
            f = GameDefine.BuildingQualityRange[1];
        }
        return f;
    }

    /// <summary>
    /// Maps quality linearly from BuildingQualityRange onto BuildingPriceRange, truncates, and
    /// clamps to the price range. For example, quality range 0 to 100, price range 10 to 50 and
    /// quality 75 give 0.75*40+10 = 40.
    /// </summary>
    public static int GetBuildingRecommendPrice(int buildingId)
    {
        int q = GetBuildingQuality(buildingId);
        int p = (int)(((float)q - (float)GameDefine.BuildingQualityRange[0]) / ((float)GameDefine.BuildingQualityRange[1] - (float)GameDefine.BuildingQualityRange[0]) * ((float)GameDefine.BuildingPriceRange[1] - (float)GameDefine.BuildingPriceRange[0]) + GameDefine.BuildingPriceRange[0]);
        if (p < GameDefine.BuildingPriceRange[0])
        {
            p = GameDefine.BuildingPriceRange[0];
        }
        if (p > GameDefine.BuildingPriceRange[1])
        {
            p = GameDefine.BuildingPriceRange[1];
        }
        return p;
    }

    /// <summary>
    /// Compares the building's Price p with the recommended price rp. When p is at or below rp, the
    /// count is rp/p times baseSellNum, so a lower price allows more. When p is above rp, the count
    /// is 0 once p exceeds rp*BuildingPriceLimitMaxFactor. Otherwise it moves linearly from
    /// BuildingPriceLimitRange[0] at p = rp to BuildingPriceLimitRange[1] at that limit, times
    /// baseSellNum. The result is clamped to 0..BuildingSellRange[1], and the lower end of
    /// BuildingSellRange is not applied.
    /// </summary>
    public static int GetBuildingCanSellNum(int buildingId)
    {
        int p = GameData.Building.Price[buildingId];
        int rp = GetBuildingRecommendPrice(buildingId);
        float rpf = (float)rp;
        float pf = (float)p;
        int n = (int)(rpf / pf * GameDefine.baseSellNum);
        if (rp < p)
        {
            if (pf > rpf * GameDefine.BuildingPriceLimitMaxFactor)
            {
                n = 0;
            }
            else
            {
               
                // For example, rp 40, limit factor 2 and p 60 give (60-40)/(80-40) = 0.5, the
                // midpoint between the two range values. With range values 1.0 and 0.2 and
                // baseSellNum 10, that is 0.6*10 = 6.
                n = (int)((GameDefine.BuildingPriceLimitRange[0] - (pf - rpf) / (rpf * GameDefine.BuildingPriceLimitMaxFactor - rpf) * (GameDefine.BuildingPriceLimitRange[0] - GameDefine.BuildingPriceLimitRange[1])) * GameDefine.baseSellNum);
            }
        }
        if (n < 0)
        {
            n = 0;
        }
        else if (n > GameDefine.BuildingSellRange[1])
        {
            n = GameDefine.BuildingSellRange[1];
        }
        return n;
    }

    /// <summary>
    /// Counts buildings whose prefab's config Level equals city. The loop runs to Name.Count and so
    /// relies on prefabId being at least that long.
    /// </summary>
    public static int GetBuildingCountByCity(int city)
    {
        int n = 0;
        for (int i = 0; i < GameData.Building.Name.Count; i++)
        {
            int pid = GameData.Building.prefabId[i];
            if (GameConfig.Building.Level[pid] == city)
            {
                n++;
            }
        }
        return n;
    }

    /// <summary>
    /// Counts entries in World.BuildingSold equal to exactly 1. Any other value is not counted.
    /// </summary>
    public static int GetMyBuildingCount()
    {
        int n = 0;
        for (int i = 0; i < GameData.World.BuildingSold.Count; i++)
        {
            if (GameData.World.BuildingSold[i] == 1)
            {
                n++ ;
            }
        }
        return n;
    }

    /// <summary>
    /// Counts buildings currently in State 3, the state SetBuildingNum moves back to 2 once Num
    /// exceeds SellNum.
    /// </summary>
    public static int GetBuildingSoldNum()
    {
        int n = 0;
        for (int i = 0; i < GameData.Building.Name.Count; i++)
        {
            if (GameData.Building.State[i] == 3)
            {
                n++;
            }
        }
        return n;
    }

    /// <summary>
    /// The full SellNeedTime is reduced by half of employee effect 4's share; for example, effect
    /// 0.4 gives SellNeedTime*0.8. Only an effect above 2 makes the value negative, and then the
    /// full SellNeedTime is used instead.
    /// </summary>
    public static float GetCurSellNeedTime()
    {
        float t = GameDefine.SellNeedTime - 0.5f * GameDefine.SellNeedTime * GameLogic.GetEmployeesEffect(4);
        if (t < 0)
        {
            t = GameDefine.SellNeedTime;
        }
        return t;
    }

    /// <summary>
    /// Blends the tiered normal price with the average earned per sold unit. Income and SellNum are
    /// summed over buildings in State 2 or above. The average divides total income by units and
    /// then by GameDefine.perLarge using long integer division, and stays 0 when nothing has sold.
    /// The normal price is weighted by GameDefine.OtherBuildingsNum and the average by the sold
    /// count. For example, normal 100, OtherBuildingsNum 9 and one unit at average 200 give
    /// (900+200)/10 = 110.
    /// </summary>
    public static int GetCurAveragePrice()
    {
        long l = 0;
        int n = 0;
        for (int i = 0; i < GameData.Building.Name.Count; i++)
        {
            if (GameData.Building.State[i] >= 2)
            {
                l += GameData.Building.Income[i];
                n += GameData.Building.SellNum[i];
            }
        }
        int n_price = GetNormalPrice();
        int average = 0;
        if (n > 0)
        {
            average = (int)(l / n / GameDefine.perLarge);
        }

        int companyPrice = (n_price * GameDefine.OtherBuildingsNum + n * average) / (GameDefine.OtherBuildingsNum + n);
        return companyPrice;
    }

    /// <summary>
    /// Counts buildings in State 1. This loop runs over State.Count rather than Name.Count.
    /// </summary>
    public static int GetCurBuildBuildingNum()
    {
        int n = 0;
        for (int i = 0; i < GameData.Building.State.Count; i++)
        {
            if (GameData.Building.State[i] == 1)
            {
                n++;
            }
        }
        return n;
    }

    /// <summary>
    /// True once GameLogic.GetRealTimeLong reports that at least timeneed has elapsed since
    /// starttime.
    /// </summary>
    public static bool IsTimeReady(string starttime, float timeneed)
    {
        if (GameLogic.GetRealTimeLong(starttime) >= timeneed)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// An awardType of 0 pays money through SetMoney. Every other value, including negatives, pays
    /// gems through SetGem, so either path runs its UI refresh and checks.
    /// </summary>
    public static void GetAward(int awardType, int num)
    {
        if (awardType == 0)
        {
            SetMoney(num);
        }
        else
        {
            SetGem(num);
        }
    }

    /// <summary>
    /// Picks a per-year multiplier by the number of years elapsed since
    /// GameDefine.worldStartTime[0]. Years past the end of MoneyScale reuse its last entry; for
    /// example, 5 entries and 7 elapsed years give index 4.
    /// </summary>
    public static float GetMoneyScale()
    {
        int y = GameData.World.Time[0] - GameDefine.worldStartTime[0];
        if (y > GameDefine.MoneyScale.Length - 1)
        {
            y = GameDefine.MoneyScale.Length - 1;
        }
        return GameDefine.MoneyScale[y];
    }

    /// <summary>
    /// Keeps the last index whose Sell_Num threshold is met, so with ascending thresholds the
    /// highest tier reached wins. If none is met the tier stays 0, and the index is capped to
    /// NormalPrice's last entry. For example, thresholds 0, 10 and 50 with Sell_Num 12 give tier 1.
    /// </summary>
    public static int GetNormalPrice()
    {
        int n = 0;
        for (int i = 0; i < GameDefine.NormalPrice_Condition.Length; i++)
        {
            if (GameData.Player.Sell_Num >= GameDefine.NormalPrice_Condition[i])
            {
                n = i;
            }
        }
        if (n > GameDefine.NormalPrice.Length - 1)
        {
            n = GameDefine.NormalPrice.Length - 1;
        }
        return GameDefine.NormalPrice[n];
    }

    /// <summary>
    /// True only for the exact string "yes". Throws if buildingId is outside BuildTimeReduce.
    /// </summary>
    public static bool IsBuildTimeReduce(int buildingId)
    {
        if (GameData.Building.BuildTimeReduce[buildingId] == "yes")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The slot index comes first here, matching FacilityTimeReduce[slot][building], and only "yes"
    /// counts.
    /// </summary>
    public static bool IsFacilityTimeReduce(int FacilityIndex, int buildingId)
    {
        if (GameData.Building.FacilityTimeReduce[FacilityIndex][buildingId] == "yes")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Same year lookup as GetMoneyScale, but over GameDefine.CompanyRiseScale; years past the
    /// table reuse its last entry.
    /// </summary>
    public static float GetCompanyRiseScale()
    {
        int y = GameData.World.Time[0] - GameDefine.worldStartTime[0];
        if (y > GameDefine.CompanyRiseScale.Length - 1)
        {
            y = GameDefine.CompanyRiseScale.Length - 1;
        }
        return GameDefine.CompanyRiseScale[y];
    }

    /// <summary>
    /// True only when the slot's status string is exactly "finish". GetBuildingQuality and
    /// GetBuildingQualityFactorAdd use it to decide which facilities count.
    /// </summary>
    public static bool IsFacilityFinish(int buildingId, int index)
    {
        if (GameData.Building.Facility[index][buildingId] == "finish")
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// False while there are fewer buildings than config NameId entries. Otherwise true only when
    /// every building has SellNum at least Num, stopping at the first one that still has units
    /// left.
    /// </summary>
    public static bool IsAllSold()
    {
        if (GameData.Building.Name.Count < GameConfig.Building.NameId.Length)
        {
            return false;
        }
        bool b = true;
        for (int i = 0; i < GameData.Building.Name.Count; i++)
        {
            if (GameData.Building.SellNum[i] < GameData.Building.Num[i])
            {
                b = false;
                break;
            }
        }
        return b;

    }

    /// <summary>
    /// Returns 1 + HighPricePunish_CostAdd while HighPricePunishState is 1, and 1 for any other
    /// state.
    /// </summary>
    public static float GetCurCostFactor()
    {
        if (GameData.Player.HighPricePunishState == 1)
        {
            return 1 + GameDefine.HighPricePunish_CostAdd;
        }
        return 1;
    }

    /// <summary>
    /// Keeps the highest single-building Income seen. A lower or equal value leaves the record
    /// unchanged.
    /// </summary>
    public static void SetSingleIncome(int buildingId)
    {
        if (GameData.Building.Income[buildingId] > GameData.Player.SingleBuildingIncome)
        {
            GameData.Player.SingleBuildingIncome = GameData.Building.Income[buildingId];
        }
    }

	/// <summary>
	/// Linear search for an employee id in Player.Employees that stops at the first match.
	/// </summary>
	public static bool IsHaveEmployee(int index)
	{
		bool k = false;
		for (int i = 0; i < GameData.Player.Employees.Count; i++)
		{
			if (GameData.Player.Employees[i] == index)
			{
				k = true;
				break;
			}
		}
		return k;
	}

	/// <summary>
	/// Compares the local clock against the year, month and day in GameDefine.ShowTipTime, and only
	/// once GameLogic.GetTimeLong(GameDefine.reviewTime) is non-negative. The first block accepts a
	/// later year or a later month of the same year. The second accepts the same year and month on
	/// or after the given day, so the configured day passes and the day before it fails.
	/// </summary>
	public static bool IsTipTime()
	{
		bool k = false;
		if (GameLogic.GetTimeLong (GameDefine.reviewTime) >= 0) 
		{
			if (System.DateTime.Now.Year > GameDefine.ShowTipTime [0]) 
			{
				k = true;
			}
			else
			{
				if (System.DateTime.Now.Year == GameDefine.ShowTipTime [0]) 
				{
					if (System.DateTime.Now.Month > GameDefine.ShowTipTime [1]) 
					{
						k = true;
					}
				}
			}

			if (System.DateTime.Now.Year == GameDefine.ShowTipTime [0]) 
			{
				if (System.DateTime.Now.Month == GameDefine.ShowTipTime [1]) 
				{
					if (System.DateTime.Now.Day >= GameDefine.ShowTipTime [2]) 
					{
						k = true;
					}
				}
			}
		}
		return k;
	}

	/// <summary>
	/// Same local calendar test as IsTipTime, but without the reviewTime condition.
	/// </summary>
	public static bool IsPubTime()
	{
		bool k = false;
		if (System.DateTime.Now.Year > GameDefine.ShowTipTime [0]) 
		{
			k = true;
		}
		else
		{
			if (System.DateTime.Now.Year == GameDefine.ShowTipTime [0]) 
			{
				if (System.DateTime.Now.Month > GameDefine.ShowTipTime [1]) 
				{
					k = true;
				}
			}
		}

		if (System.DateTime.Now.Year == GameDefine.ShowTipTime [0]) 
		{
			if (System.DateTime.Now.Month == GameDefine.ShowTipTime [1]) 
			{
				if (System.DateTime.Now.Day >= GameDefine.ShowTipTime [2]) 
				{
					k = true;
				}
			}
		}
		return k;
	}

    /// <summary>
    /// Writes every saved field under SaveIndex-prefixed keys, plain values through PlayerPrefs and
    /// lists through the PlayerPrefsX array setters. Long values are stored as decimal strings,
    /// which is why Income and CompanyPrice are first converted to their _S lists. Facility data is
    /// written from the flat Facility0..4, Facility0Id..4Id and FacilityTimeReduce0..4 lists rather
    /// than the grouped lists, so Load plus InitOther can rebuild the grouping.
    /// </summary>
    public static void Save()
    {
        //store
        PlayerPrefsX.SetIntArray(SaveIndex + "Buildings",Buildings.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "BuildingsId",BuildingsId.ToArray());

        PlayerPrefs.SetString(SaveIndex + "Name", GameData.Player.Name);
        PlayerPrefs.SetString(SaveIndex + "Money", GameData.Player.Money.ToString());
        PlayerPrefs.SetString(SaveIndex + "AllMoney", GameData.Player.AllMoney.ToString());
        PlayerPrefs.SetString(SaveIndex + "EarnMoney", GameData.Player.EarnMoney.ToString());
        PlayerPrefs.SetString(SaveIndex + "MonthMoney", GameData.Player.MonthMoney.ToString());
        PlayerPrefs.SetString(SaveIndex + "LastYearMoney", GameData.Player.LastYearMoney.ToString());
        PlayerPrefs.SetString(SaveIndex + "YearMoney", GameData.Player.YearMoney.ToString());
        PlayerPrefs.SetString(SaveIndex + "SingleBuildingIncome", GameData.Player.SingleBuildingIncome.ToString());
        PlayerPrefs.SetInt(SaveIndex + "Gem", GameData.Player.Gem);
        PlayerPrefs.SetInt(SaveIndex + "AllGem", GameData.Player.AllGem);
        PlayerPrefs.SetInt(SaveIndex + "AwardLeftTime", GameData.Player.AwardLeftTime);
        PlayerPrefs.SetString(SaveIndex + "ADAward_Time", GameData.Player.ADAward_Time);
        PlayerPrefs.SetInt(SaveIndex + "ShareAwardLeft", GameData.Player.ShareAwardLeft);
        PlayerPrefsX.SetIntArray(SaveIndex + "Goal", GameData.Player.Goal.ToArray());
        PlayerPrefs.SetInt(SaveIndex + "NotPayTaxCount", GameData.Player.NotPayTaxCount);
        PlayerPrefs.SetFloat(SaveIndex + "TaxFactor", GameData.Player.TaxFactor);
        PlayerPrefs.SetInt(SaveIndex + "PayTaxCount", GameData.Player.PayTaxCount);

        PlayerPrefs.SetString(SaveIndex + "Chou_Time", GameData.Player.Chou_Time);
        PlayerPrefs.SetInt(SaveIndex + "GuideTipIndex", GameData.Player.GuideTipIndex);

        PlayerPrefs.SetFloat(SaveIndex + "CurShare", GameData.Player.CurShare);
        PlayerPrefsX.SetStringArray(SaveIndex + "EventRecord", GameData.Player.EventRecord.ToArray());
        PlayerPrefs.SetInt(SaveIndex + "AllDone", GameData.Player.AllDone);
        PlayerPrefs.SetString(SaveIndex + "LeaveGame_Time", GameData.Player.LeaveGame_Time);

		PlayerPrefs.SetInt(SaveIndex + "AuctionId", GameData.Player.AuctionId);
		PlayerPrefs.SetString(SaveIndex + "Auction_Time", GameData.Player.Auction_Time);

		if (GameData.Player.BuildingNow.Count == 0)
		{
			PlayerPrefs.DeleteKey(SaveIndex + "BuildingNow");
		}
		PlayerPrefsX.SetIntArray(SaveIndex + "BuildingNow", GameData.Player.BuildingNow.ToArray());

		PlayerPrefs.SetString(SaveIndex + "Sell_Time", GameData.Player.Sell_Time);
		PlayerPrefs.SetInt(SaveIndex + "Sell_Num", GameData.Player.Sell_Num);

		if (GameData.Player.Employees.Count == 0)
		{
			PlayerPrefs.DeleteKey(SaveIndex + "Employees");
		}
		PlayerPrefsX.SetIntArray(SaveIndex + "Employees",GameData.Player.Employees.ToArray());

		PlayerPrefs.SetInt(SaveIndex + "GetFocusAward", GameData.Player.GetFocusAward);
		PlayerPrefs.SetInt(SaveIndex + "LowPriceBuildings", GameData.Player.LowPriceBuildings);
		PlayerPrefs.SetInt(SaveIndex + "HighPriceBuildings", GameData.Player.HighPriceBuildings);

		PlayerPrefs.SetString(SaveIndex + "LowPriceAward_Time", GameData.Player.LowPriceAward_Time);
		PlayerPrefs.SetString(SaveIndex + "HighPricePunish_Time", GameData.Player.HighPricePunish_Time);
		PlayerPrefs.SetInt(SaveIndex + "HighPricePunishState", GameData.Player.HighPricePunishState);

		PlayerPrefs.SetFloat(SaveIndex + "LowPriceAward_LeftTime", GameData.Player.LowPriceAward_LeftTime);
		PlayerPrefs.SetFloat(SaveIndex + "HighPricePunish_LeftTime", GameData.Player.HighPricePunish_LeftTime);

		PlayerPrefsX.SetStringArray(SaveIndex + "MakeMoney_Time",GameData.Player.MakeMoney_Time);

		PlayerPrefs.SetInt(SaveIndex + "FirstLuckWin", GameData.Player.FirstLuckWin);
		PlayerPrefs.SetInt(SaveIndex + "ClickMoney", GameData.Player.ClickMoney);
		PlayerPrefs.SetInt(SaveIndex + "CurSellNum", GameData.Player.CurSellNum);
		
		PlayerPrefs.SetInt(SaveIndex + "ViewADCount", GameData.Player.ViewADCount);

        //Building
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_Name",GameData.Building.Name.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "Building_prefabId",GameData.Building.prefabId.ToArray());
        PlayerPrefsX.SetFloatArray(SaveIndex + "Building_curStudy",GameData.Building.curStudy.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "Building_State",GameData.Building.State.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_BuildStartTime",GameData.Building.BuildStartTime.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "Building_Quality",GameData.Building.Quality.ToArray());
        PlayerPrefsX.SetFloatArray(SaveIndex + "Building_Occupancy", GameData.Building.Occupancy.ToArray());

        PlayerPrefsX.SetIntArray(SaveIndex + "Building_Facility0Id",GameData.Building.Facility0Id.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "Building_Facility1Id",GameData.Building.Facility1Id.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "Building_Facility2Id",GameData.Building.Facility2Id.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "Building_Facility3Id",GameData.Building.Facility3Id.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "Building_Facility4Id",GameData.Building.Facility4Id.ToArray());

        PlayerPrefsX.SetStringArray(SaveIndex + "Building_Facility0",GameData.Building.Facility0.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_Facility1",GameData.Building.Facility1.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_Facility2",GameData.Building.Facility2.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_Facility3",GameData.Building.Facility3.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_Facility4",GameData.Building.Facility4.ToArray());

        PlayerPrefsX.SetStringArray(SaveIndex + "Building_FacilityTimeReduce0",GameData.Building.FacilityTimeReduce0.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_FacilityTimeReduce1",GameData.Building.FacilityTimeReduce1.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_FacilityTimeReduce2",GameData.Building.FacilityTimeReduce2.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_FacilityTimeReduce3",GameData.Building.FacilityTimeReduce3.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_FacilityTimeReduce4",GameData.Building.FacilityTimeReduce4.ToArray());

		PlayerPrefsX.SetIntArray(SaveIndex + "Building_Price",GameData.Building.Price.ToArray());
		// Refreshes the string copy from the current long values just before writing, so the saved
		// Income always matches memory.
		GameData.Building.Income_S = ChangeLongListToStringList(Building.Income);
		PlayerPrefsX.SetStringArray(SaveIndex + "Building_Income",GameData.Building.Income_S.ToArray());
		PlayerPrefsX.SetIntArray(SaveIndex + "Building_Num",GameData.Building.Num.ToArray());
		PlayerPrefsX.SetIntArray(SaveIndex + "Building_SellNum",GameData.Building.SellNum.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "Building_BuildTimeReduce",GameData.Building.BuildTimeReduce.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "Building_BuildPay", GameData.Building.BuildPay.ToArray());

        //World
        PlayerPrefsX.SetIntArray(SaveIndex + "WorldTime", GameData.World.Time);
		// Same conversion for company prices, so World_CompanyPrice holds the current long values
		// as strings.
		GameData.World.CompanyPrice_S = ChangeLongListToStringList (GameData.World.CompanyPrice);
        PlayerPrefsX.SetStringArray(SaveIndex + "World_CompanyPrice", GameData.World.CompanyPrice_S.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "World_BuildingSold", GameData.World.BuildingSold.ToArray());

        PlayerPrefs.SetInt(SaveIndex + "World_HotFacilityType", GameData.World.HotFacilityType);

        //News
        PlayerPrefsX.SetStringArray(SaveIndex + "News_Info", GameData.News.Info.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "News_State", GameData.News.State.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "News_EffectType", GameData.News.EffectType.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "News_Effect", GameData.News.Effect.ToArray());
        PlayerPrefsX.SetStringArray(SaveIndex + "News_CreateTime", GameData.News.CreateTime.ToArray());
        PlayerPrefsX.SetFloatArray(SaveIndex + "News_EffectiveTime", GameData.News.EffectiveTime.ToArray());

        //Son
        PlayerPrefs.SetString(SaveIndex + "Son_Name", GameData.Son.Name);
        PlayerPrefs.SetString(SaveIndex + "Son_AllIncome", GameData.Son.AllIncome.ToString());
        PlayerPrefs.SetString(SaveIndex + "Son_InvestTime", GameData.Son.InvestTime);
        PlayerPrefsX.SetStringArray(SaveIndex + "Son_News", GameData.Son.News.ToArray());
        PlayerPrefsX.SetIntArray(SaveIndex + "Son_NewsType", GameData.Son.NewsType.ToArray());
        // Earn is written as exactly three strings, matching the three indices Load parses.
        PlayerPrefsX.SetStringArray(SaveIndex + "Son_Earn", new string[] { GameData.Son.Earn[0].ToString(), GameData.Son.Earn[1].ToString(), GameData.Son.Earn[2].ToString() });
        PlayerPrefs.SetInt(SaveIndex + "Son_InvestKind", GameData.Son.InvestKind);
        PlayerPrefs.SetFloat(SaveIndex + "Son_SuccessRateUp", GameData.Son.SuccessRateUp);

    }

    /// <summary>
    /// Instance entry point that saves and then shows localized system message 419 through
    /// GameLogic.SystemMsg.
    /// </summary>
    public void SaveGame()
    {
        Save();
		GameLogic.SystemMsg (LanguageBase.GetString (419));
    }

    /// <summary>
    /// Only the key "Goal" is handled. A loaded Goal list shorter than GameConfig.Goal.InfoId is
    /// padded with 0 entries until the lengths match, so lookups by config goal index stay in
    /// range. A longer list is left unchanged, and any other key does nothing.
    /// </summary>
    public static void VerifyData(string data)
    {
        if (data == "Goal")
        {
            for (int i = 0; i < GameConfig.Goal.InfoId.Length; i++)
            {
                if (GameData.Player.Goal.Count < i + 1)
                {
                    GameData.Player.Goal.Add(0);
                }
            }
        }
    }

    /// <summary>
    /// Reads back every key Save writes and replaces each static list with a new one. Long fields
    /// go through long.Parse, which throws on the empty string PlayerPrefs.GetString returns for a
    /// missing key, so Load depends on an earlier Save. Start ensures that on first launch by
    /// saving right after InitData. Because the flat Facility lists become new objects, InitOther
    /// must run afterwards to regroup them.
    /// </summary>
    public static void Load()
    {
		Buildings = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Buildings"));
		BuildingsId = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "BuildingsId"));

        GameData.Player.Name = PlayerPrefs.GetString(SaveIndex + "Name");
        GameData.Player.Money = long.Parse(PlayerPrefs.GetString(SaveIndex + "Money"));
        GameData.Player.AllMoney = long.Parse(PlayerPrefs.GetString(SaveIndex + "AllMoney"));
        GameData.Player.EarnMoney = long.Parse(PlayerPrefs.GetString(SaveIndex + "EarnMoney"));
        GameData.Player.MonthMoney = long.Parse(PlayerPrefs.GetString(SaveIndex + "MonthMoney"));
        GameData.Player.LastYearMoney = long.Parse(PlayerPrefs.GetString(SaveIndex + "LastYearMoney"));
        GameData.Player.YearMoney = long.Parse(PlayerPrefs.GetString(SaveIndex + "YearMoney"));
        GameData.Player.SingleBuildingIncome = long.Parse(PlayerPrefs.GetString(SaveIndex + "SingleBuildingIncome"));
        GameData.Player.Gem = PlayerPrefs.GetInt(SaveIndex + "Gem");
        GameData.Player.AllGem = PlayerPrefs.GetInt(SaveIndex + "AllGem");
        GameData.Player.AwardLeftTime = PlayerPrefs.GetInt(SaveIndex + "AwardLeftTime");
        GameData.Player.ADAward_Time = PlayerPrefs.GetString(SaveIndex + "ADAward_Time");
        GameData.Player.ShareAwardLeft = PlayerPrefs.GetInt(SaveIndex + "ShareAwardLeft");
        GameData.Player.Goal = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Goal"));
        // Runs right after Goal is loaded so the list is padded before anything indexes it by
        // config goal.
        VerifyData("Goal");
        GameData.Player.NotPayTaxCount = PlayerPrefs.GetInt(SaveIndex + "NotPayTaxCount");
        GameData.Player.TaxFactor = PlayerPrefs.GetFloat(SaveIndex + "TaxFactor");
        GameData.Player.PayTaxCount = PlayerPrefs.GetInt(SaveIndex + "PayTaxCount");

        GameData.Player.Chou_Time = PlayerPrefs.GetString(SaveIndex + "Chou_Time");
        GameData.Player.GuideTipIndex = PlayerPrefs.GetInt(SaveIndex + "GuideTipIndex");

        GameData.Player.CurShare = PlayerPrefs.GetFloat(SaveIndex + "CurShare");
        GameData.Player.EventRecord = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "EventRecord"));
        GameData.Player.AllDone = PlayerPrefs.GetInt(SaveIndex + "AllDone");
        GameData.Player.LeaveGame_Time = PlayerPrefs.GetString(SaveIndex + "LeaveGame_Time");

		GameData.Player.AuctionId = PlayerPrefs.GetInt(SaveIndex + "AuctionId");
		GameData.Player.Auction_Time = PlayerPrefs.GetString(SaveIndex + "Auction_Time");

		GameData.Player.BuildingNow = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "BuildingNow"));

		GameData.Player.Sell_Time = PlayerPrefs.GetString(SaveIndex + "Sell_Time");
		GameData.Player.Sell_Num = PlayerPrefs.GetInt(SaveIndex + "Sell_Num");

		GameData.Player.Employees = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Employees"));

		GameData.Player.GetFocusAward = PlayerPrefs.GetInt(SaveIndex + "GetFocusAward");
		GameData.Player.LowPriceBuildings = PlayerPrefs.GetInt(SaveIndex + "LowPriceBuildings");
		GameData.Player.HighPriceBuildings = PlayerPrefs.GetInt(SaveIndex + "HighPriceBuildings");

		GameData.Player.LowPriceAward_Time = PlayerPrefs.GetString(SaveIndex + "LowPriceAward_Time");
		GameData.Player.HighPricePunish_Time = PlayerPrefs.GetString(SaveIndex + "HighPricePunish_Time");
		GameData.Player.HighPricePunishState = PlayerPrefs.GetInt(SaveIndex + "HighPricePunishState");

		GameData.Player.LowPriceAward_LeftTime = PlayerPrefs.GetFloat(SaveIndex + "LowPriceAward_LeftTime");
		GameData.Player.HighPricePunish_LeftTime = PlayerPrefs.GetFloat(SaveIndex + "HighPricePunish_LeftTime");

		GameData.Player.MakeMoney_Time = PlayerPrefsX.GetStringArray(SaveIndex + "MakeMoney_Time");

		GameData.Player.FirstLuckWin = PlayerPrefs.GetInt(SaveIndex + "FirstLuckWin");
		GameData.Player.ClickMoney = PlayerPrefs.GetInt(SaveIndex + "ClickMoney");
		GameData.Player.CurSellNum = PlayerPrefs.GetInt(SaveIndex + "CurSellNum");

		GameData.Player.ViewADCount = PlayerPrefs.GetInt(SaveIndex + "ViewADCount");

        //Building
        GameData.Building.Name = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_Name"));
        GameData.Building.prefabId = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_prefabId"));
        GameData.Building.curStudy = new List<float>(PlayerPrefsX.GetFloatArray(SaveIndex + "Building_curStudy"));
        GameData.Building.State = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_State"));
        GameData.Building.BuildStartTime = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_BuildStartTime"));
        GameData.Building.Quality = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_Quality"));
        GameData.Building.Occupancy = new List<float>(PlayerPrefsX.GetFloatArray(SaveIndex + "Building_Occupancy"));
        GameData.Building.Facility0Id = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_Facility0Id"));
        GameData.Building.Facility1Id = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_Facility1Id"));
        GameData.Building.Facility2Id = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_Facility2Id"));
        GameData.Building.Facility3Id = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_Facility3Id"));
        GameData.Building.Facility4Id = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_Facility4Id"));
        GameData.Building.Facility0 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_Facility0"));
        GameData.Building.Facility1 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_Facility1"));
        GameData.Building.Facility2 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_Facility2"));
        GameData.Building.Facility3 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_Facility3"));
        GameData.Building.Facility4 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_Facility4"));
        GameData.Building.FacilityTimeReduce0 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_FacilityTimeReduce0"));
        GameData.Building.FacilityTimeReduce1 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_FacilityTimeReduce1"));
        GameData.Building.FacilityTimeReduce2 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_FacilityTimeReduce2"));
        GameData.Building.FacilityTimeReduce3 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_FacilityTimeReduce3"));
        GameData.Building.FacilityTimeReduce4 = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_FacilityTimeReduce4"));
		GameData.Building.Price = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_Price"));
		Building.Income_S = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_Income"));
		Building.Income = ChangeStringListToLongList (GameData.Building.Income_S);
		GameData.Building.Num = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_Num"));
		GameData.Building.SellNum = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_SellNum"));
        GameData.Building.BuildTimeReduce = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Building_BuildTimeReduce"));
        Building.BuildPay = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Building_BuildPay"));
        //World
        GameData.World.Time = PlayerPrefsX.GetIntArray(SaveIndex + "WorldTime");
		World.CompanyPrice_S = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "World_CompanyPrice"));
		World.CompanyPrice = ChangeStringListToLongList (GameData.World.CompanyPrice_S);
        World.BuildingSold = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "World_BuildingSold"));

        World.HotFacilityType = PlayerPrefs.GetInt(SaveIndex + "World_HotFacilityType");

        //News
        News.Info = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "News_Info"));
        News.State = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "News_State"));
        News.EffectType = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "News_EffectType"));
        News.Effect = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "News_Effect"));
        News.CreateTime = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "News_CreateTime"));
        News.EffectiveTime = new List<float>(PlayerPrefsX.GetFloatArray(SaveIndex + "News_EffectiveTime"));

        //Son
        GameData.Son.Name = PlayerPrefs.GetString(SaveIndex + "Son_Name");
        GameData.Son.AllIncome = long.Parse(PlayerPrefs.GetString(SaveIndex + "Son_AllIncome"));
        GameData.Son.InvestTime = PlayerPrefs.GetString(SaveIndex + "Son_InvestTime");
        GameData.Son.News = new List<string>(PlayerPrefsX.GetStringArray(SaveIndex + "Son_News"));
        GameData.Son.NewsType = new List<int>(PlayerPrefsX.GetIntArray(SaveIndex + "Son_NewsType"));
        string[] s = PlayerPrefsX.GetStringArray(SaveIndex + "Son_Earn");
        // Needs at least three saved strings; fewer throw IndexOutOfRangeException, and
        // non-numeric entries throw on parsing.
        GameData.Son.Earn = new long[] { long.Parse(s[0]), long.Parse(s[1]), long.Parse(s[2]) };
        GameData.Son.InvestKind = PlayerPrefs.GetInt(SaveIndex + "Son_InvestKind");
        GameData.Son.SuccessRateUp = PlayerPrefs.GetFloat(SaveIndex + "Son_SuccessRateUp");

    }

    /// <summary>
    /// Resets every saved field to new-game defaults from GameDefine and GameConfig, using fresh
    /// lists so nothing is shared with earlier state. It writes nothing to PlayerPrefs itself, and
    /// Start saves right after. The flat Facility lists are replaced, so InitOther must run after
    /// it as well.
    /// </summary>
    public static void InitData()
    {
		BuildingsId = new List<int> (GameConfig.Building.InitId);

        GameData.Player.Name = "Dea";
        GameData.Player.Money = GameDefine.startMoney;
        GameData.Player.AllMoney = 0;
        GameData.Player.EarnMoney = 0;
        GameData.Player.MonthMoney = 0;
        GameData.Player.LastYearMoney = 0;
        GameData.Player.YearMoney = 0;
        GameData.Player.SingleBuildingIncome = 0;
        GameData.Player.Gem = GameDefine.startGem;

		GameData.Player.AllGem = 0;
		// Gem is first set to startGem, and then SetGem adds the value stored under the unprefixed
		// leftgem key (0 when absent). This also refreshes the UI, plays the gem animation and
		// runs CheckCanChou during initialization.
		SetGem (PlayerPrefs.GetInt ("leftgem"));
        GameData.Player.AwardLeftTime = GameDefine.awardTime;
        GameData.Player.ADAward_Time = string.Empty;
        GameData.Player.ShareAwardLeft = GameDefine.shareAwardTimes;
        GameData.Player.Goal = new List<int>(GameConfig.Goal.InitGoal);
        GameData.Player.NotPayTaxCount = 0;
        GameData.Player.TaxFactor = GameDefine.TaxFactor;
        GameData.Player.PayTaxCount = 0;

        GameData.Player.Chou_Time = string.Empty;
        GameData.Player.GuideTipIndex = 0;

        GameData.Player.CurShare = 100;
        GameData.Player.EventRecord = new List<string>();
        GameData.Player.AllDone = 0;
        GameData.Player.AuctionId = -1;
        GameData.Player.Auction_Time = string.Empty;
		
		GameData.Player.BuildingNow = new List<int> ();
		GameData.Player.Sell_Time = string.Empty;
		GameData.Player.Sell_Num = 0;
		GameData.Player.Employees = new List<int> ();
		// A new game starts with employee ids 0 and 1 already owned.
		GameData.Player.Employees.Add (0);
		GameData.Player.Employees.Add (1);
		GameData.Player.LeaveGame_Time = string.Empty;

		GameData.Player.GetFocusAward = 0;
		GameData.Player.LowPriceBuildings = 0;
		GameData.Player.HighPriceBuildings = 0;

		GameData.Player.LowPriceAward_Time = string.Empty;
		GameData.Player.HighPricePunish_Time = string.Empty;
		GameData.Player.HighPricePunishState = 0;

		GameData.Player.LowPriceAward_LeftTime = 0;
		GameData.Player.HighPricePunish_LeftTime = 0;

		// Both entries start at the current UTC time, in the same yyyy-MM-dd HH:mm:ss format
		// SetLeaveGameTime uses.
		GameData.Player.MakeMoney_Time = new string[2] { System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"), System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss") };

		GameData.Player.FirstLuckWin = 0;
		GameData.Player.ClickMoney = 0;
		GameData.Player.CurSellNum = 0;
		
		GameData.Player.ViewADCount = 0;

        Buildings = new List<int>();
        GameData.Building.Name = new List<string>();
        GameData.Building.prefabId = new List<int>();
        GameData.Building.curStudy = new List<float>();
        GameData.Building.State = new List<int>();
        GameData.Building.BuildStartTime = new List<string>();
        GameData.Building.Quality = new List<int>();
        GameData.Building.Occupancy = new List<float>();
        GameData.Building.Facility0Id = new List<int>();
        GameData.Building.Facility1Id = new List<int>();
        GameData.Building.Facility2Id = new List<int>();
        GameData.Building.Facility3Id = new List<int>();
        GameData.Building.Facility4Id = new List<int>();
        GameData.Building.Facility0 = new List<string>();
        GameData.Building.Facility1 = new List<string>();
        GameData.Building.Facility2 = new List<string>();
        GameData.Building.Facility3 = new List<string>();
        GameData.Building.Facility4 = new List<string>();
        GameData.Building.FacilityTimeReduce0 = new List<string>();
        GameData.Building.FacilityTimeReduce1 = new List<string>();
        GameData.Building.FacilityTimeReduce2 = new List<string>();
        GameData.Building.FacilityTimeReduce3 = new List<string>();
        GameData.Building.FacilityTimeReduce4 = new List<string>();
		GameData.Building.Price = new List<int>();
		GameData.Building.Income = new List<long>();
		GameData.Building.Income_S = new List<string> ();
        GameData.Building.Num = new List<int>();
		GameData.Building.SellNum = new List<int> ();
        GameData.Building.BuildTimeReduce = new List<string>();
		GameData.Building.BuildPay = new List<int> ();

        // Matches the field default. GameDefine.worldStartTime is not used here.
        GameData.World.Time = new int[] { 2010, 1, 1, 1, 1 };
		// Copies the config values into new lists, so later changes to these lists do not affect
		// GameConfig.
		GameData.World.CompanyPrice = new List<long>(GameConfig.Company.InitPrice);
		GameData.World.CompanyPrice_S = new List<string> ();
        GameData.World.BuildingSold = new List<int>(GameConfig.Building.InitBuy);

        GameData.World.HotFacilityType = -1;

        //News
        GameData.News.Info = new List<string>();
        GameData.News.State = new List<int>();
        GameData.News.EffectType = new List<int>();
        GameData.News.Effect = new List<int>();
        GameData.News.CreateTime = new List<string>();
        GameData.News.EffectiveTime = new List<float>();

        //Son
        GameData.Son.Name = "小明";
        GameData.Son.AllIncome = 0;
        GameData.Son.InvestTime = string.Empty;
        GameData.Son.News = new List<string>();
        GameData.Son.NewsType = new List<int>();
        GameData.Son.Earn = new long[] { 0, 0, 0 };
        GameData.Son.InvestKind = -1;
        GameData.Son.SuccessRateUp = 0;
    }

    /// <summary>
    /// Rebuilds FacilityId, Facility and FacilityTimeReduce as five-slot groups that reference the
    /// current flat lists. Edits through Facility[slot][buildingId] therefore land in the FacilityN
    /// lists that Save writes. Call it after Load or InitData, since both replace those lists and
    /// the old groups would point at discarded ones. When first is set, it also runs
    /// GameLogic.ShareInit and sends a HotProduct news item; Start does this only for a new game.
    /// </summary>
    public static void InitOther(bool first)
    {
        GameData.Building.FacilityId = new List<List<int>>();
        GameData.Building.Facility = new List<List<string>>();
        GameData.Building.FacilityTimeReduce = new List<List<string>>();
        GameData.Building.FacilityId.Add(GameData.Building.Facility0Id);
        GameData.Building.FacilityId.Add(GameData.Building.Facility1Id);
        GameData.Building.FacilityId.Add(GameData.Building.Facility2Id);
        GameData.Building.FacilityId.Add(GameData.Building.Facility3Id);
        GameData.Building.FacilityId.Add(GameData.Building.Facility4Id);
        GameData.Building.Facility.Add(GameData.Building.Facility0);
        GameData.Building.Facility.Add(GameData.Building.Facility1);
        GameData.Building.Facility.Add(GameData.Building.Facility2);
        GameData.Building.Facility.Add(GameData.Building.Facility3);
        GameData.Building.Facility.Add(GameData.Building.Facility4);
        GameData.Building.FacilityTimeReduce.Add(GameData.Building.FacilityTimeReduce0);
        GameData.Building.FacilityTimeReduce.Add(GameData.Building.FacilityTimeReduce1);
        GameData.Building.FacilityTimeReduce.Add(GameData.Building.FacilityTimeReduce2);
        GameData.Building.FacilityTimeReduce.Add(GameData.Building.FacilityTimeReduce3);
        GameData.Building.FacilityTimeReduce.Add(GameData.Building.FacilityTimeReduce4);
        if (first)
        {
            GameLogic.ShareInit();
            GameNews.SendNews((int)NewsType.HotProduct);
        }
    }

    /// <summary>
    /// Chooses between resuming and a new game using the unprefixed DearPlayer flag. Returning
    /// players load, regroup the facility lists and run Repair. New players get defaults,
    /// regrouping with first-run setup, the flag set and an immediate Save, so every key exists for
    /// the next Load.
    /// </summary>
    void Start()
    {
        // Fixed to slot 0 before any Load or Save builds its keys.
        SaveIndex = "0";

        if (PlayerPrefs.GetString("DearPlayer") == "yes")
        {
            Load();
            InitOther(false);
            Repair();
        }
        else
        {
            InitData();
            InitOther(true);
            PlayerPrefs.SetString("DearPlayer", "yes");
            // Writes all the strings that Load later passes to long.Parse, so the next launch
            // finds every key present.
            Save();
        }
    }

    /// <summary>
    /// When the app goes to the background, records the UTC leave time and saves everything.
    /// Resuming, with paused set to false, does nothing.
    /// </summary>
    void OnApplicationPause(bool paused)
    {
        if (paused)
        {
            SetLeaveGameTime();
            Save();
        }
    }

    void Repair()
    {
    }
}
