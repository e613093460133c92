using UnityEngine;

public class FinalPositionScript : MonoBehaviour
{
    /// <summary>
    /// Static so PassengerEndPositionFinalPosition can increment it; Start resets it to 0 for each
    /// scene load.
    /// </summary>
    public static int PassengerCount;

    void Start()
    {
        PassengerCount = 0;
    }
}
