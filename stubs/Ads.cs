// Stand-in for the ad network. No ad is played here: a rewarded ad is reported as watched to the
// end at once, as the network's completion callback would report it.
using UnityEngine;

public class Ads : MonoBehaviour
{
    public void ShowRewardAd()
    {
        GameLogic.ViewAdSuccess();
    }
}
