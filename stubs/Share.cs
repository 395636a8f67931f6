// Stand-in for the social sharing service behind the share window's buttons. There is no social
// network here: a share completes at once, as the service's success callback would report it.
using UnityEngine;

public class Share : MonoBehaviour
{
    public void ShareTo(int channel)
    {
        GameLogic.FinishShare();
    }
}
