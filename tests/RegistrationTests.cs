/*
 * Tests the Register and Unregister panels against the licence server Host was started with. A tap
 * shows the Spinner and disables its button; Reply then waits for the answer to appear in Message.
 * Refusals are counted in "W" while "X" stays 0, and the fifth refusal locks Register for fifteen
 * seconds. Other tests cover Close, Escape, an unreachable server and an Unregister refusal.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RegistrationTests : Play
{
    /// <summary>
    /// Both properties search again on each use, so they always see the objects present at that
    /// moment.
    /// </summary>
    Text Message => Find<Text>("Message");
    Button Register => Find<Button>("Register");

    /// <summary>Runs frames until the licence server's reply shows in the Message, and one more, in which
    /// the spinner sees it, goes, and gives Register back.</summary>
    void Reply()
    {
        // Relies on Message being empty before the request; Until fails the test after ten
        // seconds.
        Until(() => Message.text != "");
        Engine.Frame();
    }

    [Fact]
    public void TheServerRefusesASerialAndTheRefusalIsCountedButNotRegistered()
    {
        ToHome();
        Run("tap Register", "type Serial 12345", "tap Register");
        Assert.True(GameObject.Find("Spinner") != null);
        Assert.False(Register.interactable);
        Reply();
        Assert.Equal("Invalid Serial Number", Message.text);
        Assert.Null(GameObject.Find("Spinner"));
        Assert.True(Register.interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("W"));
        // "type Serial" with no text still sends a request, and the refusal count goes to 2.
        Run("type Serial", "tap Register");
        Reply();
        Assert.Equal("Invalid Serial Number", Message.text);
        Assert.Equal(2, PlayerPrefs.GetInt("W"));
        Assert.Equal(0, PlayerPrefs.GetInt("X"));
        // With "X" still 0, Start on Home asks to register again.
        Run("key escape", "wait 0.1", "tap Start");
        Assert.Equal("First Register Your Application", Message.text);
    }

    [Fact]
    public void TheFifthRefusalLocksRegisterForFifteenSeconds()
    {
        ToHome();
        Run("tap Register", "type Serial 12345");
        for (int i = 0; i < 5; i++)
        {
            Run("tap Register");
            Reply();
        }
        // The lock message may come a frame after the fifth reply, so it is awaited separately.
        Until(() => Message.text.StartsWith("You have incorrectly"));
        Assert.StartsWith("You have incorrectly entered your Serial Number 5 times", Message.text);
        // The lock resets the refusal count to 0.
        Assert.Equal(0, PlayerPrefs.GetInt("W"));
        Assert.False(Register.interactable);
        // Still locked at 14 s and free again at 15 s after the lock.
        Run("wait 14");
        Assert.False(Register.interactable);
        Run("wait 1");
        Assert.True(Register.interactable);
    }

    [Fact]
    public void CloseClearsTheMessageHalfASecondLaterAndEscapeGoesHome()
    {
        ToHome();
        // An empty serial is refused too, which gives Close a message to clear.
        Run("tap Register", "tap Register");
        Reply();
        Run("tap Close", "wait 0.3");
        Assert.Equal("Invalid Serial Number", Message.text);
        Run("wait 0.3");
        Assert.Equal("", Message.text);
        Run("key escape", "wait 0.1");
        Assert.Equal("Home", Engine.activeScene);
    }

    [Fact]
    public void WithNoServerToReachRegisterReportsTheConnection()
    {
        // Nothing is expected to answer on port 1 of the loopback address, so the request fails
        // and no refusal is counted.
        Restart("http://127.0.0.1:1");
        ToHome();
        Run("tap Register", "type Serial 12345", "tap Register");
        Reply();
        Assert.Equal("Internet Connection\nProblem", Message.text);
        Assert.Equal(0, PlayerPrefs.GetInt("W"));
    }

    [Fact]
    public void UnregisteringAPhoneThatNobodyRegisteredIsRefused()
    {
        ToHome();
        // "X" is set to 1 locally only; the server refuses and the local value stays.
        PlayerPrefs.SetInt("X", 1);
        Run("tap Unregister", "type Serial 12345", "tap Unregister");
        Assert.False(Find<Button>("Unregister").interactable);
        Reply();
        Assert.Equal("Your application is not register", Message.text);
        Assert.True(Find<Button>("Unregister").interactable);
        Assert.Equal(1, PlayerPrefs.GetInt("X"));
        Run("key escape", "wait 0.1");
        Assert.Equal("Home", Engine.activeScene);
    }
}
