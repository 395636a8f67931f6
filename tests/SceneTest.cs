using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The scripts keep their state in statics, as in the engine: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from empty PlayerPrefs and a fresh scene built by GameScene, then drives it
/// through the handlers the scene's buttons call and through frames of the player loop.
/// </summary>
public abstract class SceneTest
{
    protected SceneTest()
    {
        PlayerPrefs.FilePath = null;
        PlayerPrefs.DeleteAll();
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        PlayerLoop.OnError = null;
        PlayerLoop.SceneBuilder = name => GameScene.Load();
        Reload();
    }

    /// <summary>Loads the scene again and runs it past the game's start (its Invokes at 0.5 s).</summary>
    protected static void Reload()
    {
        SceneManager.LoadScene("game");
        PlayerLoop.RunFrame(0f);
        PlayerLoop.RunFrame(0f);
        PlayerLoop.RunFrame(0.6f);
    }

    /// <summary>Runs frames of 0.25 s for the given seconds of the player's clock.</summary>
    protected static void Frames(float seconds)
    {
        for (float t = 0f; t < seconds; t += 0.25f)
        {
            PlayerLoop.RunFrame(0.25f);
        }
    }

    /// <summary>One world step: GameLogic advances the calendar once a second.</summary>
    protected static void Tick()
    {
        Frames(1f);
    }

    protected static T Game<T>() where T : Component
    {
        return GameObject.Find("Game").GetComponent<T>();
    }

    protected static Transform UI(string path)
    {
        return GameObject.Find("Canvas/UI/" + path).transform;
    }

    protected static string Text(string path)
    {
        return UI(path).GetComponent<Text>().text;
    }

    protected static bool Shown(string path)
    {
        for (Transform t = UI(path); t != null; t = t.parent)
        {
            if (!t.gameObject.activeSelf) return false;
        }
        return true;
    }

    protected static string Lang(int id)
    {
        return LanguageBase.GetString(id);
    }

    /// <summary>A stored time the given seconds before now, in the scripts' format.</summary>
    protected static string Ago(float seconds)
    {
        return DateTime.UtcNow.AddSeconds(-seconds).ToString("yyyy-MM-dd HH:mm:ss");
    }

    /// <summary>A Text typed into, as the input fields hand it to the handlers.</summary>
    protected static Text Typed(string path, string text)
    {
        Text t = UI(path).GetComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>Rows a window cloned into a list, top to bottom, without the kept template.</summary>
    protected static List<Transform> Rows(string grid)
    {
        return UI(grid).Cast<Transform>().Where(t => t.GetComponent<OptionData>().ID != -99).ToList();
    }

    protected static Transform Row(string grid, int id)
    {
        return Rows(grid).First(t => t.GetComponent<OptionData>().ID == id);
    }

    /// <summary>Wins the building through its auction window; its info window is then open.</summary>
    protected static void Win(int prefabId)
    {
        Game<GameLogic>().OpenWindow_BuildingInfo(GameObject.Find("Scene/Buildings/Canvas/" + prefabId));
        Game<UI_Auction>().StartAuction();
        GameData.Player.Auction_Time = Ago(GameDefine.AuctionNeedTime + 1);
        Tick();
    }
}
