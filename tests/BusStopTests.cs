/*
 * Plays the bus-stop level through Engine frames and checks it end to end: the parking fill, the
 * camera switch, the door, the boarding and counting of passengers, the departure and the removal
 * of the stop. It also checks the passenger count at the final stop. SendMessage calls take the
 * place of the physics trigger events.
 */
using UnityEngine;
using Xunit;

public class BusStopTests : SceneTest
{
    [Fact]
    public void BusParksTakesThreePassengersAndDrivesOn()
    {
        // Bus 2, so the departure must show finalPositions[1].
        PlayerPrefs.SetInt("SelectedBus", 2);
        BusStopScene scene = new BusStopScene();
        // This first frame runs Awake and Start on the stop before any trigger arrives.
        Engine.Frame(1 / 30f);
        scene.stop.gameObject.SendMessage("OnTriggerEnter", scene.bus.GetComponent<Collider>());
        Engine.Frame(0.5f);
        Assert.Equal(0.5f, scene.parkingImage.fillAmount, 3);
        BusStopScene.PlayUntil(() => scene.parkingCamera.activeSelf, 2);
        // The parked bus takes the stop's x and z and keeps its own height.
        Assert.Equal(new Vector3(10, 1, 20), scene.bus.transform.position);
        Assert.True(scene.bus.GetComponent<Rigidbody>().isKinematic);
        Assert.False(scene.mainCamera.activeSelf);
        Assert.True(scene.doorButton.activeSelf);
        Assert.False(scene.marker.activeSelf);

        scene.stop.DoorOpenButtonClicked();
        Assert.True(scene.door.GetBool("open"));
        Assert.False(scene.doorButton.activeSelf);
        foreach (GameObject passenger in scene.passengers)
        {
            Assert.True(passenger.GetComponent<SWS.splineMove>().enabled);
            Assert.True(passenger.GetComponent<Animator>().GetBool("walk"));
            // Each arrival at the end position hides the passenger and counts it, so the count
            // reaches 3 after the last one.
            scene.endPosition.SendMessage("OnTriggerEnter", passenger.GetComponent<Collider>());
            Assert.False(passenger.activeSelf);
        }
        Assert.Equal(3, ParkingPositionScript.PassengerCount);
        Engine.Frame(1 / 30f);
        Assert.True(scene.door.GetBool("close"));

        // The two waits bracket the departure: the main camera is back after more than 2.9 s but
        // within about 3.1 s.
        BusStopScene.PlayUntil(() => scene.mainCamera.activeSelf, 2.9f);
        Assert.False(scene.mainCamera.activeSelf);
        BusStopScene.PlayUntil(() => scene.mainCamera.activeSelf, 0.2f);
        Assert.True(scene.mainCamera.activeSelf);
        Assert.False(scene.parkingCamera.activeSelf);
        Assert.False(scene.bus.GetComponent<Rigidbody>().isKinematic);
        Assert.True(scene.finalPositions[1].activeSelf);
        // Null means the stop has left the scene or is inactive.
        Assert.Null(GameObject.Find("BusStop"));
    }

    [Fact]
    public void StopIgnoresOtherCollidersAndRestartsTheFillWhenLeft()
    {
        BusStopScene scene = new BusStopScene();
        Engine.Frame(1 / 30f);
        // Wrong pairs, a passenger at the stop and the bus at the end position; neither may change
        // anything.
        scene.stop.gameObject.SendMessage("OnTriggerEnter", scene.passengers[0].GetComponent<Collider>());
        scene.endPosition.SendMessage("OnTriggerEnter", scene.bus.GetComponent<Collider>());
        Engine.Frame(0.5f);
        Assert.Equal(0, scene.parkingImage.fillAmount);
        Assert.Equal(0, ParkingPositionScript.PassengerCount);
        Assert.True(scene.bus.activeSelf);

        scene.stop.gameObject.SendMessage("OnTriggerEnter", scene.bus.GetComponent<Collider>());
        Engine.Frame(0.5f);
        // Leaving drops the fill to 0 and hides the image, so the next entry starts over from 0
        // and reaches only 0.5 after 0.5 s.
        scene.stop.gameObject.SendMessage("OnTriggerExit", scene.bus.GetComponent<Collider>());
        Assert.Equal(0, scene.parkingImage.fillAmount);
        Assert.False(scene.parkingImage.gameObject.activeSelf);
        Engine.Frame(0.5f);
        scene.stop.gameObject.SendMessage("OnTriggerEnter", scene.bus.GetComponent<Collider>());
        Engine.Frame(0.5f);
        Assert.Equal(0.5f, scene.parkingImage.fillAmount, 3);
        Assert.False(scene.parkingCamera.activeSelf);
    }

    [Fact]
    public void SelectedBusOutsideOneToFiveShowsNoFinalPosition()
    {
        PlayerPrefs.SetInt("SelectedBus", 6);
        BusStopScene scene = new BusStopScene();
        Engine.Frame(1 / 30f);
        // Setting the count directly, without parking or boarding, is enough here for the stop to
        // leave within 3.2 s.
        ParkingPositionScript.PassengerCount = 3;
        Play(3.2f);
        Assert.Null(GameObject.Find("BusStop"));
        Assert.All(scene.finalPositions, f => Assert.False(f.activeSelf));
    }

    [Fact]
    public void FinalStopCountsEachPassengerOnly()
    {
        // The 9 checks that FinalPositionScript's Start resets the count, so one passenger gives
        // 1.
        FinalPositionScript.PassengerCount = 9;
        new GameObject("FinalPosition").AddComponent<FinalPositionScript>();
        GameObject end = new GameObject("PassengerEndPositionFinalPosition");
        end.AddComponent<PassengerEndPositionFinalPosition>();
        GameObject passenger = new GameObject("Passenger") { tag = "passengers" };
        GameObject bus = new GameObject("Bus") { tag = "Player" };
        Engine.Frame(1 / 30f);
        end.SendMessage("OnTriggerEnter", passenger.AddComponent<Collider>());
        // The bus carries the Player tag, not passengers, so it is neither counted nor hidden.
        end.SendMessage("OnTriggerEnter", bus.AddComponent<Collider>());
        Assert.Equal(1, FinalPositionScript.PassengerCount);
        Assert.False(passenger.activeSelf);
        Assert.True(bus.activeSelf);
    }
}
