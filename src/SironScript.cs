/*
 * Two buttons toggle a siren: Sirenbtn1 turns it on and swaps to the second button, and Sirenbtn2
 * reverses both.
 */
using UnityEngine;

public class SironScript : MonoBehaviour
{

    public GameObject siren1, siren2, siren;
    void Start()
    {

    }

    void Update()
    {

    }

    public void Sirenbtn1()
    {
        siren1.SetActive(false);
        siren2.SetActive(true);
        siren.SetActive(true);
    }
    public void Sirenbtn2()
    {
        siren1.SetActive(true);
        siren2.SetActive(false);
        siren.SetActive(false);
    }
}
