using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The guide tips of a new company: tip k (text 558 + k) shows while Player.GuideTipIndex is k, up
/// to GameDefine.MaxGuideTipNum. Each tip closes when the player does its step.
/// </summary>
public class GuideTip : MonoBehaviour
{
    /// <summary>
    /// Does nothing unless tip i is the one shown; else moves on to the next tip.
    /// </summary>
    public static void CloseGuideTip(int i)
    {
        if (i != GameData.Player.GuideTipIndex)
            return;
        GameData.Player.GuideTipIndex++;
        ShowGuideTip();
    }

    static void ShowGuideTip()
    {
        int k = GameData.Player.GuideTipIndex;
        Transform tip = GameLogic.GameUI.Find("guidetip");
        tip.gameObject.SetActive(k <= GameDefine.MaxGuideTipNum);
        if (k <= GameDefine.MaxGuideTipNum)
        {
            tip.Find("txt").GetComponent<Text>().text = LanguageBase.GetString(558 + k);
        }
    }

    // Runs after GameData.Start, so the index is the saved one.
    void Start()
    {
        ShowGuideTip();
    }
}
