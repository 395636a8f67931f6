/*
 * Runs a gem-paid random hire of an employee the player does not yet own. OpenWindow checks the
 * roster size and a cooldown measured from Chou_Time before it fills the hire button. Hire charges
 * gems, pauses world time and plays a five-second animation. HireFinish then picks an employee by
 * weighted roll, records it, stamps a new cooldown and opens that employee's info panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class UI_Mystery : MonoBehaviour
{
    public Transform thisUI;
    public Transform Game;

    public void OpenWindow()
    {
        // When the roster is as large as the configured employee list, there is nothing left to
        // draw, so the window does not open.
        if (GameData.Player.Employees.Count >= GameConfig.Employees.NameId.Length)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(505));
            return;
        }
        // An empty Chou_Time means there was no earlier hire, so no cooldown applies; otherwise
        // the remaining wait, truncated to an int, fills message 506.
        if (GameData.Player.Chou_Time != string.Empty && GameLogic.GetRealTimeLong(GameData.Player.Chou_Time) < GameDefine.ChouTime)
        {
            string tip = string.Format(LanguageBase.GetString(506), (int)(GameDefine.ChouTime - GameLogic.GetRealTimeLong(GameData.Player.Chou_Time)));
            GameLogic.SystemMsg(tip);
            return;
        }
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
        thisUI.Find("window/btn_hire").gameObject.SetActive(true);
        thisUI.Find("window/produce_tip").gameObject.SetActive(false);
        thisUI.Find("window/btn_hire/cost/num").GetComponent<UnityEngine.UI.Text>().text = GameDefine.ChouCostGem.ToString();
        GameLogic.ColorCost(GameDefine.ChouCostGem, -1, 1, thisUI.Find("window/btn_hire/cost/num").gameObject);
    }
    public void DealWithData()
    {
    }

    public void Hire()
    {
        if(GameDefine.ChouCostGem > GameData.Player.Gem)
        {
            GameLogic.SystemMsg(LanguageBase.GetString(444));
            return;
        }
        GameData.SetGem(-GameDefine.ChouCostGem);
        GameLogic.WorldTimePause();
        thisUI.Find("window/btn_hire").gameObject.SetActive(false);
        thisUI.Find("window/produce_tip").gameObject.SetActive(true);
        float time = 5.0f;
        Game.GetComponent<GameLogic>().ShowUICover(time);
        thisUI.Find("window/hireani").gameObject.SetActive(true);
        // Invoke looks up HireFinish by name, so renaming that method breaks the call without a
        // compile error; the delay matches the UI cover time.
        Invoke("HireFinish", time);
    }

    private void HireFinish()
    {
        thisUI.Find("window/hireani").gameObject.SetActive(false);
        GameData.Player.Chou_Time = System.DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss");
        int employeeId = 0;
        List<int> canchou = new List<int>();
        List<int[]> probability = new List<int[]>();
        int fullprobability = 0;
        // Each unowned employee gets a half-open range [start, start + weight), laid end to end;
        // e.g. unowned ids 0, 1, 2 with weights 3, 0, 5 give [0,3), [3,3), [3,8).
        for (int i = 0; i < GameConfig.Employees.NameId.Length; ++i)
        {
            if (!GameData.IsHaveEmployee(i))
            {
                canchou.Add(i);
                probability.Add(new int[] { fullprobability, fullprobability + GameConfig.Employees.RandomWeight[i] });
                fullprobability += GameConfig.Employees.RandomWeight[i];
            }
        }
        // Integer Random.Range excludes its maximum, so the roll falls in [0, total weight); in
        // the example a roll of 4 picks id 2, and a zero-weight entry never matches.
        int roll = Random.Range(0, probability[probability.Count - 1][1]);
        for(int i = 0; i < canchou.Count; ++i)
        {
            if (roll >= probability[i][0] && roll < probability[i][1])
            {
                employeeId = canchou[i];
                break;
            }
        }
        if (employeeId < 0 || employeeId > GameConfig.Employees.NameId.Length - 1)
        {
            GameLogic.SystemMsg("出错了");
            return;
        }
        GameData.Player.Employees.Add(employeeId);
        CloseWindow();
        Game.GetComponent<UI_Employee>().CloseWindow();
        Game.GetComponent<UI_EmployeeInfo>().OpenWindow2(employeeId);
        GameLogic.CheckCanChou();
        GameLogic.WorldTimeContinue();
        GameLogic.CheckGoal();
    }

    private void Start()
    {
    }

    private void Update()
    {
    }
}
