/*
 * Tests the first-run path from the splash to Home and the Home screen's own controls. It checks
 * the prefs written on first run, and that Restart on the same phone keeps them. It also covers
 * the settings toggles and their check marks, the settings panel, Start on an unregistered phone,
 * the exit panel and Quit.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class StartTests : Play
{
    [Fact]
    public void SplashFadesOutThenHomeLoadsWithTheFirstRunDefaults()
    {
        // At 3.5 s the splash is still fading: its canvas alpha is neither 0 nor 1.
        Run("wait 3.5");
        Assert.Equal("Splash", Engine.activeScene);
        float alpha = Find<CanvasGroup>("Canvas").alpha;
        Assert.InRange(alpha, 0.05f, 0.95f);
        Run("wait 0.9");
        Assert.Equal("Home", Engine.activeScene);
        // First run writes settingsDone287716 as 2000, "X" as 0 and each of the three toggle prefs
        // as 1.
        Assert.Equal(2000, PlayerPrefs.GetInt("settingsDone287716"));
        Assert.Equal(0, PlayerPrefs.GetInt("X"));
        Assert.Equal(1, PlayerPrefs.GetInt("InGameMusic"));
        Assert.Equal(1, PlayerPrefs.GetInt("BgMusic"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        // The show command prints the scene state, where the background music must be listed as
        // playing.
        Assert.Contains("background music (playing)", Run("show"));
    }

    [Fact]
    public void ALaterRunKeepsTheSavedSettings()
    {
        ToHome();
        Run("tap Music");
        // Restart keeps the same phone directory, so the Music toggle turned off before it is
        // still off after it.
        Restart();
        ToHome();
        Assert.Equal(0, PlayerPrefs.GetInt("InGameMusic"));
        Assert.False(Find<CheckMark>("Music").transform.GetChild(0).gameObject.activeSelf);
        Assert.True(Find<CheckMark2>("BgMusic").transform.GetChild(0).gameObject.activeSelf);
    }

    [Theory]
    [InlineData("Music", "InGameMusic")]
    [InlineData("BgMusic", "BgMusic")]
    [InlineData("Tutorial", "Tutorial")]
    public void EachSettingsToggleFlipsItsPrefAndCheckMark(string toggle, string pref)
    {
        ToHome();
        // Child 0 of each toggle button is its check mark, active while the pref is 1.
        Transform check = Find<Button>(toggle).transform.GetChild(0);
        Run("tap " + toggle);
        Assert.Equal(0, PlayerPrefs.GetInt(pref));
        Assert.False(check.gameObject.activeSelf);
        Run("tap " + toggle);
        Assert.Equal(1, PlayerPrefs.GetInt(pref));
        Assert.True(check.gameObject.activeSelf);
    }

    [Fact]
    public void BackgroundMusicStopsAndRestartsWithItsToggle()
    {
        ToHome();
        AudioSource music = Find<AudioSource>("GlobalGameObject");
        Run("tap BgMusic", "wait 0.1");
        Assert.False(music.isPlaying);
        Run("tap BgMusic", "wait 0.1");
        Assert.True(music.isPlaying);
    }

    [Fact]
    public void SettingsOpensIgnoresATapWhileItSlidesAndCloses()
    {
        ToHome();
        var panel = Find<Panel_Toggle>("Settings");
        // The second Settings tap comes while the panel slides in and must be ignored, so it ends
        // open, not closed again.
        Run("tap Settings", "tap Settings", "wait 1.2");
        Assert.False(panel.x);
        Assert.Equal("Animation Wind_Settings (ended)", Find<Animation>("Settings").ToString());
        Run("tap Close", "wait 1.2");
        Assert.True(panel.x);
        Assert.Equal("Animation Wind_Settings_Off (ended)", Find<Animation>("Settings").ToString());
    }

    [Fact]
    public void StartOnAnUnregisteredPhoneAsksToRegister()
    {
        ToHome();
        Run("tap Start", "wait 0.3");
        Assert.Equal("Home", Engine.activeScene);
        Assert.Equal("First Register Your Application", Find<Text>("Message").text);
    }

    [Fact]
    public void EscapePausesBehindTheExitPanelUntilNoAndYesQuits()
    {
        ToHome();
        // Two Escapes in a row still leave the exit panel open and time stopped after 1.2 s.
        Run("key escape", "key escape", "wait 1.2");
        Assert.Equal(0, Time.timeScale);
        Run("tap No");
        Assert.Equal(1, Time.timeScale);
        // Escape once the panel is in closes it: time resumes and the slide-out clip plays.
        Run("key escape", "wait 1.2", "key escape");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Animation Wind_Settings_Off (playing)", Find<Animation>("ExitPanel").ToString());
        Assert.False(host.quit);
        Run("tap Yes");
        Assert.True(host.quit);
    }

    [Fact]
    public void QuitEndsTheRun()
    {
        ToHome();
        Run("tap Quit");
        Assert.True(host.quit);
    }
}
