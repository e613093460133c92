/*
 * Runs one parking stop. When the player stays inside this trigger for about a second, every bus
 * is snapped onto it and frozen, and the parking camera and gate button appear. Pressing the
 * button opens the doors and starts three characters walking. Once the shared static
 * PassengerCount reaches 3, the doors close. Three seconds later the main camera and bus physics
 * return, the selected bus's final-position object is activated, and this object is destroyed.
 */
using UnityEngine;
using UnityEngine.UI;

public class ParkingPositionScript : MonoBehaviour
{
    /// <summary>
    /// Set and cleared by the Player trigger; together with isReadyTostartParking it decides
    /// whether Update fills the bar or activates parking.
    /// </summary>
    private bool isInParkingPosition;
    /// <summary>
    /// Set in ActivateParking and never cleared here, so parking activates at most once for this
    /// object.
    /// </summary>
    private bool isReadyTostartParking;

    public Image parkingImage;
    public GameObject MainCamera;
    public GameObject ParkingCamera;
    public GameObject[] Buses;

    public GameObject Characters;

    public GameObject OpenGateButton;
    /// <summary>
    /// Static, so every instance shares it; PassengerEndPosition increments it and Start resets it
    /// to 0.
    /// </summary>
    public static int PassengerCount;

    /// <summary>
    /// Makes closegateanim fire once when the count reaches 3 instead of on every frame after.
    /// </summary>
    private bool isPassengerIsInTheBus;

    public GameObject bus1FinalPosition;
    public GameObject bus2FinalPosition;
    public GameObject bus3FinalPosition;
    public GameObject bus4FinalPosition;
    public GameObject bus5FinalPosition;

    public GameObject[] busanim;


    void Start()
    {
        PassengerCount = 0;
        isPassengerIsInTheBus = false;

        isInParkingPosition = false;
        isReadyTostartParking = false;
    }

    void Update()
    {

        // fillAmount grows by elapsed seconds, so without an exit the bar fills in about one
        // second, since Unity clamps it at 1. The else branch then activates parking.
        if (isInParkingPosition && parkingImage.fillAmount < 1 && !isReadyTostartParking)
        {
            parkingImage.fillAmount += Time.deltaTime;
        }
        else if (isInParkingPosition && !isReadyTostartParking)
        {
            ActivateParking();
        }

        if (PassengerCount == 3 && isPassengerIsInTheBus == false)
        {
            closegateanim();
        }
			
    }

    void closegateanim()
    {
                foreach (GameObject busanims in busanim)
                {
                    busanims.GetComponent<Animator>().SetBool("close", true);
                    busanims.GetComponent<Animator>().SetBool("open", false);
                }
                isPassengerIsInTheBus = true;
                
                // DriveBusAgain runs three seconds of scaled game time later.
                Invoke("DriveBusAgain", 3);
            }

    void DriveBusAgain()
    {
       
                             foreach (GameObject busanims in busanim)
                {
                    busanims.GetComponent<Animator>().SetBool("open", false);
                    busanims.GetComponent<Animator>().SetBool("close", true);
                }
                
            
                MainCamera.SetActive(true);
                ParkingCamera.SetActive(false);

                foreach (GameObject bus in Buses)
                {
                    bus.GetComponent<Rigidbody>().isKinematic = false;
                }

                // Defaults to 1; a value outside 1 to 5 activates no final position.
                int SelectedBus = PlayerPrefs.GetInt("SelectedBus", 1);

                if (SelectedBus == 1)
                {
                    bus1FinalPosition.SetActive(true);
                }
                else if (SelectedBus == 2)
                {
                    bus2FinalPosition.SetActive(true);
                }
                else if (SelectedBus == 3)
                {
                    bus3FinalPosition.SetActive(true);
                }
                else if (SelectedBus == 4)
                {
                    bus4FinalPosition.SetActive(true);
                }
                else if (SelectedBus == 5)
                {
                    bus5FinalPosition.SetActive(true);
                }

                // Destroying this object ends its Update and trigger handling for the rest of the
                // scene.
                Destroy(this.gameObject);

    }

    void ActivateParking()
    {
        parkingImage.fillAmount = 0;
        isReadyTostartParking = true;

        foreach (GameObject bus in Buses)
        {
            // Only x and z come from the trigger, so each bus keeps its own height. Kinematic
            // stops physics from moving the parked buses until DriveBusAgain releases them.
            bus.transform.position = new Vector3(transform.position.x, bus.transform.position.y, transform.position.z);
			bus.transform.rotation = transform.rotation;
            bus.GetComponent<Rigidbody>().isKinematic = true;
        }

        MainCamera.SetActive(false);
        ParkingCamera.SetActive(true);
        OpenGateButton.SetActive(true);

        // Needs at least one child; the first child is hidden whatever it is.
        transform.GetChild(0).gameObject.SetActive(false);


    }

    public void DoorOpenButtonClicked()
    {
			foreach (GameObject busanims in busanim)
			{
				busanims.GetComponent<Animator>().SetBool("open", true);
			}
        
        // Expects a child named Characters with at least three children, each carrying splineMove
        // and Animator.
        GameObject characters = transform.Find ("Characters").gameObject;
		print ("vv");

			characters.transform.GetChild (0).GetComponent<SWS.splineMove> ().enabled = true;
			characters.transform.GetChild (1).GetComponent<SWS.splineMove> ().enabled = true;
			characters.transform.GetChild (2).GetComponent<SWS.splineMove> ().enabled = true;

			characters.transform.GetChild (0).GetComponent<Animator> ().SetBool ("walk", true);
			characters.transform.GetChild (1).GetComponent<Animator> ().SetBool ("walk", true);
			characters.transform.GetChild (2).GetComponent<Animator> ().SetBool ("walk", true);



        OpenGateButton.SetActive(false);
    }

    private void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Collider>().tag.Equals("Player"))
        {
            isInParkingPosition = true;
            parkingImage.gameObject.SetActive(true);
            print("Enter" + isInParkingPosition);
        }
    }

    private void OnTriggerExit(Collider other)
    {
        if (other.GetComponent<Collider>().tag.Equals("Player"))
        {
            isInParkingPosition = false;
            // Leaving empties the bar, so the player must wait the full second again on re-entry.
            parkingImage.fillAmount = 0;
            parkingImage.gameObject.SetActive(false);
            print("exit" + isInParkingPosition);
        }
    }
}
