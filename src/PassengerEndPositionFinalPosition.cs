using UnityEngine;

public class PassengerEndPositionFinalPosition : MonoBehaviour
{

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    /// <summary>
    /// Same as PassengerEndPosition but feeds FinalPositionScript's counter, for the final stop.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.GetComponent<Collider>().tag.Equals("passengers"))
        {
            FinalPositionScript.PassengerCount++;
            other.gameObject.SetActive(false);

        }
    }
}
