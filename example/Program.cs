// The start: does the host's part that Unity would, playing one bus stop on the stand-in in stubs/.
// Argument: the SelectedBus whose final position shows after the stop (1 when none is given).
using System;
using System.Linq;
using UnityEngine;

PlayerPrefs.SetInt("SelectedBus", args.Length > 0 ? int.Parse(args[0]) : 1);
BusStopScene scene = new BusStopScene();
Engine.Frame(1 / 30f);
Show("scene starts");

scene.stop.gameObject.SendMessage("OnTriggerEnter", scene.bus.GetComponent<Collider>());
Engine.Frame(1 / 30f);
Show("bus enters the stop");

BusStopScene.PlayUntil(() => scene.parkingCamera.activeSelf, 5);
Show("bus parked");

scene.stop.DoorOpenButtonClicked();
Show("door button pressed");

foreach (GameObject passenger in scene.passengers.Where(p => p.GetComponent<SWS.splineMove>().enabled))
{
    scene.endPosition.SendMessage("OnTriggerEnter", passenger.GetComponent<Collider>());
    Show(passenger.name + " boards");
}

BusStopScene.PlayUntil(() => !scene.bus.GetComponent<Rigidbody>().isKinematic, 5);
Show("bus drives on");

void Show(string step)
{
    Vector3 position = scene.bus.transform.position;
    int final = Array.FindIndex(scene.finalPositions, f => f.activeSelf) + 1;
    Console.WriteLine($"{step,-20} | fill {scene.parkingImage.fillAmount:0.00} | bus ({position.x}, {position.y}, {position.z})"
        + $" kinematic {scene.bus.GetComponent<Rigidbody>().isKinematic} | camera {(scene.mainCamera.activeSelf ? "main" : "parking")}"
        + $" | door {(scene.door.GetBool("open") ? "open" : "closed")} | passengers {ParkingPositionScript.PassengerCount}"
        + $" | final position {(final > 0 ? final.ToString() : "none")} | stop {(GameObject.Find("BusStop") == null ? "gone" : "there")}");
}
