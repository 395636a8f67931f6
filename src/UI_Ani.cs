using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows a gain for a moment: type 1 money, type 2 gems, as "+" and the popular number; big picks
/// the larger display.
/// </summary>
public class UI_Ani : MonoBehaviour
{
    string[] AniName = { "money", "gem" };

    public void PlayGetMoney(int type, int num, bool big)
    {
        Play(type, num.ToString(), big);
    }

    public void PlayGetMoney_L(int type, long num, bool big)
    {
        Play(type, num.ToString(), big);
    }

    void Play(int type, string num, bool big)
    {
        Transform ani = GameLogic.GameUI.Find("ui_ani/" + AniName[type - 1] + (big ? "_big" : string.Empty));
        Texture2D icon = (Texture2D)Resources.Load(GameDefine.AwardIconPath[type - 1]);
        ani.Find("icon").GetComponent<Image>().sprite = Sprite.Create(icon, new Rect(new Vector2(0f, 0f), new Vector2(icon.width, icon.height)), new Vector2(0.5f, 0.5f));
        ani.Find("num").GetComponent<Text>().text = "+" + GameLogic.GetPopularMoneyNumber(num);
        ani.gameObject.SetActive(true);
        GameLogic.Ani_GetMoneyNum++;
        Invoke("AniOver", 1.5f);
    }

    void AniOver()
    {
        // A newer gain keeps the display up until its own time is over.
        if (--GameLogic.Ani_GetMoneyNum > 0)
            return;
        foreach (Transform ani in GameLogic.GameUI.Find("ui_ani"))
        {
            ani.gameObject.SetActive(false);
        }
    }
}
