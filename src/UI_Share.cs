/*
 * Shows the share-reward window: the tip text gives the reward count and gem amount, and it is
 * hidden once no awards are left; a state marker shows when today's award has already been taken.
 */
using UnityEngine;

public class UI_Share : MonoBehaviour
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
        thisUI.Find("window/tip").GetComponent<UnityEngine.UI.Text>().text = string.Format(LanguageBase.GetString(56), GameDefine.shareAwardTimes,GameDefine.shareAwardGem);
        // Once no awards are left, the tip is hidden whatever today's status is.
        if(GameData.Player.ShareAwardLeft <= 0)
        {
            thisUI.Find("window/tip").gameObject.SetActive(false);
        }
        else if(GameLogic.GotShareAwardToday())
        {
            thisUI.Find("window/tip/state").gameObject.SetActive(true);
        }
        else
        {
            thisUI.Find("window/tip/state").gameObject.SetActive(false);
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
