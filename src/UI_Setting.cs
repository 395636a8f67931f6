/*
 * Shows the settings window with the music, sound and autosave toggles set from GameLogic's
 * current state, and closes guide tip 6 when it opens.
 */
using UnityEngine;

public class UI_Setting : MonoBehaviour
{
    public Transform thisUI;
    public Transform Game;

    public void OpenWindow()
    {
        LoadData();
        thisUI.gameObject.SetActive(true);

        GuideTip.CloseGuideTip(6);
    }

    public void CloseWindow()
    {
        thisUI.gameObject.SetActive(false);
        DealWithData();
    }

    public void LoadData()
    {
        // Setting isOn here may fire any change handlers attached to these toggles.
        thisUI.Find("window/tog_music").GetComponent<UnityEngine.UI.Toggle>().isOn = GameLogic.IsMusicOn();
        thisUI.Find("window/tog_sound").GetComponent<UnityEngine.UI.Toggle>().isOn = GameLogic.IsSoundOn();
        thisUI.Find("window/tog_autosave").GetComponent<UnityEngine.UI.Toggle>().isOn = GameLogic.IsAutoSaveOn();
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
