/*
 * Holds the game's tuning values as public static fields on a MonoBehaviour that has no methods.
 * The values cover starting amounts and caps for money and gems, in-game calendar timings, event
 * chances and rewards, and tax, sale and auction factors, plus scene bounds, art paths and UI
 * colours. Each field takes its value from its initializer when the class is first used. Because
 * these are mutable statics, a change made at runtime lasts until the app domain reloads. Many
 * entries are short arrays whose meaning depends on element position, so their order and length
 * are part of what they encode.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Unity does not serialize static fields, so none of these values appear in the Inspector and each
/// one comes only from its initializer.
/// </summary>
public class GameDefine : MonoBehaviour
{
    /// <summary>
    /// The starting funds are 130,000,000 and stay well below maxMoney.
    /// </summary>
    public static long startMoney = 130000000L;                                      //初始资金1.3亿
    /// <summary>
    /// At about 1e14 this cap is far beyond int.MaxValue (2,147,483,647), so it and the rank cap
    /// must be long; maxRankMoney is roughly 84 times smaller.
    /// </summary>
    public static long maxMoney = 99999999999999L;                                   //最大金钱
    public static long maxRankMoney = 1187154895223L;                                //最大排名金钱
    /// <summary>
    /// With 100 gems at the start, the player is 60 short of a single ChouCostGem draw at 160.
    /// </summary>
    public static int startGem = 100;                                                //初始钻石
    public static int maxGem = 360000;                                               //最大钻石
    /// <summary>
    /// The five fields follow a fixed order, and showAwardShareBtnTime, reviewTime and eventTime
    /// use the same layout, so any edit to one has to keep that element order.
    /// </summary>
    public static int[] worldStartTime = { 2010, 1, 1, 1, 1 };                       //游戏中世界的初始时间 年 月 日 小时 分钟
    public static float perWorldTime = 1f;                                           //世界运转一次所需时间 游戏中
    /// <summary>
    /// The autosave interval is ten times perWorldTime.
    /// </summary>
    public static float perAutoSaveTime = 10f;                                       //自动保存一次所需时间
    public static int StartGemExchangeMoney = 10000;                                 //兑换钻石时的初始金钱
    /// <summary>
    /// The sixteen factors never decrease, running from 8 to 11.2; from the fourth entry, 10, each
    /// step adds 0.1.
    /// </summary>
    public static float[] MoneyScale = { 8f, 9f, 10f, 10f, 10.1f, 10.2f, 10.3f, 10.4f, 10.5f, 10.6f, 10.7f, 10.8f, 10.9f, 11f, 11.1f, 11.2f };     //钻石兑换金钱参数
    /// <summary>
    /// Each entry is the previous one times 1.3 with the fraction dropped, for example 4833 × 1.3 =
    /// 6282.9, giving 6282. This array and NormalPrice_Condition both hold ten entries, so adding a
    /// tier to only one leaves their lengths unequal.
    /// </summary>
    public static int[] NormalPrice = { 2200, 2860, 3718, 4833, 6282, 8166, 10615, 13799, 17938, 23319 };       //回收旧建筑的参数
    /// <summary>
    /// The steps between entries are 900, 1200 and 1600, then 2000 three times and 3000 three
    /// times.
    /// </summary>
    public static int[] NormalPrice_Condition = { 0, 900, 2100, 3700, 5700, 7700, 9700, 12700, 15700, 18700 }; //回收旧建筑的参数
    public static int OtherBuildingsNum = 6500;                                      //其他公司的数量
    public static int MaxGuideTipNum = 6;                                            //最大指引提示数
    public static float ChouTime = 150f;                                             //抽奖需要时间
    public static int ChouCostGem = 160;                                             //抽奖花费
    public static string MyCompanyIconPath = "art/ui/icon/dea";                      //我的公司图标路径
    /// <summary>
    /// On a 0–255 scale this is roughly RGB (41, 212, 255), with alpha 1.
    /// </summary>
    public static Color MyCompanyIconColor = new Color(0.16f, 0.83f, 1f);            //我的公司图标色调
    public static int awardTime = 150;                                               //领取奖励需要的局数
    public static float[] awardGemProb = { 100f, 50f };                              //领取奖励出钻石的几率  第一次大额
    public static int awardMoney = 300000;                                           //领取奖励的金钱数量
    public static int awardGem = 30;                                                 //领取奖励的钻石数量
    public static int[] showAwardShareBtnTime = { 2010, 1, 4, 1, 1 };                //领取奖励的时候是否显示
    public static int shareAwardGem = 100;                                           //分享奖励的钻石数量
    public static int shareAwardTimes = 7;                                           //额外分享可以的分享次数
    public static int reviewAwardGem = 200;                                          //评论奖励的钻石数量
    public static float TaxFactor = 0.3f;                                            //缴税的时候的参数 约为利润的 0.3，0.2
    /// <summary>
    /// It holds three entries, the same count as TaxTipTime and PaySalaryTime.
    /// </summary>
    public static int[] TaxTime = { 4, 3, 1 };                                       //收税的周期
    public static int[] TaxTipTime = { 2, 3, 1 };                                    //收税提前通知的周期
    public static float TaxEventEffectiveTime = 300f;                                //收税事件的有效时间
    public static float TaxFineFactor = 0.2f;                                        //罚款基础系数，钱越多罚越多，选择立刻缴纳的话，这个系数增大
    /// <summary>
    /// If the 20 from perNotPayTaxAddProb is added straight onto the second value, 80, one unpaid
    /// round brings it to 100, equal to the first entry.
    /// </summary>
    public static float[] NotPayTaxProb = { 100f, 80f };                             //不缴税的几率
    public static float perNotPayTaxAddProb = 20f;                                   //每次不缴税之后被惩罚的几率增大
    public static float NotPayTaxFineFactor = 3f;                                    //被惩罚之后罚多少
    public static int DutyFreeMoney = 1000000;                                       //资金额度，超过额度可以申请缴纳。否则免税
    public static int PayTaxAwardCondition = 8;                                      //及时缴纳的公司数量需求
    public static int PayTaxAwardGem = 50;                                           //奖励钻石
    public static float SellItemEventEffectiveTime = 600f;                           //卖东西的事件的有效时间
    public static int SellItemEventCost = 40;                                        //选择贿赂花费
    public static int[] SellItemEventTime_Month = { 4, 8, 12 };                      //卖东西的事件的月份
    public static int[] SellItemEventTime = { 4, 1, 4 };                             //卖东西的事件的日期
    public static float SellItemEventEffectTime = 600f;                              //使用道具可以影响的时间
    public static int[] PaySalaryTime = { 3, 3, 1 };                                 //发放工资的周期
    public static int[] EmployeeOutsideTime = { 12, 1 };                             //员工出走事件      年月
    public static float[] EmployeeOutsideProb = { 100f, 40f };                       //员工出走概率
    /// <summary>
    /// As fractions these are 0.5 to 3 percent, so funds of 100,000,000 give 500,000 to 3,000,000;
    /// once funds pass 200,000,000, the 3 percent end goes beyond EmployeeOutside_MaxAward.
    /// </summary>
    public static float[] EmployeeOutsideAwardRange = { 0.005f, 0.03f };             //奖励范围，本金额度的百分比。
    public static int EmployeeOutside_MaxAward = 6000000;                            //最大奖励
    public static int[] EmployeeOutsideText = { 454, 455, 456 };                     //奖励文本
    public static int[] BadThingTime = { 6, 1 };                                     //不好的事情的生成时机
    public static float[] BadThingProb = { 100f, 40f };                              //不好的事情的生成概率
    /// <summary>
    /// These numbers carry on the run from EmployeeOutsideText (454–456), and SonInvestName
    /// continues it at 460–462.
    /// </summary>
    public static int[] BadThingText = { 457, 458, 459 };                            //不好的事情的文本
    public static float BadThingEffectiveTime = 300f;                                //不好的事情的有效时间
    /// <summary>
    /// The range spans 30 percent either side of 1, so a base loss of 1,000,000 scaled by it falls
    /// between 700,000 and 1,300,000.
    /// </summary>
    public static float[] BadThingLoseRange = { 0.7f, 1.3f };                        //损失额度
    public static int BadThing_LostMoneyByGem = 10;                                  //钻石抵消损失倍数
    /// <summary>
    /// The second handling fee, BadThing_PayGem2, is 10 gems above this first one.
    /// </summary>
    public static int BadThing_PayGem = 15;                                          //不好的事情第一次处理花费
    public static int BadThing_PayGem2 = 25;                                         //不好的事情第二次处理花费
    /// <summary>
    /// These are the same three months as SellItemEventTime_Month, spaced four months apart.
    /// </summary>
    public static int[] HotFacilityTypeTime_Month = { 4, 8, 12 };                    //热点设施的生成月份
    public static int[] HotFacilityTypeTime = { 2, 14, 1 };                          //热点设施的生成日期
    public static int[] HotFacilityTypeRange = { 1, 5 };                             //生成热点区域的范围
    public static float HotFacilityFactor = 2.5f;                                    //热点区域的有效系数
    public static int HotFacilityTypeConditon = 400;                                 //热点设施所需的最小投资
    public static float[] SceneInitPos_First = { 9.68f, -4.13f };                    //第一次进入场景的时候的初始化位置
    /// <summary>
    /// The bounds are symmetric about the origin and enclose a 30 by 18 area; the first-entry
    /// position (9.68, -4.13) lies inside them.
    /// </summary>
    public static float[] SceneMaxPos = { 15, 9 };                                   //场景可以移动的的最大坐标
    public static float[] SceneMinPos = { -15, -9 };                                 //场景可以移动的最小坐标
    public static float SmallSceneX = -4.5f;                                         //小地图的场景位置，因为小地图可能跟大地图格子大小不一样。所以做一个校正
    public static float SmallSceneY = -0.2f;                                         //小地图的场景位置
    public static float loadingTime = 1.5f;                                          //加载时间 读取存档时的加载动画 (假载入)
    public static int[] reviewTime = { 2010, 6, 1, 1, 1 };                           //给予用户评论的时间 年 月 天 时 分
    public static int[] eventTime = { 2010, 2, 1, 1, 1 };                            //每月事件发生时间 年月日时分
    /// <summary>
    /// This is pure red, while Text_CostNormal is pure yellow, the same colour as Text_Money[2].
    /// </summary>
    public static Color Text_CostNotEnough = new Color(1f, 0f, 0f);                             //体现所需超过金额时候的提示颜色
    public static Color Text_CostNormal = new Color(1f, 1f, 0f);                              //体现所需处于正常范围时候的提示颜色
    /// <summary>
    /// By index the five colours are white, green, yellow, orange and black.
    /// </summary>
    public static Color[] Text_Money =   {  new Color(1f,1f,1f),
                                        new Color(0f,1f,0.25f),
                                        new Color(1f,1f,0f),
                                        new Color(1f,0.43f,0f),
                                        new Color(0f,0f,0f) 
                                    };           //金额文本颜色
    /// <summary>
    /// Index 0 holds the money art and index 1 the gem art.
    /// </summary>
    public static string[] AwardIconPath = { "art/ui/money/money", "art/ui/money/gem" };                              //奖励品质文本框背景图片路径
    public static float AuctionNeedTime = 30f;                                       //拍卖需要多长时间，秒
    /// <summary>
    /// As fractions, a building worth 2,000,000 loses between 100,000 and 400,000.
    /// </summary>
    public static float[] AuctionBuildingReduce = { 0.05f, 0.2f };                   //参与拍卖的情况下，建筑的金额减少值，此处单位为百分比
    public static float ReduceTime_Build_Factor = 0.8f;                              //升级建筑的时候的参数
    public static float ReduceTime_Facility_Factor = 0.8f;                           //购买新设施的时候的参数
    public static float SellNeedTime = 30f;                                          //出售建筑需要的时间，秒
    /// <summary>
    /// The value is counted in units of 10,000, so 5 stands for 50,000.
    /// </summary>
    public static int baseSellNum = 5;                                               //出售建筑底价的价值参数 万
    public static float PriceTipParam = 1.5f;                                        //计算出售价格的参数
    public static float[] BuildingPriceLimitRange = { 1f, 0.1f };                    //出售建筑的时候的上限参数，低于此不予出售
    public static float BuildingPriceLimitMaxFactor = 1.5f;                          //计算上限的高的时候的参数，当前金额与此的倍数决定上限有多高
    public static int[] BuildingSellRange = { 1, 20 };                               //出售最低等级建筑的随机范围
    public static float baseSellPercent = 0.7f;                                      //出售建筑的时候，计算佣金公式中的基础参数
    /// <summary>
    /// Rounding down to this unit turns 12,345 into 12,300.
    /// </summary>
    public static int perLarge = 100;                                                //向下取整的单位值
    /// <summary>
    /// It matches BuildingQualityRange exactly: 1,000 to 100,000, a hundredfold spread.
    /// </summary>
    public static int[] BuildingPriceRange = { 1000, 100000 };                       //计算建筑价格的参数
    public static int[] BuildingQualityRange = { 1000, 100000 };                    //计算建筑质量的参数
    /// <summary>
    /// The nine factors rise in three steps: 1.1 three times, 1.2 four times and 1.3 twice;
    /// CompanyRiseTime holds four entries, a different count.
    /// </summary>
    public static float[] CompanyRiseScale = { 1.1f, 1.1f, 1.1f, 1.2f, 1.2f, 1.2f, 1.2f, 1.3f, 1.3f }; //随着时间的增长。每次回收公司时增加的倍数。
    public static int[] CompanyRiseTime = { 6, 3, 2, 1 };                                           //随着时间的增长。每次回收公司时增加的倍数降低的时间。
    /// <summary>
    /// The literal exceeds int range, so C# gives it type long directly; maxSonEarn, at
    /// 1,500,000,000, fits in int and is widened.
    /// </summary>
    public static long maxCompanyValue = 1000000000000;                               //公司最大价值
    public static long maxSonEarn = 1500000000;                                       //子业最大盈利能力
    public static int SonInvestCost = 10000000;                                      //新事业的投资成本 1000万
    public static int[] SonInvestTime = { 1, 1 };                                    //投资新事业的时间，月 天
    public static float[] SonInvestProb = { 100f, 50f };                             //生成新事业的概率，如果没有生成，钱不退，还是会开局，只是不会有结果
    public static string[] SonNewTypePath = { "art/ui/face/disappointed_relieved", "art/ui/face/grinning", "art/ui/face/sunglasses" }; //头像路径
    public static int[] SonInvestName = { 460, 461, 462 };                           //新事业名称
    public static float SonInvestNeedTime = 1200f;                                   //投资新事业成功需要的事件，值越小时间越短
    public static float[] SonInvestSuccessProb = { 100f, 50f };                      //投资新事业成功的概率，成功才有丰厚的收获
    /// <summary>
    /// It is stored as 25 rather than 0.25, unlike the fractional factors elsewhere, so 25 percent
    /// of 8,000,000 is 2,000,000.
    /// </summary>
    public static float SonInvestFaildAward = 25;                                    //投资新事业失败，返回的奖励是当前金额的百分之25
    public static int[] SonInvestIncome = { 20000000, 52000000 };                    //投资新事业的收益范围
    public static float[] SonInvestBigIncomeProb = { 100f, 10f };                    //出现最大利润的概率
    /// <summary>
    /// Doubling the top of SonInvestIncome, 52,000,000, by this factor gives 104,000,000, which
    /// still fits in int.
    /// </summary>
    public static float SonInvestBigIncomeFactor = 2f;                               //出现最大利润事件，超过最大值的倍数
    public static string focusCode = "DEAX2950AQ";                                   //关注公众号code，点击关注店家后复制的返回给页面
    public static int focusAwardGem = 200;                                           //关注公众号后奖励的钻石
    public static int ClickGetMoney_base = 100;                                      //点击赚钱的基础值
    /// <summary>
    /// The three values rise by a factor of 60 and then by a factor of 10.
    /// </summary>
    public static float[] ClickGetMoney_cooldown = { 0.5f, 30f, 300f };              //每次点击后，点击按钮开始计时，计时完成后，点击按钮进入可以点击状态
    public static float[] ClickGetMoney_range = { 1, 500 };                          //此次赚钱的时候的赚钱参数
    /// <summary>
    /// The other probability pairs start at 100, but this one starts at 1000, so read as a ratio it
    /// is 7 in 1000, or 0.7 percent.
    /// </summary>
    public static float[] ClickGetMoney_GemProb = { 1000f, 7f };                     //钻石产生的概率
    public static int ClickGetMoney_Gem = 2;                                         //点击获得的钻石数
    /// <summary>
    /// It uses the same two-value shape as the other probability pairs, 72 against 100.
    /// </summary>
    public static float[] ClickGetMoney2_WinProb = { 100f, 72f };                     
    /// <summary>
    /// ClickGetMoney2_Income exceeds this amount by 420,000, which is 1.84 times the need.
    /// </summary>
    public static int ClickGetMoney2_Need = 500000;                                     
    public static int ClickGetMoney2_Income = 920000;                                     
    /// <summary>
    /// The range is centred on 1, running half a unit either side.
    /// </summary>
    public static float[] ClickGetMoney2_range = {0.5f,1.5f};
    /// <summary>
    /// The midpoint is 5,000,000, with 1,500,000 on either side.
    /// </summary>
    public static float[] ClickGetMoney3_range = { 3500000, 6500000 };
    /// <summary>
    /// A value up to this int cap can be doubled within int range, but tripling it, 3,000,000,000,
    /// passes int.MaxValue.
    /// </summary>
    public static int maxClickEarn = 1000000000;                                      //自己点击金钱最大值
    public static int LowPriceAwardCondition = 350;                                  //低价奖励的条件总数
    /// <summary>
    /// Together with HighPriceCondition, this brackets 1 unevenly: 2 percent below against 40
    /// percent above.
    /// </summary>
    public static float LowPriceCondition = 0.98f;                                   //低价位的条件
    public static float LowPriceAwardTime = 1800f;                                   //低价奖励的时长
    public static float LowPriceAward_Tax = 0.15f;                                   //低价奖励的缴税优惠
    public static int HighPricePunishCondition = 300;                                //高价惩罚的条件总数
    public static float HighPriceCondition = 1.4f;                                   //高价位的条件
    public static float HighPricePunishTime = 1800f;                                 //高价惩罚的时长
    /// <summary>
    /// Read as a fraction, this raises a 1,000,000 cost to 1,600,000.
    /// </summary>
    public static float HighPricePunish_CostAdd = 0.6f;                              //高价惩罚的费用增加
    public static int BuildBuildingLimit = 2;                                        //自己盖的建筑数量的限制
    /// <summary>
    /// The five thresholds are spaced evenly, 5 apart.
    /// </summary>
    public static int[] FindJobCondition = { 5, 10, 15, 20, 25 };                    //找工作的时候需要的公司价值
    /// <summary>
    /// It holds only year, month and day, not the five-field layout of the times above.
    /// </summary>
    public static int[] ShowTipTime = { 2018, 2, 26 };                               //显示强制提示框的时间
}
