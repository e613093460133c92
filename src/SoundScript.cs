/*
 * Plays the AudioSource on the object named buttonclick1 whenever an object tagged Player enters
 * this trigger.
 */
using UnityEngine;

public class SoundScript : MonoBehaviour
{

    void Start()
    {

    }

    void Update()
    {

    }
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Player")
        {
            GameObject.Find("buttonclick1").GetComponent<AudioSource>().Play();
        }
    }
}
