/*
 * Counts each object tagged passengers that reaches this trigger into the parking stop's shared
 * total, then hides it.
 */
using UnityEngine;

public class PassengerEndPosition : MonoBehaviour
{

    public GameObject cha;

    void Start()
    {

    }


    void Update()
    {   

    }

   void OnTriggerEnter(Collider other)
   {
       if (other.GetComponent<Collider>().tag.Equals("passengers"))
        {
            ParkingPositionScript.PassengerCount++;
            other.gameObject.SetActive(false);

        }

    }

}
