using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The award window behind mainUI/btn_award: offers watching an ad while no watched ad waits to be
/// claimed (GameLogic.viewAD_Award != 1), then the claim of GameDefine.awardGem gems.
/// </summary>
public class UI_Award : MonoBehaviour
{
    public Transform thisUI;

    float timekeeping;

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
        thisUI.Find("window/choice/tip").GetComponent<Text>().text = LanguageBase.GetString(43);
        thisUI.Find("window/choice/btn_view/txt").GetComponent<Text>().text = LanguageBase.GetString(41);
        thisUI.Find("window/btn_get/txt").GetComponent<Text>().text = LanguageBase.GetString(42);
        thisUI.Find("window/btn_get/num").GetComponent<Text>().text = GameDefine.awardGem.ToString();
        RefreshUI();
    }

    public void DealWithData()
    {
    }

    /// <summary>
    /// The watch offer shows until an ad was watched to the end; then only the claim shows.
    /// </summary>
    public void RefreshUI()
    {
        bool watched = GameLogic.viewAD_Award == 1;
        thisUI.Find("window/choice").gameObject.SetActive(!watched);
        thisUI.Find("window/btn_get").gameObject.SetActive(watched);
    }

    public void CloseChoice()
    {
        thisUI.Find("window/choice").gameObject.SetActive(false);
    }

    void Start()
    {
    }

    void Update()
    {
        if (!thisUI.gameObject.activeSelf)
            return;

        timekeeping += Time.deltaTime;
        // The claim changes viewAD_Award outside this window, so the buttons follow it once per
        // world step.
        if (timekeeping >= GameDefine.perWorldTime)
        {
            timekeeping = 0f;
            RefreshUI();
        }
    }
}
