/*
 * Shows the purchase list and a gem-to-money exchange panel. The purchase rows already exist under
 * the list; LoadData sets their text, and UpdateUI switches each row between its price and a
 * bought marker, based on a PlayerPrefs flag keyed by the item's IAP id. UpdateUI also resets the
 * exchange slider to the current gem count. Exchange converts the chosen gems at a rate scaled by
 * GameData.GetMoneyScale and then calls UpdateUI again.
 */
using UnityEngine;
using UnityEngine.UI;

public class UI_Pay : MonoBehaviour
{
    public Transform thisUI;
    Transform list;

    Transform exchange;

    public void OpenWindow()
    {
        LoadData();
        thisUI.gameObject.SetActive(true);
    }

    public void OpenWindow2()
    {
        LoadData();
        thisUI.gameObject.SetActive(true);
        // Same as OpenWindow, but it also shows the exchange panel.
        OpenExchangeUI();
    }


    public void CloseWindow()
    {
        thisUI.gameObject.SetActive(false);
    }

    public void LoadData()
    {
        // Rows with ID -99 are skipped; any other ID indexes the GameConfig.Pay tables.
        foreach (Transform t in list)
        {
            int dataid = t.GetComponent<OptionData>().ID;
            if (dataid != -99)
            {
                t.Find("info").GetComponent<UnityEngine.UI.Text>().text = LanguageBase.GetString(GameConfig.Pay.InfoId[dataid]);
                if (!IsBought(dataid))
                {
                    t.Find("cost").gameObject.SetActive(true);
                    t.Find("bought").gameObject.SetActive(false);
                    t.Find("cost/num").GetComponent<UnityEngine.UI.Text>().text = LanguageBase.GetString(GameConfig.Pay.CostId[dataid]);
                }
                else
                {
                    t.Find("cost").gameObject.SetActive(false);
                    t.Find("bought").gameObject.SetActive(true);
                }
            }
        }
        UpdateUI();
    }

    public void DealWithData()
    {
        foreach (Transform t in list)
        {
            int dataid = t.GetComponent<OptionData>().ID;
            if (dataid != -99)
            {
                Destroy(t.gameObject);
            }
        }
    }

    bool IsBought(int payId)
    {
        // An item counts as bought only when its stored string is exactly "buy"; a missing key
        // reads as an empty string, so it counts as not bought.
        if (PlayerPrefs.GetString(GameConfig.Pay.IAPID[payId]) == "buy")
        {
            return true;
        }
        return false;
    }

    public void UpdateUI()
    {
        foreach (Transform t in list)
        {
            int dataid = t.GetComponent<OptionData>().ID;
            if (dataid != -99)
            {
                
                if (!IsBought(dataid))
                {
                    t.Find("cost").gameObject.SetActive(true);
                    t.Find("bought").gameObject.SetActive(false);
                    t.Find("cost/num").GetComponent<UnityEngine.UI.Text>().text = LanguageBase.GetString(GameConfig.Pay.CostId[dataid]);
                }
                else
                {
                    t.Find("cost").gameObject.SetActive(false);
                    t.Find("bought").gameObject.SetActive(true);
                }
            }
        }
        UpdateMoney();
        InitExchange();
        // Passing 0 hides the change indicators, in step with the slider that InitExchange just
        // reset to 0.
        UpdateExchange(0);
    }

    public void OpenExchangeUI()
    {
        exchange.gameObject.SetActive(true);
    }

    public void CloseExchangeUI()
    {
        exchange.gameObject.SetActive(false);
    }

    void InitExchange()
    {
        exchange.Find("img_back/Slider").GetComponent<Slider>().value = 0.0f;
        exchange.Find("img_back/Slider").GetComponent<Slider>().minValue = 0.0f;
        // The slider runs from 0 to the current gem count, so the whole balance can be converted
        // at once.
        exchange.Find("img_back/Slider").GetComponent<Slider>().maxValue = GameData.Player.Gem;
        // Shows the money per gem; this matches GetPerMoney, only with the multiplication order
        // swapped.
        exchange.Find("img_back/scaletip").GetComponent<Text>().text = string.Format(LanguageBase.GetString(414), (int)(GameData.GetMoneyScale() * GameDefine.StartGemExchangeMoney));
    }

    void UpdateMoney()
    {
        exchange.Find("img_back/gem/num").GetComponent<UnityEngine.UI.Text>().text = GameData.Player.Gem.ToString();
        exchange.Find("img_back/money/num").GetComponent<UnityEngine.UI.Text>().text = GameData.Player.Money.ToString();
    }
    void UpdateExchange(int gem)
    {
        if(gem == 0)
        {
            exchange.Find("img_back/gem/change").gameObject.SetActive(false);
            exchange.Find("img_back/gem/-").gameObject.SetActive(false);
            exchange.Find("img_back/money/change").gameObject.SetActive(false);
            exchange.Find("img_back/money/+").gameObject.SetActive(false);
        }
        else
        {
            exchange.Find("img_back/gem/change").gameObject.SetActive(true);
            exchange.Find("img_back/gem/-").gameObject.SetActive(true);
            exchange.Find("img_back/money/change").gameObject.SetActive(true);
            exchange.Find("img_back/money/+").gameObject.SetActive(true);
            exchange.Find("img_back/gem/change").GetComponent<Text>().text = gem.ToString();
            // The product is computed in long because gems times the rate can pass int range; e.g.
            // 1000 gems at 5,000,000 each is 5,000,000,000.
            exchange.Find("img_back/money/change").GetComponent<Text>().text = GameLogic.GetPopularMoneyNumber(
                (gem * (long)GetPerMoney()).ToString()
                );
        }
    }
    public void OnExchange()
    {
        // Truncates the float slider value to whole gems.
        int gem = (int)exchange.Find("img_back/Slider").GetComponent<Slider>().value;
        UpdateExchange(gem);
    }

    public void Exchange()
    {
        int gem = (int)exchange.Find("img_back/Slider").GetComponent<Slider>().value;
        // Requires a positive amount that the balance still covers.
        if (gem > 0 && GameData.Player.Gem >= gem)
        {
            GameData.SetGem(-gem);
            GameData.SetMoney_L(gem * (long)GetPerMoney());
            GameLogic.SystemMsg(LanguageBase.GetString(415));
            // Redraws the balances and re-creates the slider with the new gem count as its maximum
            // and its value back at 0.
            UpdateUI();
        }
    }

    int GetPerMoney()
    {
        // The rate is truncated to an int after scaling; e.g. a base of 100 with scale 1.5 gives
        // 150 money per gem.
        return (int)(GameDefine.StartGemExchangeMoney * GameData.GetMoneyScale());
    }
    private void Start()
    {
        list = thisUI.Find("window/list");
        exchange = thisUI.Find("window/exchange");
    }

    private void Update()
    {
    }
}
