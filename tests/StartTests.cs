/*
 * Checks what a new game shows after one world step: start money, gems, name and the start window,
 * and, under an en-US culture, language 2 with money as "130" plus language string 584.
 */
using System.Globalization;
using UnityEngine;
using Xunit;

public class StartTests : SceneTest
{
    [Fact]
    public void NewGameShowsStartMoneyAndGems()
    {
        Tick();
        Assert.Equal(GameLogic.GetPopularMoneyNumber(GameDefine.startMoney.ToString()), Text("information/img_back/money/num"));
        Assert.Equal(GameDefine.startGem.ToString(), Text("information/img_back/gem/num"));
        Assert.Equal("Dea", Text("information/img_back/img_name/name"));
        Assert.True(Shown("ui_start"));
    }

    [Fact]
    public void EnglishDeviceShowsMoneyInEnglishUnits()
    {
        CultureInfo culture = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        try
        {
            // The constructor's scene was built under the old culture, so prefs are cleared and
            // the scene reloaded under en-US.
            PlayerPrefs.DeleteAll();
            Reload();
            Tick();
            Assert.Equal(2, LanguageBase.Language);
            Assert.Equal("130" + Lang(584), Text("information/img_back/money/num"));
        }
        finally
        {
            // Restored even when an assert fails, so later tests keep the original culture.
            CultureInfo.CurrentCulture = culture;
        }
    }
}
