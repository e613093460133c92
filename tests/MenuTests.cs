/*
 * Checks the menu scripts: MainMenuSetting restoring and saving the weather, controls, day or
 * night and sound choices in PlayerPrefs and pausing for its settings panel. It also checks
 * SceneManagetScriptLB setting textures and panels, and MenuCamControl easing toward a mount.
 * Choices are seeded in PlayerPrefs before the menu is joined, and one Engine.Frame runs its
 * Start.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest
{
    [Fact]
    public void MainMenuRestoresSavedChoices()
    {
        Sound("buttonclick");
        // The codes as the checks read them: weather 1 rain, 2 snow, 3 sunny; Controls 1 buttons,
        // 2 steering, 3 tilt; daynight 2 night; sound 2 off.
        PlayerPrefs.SetInt("weather", 1);
        PlayerPrefs.SetInt("Controls", 2);
        PlayerPrefs.SetInt("daynight", 2);
        PlayerPrefs.SetInt("sound", 2);
        MainMenuSetting menu = Join<MainMenuSetting>();
        Engine.Frame(1 / 30f);
        Assert.Equal(new[] { true, false, false }, new[] { menu.chkrain.activeSelf, menu.chksnow.activeSelf, menu.chksunny.activeSelf });
        Assert.Equal(new[] { false, true, false }, new[] { menu.buttonschecked.activeSelf, menu.steeringchecked.activeSelf, menu.tiltchecked.activeSelf });
        Assert.Equal(new[] { false, true }, new[] { menu.chkday.activeSelf, menu.chknight.activeSelf });
        Assert.Equal(new[] { false, true, false }, new[] { menu.soundON.activeSelf, menu.soundOFF.activeSelf, menu.sound.activeSelf });
        // Valid saved choices are kept as they were.
        Assert.Equal(2, PlayerPrefs.GetInt("Controls"));
        Assert.Equal(2, PlayerPrefs.GetInt("sound"));
    }

    [Fact]
    public void MainMenuTurnsUnknownWeatherSunnyAndUnknownControlsTilt()
    {
        Sound("buttonclick");
        // 7 is no known control and weather is unset, reading 0, so both fall back and are saved:
        // weather 3, and Controls 3 with tiltEnabled 1.
        PlayerPrefs.SetInt("Controls", 7);
        MainMenuSetting menu = Join<MainMenuSetting>();
        Engine.Frame(1 / 30f);
        Assert.True(menu.chksunny.activeSelf);
        Assert.False(menu.chkrain.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("weather"));
        Assert.True(menu.tiltchecked.activeSelf);
        Assert.False(menu.buttonschecked.activeSelf);
        Assert.Equal(3, PlayerPrefs.GetInt("Controls"));
        Assert.Equal(1, PlayerPrefs.GetInt("tiltEnabled"));
        Assert.True(menu.chkday.activeSelf);
        Assert.True(menu.soundON.activeSelf);
        Assert.Equal(1, PlayerPrefs.GetInt("sound"));
    }

    [Fact]
    public void MainMenuChoiceClicksSavesAndShowsOneCheckMark()
    {
        AudioSource click = Sound("buttonclick");
        MainMenuSetting menu = Join<MainMenuSetting>();
        menu.Snowclick();
        Assert.True(click.isPlaying);
        Assert.Equal(2, PlayerPrefs.GetInt("weather"));
        Assert.Equal(new[] { false, true, false }, new[] { menu.chkrain.activeSelf, menu.chksnow.activeSelf, menu.chksunny.activeSelf });
        menu.ButtonsOptionClicked();
        Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
        // The default 9 tells a stored 0 apart from a missing key.
        Assert.Equal(0, PlayerPrefs.GetInt("tiltEnabled", 9));
        Assert.Equal(new[] { true, false, false }, new[] { menu.buttonschecked.activeSelf, menu.steeringchecked.activeSelf, menu.tiltchecked.activeSelf });
    }

    [Fact]
    public void MainMenuSettingsPanelPausesUntilOk()
    {
        Sound("buttonclick");
        MainMenuSetting menu = Join<MainMenuSetting>();
        // The settings panel stops time at timeScale 0 until ok restores it to 1.
        menu.settingbttn();
        Assert.False(menu.mainmenu.activeSelf);
        Assert.True(menu.setting.activeSelf);
        Assert.Equal(0, Time.timeScale);
        menu.okbttn();
        Assert.True(menu.mainmenu.activeSelf);
        Assert.False(menu.setting.activeSelf);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void MenuSceneSetsTexturesAndShowsOnlyTheMainMenu()
    {
        SceneManagetScriptLB manager = Join<SceneManagetScriptLB>();
        Engine.Frame(1 / 30f);
        Assert.Same(manager.mainTxr, manager.material1.mainTexture);
        Assert.Same(manager.mainTxr2, manager.material2.mainTexture);
        Assert.Same(manager.dirttexr, manager.material3.mainTexture);
        Assert.Same(manager.rock, manager.materialrock.mainTexture);
        // One rock texture serves both rock materials.
        Assert.Same(manager.rock, manager.materialrock1.mainTexture);
        Assert.Same(manager.road, manager.materialroad.mainTexture);
        Assert.False(manager.BusSelection.activeSelf);
        Assert.False(manager.levelSelection.activeSelf);
        Assert.True(manager.MainMenu.activeSelf);
    }

    [Fact]
    public void MenuCameraEasesTowardItsMount()
    {
        MenuCamControl camera = new GameObject("MenuCamera").AddComponent<MenuCamControl>();
        camera.currentMount = new GameObject("Mount").transform;
        camera.currentMount.position = new Vector3(10, 0, 0);
        // y = 1 with w = 0 is a half turn about y, so a rotation part of the way there has y
        // strictly between 0 and 1.
        camera.currentMount.rotation = new Quaternion { y = 1 };
        Engine.Frame(1 / 30f);
        // Two 1/30 s frames take x from 0 to 1.9 toward 10, as if each frame covers a tenth of the
        // gap: 0, 1, 1.9.
        Engine.Frame(1 / 30f);
        Assert.Equal(1.9f, camera.transform.position.x, 3);
        Assert.InRange(camera.transform.rotation.y, 0.1f, 0.9f);
        Transform other = new GameObject("OtherMount").transform;
        other.position = new Vector3(0, 0, -10);
        camera.setMount(other);
        // Toward the new mount at (0, 0, -10), one frame gives x 1.9 - 0.19 = 1.71 and z 0 - 1 =
        // -1, again a tenth of the gap.
        Engine.Frame(1 / 30f);
        Assert.Equal(1.71f, camera.transform.position.x, 3);
        Assert.Equal(-1, camera.transform.position.z, 3);
    }
}
