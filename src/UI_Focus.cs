/*
 * Opens a window that pauses world time until it closes, and redeems a fixed code once for a gem
 * award.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UI_Focus : MonoBehaviour {
    public Transform thisUI;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

    public void OpenWindow()
    {
        LoadData();

        // Time is paused after loading; CloseWindow resumes it before hiding, so every close must
        // go through CloseWindow.
        GameLogic.WorldTimePause();

        thisUI.gameObject.SetActive(true);
    }

    public void CloseWindow()
    {
        GameLogic.WorldTimeContinue();        

        thisUI.gameObject.SetActive(false);
        DealWithData();
    }

    public void LoadData()
    {

    }

    public void DealWithData()
    {

    }

    public void GetAward(Text code) {
        // The claimed flag is checked before the code, so a player who has already claimed gets
        // message 502 even for a wrong code.
        if(GameData.Player.GetFocusAward == 1)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(502));
            return;
        }
        // Exact, case-sensitive string match against GameDefine.focusCode.
        if(code.text != GameDefine.focusCode)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(503));
            return;
        }
        
        GameData.SetGem2(GameDefine.focusAwardGem);
        // The flag is set to 1 after the grant, so a second try stops at the first check.
        GameData.Player.GetFocusAward = 1;
        GameLogic.CheckShare();

        GameLogic.SystemMsg(LanguageBase.GetString(504));
        CloseWindow();
    }
}
