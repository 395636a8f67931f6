/*
 * Creates in-game news items, stores them in the parallel lists of GameData.News, and applies
 * their effects when the player answers one or when a tax item expires. SendNews builds a
 * generated event and SendNewsById a configured one, and both end in Send, which adds one value to
 * each of six lists so that a single index names one item across all of them. DealWithNews and
 * DealWithNewsOnExpired later take that index, so the lists must stay the same length. State 0
 * marks an item awaiting a player choice and 1 one needing none or already handled.
 */
using UnityEngine;
using UnityEngine.UI;

using System;

public class GameNews : MonoBehaviour
{
    /// <summary>
    /// 发送新闻
    /// </summary>
    /// <param name="newsType"></param>
    public static void SendNews(int newsType)
    {
        string info = string.Empty;
        int state = 0;
        int effect = 0;
        float time = 0f;

        if (newsType == (int)NewsType.Tax)//交税事件
        {
            // The tax is TaxFactor times MonthMoney, so a factor of 0.1 on 5,000,000 gives
            // 500,000. Above 6,300,000,000 monthly money the amount is fixed at 2,100,000,000.
            float taxFactor = GameData.Player.TaxFactor;
            int taxMoney = (int)(taxFactor * GameData.Player.MonthMoney);
            if (GameData.Player.MonthMoney > 6300000000)
            {
                taxMoney = 2100000000;
            }
            // A zero or negative amount returns before anything is recorded or shown.
            if (taxMoney <= 0)
            { return; }
            info = string.Format(LanguageBase.GetString(429),
                GameLogic.GetPopularMoneyNumber(taxMoney.ToString()));
            state = 0;//需要玩家手动点击通过
            // This amount is what DealWithNews deducts when the tax is paid, or deducts with a
            // fine when it is refused or expires.
            effect = taxMoney;
            time = GameDefine.TaxEventEffectiveTime;

            GameLogic.SystemTip_News(info + LanguageBase.GetString(430));
        }
        else if (newsType == (int)NewsType.BadThing)//负面事件
        {
            //损失
            int delMoney = (int)((float)GameDefine.BadThing_LostMoneyByGem *
                (float)GameDefine.StartGemExchangeMoney *
                GameData.GetMoneyScale() *
                UnityEngine.Random.Range(GameDefine.BadThingLoseRange[0], GameDefine.BadThingLoseRange[1]));
            // The loss is deducted at once when the news is created. The amount is the gem loss
            // times the exchange rate, the money scale and a random factor from BadThingLoseRange.
            // Effect stays 0, so the stored item carries only text.
            GameData.SetMoney(-delMoney);

            // The integer Range excludes its maximum, so eventID is always a valid index into
            // BadThingText.
            int eventID = UnityEngine.Random.Range(0, GameDefine.BadThingText.Length);
            info = LanguageBase.GetString(GameDefine.BadThingText[eventID]) +
                LanguageBase.GetString(431) + GameLogic.GetPopularMoneyNumber(delMoney.ToString());
            state = 0;//需要玩家手动点击通过
            time = GameDefine.BadThingEffectiveTime;

            GameLogic.SystemTip_News(LanguageBase.GetString(463));
        }
        else if (newsType == (int)NewsType.HotFacility)//热点设施
        {
            // The random type is stored on the world and also used as an index into the facility
            // name table.
            GameData.World.HotFacilityType = UnityEngine.Random.Range(GameDefine.HotFacilityTypeRange[0], GameDefine.HotFacilityTypeRange[1]);
            string facilityName = LanguageBase.GetString(GameConfig.Facility.TypeNameId[GameData.World.HotFacilityType]);
            info = string.Format(LanguageBase.GetString(464), facilityName);
            state = 1;//自动


            GameLogic.SystemTip_News(LanguageBase.GetString(465));
        }
        else if (newsType == (int)NewsType.HotProduct)
        {
            info = LanguageBase.GetString(530);
            state = 1;//自动
        }
        else if (newsType == (int)NewsType.SellItemEvent)
        {
            // A sell-item event is stored with empty text. Any newsType not matched above is also
            // recorded, with empty text and state 0.
            info = string.Empty;
            state = 0;//需要玩家手动点击通过
            time = GameDefine.SellItemEventEffectiveTime;
        }
        // newsType is passed as the effect type, and DealWithNews later compares it with
        // NewsEffetType values.
        Send(info, state, newsType, effect, time);
    }

    /// <summary>
    /// 发送新闻
    /// </summary>
    /// <param name="newsId"></param>
    public static void SendNewsById(int newsId)
    {
        // newsId indexes the parallel config arrays in GameConfig.News.
        string info = LanguageBase.GetString(
            GameConfig.News.InfoId[newsId]);
        int state = 1;
        int effectType = GameConfig.News.EffectType[newsId];
        int effect = GameConfig.News.Effect[newsId];
        float time = GameConfig.News.EffectiveTime[newsId];
        // For a tax-factor item, the effect fills the text placeholder and sets the player's
        // factor at once, so an effect of 15 gives a TaxFactor of 0.15 for later tax news.
        if (effectType == (int)NewsEffetType.TaxFactor)
        {
            info = string.Format(info, effect.ToString());
            GameData.Player.TaxFactor = effect / 100f;
        }

        Send(info, state, effectType, effect, time);

        GameLogic.SystemTip(info);
    }

    public static void Send(string info, int state, int effectType, int effect, float effectiveTime)
    {
        GameData.News.Info.Add(info);
        GameData.News.State.Add(state);
        GameData.News.EffectType.Add(effectType);
        GameData.News.Effect.Add(effect);
        // The creation time is stored as a UTC string next to the effective duration.
        GameData.News.CreateTime.Add(DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss"));
        GameData.News.EffectiveTime.Add(effectiveTime);
    }

    /// <summary>
    /// 点击新闻处理影响
    /// </summary>
    /// <param name="newsId"></param>
    /// <param name="sel"></param>
    public static void DealWithNews(int newsId, bool sel)
    {
        // sel is true when the player accepts the news.
        if (sel)
        {
            if (GameData.News.EffectType[newsId] == (int)NewsEffetType.Money)
            {//交税
                int delMoney = -GameData.News.Effect[newsId];
                GameData.SetMoney(delMoney);
                GameData.Player.PayTaxCount++;
                // Every PayTaxAwardCondition consecutive payments grant gems and reset the count.
                // Refusing also resets it to zero.
                if (GameData.Player.PayTaxCount >= GameDefine.PayTaxAwardCondition)
                {
                    GameData.SetGem(GameDefine.PayTaxAwardGem);
                    GameLogic.SystemTip(string.Format(LanguageBase.GetString(556),
                        GameDefine.PayTaxAwardCondition, GameDefine.PayTaxAwardGem));
                    GameData.Player.PayTaxCount = 0;
                }
            }
            else if (GameData.News.EffectType[newsId] == (int)NewsEffetType.Money2)//负面事件
            {
                //玩家支付钻石消除
                string tip = LanguageBase.GetString(466); //支付故意毁坏费用，清除了好几个钻石
                int roll = UnityEngine.Random.Range(0, 100);
                // roll is between 0 and 99, so the 42 values 0 to 41 apply BadThing_PayGem2.
                if (roll > 41)
                {
                    tip = LanguageBase.GetString(467);//什么都没有发生
                }
                else
                {
                    GameData.SetGem(GameDefine.BadThing_PayGem2);
                }
                GameLogic.SystemTip(tip);
            }
        }
        else
        {
            if (GameData.News.EffectType[newsId] == (int)NewsEffetType.Money)
            {//不交税
                //逃税概率
                float cheatRate = UnityEngine.Random.Range(0f, GameDefine.NotPayTaxProb[0]);
                // The evasion roll grows with each past refusal. With a roll of 0.5, two refusals
                // and an increment of 0.1, it becomes 0.7, and the player is caught only if it
                // exceeds NotPayTaxProb[1].
                cheatRate += GameData.Player.NotPayTaxCount * GameDefine.perNotPayTaxAddProb;
                // Players holding less than DutyFreeMoney are never fined, though their refusal
                // count still grows.
                if (GameData.Player.Money < GameDefine.DutyFreeMoney)
                {
                    GameData.Player.NotPayTaxCount++;
                    GameLogic.SystemMsg(LanguageBase.GetString(432));
                }
                else if (cheatRate > GameDefine.NotPayTaxProb[1])
                {
                    // The fine is the tax plus a share of it, so a tax of 1000 with a factor of
                    // 0.5 deducts 1500.
                    int delMoney = -GameData.News.Effect[newsId] -
                        (int)(GameData.News.Effect[newsId] * GameDefine.NotPayTaxFineFactor);
                    GameData.SetMoney(delMoney);//扣钱
                    GameLogic.SystemTip(string.Format(LanguageBase.GetString(433), GameDefine.NotPayTaxFineFactor * 100));
                    GameData.Player.NotPayTaxCount = 0;
                }
                else
                {//逃脱
                    GameData.Player.NotPayTaxCount++;
                    GameLogic.SystemMsg(LanguageBase.GetString(432));
                }
                GameData.Player.PayTaxCount = 0;
            }
            else if (GameData.News.EffectType[newsId] == (int)NewsEffetType.Money2)//负面事件
            {
                //玩家不支付钻石消除
                string tip = LanguageBase.GetString(468); //不愿意支付费用，清除了一个钻石
                int roll = UnityEngine.Random.Range(0, 100);
                // The 72 rolls from 0 to 71 apply BadThing_PayGem.
                if (roll > 71)
                {
                    tip = LanguageBase.GetString(469);//什么都没有发生
                }
                else
                {
                    GameData.SetGem(GameDefine.BadThing_PayGem);
                }
                GameLogic.SystemTip(tip);
            }
        }
        // The item is marked handled whichever branch ran.
        GameData.News.State[newsId] = 1;
    }

    public static void DealWithNewsOnExpired(int newsId)
    {
        // Only tax items have an expiry penalty. Their text gets a fine notice, the tax plus the
        // TaxFineFactor share is deducted, and the state is left unchanged.
        if (GameData.News.EffectType[newsId] == (int)NewsEffetType.Money)
        {
            GameData.News.Info[newsId] = GameData.News.Info[newsId] + string.Format(
                LanguageBase.GetString(434), GameDefine.TaxFineFactor * 100);
            int delMoney = -GameData.News.Effect[newsId] -
              (int)(GameData.News.Effect[newsId] * GameDefine.TaxFineFactor);
            GameData.SetMoney(delMoney);//扣钱
            GameLogic.SystemTip(string.Format(LanguageBase.GetString(435), GameDefine.TaxFineFactor * 100));
        }
    }

    // Use this for initialization
    void Start()
    {
        
    }

    void Update()
    {

    }

}
