/// <summary>
/// The news kinds GameNews.SendNews posts; the value is what GameLogic passes and what is stored
/// as the news' effect type.
/// </summary>
public enum NewsType
{
    Tax = 0,
    BadThing = 1,
    HotFacility = 2,
    HotProduct = 3,
    SellItemEvent = 4
}

/// <summary>
/// What a news' choice acts on: Money is the tax (news type Tax), Money2 the bad thing (news type
/// BadThing); TaxFactor is a configured news that sets the tax rate.
/// </summary>
public enum NewsEffetType
{
    Money = 0,
    Money2 = 1,
    TaxFactor
}
