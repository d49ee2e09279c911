/*
 * Tests the Gallery scene, which shows pictures kept as PlayerPrefs strings. Each "Image (k)" key
 * holds a base64 PNG, and "imgindx" holds their count. Pictures writes that state directly,
 * ToGallery reaches the scene through its loading bar, and Shown lists the visible slots with
 * their texture sizes. Tests cover the loading bar, the empty and two-capture cases, the large
 * view, deletion and the settings panel.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GalleryTests : Play
{
    /// <summary>Pictures of 1x1, 2x2 … pixels in the first slots, as captures would have left them.</summary>
    static void Pictures(int count)
    {
        // Picture k is (k+1) pixels square so its size tells which one it was: with count 3, slots
        // 0, 1 and 2 hold 1x1, 2x2 and 3x3.
        for (int k = 0; k < count; k++) PlayerPrefs.SetString("Image (" + k + ")", Convert.ToBase64String(new Texture2D(k + 1, k + 1).EncodeToPNG()));
        PlayerPrefs.SetInt("imgindx", count);
        PlayerPrefs.Save();
    }

    void ToGallery()
    {
        // 0.6 s covers the loading bar, which reaches the scene after about 0.25 s.
        Run("tap Gallery", "wait 0.6");
        Assert.Equal("Gallery", Engine.activeScene);
    }

    /// <summary>
    /// Only the 21 slots Image (0) to Image (20) are probed; inactive slots are not found, so each
    /// entry is an active slot's name and its texture size.
    /// </summary>
    static string[] Shown() => Enumerable.Range(0, 21).Select(k => GameObject.Find("Image (" + k + ")"))
        .Where(slot => slot != null).Select(slot => slot.name + " " + slot.GetComponent<RawImage>().texture).ToArray();

    [Fact]
    public void TheLoadingBarFillsWhileTheGalleryLoadsThenRemovesItself()
    {
        ToHome();
        Run("tap Gallery", "wait 0.05");
        Image bar = Find<Image>("Bar");
        // 0.05 s in, the bar must be partly filled, neither empty nor full.
        Assert.InRange(bar.fillAmount, 0.1f, 0.95f);
        Run("wait 0.2");
        Assert.Equal("Gallery", Engine.activeScene);
        Run("wait 0.05");
        Assert.Equal(1, bar.fillAmount);
        Run("wait 0.3");
        Assert.Null(GameObject.Find("GalleryLoading"));
    }

    [Fact]
    public void AnEmptyGalleryHidesEverySlotAndTwoCapturesShowTwo()
    {
        ToHome();
        ToGallery();
        Run("wait 0.05");
        Assert.Empty(Shown());
        Run("tap Home", "wait 0.05");
        PlayerPrefs.SetInt("X", 1);
        // Two captures from the AR scene store two 1280x720 screens, which the gallery then shows
        // in slots 0 and 1.
        Run("tap Start", "type Serial abcde", "wait 0.1", "see Card_A", "tap Capture", "wait 0.05", "tap Capture", "tap Home", "wait 0.05");
        ToGallery();
        Assert.Equal(new[] { "Image (0) 1280x720", "Image (1) 1280x720" }, Shown());
    }

    [Fact]
    public void TappingAPictureOpensItLargeAndCloseHidesIt()
    {
        ToHome();
        Pictures(2);
        ToGallery();
        Run("tap Image (1)");
        Assert.Equal("2x2", Find<RawImage>("Large").texture.ToString());
        Assert.True(GameObject.Find("Large") != null);
        Run("tap Close");
        Assert.Null(GameObject.Find("Large"));
    }

    [Theory]
    [InlineData(0, new[] { "Image (0) 2x2", "Image (1) 3x3" })]
    [InlineData(1, new[] { "Image (0) 1x1", "Image (1) 3x3" })]
    [InlineData(2, new[] { "Image (0) 1x1", "Image (1) 2x2" })]
    public void DeletingAPictureMovesTheLaterOnesDown(int deleted, string[] left)
    {
        ToHome();
        Pictures(3);
        ToGallery();
        // Deleting slot 1 of 1x1, 2x2, 3x3 moves 3x3 down into slot 1, so the count drops to 2 and
        // the last key is emptied.
        Run("tap Image (" + deleted + ")", "tap Delete", "wait 0.2");
        Assert.Equal("Gallery", Engine.activeScene);
        Assert.Equal(left, Shown());
        Assert.Equal(2, PlayerPrefs.GetInt("imgindx"));
        Assert.Equal("", PlayerPrefs.GetString("Image (2)"));
    }

    [Fact]
    public void EscapeOpensTheSettingsWithoutPausingResumeClosesThemQuitQuits()
    {
        ToHome();
        ToGallery();
        Run("key escape", "wait 1.2");
        // Unlike the AR scene, the gallery's settings panel leaves timeScale at 1 after it has
        // slid in.
        Assert.Equal(1, Time.timeScale);
        Assert.StartsWith("Animation Wind_Settings ", Find<Animation>("SettingsPanel").ToString());
        Run("tap Resume");
        Assert.True(Find<Animation>("SettingsPanel").IsPlaying("Wind_Settings_Off"));
        Run("tap Home", "wait 0.05");
        Assert.Equal("Home", Engine.activeScene);
        ToGallery();
        Run("tap Quit");
        Assert.True(host.quit);
    }
}
