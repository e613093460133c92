/*
 * Tests for the settings, pause and start scripts: each joins scripts into a fresh scene and runs
 * one frame, then checks active objects, skybox name, ambient light, time scale and saved
 * preferences before and after calling button handlers.
 */
using UnityEngine;
using UnitySampleAssets.Effects;
using Xunit;

public class SettingTests : SceneTest
{
    [Fact]
    public void InGameSettingsAreAppliedAndChanged()
    {
        // Created first, so an object with this name exists when the settings script initialises.
        Sound("buttonclick");
        PlayerPrefs.SetInt("Controls", 1);
        PlayerPrefs.SetInt("daynight", 1);
        PlayerPrefs.SetInt("weather", 3);
        PlayerPrefs.SetInt("sound", 1);
        SettingScript settings = Join<SettingScript>();
        // Turned off before the first frame; with daynight 1, the check below shows that nothing
        // switches it back on.
        settings.nightsound.SetActive(false);
        // One 1/30 s frame runs the scripts against the saved values: controls 1 shows the left
        // and right buttons, daynight 1 gives the day skybox and lights, and weather 3 shows
        // neither rain nor snow.
        Engine.Frame(1 / 30f);
        Assert.True(settings.LeftButton.activeSelf && settings.RightButton.activeSelf);
        Assert.False(settings.Steering.activeSelf);
        Assert.Equal("day", RenderSettings.skybox.name);
        Assert.True(settings.Lights.activeSelf);
        Assert.False(settings.spotliht.activeSelf);
        Assert.False(settings.rain[0].activeSelf || settings.snow[0].activeSelf);
        Assert.True(settings.daysound.activeSelf && settings.sound[0].activeSelf);
        Assert.False(settings.nightsound.activeSelf);

        settings.SteeringOptionClicked();
        Assert.True(settings.Steering.activeSelf);
        Assert.False(settings.LeftButton.activeSelf);
        settings.Snowclick();
        Assert.Equal("cloud", RenderSettings.skybox.name);
        Assert.True(settings.snow[0].activeSelf && settings.spotliht.activeSelf);
        settings.Rainclick();
        Assert.True(settings.rain[0].activeSelf);
        Assert.False(settings.snow[0].activeSelf);
        // The steering and rain clicks were saved, so Controls became 2 and weather became 1.
        Assert.Equal(new[] { 2, 1 }, new[] { PlayerPrefs.GetInt("Controls"), PlayerPrefs.GetInt("weather") });
        settings.Sunnyclick();
        Assert.Equal("day", RenderSettings.skybox.name);
        Assert.True(settings.Lights.activeSelf);
        Assert.False(settings.spotliht.activeSelf || settings.rain[0].activeSelf);
    }

    [Fact]
    public void InGameUnsavedSettingsMeanTiltNightSunnyAndSoundOff()
    {
        Sound("buttonclick");
        SettingScript settings = Join<SettingScript>();
        // With no saved preferences the script falls back to tilt controls and night, and writes
        // tiltEnabled 1 and daynight 2.
        Engine.Frame(1 / 30f);
        Assert.False(settings.Steering.activeSelf || settings.LeftButton.activeSelf || settings.RightButton.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("tiltEnabled"));
        Assert.Equal(2, PlayerPrefs.GetInt("daynight"));
        Assert.Equal(Color.gray, RenderSettings.ambientLight);
        Assert.Equal("night", RenderSettings.skybox.name);
        Assert.True(settings.spotliht.activeSelf);
        Assert.False(settings.rain[0].activeSelf || settings.snow[0].activeSelf || settings.Lights.activeSelf);
        Assert.False(settings.daysound.activeSelf || settings.nightsound.activeSelf || settings.sound[0].activeSelf);
    }

    [Fact]
    public void InGameSettingsPanelPausesAndHidesTheStartButtonOnceStarted()
    {
        Sound("buttonclick");
        GameplayScript gameplay = Join<GameplayScript>();
        PauseMenuScript pause = Join<PauseMenuScript>();
        SettingScript settings = Join<SettingScript>();
        // Both scripts now hold the same start button object, so either one can hide or show it.
        settings.strtbttn = pause.strtbttn;
        Join<scriptcrash>();
        Engine.Frame(1 / 30f);
        settings.settingbttn();
        Engine.Frame(1 / 30f);
        Assert.False(gameplay.buttons[0].activeSelf);
        Assert.True(settings.setting.activeSelf);
        Assert.Equal(0, Time.timeScale);
        settings.okbttn();
        Assert.True(gameplay.buttons[0].activeSelf);
        Assert.False(settings.setting.activeSelf);
        Assert.Equal(1, Time.timeScale);
        Assert.True(pause.strtbttn.activeSelf);

        // After starting, the button is forced back on, so the closing okbttn call must hide it
        // again.
        pause.startbttn();
        pause.strtbttn.SetActive(true);
        settings.settingbttn();
        settings.okbttn();
        Assert.False(pause.strtbttn.activeSelf);
    }

    [Fact]
    public void StartButtonSetsOkUntilANewScene()
    {
        PauseMenuScript pause = Join<PauseMenuScript>();
        Engine.Frame(1 / 30f);
        pause.startbttn();
        Assert.True(PauseMenuScript.ok);
        Assert.False(pause.strtbttn.activeSelf);
        // Clearing and joining a new script shows that the static ok flag is reset to false when a
        // new scene starts.
        Engine.Clear();
        Join<PauseMenuScript>();
        Engine.Frame(1 / 30f);
        Assert.False(PauseMenuScript.ok);
    }
}
