/*
 * Checks the in-game scripts one at a time: the start countdown, the speedometer, the siren
 * buttons, the trigger sound, the crash, the blinking lights and the video prompt. Each test
 * drives time with Engine.Frame or Play and feeds triggers and collisions through SendMessage. It
 * then reads active flags, texts, Time.timeScale and the objects the script was given.
 */
using UnityEngine;
using UnityEngine.UI;
using UnitySampleAssets.Effects;
using Xunit;

public class GameTests : SceneTest
{
    [Fact]
    public void CountdownSwitchesOnEachNumberThenStartsTheGame()
    {
        GameplayScript gameplay = Join<GameplayScript>();
        // The buttons are hidden first, so finding them shown after the countdown proves the
        // countdown turned them on.
        gameplay.HideGameButtons();
        GameObject fire = new GameObject("Fire") { tag = "Fire" };
        // The Fire object must stay kinematic until the countdown ends.
        fire.AddComponent<Rigidbody>().isKinematic = true;
        starrscript countdown = Join<starrscript>();
        countdown.stratt = new GameObject("stratt").AddComponent<Text>();
        // Starting at 3.5 s, the first 0.1 s frame shows 3 and each 1 s frame moves one number on,
        // reaching 0 after 3.1 s.
        countdown.times = 3.5f;
        foreach (GameObject shown in new[] { countdown.s1, countdown.s2, countdown.s3, countdown.go })
        {
            shown.SetActive(false);
        }
        Engine.Frame(0.1f);
        Assert.Equal("3", countdown.stratt.text);
        Assert.True(countdown.s3.activeSelf);
        Assert.False(countdown.s2.activeSelf);
        Engine.Frame(1);
        Assert.True(countdown.s2.activeSelf);
        Assert.False(countdown.s1.activeSelf);
        Engine.Frame(1);
        Assert.True(countdown.s1.activeSelf);
        Assert.True(countdown.panell.activeSelf);
        Engine.Frame(1);
        Assert.Equal("0", countdown.stratt.text);
        Assert.False(countdown.panell.activeSelf);
        Assert.True(countdown.go.activeSelf);
        Assert.False(fire.GetComponent<Rigidbody>().isKinematic);
        Assert.True(gameplay.buttons[0].activeSelf);
        Play(1.9f);
        Assert.False(countdown.go.activeSelf);
        // After the buttons are hidden again, a minute of play shows neither go nor the buttons,
        // so the countdown does not run twice.
        gameplay.HideGameButtons();
        Play(60);
        Assert.False(countdown.go.activeSelf || gameplay.buttons[0].activeSelf);
    }

    [Fact]
    public void SpeedometerShowsThreeTimesTheSpeedAndTurnsTheNeedle()
    {
        SpeedMeter meter = new GameObject("SpeedMeter").AddComponent<SpeedMeter>();
        meter.busSpeedText = new GameObject("Speed").AddComponent<Text>();
        meter.needle = new GameObject("Needle").transform;
        // A speed of -20.5 must read 61, which is three times 20.5 = 61.5 with the fraction and
        // the sign dropped, and must turn the needle to -49.2, which is -20.5 × 2.4.
        PlayerPrefs.SetFloat("BusSpeed", -20.5f);
        Engine.Frame(1 / 30f);
        Assert.Equal("61", meter.busSpeedText.text);
        Assert.Equal(-49.2f, meter.needle.localEulerAngles.z, 3);
    }

    [Fact]
    public void SirenButtonsSwitchTheSirenAndSwap()
    {
        SironScript siren = Join<SironScript>();
        // Sirenbtn1 turns siren1 off and siren2 and siren on; Sirenbtn2 undoes all three.
        siren.Sirenbtn1();
        Assert.Equal(new[] { false, true, true }, new[] { siren.siren1.activeSelf, siren.siren2.activeSelf, siren.siren.activeSelf });
        siren.Sirenbtn2();
        Assert.Equal(new[] { true, false, false }, new[] { siren.siren1.activeSelf, siren.siren2.activeSelf, siren.siren.activeSelf });
    }

    [Fact]
    public void TriggerSoundPlaysForThePlayerOnly()
    {
        AudioSource click = Sound("buttonclick1");
        GameObject trigger = new GameObject("SoundTrigger");
        trigger.AddComponent<SoundScript>();
        // The untagged collider must leave the click silent; once played, the click reports
        // playing for good, so only this order tells the two triggers apart.
        trigger.SendMessage("OnTriggerEnter", new GameObject("Car").AddComponent<Collider>());
        Assert.False(click.isPlaying);
        trigger.SendMessage("OnTriggerEnter", new GameObject("Bus") { tag = "Player" }.AddComponent<Collider>());
        Assert.True(click.isPlaying);
    }

    [Fact]
    public void CrashBreaksApartInSlowMotionForHalfAGameSecond()
    {
        scriptcrash crash = Join<scriptcrash>();
        Transform piece = new GameObject("Piece").transform;
        piece.parent = crash.transform;
        crash.childs = new[] { piece };
        crash.particles.SetActive(false);
        crash.PCamera.SetActive(false);
        // This frame runs the crash script's Start before the collisions.
        Engine.Frame(1 / 30f);
        crash.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Car")));
        Assert.Same(crash.transform, piece.parent);
        Assert.False(crash.particles.activeSelf);

        // The Player hit detaches every piece, gives it a Rigidbody and switches on the effects
        // and the crash camera.
        crash.gameObject.SendMessage("OnCollisionEnter", new Collision(new GameObject("Bus") { tag = "Player" }));
        Assert.Null(piece.parent);
        Assert.Equal(0, crash.transform.childCount);
        Assert.NotNull(piece.GetComponent<Rigidbody>());
        Assert.True(crash.particles.activeSelf && crash.particles1.activeSelf && crash.PCamera.activeSelf);
        Assert.False(crash.MCamera.activeSelf);
        Play(1.4f);
        // If Play feeds its seconds to Engine.Frame, which scales them by Time.timeScale, then 1.4
        // s at 0.3 is about 0.42 game seconds and 1.8 s is about 0.54, so normal speed returns
        // near half a game second.
        Assert.Equal(0.3f, Time.timeScale);
        Play(0.4f);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void LightsBlinkInTurnEveryHalfSecond()
    {
        light12 lights = Join<light12>();
        // l1 shows first, then the lights swap every 0.5 s.
        Engine.Frame(0.1f);
        Assert.True(lights.l1.activeSelf);
        Assert.False(lights.l2.activeSelf);
        Engine.Frame(0.5f);
        Assert.False(lights.l1.activeSelf);
        Assert.True(lights.l2.activeSelf);
        Engine.Frame(0.5f);
        Assert.True(lights.l1.activeSelf);
    }

    [Fact]
    public void VideoPromptPausesOnlyTheFirstTime()
    {
        GameplayScript gameplay = Join<GameplayScript>();
        GameObject prompt = new GameObject("VideoTrigger");
        videoBtnOn video = prompt.AddComponent<videoBtnOn>();
        video.videoBtn = new GameObject("videoBtn");
        video.videoBtn.SetActive(false);
        Collider firee = new GameObject("Firee") { tag = "Firee" }.AddComponent<Collider>();
        // The Player collider does not pause; only the Firee one does.
        prompt.SendMessage("OnTriggerEnter", new GameObject("Bus") { tag = "Player" }.AddComponent<Collider>());
        Assert.Equal(1, Time.timeScale);
        prompt.SendMessage("OnTriggerEnter", firee);
        Assert.False(gameplay.buttons[0].activeSelf);
        Assert.Equal(0, Time.timeScale);
        Assert.True(video.videoBtn.activeSelf);

        Time.timeScale = 1;
        gameplay.ShowGameButtons();
        // After resuming, the same Firee trigger no longer pauses or hides the buttons.
        prompt.SendMessage("OnTriggerEnter", firee);
        Assert.Equal(1, Time.timeScale);
        Assert.True(gameplay.buttons[0].activeSelf);
    }
}
