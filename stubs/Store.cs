// Stand-in for the app store's billing service, behind the pay window's buy buttons. There is no
// store here: a purchase shows the buying mask and a moment later is answered unpaid. Nothing in a
// start or a setting makes it answer paid.
using UnityEngine;

public class Store : MonoBehaviour
{
    public void Buy(int payId)
    {
        GetComponent<GameLogic>().ShowBuyMask(0);
        Invoke("AnswerUnpaid", 1f);
    }

    void AnswerUnpaid()
    {
        GetComponent<GameLogic>().BuyFaild();
    }
}
