/*
 * Tests the Information scene, reached through a Loading scene with two spinners. animals lists
 * the 26 entries in the order Next and Back step through them. Shown reads the description text
 * and ShownModel the one active model, both from the ScriptManager component. Further tests cover
 * model taps and drags, the Home and Escape exits, and the quiz panels through Play's pause
 * helper.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InformationTests : Play
{
    /// <summary>
    /// The order matters: the Next loop compares each step with the next entry here.
    /// </summary>
    static readonly string[] animals =
    {
        "Alligator", "Bat", "Camel", "Dog", "Elephant", "Flamingo", "Giraffe", "Horse", "Impala", "JellyFish", "Kangaroo", "Lion", "Monkey",
        "Narwal", "Owl", "Panda", "Quail", "Rhinoceros", "Spider", "Tyrannosaurus", "Urial", "Vulture", "Whale", "X-Ray Fish", "Yak", "Zebra",
    };

    void ToInformation()
    {
        ToHome();
        // Loading takes about two seconds, so 2.3 s lands safely in Information.
        Run("tap Information", "wait 2.3");
        Assert.Equal("Information", Engine.activeScene);
    }

    static string Shown => Find<information_manager>("ScriptManager").Animal_name_description.text;

    /// <summary>
    /// Single fails unless exactly one model is active, so a step that leaves two models on is
    /// caught.
    /// </summary>
    static string ShownModel => Find<information_manager>("ScriptManager").Models.Single(m => m.activeSelf).name;

    [Fact]
    public void LoadingSpinsThenOpensInformationTwoSecondsLater()
    {
        ToHome();
        Run("tap Information", "wait 1.5");
        Assert.Equal("Loading", Engine.activeScene);
        Assert.NotEqual(Vector3.zero, Find<Image>("Rotator").transform.localRotation.eulerAngles);
        Assert.NotEqual(Vector3.zero, Find<Spinning>("Spinner").transform.localRotation.eulerAngles);
        Run("wait 0.7");
        Assert.Equal("Information", Engine.activeScene);
    }

    [Fact]
    public void NextAndBackStepThroughTheAnimalsAndStopAtBothEnds()
    {
        ToInformation();
        Assert.Equal("Alligator", Shown);
        Assert.Equal("Greenish Brown", Find<information_manager>("ScriptManager").Colour_description.text);
        Assert.Equal("Alligator", ShownModel);
        // 25 Next taps reach Zebra; one more must leave Zebra in place.
        foreach (string animal in animals.Skip(1))
        {
            Run("tap Next", "wait 0.01");
            Assert.Equal(animal, Shown);
            Assert.Equal(animal, ShownModel);
        }
        Run("tap Next", "wait 0.1");
        Assert.Equal("Zebra", Shown);
        Assert.Equal("Zebra", ShownModel);
        Run("tap Back");
        Assert.Equal("Yak", Shown);
        Run("tap Back");
        Assert.Equal("X-Ray Fish", Shown);
        // From X-Ray Fish, 23 Back taps reach Alligator; an extra Back stays there, and Next then
        // gives Bat, so the index did not go below the start.
        for (int i = 0; i < 23; i++) Run("tap Back");
        Assert.Equal("Alligator", Shown);
        Run("tap Back", "wait 0.1");
        Assert.Equal("Alligator", Shown);
        Assert.Equal("Alligator", ShownModel);
        Run("tap Next");
        Assert.Equal("Bat", Shown);
    }

    [Fact]
    public void TheModelSpinsAndATapPlaysItsClipAndSoundThenIdlesTwoSecondsLater()
    {
        ToInformation();
        Transform model = Find<rotator>("Alligator").transform;
        float before = model.localRotation.eulerAngles.y;
        Run("wait 0.5");
        Assert.True(model.localRotation.eulerAngles.y > before);
        // A short touch at the screen centre counts as a tap on the model: the tap clip and tap
        // sound start within a frame.
        Run("touch 640 360 0 0 3", "wait 0.01");
        Assert.True(model.GetComponent<Animation>().IsPlaying("tap"));
        Assert.Contains("one-shot Alligator tap sound", model.GetComponent<AudioSource>().ToString());
        Run("wait 2.1");
        Assert.True(model.GetComponent<Animation>().IsPlaying("idle"));
        Assert.True(model.GetComponent<AudioSource>().isPlaying);
        // The second tap comes 1.3 s after the first; 1.3 s after it the model is still not idle,
        // so the two-second idle delay restarts with each tap.
        Run("touch 640 360 0 0 3", "wait 1.3", "touch 640 360 0 0 3", "wait 1.3");
        Assert.False(model.GetComponent<Animation>().IsPlaying("idle"));
        Run("wait 1");
        Assert.True(model.GetComponent<Animation>().IsPlaying("idle"));
    }

    [Fact]
    public void ATouchHeldPastHalfASecondIsNoTap()
    {
        ToInformation();
        Run("touch 640 360 0 0 20");
        Assert.False(Find<rotator>("Alligator").GetComponent<Animation>().IsPlaying("tap"));
    }

    [Fact]
    public void DraggingLeftTurnsRotatorAndRotate2OppositeWays()
    {
        ToInformation();
        Transform alligator = Find<rotator>("Alligator").transform;
        float before = alligator.localRotation.eulerAngles.y;
        Run("touch 900 360 -10 0 6");
        // A leftward drag raises rotator's y angle by 10 to 40 degrees.
        Assert.InRange(alligator.localRotation.eulerAngles.y - before, 10, 40);
        Run("wait 2.1", "tap Next", "wait 0.1");
        Transform bat = Find<rotate2>("Bat").transform;
        before = bat.localRotation.eulerAngles.y;
        Run("touch 900 360 -10 0 6");
        // rotate2 must turn the other way; adding 360 before % 360 unwraps a crossing of zero, so
        // before 5 and after 345 gives 20.
        Assert.InRange((before - bat.localRotation.eulerAngles.y + 360) % 360, 10, 40);
    }

    [Fact]
    public void HomeStopsTheModelSoundAndEscapeStopsTheMusic()
    {
        ToInformation();
        AudioSource sound = Find<rotator>("Alligator").GetComponent<AudioSource>();
        Assert.True(sound.isPlaying);
        // Home stops the model sound at once, before the scene change 0.1 s later.
        Run("tap Home");
        Assert.False(sound.isPlaying);
        Run("wait 0.1");
        Assert.Equal("Home", Engine.activeScene);
        Run("tap Information", "wait 2.3");
        AudioSource music = Find<AudioSource>("MusicSource");
        Assert.True(music.isPlaying);
        Run("key escape");
        Assert.False(music.isPlaying);
        Run("wait 0.1");
        Assert.Equal("Home", Engine.activeScene);
    }

    [Fact]
    public void TheQuizPausesOnlyOnceItsPanelHasSlidInAndCloseGoesHome()
    {
        ToHome();
        Run("tap Quiz", "wait 0.1");
        Assert.Equal("Quiz", Engine.activeScene);
        EscapePausesOnceThePanelIsInUntilEscapeOrResume();
        // Closing the quiz from its panel must leave timeScale at 1 on the way Home.
        Run("key escape", "wait 1.2", "tap Close", "wait 0.1");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Home", Engine.activeScene);
    }

    [Fact]
    public void TheSoundQuizPlaysItsMusicPausesAndCloseStopsItAndGoesHome()
    {
        ToHome();
        Run("tap SoundQuiz", "wait 0.1");
        AudioSource music = Find<AudioSource>("MusicSource");
        Assert.True(music.isPlaying);
        EscapePausesOnceThePanelIsInUntilEscapeOrResume();
        // The extra 1.1 s lets the panel slide out after Resume before Escape opens it again.
        Run("wait 1.1", "key escape", "wait 1.2", "tap Close", "wait 0.1");
        Assert.False(music.isPlaying);
        Assert.Equal(1, Time.timeScale);
        Assert.Equal("Home", Engine.activeScene);
        Run("tap SoundQuiz", "wait 0.1", "tap Home", "wait 0.1");
        Assert.Equal("Home", Engine.activeScene);
    }
}
