using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The tip window: shows tips one at a time in the order they came. A plain tip closes with its
/// ok button, a news tip's button also opens the news window, and the fire and destroy tips ask
/// first: only their confirm fires the employee or destroys the facility.
/// </summary>
public class SystemTip : MonoBehaviour
{
    // Kinds of the waiting tips: 0 plain, 1 news, 2 fire, 3 destroy.
    List<string> tips = new List<string>();
    List<int> kinds = new List<int>();

    public void ShowTip(string tip, bool news)
    {
        AddTip(tip, news ? 1 : 0);
    }

    public void SystemTip_Fire(string tip)
    {
        AddTip(tip, 2);
    }

    public void SystemTip_Destroy(string tip)
    {
        AddTip(tip, 3);
    }

    void AddTip(string tip, int kind)
    {
        tips.Add(tip);
        kinds.Add(kind);
        if (tips.Count == 1)
        {
            LoadData();
        }
    }

    void LoadData()
    {
        Transform thisUI = GameLogic.GameUI.Find("ui_systemtip");
        bool ask = kinds[0] > 1;
        thisUI.Find("window/txt").GetComponent<Text>().text = tips[0];
        thisUI.Find("window/btn_ok/txt").GetComponent<Text>().text = LanguageBase.GetString(kinds[0] == 1 ? 437 : 438);
        thisUI.Find("window/btn_ok").gameObject.SetActive(!ask);
        thisUI.Find("window/btn_confirm/txt").GetComponent<Text>().text = LanguageBase.GetString(17);
        thisUI.Find("window/btn_confirm").gameObject.SetActive(ask);
        thisUI.Find("window/btn_cancel/txt").GetComponent<Text>().text = LanguageBase.GetString(18);
        thisUI.Find("window/btn_cancel").gameObject.SetActive(ask);
        thisUI.gameObject.SetActive(true);
    }

    void CloseTip()
    {
        tips.RemoveAt(0);
        kinds.RemoveAt(0);
        if (tips.Count > 0)
        {
            LoadData();
        }
        else
        {
            GameLogic.GameUI.Find("ui_systemtip").gameObject.SetActive(false);
        }
    }

    public void OK()
    {
        bool news = kinds[0] == 1;
        CloseTip();
        if (news)
        {
            GameLogic.Game.GetComponent<UI_News>().OpenWindow();
        }
    }

    public void Confirm()
    {
        int kind = kinds[0];
        CloseTip();
        if (kind == 2)
        {
            GameLogic.Game.GetComponent<UI_EmployeeInfo>().Fire_();
        }
        else if (kind == 3)
        {
            GameLogic.Game.GetComponent<UI_BuildingInfo>().DestroyFacility();
        }
    }

    public void Cancel()
    {
        CloseTip();
    }
}
