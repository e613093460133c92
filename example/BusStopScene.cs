/*
 * Builds the bus-stop level from new GameObjects and wires them into the ParkingPositionScript on
 * the BusStop object, so the start program and the tests play the same layout. The constructor
 * places and parents the objects and hides those that appear only later. It then hands each object
 * to one of the stop's fields, and PlayUntil advances Engine frames until a condition holds.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>The bus-stop scene, joined as the level would join it: the start plays it, and so do the tests.</summary>
public class BusStopScene
{
    /// <summary>
    /// The Player tag tells the bus apart from the passengers, whose colliders the stop ignores in
    /// the tests.
    /// </summary>
    public GameObject bus = new GameObject("Bus") { tag = "Player" };
    public GameObject mainCamera = new GameObject("MainCamera");
    public GameObject parkingCamera = new GameObject("ParkingCamera");
    public GameObject doorButton = new GameObject("OpenGateButton");
    public Image parkingImage = new GameObject("ParkingImage").AddComponent<Image>();
    public Animator door = new GameObject("BusDoor").AddComponent<Animator>();
    public ParkingPositionScript stop = new GameObject("BusStop").AddComponent<ParkingPositionScript>();
    public GameObject marker = new GameObject("Marker");
    public GameObject[] passengers = new GameObject[3];
    public GameObject endPosition = new GameObject("PassengerEndPosition");
    public GameObject[] finalPositions = new GameObject[5];

    public BusStopScene()
    {
        bus.transform.position = new Vector3(0, 1, 0);
        bus.AddComponent<Collider>();
        bus.AddComponent<Rigidbody>();
        parkingCamera.SetActive(false);
        doorButton.SetActive(false);
        // With the bus at height 1 and the stop at (10, 0, 20), the tests find the parked bus at
        // (10, 1, 20).
        stop.transform.position = new Vector3(10, 0, 20);
        // Marker and Characters hang under the stop, so destroying BusStop removes them with it.
        marker.transform.parent = stop.transform;
        GameObject characters = new GameObject("Characters");
        characters.transform.parent = stop.transform;
        for (int i = 0; i < 3; i++)
        {
            passengers[i] = new GameObject("Passenger" + i) { tag = "passengers" };
            passengers[i].transform.parent = characters.transform;
            passengers[i].AddComponent<Collider>();
            passengers[i].AddComponent<Animator>();
            // Off until the door opens; the start program boards only passengers whose walker is
            // enabled.
            passengers[i].AddComponent<SWS.splineMove>().enabled = false;
        }
        endPosition.AddComponent<PassengerEndPosition>();
        for (int i = 0; i < 5; i++)
        {
            // Index i holds bus i + 1, so SelectedBus 2 shows finalPositions[1].
            finalPositions[i] = new GameObject("bus" + (i + 1) + "FinalPosition");
            finalPositions[i].SetActive(false);
        }
        stop.parkingImage = parkingImage;
        stop.MainCamera = mainCamera;
        stop.ParkingCamera = parkingCamera;
        stop.Buses = new[] { bus };
        stop.Characters = characters;
        stop.OpenGateButton = doorButton;
        stop.bus1FinalPosition = finalPositions[0];
        stop.bus2FinalPosition = finalPositions[1];
        stop.bus3FinalPosition = finalPositions[2];
        stop.bus4FinalPosition = finalPositions[3];
        stop.bus5FinalPosition = finalPositions[4];
        stop.busanim = new[] { door.gameObject };
    }

    /// <summary>Plays frames of 1/30 s until the condition holds, at most the given seconds.</summary>
    public static void PlayUntil(System.Func<bool> condition, float seconds)
    {
        // The condition is checked before each frame, so no frame plays when it already holds; 2
        // seconds allow about 60 frames.
        for (float played = 0; played < seconds && !condition(); played += 1 / 30f)
        {
            Engine.Frame(1 / 30f);
        }
    }
}
