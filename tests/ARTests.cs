/*
 * Drives the card screen through Play's command runner and checks what each command leaves behind.
 * Each test opens the AR scene by ToARScene, or by ToHome plus the "X" pref. It then sends see,
 * lose, tap, touch, key and wait commands. Its assertions read scene names, which objects are
 * active, model transforms, Animation clips and the string form of AudioSources. Model and Active
 * are the two lookups most tests share: one walks a fixed path to a card's model, the other asks
 * whether a named object is currently shown.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Vuforia;
using Xunit;

public class ARTests : Play
{
    /// <summary>
    /// Walks card root, then Dummy, then Model through At, whose Single calls fail the test if any
    /// step is missing or matches twice.
    /// </summary>
    static GameObject Model(string card) => At(card + "/Dummy/Model");

    /// <summary>
    /// GameObject.Find skips inactive objects, so false means the object is hidden or absent, not
    /// only missing.
    /// </summary>
    static bool Active(string name) => GameObject.Find(name) != null;

    [Fact]
    public void AFiveCharacterSerialOpensTheCardScreenAndEscapeGoesHome()
    {
        ToHome();
        // With "X" at 1 the phone counts as registered; without it Start stays on Home and asks to
        // register, as StartTests checks.
        PlayerPrefs.SetInt("X", 1);
        PlayerPrefs.Save();
        Run("tap Start", "wait 0.1", "key escape", "wait 0.1");
        Assert.Equal("Home", Engine.activeScene);
        // Four characters are one short: the app must stay on the Serial scene.
        Run("tap Start", "type Serial abcd", "wait 0.2");
        Assert.Equal("Serial", Engine.activeScene);
        // The fifth character alone is enough to switch to ARScene within 0.1 s, with no extra
        // tap.
        Run("type Serial abcde", "wait 0.1");
        Assert.Equal("ARScene", Engine.activeScene);
    }

    [Fact]
    public void SeeingACardShowsItsModelAndControlsAndLosingItPutsThemAway()
    {
        ToARScene();
        // Continuous autofocus is expected as soon as the scene opens, before any card is seen.
        Assert.Equal(CameraDevice.FocusMode.FOCUS_MODE_CONTINUOUSAUTO, CameraDevice.Instance.focusMode);
        Run("see Card_A");
        Assert.All(new[] { "Sound", "Anim", "Rotate", "Anim1", "Anim2", "Anim3", "Model", "Light" }, name => Assert.True(Active(name), name));
        // activeSelf reads the object's own flag, so this holds even when Canvas itself is active.
        Assert.False(At("Canvas/Prev").activeSelf);
        // The AudioSource string form carries the clip name and a "(playing)" marker, so one
        // comparison checks both.
        Assert.Equal("AudioSource Alligator sound (playing)", Model("Card_A").GetComponent<AudioSource>().ToString());
        // Rotate is tapped before the card is lost so that the next assertions can show that
        // losing it also undoes the turn.
        Run("tap Rotate", "lose Card_A");
        Assert.All(new[] { "Sound", "Anim", "Rotate", "Anim1", "Anim2", "Anim3", "Model", "Light" }, name => Assert.False(Active(name), name));
        // Zero Euler angles after the loss prove the Rotate turn did not survive it.
        Assert.Equal(Vector3.zero, Model("Card_A").transform.localRotation.eulerAngles);
        Run("see Card_A");
        Assert.True(Model("Card_A").activeSelf);
        Assert.True(Active("Sound"));
    }

    [Fact]
    public void AnimationButtonsFollowAnimAvail()
    {
        ToARScene();
        var settings = Model("Card_A").GetComponent<Animation_Touch>();
        // animAvail is changed between a lose and a see, so each see reads the new value: 2 must
        // show Anim1 and Anim2 only.
        foreach (int avail in new[] { 1, 2, 3 })
        {
            settings.animAvail = avail;
            Run("see Card_A");
            // Count(Active) counts how many of the three buttons Find returns, so the hidden ones
            // add nothing.
            Assert.Equal(avail, new[] { "Anim1", "Anim2", "Anim3" }.Count(Active));
            Run("lose Card_A");
        }
    }

    [Fact]
    public void SoundPlaysTheLetterThenTheNameWhileTheMusicWaits()
    {
        ToARScene();
        AudioSource music = Find<AudioSource>("ObjectMove");
        Assert.True(music.isPlaying);
        AudioSource voice = Model("Card_A").GetComponent<AudioSource>();
        // Sound is tapped twice at once; the timings below must still come out as one
        // letter-then-name sequence.
        Run("see Card_A", "tap Sound", "tap Sound");
        Assert.False(music.isPlaying);
        Assert.EndsWith(", one-shot letter A", voice.ToString());
        // Just over one second moves the voice from the letter clip to the name clip, with the
        // music still held.
        Run("wait 1.05");
        Assert.EndsWith(", one-shot name Alligator", voice.ToString());
        Assert.False(music.isPlaying);
        // At about 2.1 s the sequence is over: music plays again and no one-shot is left on the
        // voice.
        Run("wait 1.05");
        Assert.True(music.isPlaying);
        Assert.DoesNotContain("one-shot", voice.ToString());
    }

    [Fact]
    public void InGameMusicFollowsTheMusicSetting()
    {
        ToARScene();
        // Turning the pref off while the scene is open must stop the music within 0.1 s, without
        // reopening the scene.
        PlayerPrefs.SetInt("InGameMusic", 0);
        Run("wait 0.1");
        Assert.False(Find<AudioSource>("ObjectMove").isPlaying);
    }

    [Fact]
    public void AnimOneStartsItsClipAndSoundAndAgainReturnsToIdle()
    {
        ToARScene();
        Animation clips = Model("Card_A").GetComponent<Animation>();
        Run("see Card_A", "tap Anim");
        // Anim opens the side panel; Anim1 then swaps its clip to Panel_2 at once, while the model
        // clip waits about a second.
        Assert.True(Find<Animation>("SidePanel").IsPlaying("Side_Panel"));
        Run("tap Anim1");
        Assert.True(Find<Animation>("SidePanel").IsPlaying("Panel_2"));
        Run("wait 1.1");
        Assert.True(clips.IsPlaying("anim1"));
        // During anim1 the model's AudioSource clip is the numbered variant; the second Anim1 tap
        // puts the plain clip back.
        Assert.Equal("Alligator sound 1", Model("Card_A").GetComponent<AudioSource>().clip.name);
        Run("tap Anim1", "wait 1.1");
        Assert.True(clips.IsPlaying("idle"));
        Assert.Equal("Alligator sound", Model("Card_A").GetComponent<AudioSource>().clip.name);
    }

    [Fact]
    public void AnimTwoBlocksTheOtherButtonsAndReturnsToIdleTwoSecondsAfterItsClip()
    {
        ToARScene();
        Animation clips = Model("Card_A").GetComponent<Animation>();
        Run("see Card_A", "tap Anim2", "wait 1.1");
        Assert.True(clips.IsPlaying("anim2"));
        // While anim2 runs, an Anim1 tap must not start anim1 even after the same 1.1 s delay.
        Run("tap Anim1", "wait 1.1");
        Assert.False(clips.IsPlaying("anim1"));
        // anim2 then runs about two more seconds before idle; anim3, by contrast, returns to idle
        // 1.1 s after it starts.
        Run("wait 2");
        Assert.True(clips.IsPlaying("idle"));
        Run("tap Anim3", "wait 1.1");
        Assert.True(clips.IsPlaying("anim3"));
        Run("wait 1.1");
        Assert.True(clips.IsPlaying("idle"));
    }

    [Fact]
    public void LosingTheCardMidwayStillResumesTheMusicAndReturnsToIdle()
    {
        ToARScene();
        Animation clips = Model("Card_A").GetComponent<Animation>();
        // 0.5 + 1.7 = 2.2 s after the Sound tap, past the roughly 2.1 s sequence, so the music
        // must resume even though the card was lost midway.
        Run("see Card_A", "tap Sound", "wait 0.5", "lose Card_A", "wait 1.7");
        Assert.True(Find<AudioSource>("ObjectMove").isPlaying);
        foreach (string anim in new[] { "Anim2", "Anim3" })
        {
            // Each animation is interrupted 1.5 s in, then the card stays lost for 3 s; seeing it
            // again must show idle, not the interrupted clip.
            Run("see Card_A", "tap " + anim, "wait 1.5", "lose Card_A", "wait 3", "see Card_A");
            Assert.True(clips.IsPlaying("idle"), anim);
            Run("lose Card_A");
        }
    }

    /// <summary>
    /// Unity reports Euler angles from 0 to 360, so a quarter turn the other way reads as 270: rot
    /// turns about x, batwhale about x the other way, neither about z.
    /// </summary>
    [Theory]
    [InlineData(true, false, 270, 0)]
    [InlineData(false, false, 0, 270)]
    [InlineData(false, true, 90, 0)]
    public void RotateTurnsAQuarterAboutItsAxisAndBack(bool rot, bool batwhale, float x, float z)
    {
        ToARScene();
        var settings = Model("Card_A").GetComponent<Animation_Touch>();
        settings.rot = rot;
        settings.batwhale = batwhale;
        Run("see Card_A", "tap Rotate");
        Assert.Equal(new Vector3(x, 0, z), Model("Card_A").transform.localRotation.eulerAngles);
        Run("tap Rotate");
        Assert.Equal(Vector3.zero, Model("Card_A").transform.localRotation.eulerAngles);
    }

    [Fact]
    public void AFlyingModelCirclesWhileItFliesThenLandsAndAnimOneAgainIdles()
    {
        ToARScene();
        GameObject model = Model("Card_B");
        // The revolve clip lives on Dummy, the model's parent, while fly plays on the model
        // itself.
        Animation revolve = At("Card_B/Dummy").GetComponent<Animation>();
        Run("see Card_B", "tap Anim1", "wait 1.1");
        Assert.True(model.GetComponent<Animation>().IsPlaying("fly"));
        // While flying, the model sits 0.25 units to the side; one second later it is back at the
        // origin and the revolve has stopped.
        Assert.Equal(new Vector3(-0.25f, 0, 0), model.transform.localPosition);
        Assert.True(revolve.IsPlaying("revolve"));
        Run("wait 1");
        Assert.Equal(Vector3.zero, model.transform.localPosition);
        Assert.False(revolve.IsPlaying("revolve"));
        Run("tap Anim1", "wait 1.1");
        Assert.True(model.GetComponent<Animation>().IsPlaying("idle"));
    }

    [Fact]
    public void CaptureSoundsTheShutterHidesTheCanvasForAFrameAndSavesAPicture()
    {
        ToARScene();
        Run("see Card_A", "tap Capture");
        Assert.Contains("one-shot shutter", Find<AudioSource>("Capture").ToString());
        // The relative path resolves inside the per-test phone directory, so exactly one PNG means
        // the single capture and nothing left over.
        string[] pictures = Directory.GetFiles("storage/emulated/0/DCIM/AnimalLive3D", "*.png");
        Assert.Single(pictures);
        // Bytes 1 to 3 of every PNG file spell "PNG" after the signature's first byte, so this
        // checks the file format, not just the name.
        Assert.Equal("PNG", System.Text.Encoding.ASCII.GetString(File.ReadAllBytes(pictures[0]), 1, 3));
        GameObject canvas = Find<Object_move>("ObjectMove").cnvas;
        Assert.True(canvas.activeSelf);
        // Calling ScreenShot directly shows the canvas hidden in the same call; a 0.01 s wait, one
        // frame, brings it back.
        Find<Object_move>("ObjectMove").ScreenShot();
        Assert.False(canvas.activeSelf);
        Run("wait 0.01");
        Assert.True(canvas.activeSelf);
    }

    [Fact]
    public void PinchingOutGrowsTheModelAndInShrinksItWhileTheWaterScrollsDown()
    {
        ToARScene();
        Transform model = Model("Card_A").transform;
        Renderer water = Find<Renderer>("Water");
        // The first touch spreads two points apart from 600 and 680; the second brings two points
        // in from 500 and 780.
        Run("see Card_A", "touch 600 360 -5 0 680 360 5 0 10");
        float grown = model.localScale.x;
        // The scale is passed as the failure message, so a miss reports how far the model grew.
        Assert.True(grown > 1.2f, grown.ToString());
        Run("touch 500 360 5 0 780 360 -5 0 5");
        Assert.True(model.localScale.x < grown - 0.1f);
        Vector2 before = water.material.mainTextureOffset;
        Run("wait 0.2");
        // Over 0.2 s the water texture scrolls only along y, downward, with x held at zero.
        Assert.Equal(0, water.material.mainTextureOffset.x);
        Assert.True(water.material.mainTextureOffset.y < before.y);
    }

    [Fact]
    public void TheTutorialPagesWrapAndCloseTurnsItOffUntilTutorialOn()
    {
        ToARScene();
        Assert.True(Active("TutorialPanel"));
        // Single fails unless exactly one of Page1 to Page3 is active, so the check also catches
        // two pages showing at once.
        string Page() => Enumerable.Range(1, 3).Select(i => "Page" + i).Single(Active);
        Run("tap Next");
        Assert.Equal("Page2", Page());
        // From Page2, two Next taps pass Page3 and wrap to Page1; Prev from Page1 wraps back to
        // Page3.
        Run("tap Next", "tap Next");
        Assert.Equal("Page1", Page());
        // The path names the Prev under TutorialPanel, since the scene also has Canvas/Prev.
        Run("tap TutorialPanel/Prev");
        Assert.Equal("Page3", Page());
        Run("tap TutorialPanel/Close");
        Assert.False(Active("TutorialPanel"));
        Assert.Equal(0, PlayerPrefs.GetInt("Tutorial"));
        // Escape slides the settings panel in, and 1.1 s gives it time before TutorialOn is
        // tapped.
        Run("key escape", "wait 1.1", "tap TutorialOn");
        Assert.True(Active("TutorialPanel"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
    }

    [Fact]
    public void EscapeOpensTheSettingsAndPausesUntilEscapeOrResumeAndHomeGoesHome()
    {
        ToARScene();
        EscapePausesOnceThePanelIsInUntilEscapeOrResume();
        Run("tap Home", "wait 0.1");
        Assert.Equal("Home", Engine.activeScene);
    }
}
