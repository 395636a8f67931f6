/*
 * Shows a review-reward window with the gem amount; a player who has reviewed but not claimed sees
 * the claim button, and one who has done both has the reward text hidden.
 */
using UnityEngine;

public class UI_Review : MonoBehaviour
{
    public Transform thisUI;

    public void OpenWindow()
    {
        LoadData();
        thisUI.gameObject.SetActive(true);
    }

    public void CloseWindow()
    {
        thisUI.gameObject.SetActive(false);
        DealWithData();
    }

    public void LoadData()
    {
        thisUI.Find("window/txt/num").GetComponent<UnityEngine.UI.Text>().text = GameDefine.reviewAwardGem.ToString();
        // The defaults assume no review yet; the checks below only change them.
        thisUI.Find("window/btn_review").gameObject.SetActive(true);
        thisUI.Find("window/btn_getaward").gameObject.SetActive(false);
        if (GameLogic.IsPlayerReview())
        {
            if (!GameLogic.IsPlayerGetReviewAward())
            {
                thisUI.Find("window/btn_review").gameObject.SetActive(false);
                thisUI.Find("window/btn_getaward").gameObject.SetActive(true);
            }
            else
            {
                // The review button stays visible in this branch; only the reward text is hidden.
                thisUI.Find("window/txt").gameObject.SetActive(false);
            }

        }
    }

    public void DealWithData()
    {
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
