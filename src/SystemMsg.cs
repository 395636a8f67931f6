using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Short messages: a normal or big line, and the sales messages on a line of their own. Each line
/// hides again a few seconds after the last message that was put on it.
/// </summary>
public class SystemMsg : MonoBehaviour
{
    public void Msg(string msg, bool big)
    {
        Show(big ? "systemmsg/msg_big" : "systemmsg/msg", msg);
        GameLogic.Ani_Msg++;
        Invoke("HideMsg", 2f);
    }

    public void Msg_Skill(string msg)
    {
        Show("systemmsg/msg_sell", msg);
        GameLogic.Ani_SkillMsg++;
        Invoke("HideMsg_Skill", 3f);
    }

    void Show(string path, string msg)
    {
        Transform line = GameLogic.GameUI.Find(path);
        line.Find("txt").GetComponent<Text>().text = msg;
        line.gameObject.SetActive(true);
    }

    void HideMsg()
    {
        // A newer message keeps the lines up until its own time is over.
        if (--GameLogic.Ani_Msg > 0)
            return;
        GameLogic.GameUI.Find("systemmsg/msg").gameObject.SetActive(false);
        GameLogic.GameUI.Find("systemmsg/msg_big").gameObject.SetActive(false);
    }

    void HideMsg_Skill()
    {
        if (--GameLogic.Ani_SkillMsg > 0)
            return;
        GameLogic.GameUI.Find("systemmsg/msg_sell").gameObject.SetActive(false);
    }
}
