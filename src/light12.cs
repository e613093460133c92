/*
 * Alternates two lights every half second: lightt shows l1 and schedules lighttt, which shows l2
 * and schedules lightt again in a loop.
 */
using UnityEngine;

public class light12 : MonoBehaviour
{

    public GameObject l1, l2;
    void Start()
    {
        Invoke("lightt", 0f);
    }

    void Update()
    {

    }

    public void lightt()
    {
        l1.SetActive(true);
        l2.SetActive(false);
        Invoke("lighttt", 0.5f);
    }
    public void lighttt()
    {
        l1.SetActive(false);
        l2.SetActive(true);
        Invoke("lightt", 0.5f);
    }
}
