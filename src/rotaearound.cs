/*
 * Holds a reference to a bus object; Start does nothing with it.
 */
using UnityEngine;

public class rotaearound : MonoBehaviour
{

    public GameObject bus;
    void Start()
    {

    }
}
