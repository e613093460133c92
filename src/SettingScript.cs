/*
 * Applies and saves the player's controls, day or night, weather and sound choices as integer
 * PlayerPrefs keys. Start replays the handler for each saved key, and UI buttons call the same
 * handlers, so a choice is saved and shown at once. Day or night is applied before weather, since
 * weather replaces the skybox and lights or rereads that key. settingbttn and okbttn open and
 * close the panel, stopping and restoring game time.
 */
using UnityEngine;

public class SettingScript : MonoBehaviour
{

    public GameObject buttonschecked;
    public GameObject steeringchecked;
    public GameObject tiltchecked;
    public GameObject setting;
    public GameObject Steering;
    public GameObject LeftButton;
    public GameObject RightButton;

    public GameObject Lights;
    public GameObject spotliht;
    public GameObject strtbttn;

    public GameObject chkday, chknight, chkrain, chksnow, chksunny;

    public GameObject[] rain, snow;
    public GameObject[] sound;
    public GameObject daysound, nightsound;

    void Start()
    {
        // GetInt gives 0 for an unsaved key, so a first run picks tilt. Each control handler plays
        // the click sound, so it also sounds at scene load.
        int controloption = PlayerPrefs.GetInt("Controls");
        if (controloption == 1)
        {
            ButtonsOptionClicked();
        }

        else if (controloption == 2)
        {
            SteeringOptionClicked();
        }
        else
        {
            TiltOptionClicked();
        }

        // Only 1 means day; 2, or 0 on a first run, gives night.
        int daynight = PlayerPrefs.GetInt("daynight");
        if (daynight == 1)
        {
            daysound.SetActive(true);
            dayclick();
        }
        else
        {
            nightsound.SetActive(true);
            nightclick();
        }

        // Runs after day or night because rain and snow overwrite its skybox and lights. Sunny,
        // which is also chosen for 0, reapplies them from the saved daynight key.
        int weathercontrol = PlayerPrefs.GetInt("weather");
        if (weathercontrol == 1)
        {
            Rainclick();
        }
        else if (weathercontrol == 2)
        {
            Snowclick();
        }
        else
        {
            Sunnyclick();
        }


        // Only 1 turns sound on, and then it enables just the sound array, leaving the day or
        // night sound as set above. Any other value switches those off too.
        int soundoption = PlayerPrefs.GetInt("sound");
        if (soundoption == 1)
        {
            foreach (var s in sound)
            {
                s.SetActive(true);
            }
        }
        else
        {
            daysound.SetActive(false);
            nightsound.SetActive(false);
            foreach (var s in sound)
            {
                s.SetActive(false);
            }
        }
    }

    void Update()
    {

    }

    public void settingbttn()
    {
        FindObjectOfType<GameplayScript>().HideGameButtons();
        setting.SetActive(true);
        // A time scale of 0 freezes physics and scaled Time.deltaTime while the panel is open;
        // okbttn sets it back to 1.
        Time.timeScale = 0;
    }
    public void okbttn()
    {
        Time.timeScale = 1;
        setting.SetActive(false);
        FindObjectOfType<GameplayScript>().ShowGameButtons();
        // When the static PauseMenuScript.ok flag is set, the start button is hidden as the panel
        // closes.
        if (PauseMenuScript.ok)
        {
            strtbttn.SetActive(false);
        }
    }

    public void dayclick()
    {
        PlayerPrefs.SetInt("daynight", 1);
        chkday.SetActive(true);
        chknight.SetActive(false);
        Material daylight = Resources.Load("day", typeof(Material)) as Material;
        RenderSettings.skybox = daylight;
        Lights.SetActive(true);
        spotliht.SetActive(false);
    }
    public void nightclick()
    {
        PlayerPrefs.SetInt("daynight", 2);
        chknight.SetActive(true);
        chkday.SetActive(false);
        Material nightlight = Resources.Load("night", typeof(Material)) as Material;
        RenderSettings.skybox = nightlight;
        Lights.SetActive(false);
        RenderSettings.ambientLight = Color.gray;
        spotliht.SetActive(true);
    }

    /// <summary>
    /// Rain and snow share the cloud skybox and swap the main lights for the spotlight. Sunny
    /// restores the skybox and lights of the saved day or night choice.
    /// </summary>
    public void Rainclick()
    {
        // Weather codes are 1 for rain, 2 for snow and 3 for sunny; Start treats any other value
        // as sunny.
        PlayerPrefs.SetInt("weather", 1);
        chkrain.SetActive(true);
        chksnow.SetActive(false);
        chksunny.SetActive(false);
        Material cloudy = Resources.Load("cloud", typeof(Material)) as Material;
        RenderSettings.skybox = cloudy;
        Lights.SetActive(false);
        spotliht.SetActive(true);
        foreach (var snows in snow)
        {
            snows.SetActive(false);
        }
        foreach (var rains in rain)
        {
            rains.SetActive(true);
        }
    }

    public void Snowclick()
    {
        PlayerPrefs.SetInt("weather", 2);
        chksnow.SetActive(true);
        chkrain.SetActive(false);
        chksunny.SetActive(false);
        Lights.SetActive(false);
        spotliht.SetActive(true);
        Material cloudy = Resources.Load("cloud", typeof(Material)) as Material;
        RenderSettings.skybox = cloudy;
        foreach (var rains in rain)
        {
            rains.SetActive(false);
        }
        foreach (var snows in snow)
        {
            snows.SetActive(true);
        }
    }

    public void Sunnyclick()
    {
        PlayerPrefs.SetInt("weather", 3);
        chksunny.SetActive(true);
        chkrain.SetActive(false);
        chksnow.SetActive(false);
        // Sunny has no skybox of its own. It reruns dayclick or nightclick, which save daynight as
        // 1 or 2 and restore the lights; anything but 1 gives night.
        if (PlayerPrefs.GetInt("daynight") == 1)
        {
            dayclick();
        }
        else
        {
            nightclick();
        }

        foreach (var rains in rain)
        {
            rains.SetActive(false);
        }
        foreach (var snows in snow)
        {
            snows.SetActive(false);
        }
    }

    public void ButtonsOptionClicked()
    {
        // Finds the object named buttonclick by name on every call; it must exist and be active
        // with an AudioSource, or this line throws.
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("Controls", 1);
        // tiltEnabled is 1 only for the tilt option, so the three handlers keep it in step with
        // Controls.
        PlayerPrefs.SetInt("tiltEnabled", 0);
        buttonschecked.SetActive(true);
        steeringchecked.SetActive(false);
        tiltchecked.SetActive(false);
        // Exactly one control set shows: the side buttons here, the wheel for option 2, and
        // neither for tilt.
        LeftButton.SetActive(true);
        RightButton.SetActive(true);
        Steering.SetActive(false);
    }

    public void SteeringOptionClicked()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("Controls", 2);
        PlayerPrefs.SetInt("tiltEnabled", 0);
        buttonschecked.SetActive(false);
        steeringchecked.SetActive(true);
        tiltchecked.SetActive(false);
        LeftButton.SetActive(false);
        RightButton.SetActive(false);
        Steering.SetActive(true);
    }

    public void TiltOptionClicked()
    {
        GameObject.Find("buttonclick").GetComponent<AudioSource>().Play();
        PlayerPrefs.SetInt("Controls", 3);
        PlayerPrefs.SetInt("tiltEnabled", 1);
        buttonschecked.SetActive(false);
        steeringchecked.SetActive(false);
        tiltchecked.SetActive(true);
        Steering.SetActive(false);
        LeftButton.SetActive(false);
        RightButton.SetActive(false);
    }
}
