using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Settings panel for controls, weather, day/night and sound; each choice is saved to PlayerPrefs
/// and mirrored by exactly one active check mark in its group.
/// </summary>
public class MainMenuSetting : MonoBehaviour {

    public GameObject buttonschecked;
    public GameObject steeringchecked;
    public GameObject tiltchecked;

    public GameObject setting;
    public GameObject mainmenu;

    public GameObject chkday;
    public GameObject chknight;

    public GameObject chkrain;
    public GameObject chksnow;
    public GameObject chksunny;


    public GameObject soundON;
    public GameObject soundOFF;
    public GameObject sound;


    void Start(){

        // Weather is stored as 1 rain, 2 snow, 3 sunny; the default 0 and any other value fall
        // through to sunny, which then saves 3.
        int weather = PlayerPrefs.GetInt ("weather", 0);

        if (weather == 1) {
            Rainclick ();
        } else if (weather == 2) {
            Snowclick ();
        } else {
            Sunnyclick ();
        } 
			


		//Set the Controls options from the PlayerPrefs
        int Controlsoption = PlayerPrefs.GetInt ("Controls", 1);


        //Change the button colors according to the PlayerPrefs
        if (Controlsoption == 1){
			// Calling the click handlers here restores the saved state, but each one also plays
			// the button sound and writes the preference back.
			ButtonsOptionClicked ();
		} else if (Controlsoption == 2){
			SteeringOptionClicked ();
		}
		else{
			// Any stored value other than 1 or 2 selects tilt, so unknown values become 3 once
			// this runs.
			TiltOptionClicked ();
		}
			

		//Set the Day/Night options from the PlayerPrefs
        int daynight = PlayerPrefs.GetInt ("daynight", 1);
        //Change the button colors according to the PlayerPrefs
        if (daynight == 1)
        {
            // Only 1 means day; 2 or anything else shows night.
            dayclick();
        }
        else
        {
            nightclick();
        }

		//Set the sound options from the PlayerPrefs
        int sound = PlayerPrefs.GetInt("sound", 1);
        //Change the button colors according to the PlayerPrefs
        if (sound == 1)
        {
			// Only 1 means on; soundoffclick stores 2, and any value other than 1 is treated as
			// off.
			soundOnclick ();
        }
        else
        {
			soundoffclick();
        }




    }

	public void settingbttn(){//open the settings panel and pause

    // Every handler looks up an object named "buttonclick" by name; it must exist and carry an
    // AudioSource or this throws.
    GameObject buttonclick = GameObject.Find("buttonclick");
    buttonclick.GetComponent<AudioSource>().Play();

		mainmenu.SetActive (false);
        setting.SetActive (true);
		// Time scale 0 freezes anything driven by scaled time while the panel is open; okbttn
		// restores 1.
		Time.timeScale = 0.0f;
	}

	public void okbttn(){//close the settings panel and resume

    GameObject buttonclick = GameObject.Find("buttonclick");
    buttonclick.GetComponent<AudioSource>().Play();

        Time.timeScale = 1.0f;
		setting.SetActive (false);
		mainmenu.SetActive (true);
	}

    public void soundOnclick()
    {
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();

        //Set the sound options to the PlayerPrefs
        PlayerPrefs.SetInt("sound", 1);

        //Change the button colors accordingly
        soundON.SetActive(true);
        soundOFF.SetActive(false);
		// The sound object is toggled together with the check marks, so switching sound off
		// deactivates it rather than muting it.
		sound.SetActive (true);

    }

    public void soundoffclick()
    {
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();

        //Set the sound options to the PlayerPrefs
        PlayerPrefs.SetInt("sound", 2);

        //Change the button colors accordingly
        soundOFF.SetActive(true);
        soundON.SetActive(false);
		sound.SetActive (false);

    }

    public void dayclick()
    {
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();

        //Set the daynight  options to the PlayerPrefs
        PlayerPrefs.SetInt("daynight", 1);

        //Change the button colors accordingly
        chkday.SetActive(true);
        chknight.SetActive(false);
        // This plays whichever AudioSource FindObjectOfType returns first, which may be a
        // different one from the click sound above.
        FindObjectOfType<AudioSource>().Play();
    }

    public void nightclick()
    {
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();

        //Set the daynight options to the PlayerPrefs
        PlayerPrefs.SetInt("daynight", 2);

        //Change the button colors accordingly
        chknight.SetActive(true);
        chkday.SetActive(false);
      
    }

    public void Rainclick()
    {
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();

        //Set the weather option to the PlayerPrefs
        PlayerPrefs.SetInt("weather", 1);

        //Change the button colors accordingly
        chkrain.SetActive(true);
        chksnow.SetActive(false);
        chksunny.SetActive(false);
    }
    public void Snowclick()
    {
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();

        //Set the weather option to the PlayerPrefs
        PlayerPrefs.SetInt("weather", 2);

        //Change the button colors accordingly
        chksnow.SetActive(true);
        chkrain.SetActive(false);
        chksunny.SetActive(false);
    }
    public void Sunnyclick()
    {
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();

        //Set the weather option to the PlayerPrefs
        PlayerPrefs.SetInt("weather", 3);

        //Change the button colors accordingly
        chksunny.SetActive(true);
        chkrain.SetActive(false);
        chksnow.SetActive(false);

    }







    public void ButtonsOptionClicked(){
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();

        //Set the Controls option to the PlayerPrefs
        PlayerPrefs.SetInt ("Controls", 1);
        // The tiltEnabled flag is kept in step with Controls: 1 only for tilt (Controls 3), 0 for
        // buttons and steering.
        PlayerPrefs.SetInt ("tiltEnabled", 0);

		//Change the button colors accordingly
		buttonschecked.SetActive (true);
		steeringchecked.SetActive (false);
		tiltchecked.SetActive (false);
	}


	public void SteeringOptionClicked(){
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();


        //Set the Controls option to the PlayerPrefs
        PlayerPrefs.SetInt ("Controls", 2);
        PlayerPrefs.SetInt ("tiltEnabled", 0);

		//Change the button colors accordingly
		buttonschecked.SetActive (false);
		steeringchecked.SetActive (true);
		tiltchecked.SetActive (false);
	}

	public void TiltOptionClicked(){
        GameObject buttonclick = GameObject.Find("buttonclick");
        buttonclick.GetComponent<AudioSource>().Play();


        //Set the Controls option to the PlayerPrefs
		PlayerPrefs.SetInt ("Controls", 3);
        PlayerPrefs.SetInt ("tiltEnabled", 1);

		//Change the button colors accordingly
		buttonschecked.SetActive (false);
		steeringchecked.SetActive (false);
		tiltchecked.SetActive (true);
	}





}
