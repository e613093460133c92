using UnityEngine;
using UnityEngine.UI;

public class starrscript : MonoBehaviour
{

    public float times;
    public Text stratt;
    public GameObject panell;
    public GameObject s1, s2, s3;
    public GameObject go;

    void Start()
    {

    }

    void Update()
    {
        times -= Time.deltaTime;
        // The int cast truncates toward zero, so 2.9 shows "2". The text first reads "0" when times
        // drops below 1; the block below then runs once and switches this countdown off.
        stratt.text = ToMinuteSeconds(times);

        // s3, s2 and s1 are switched on in turn, and nothing here switches them off.
        if (stratt.text == "3")
        {
            s3.SetActive(true);
        }
        else if (stratt.text == "2")
        {
            s2.SetActive(true);
        }
        else if (stratt.text == "1")
        {
            s1.SetActive(true);
        }

        if (stratt.text == "0")
        {
            panell.SetActive(false);
            go.SetActive(true);
            // Needs an object tagged "Fire" that has a Rigidbody. Clearing isKinematic hands it to
            // physics.
            GameObject.FindGameObjectWithTag("Fire").GetComponent<Rigidbody>().isKinematic = false;
            FindObjectOfType<GameplayScript>().ShowGameButtons();
            Invoke("goo", 1.8f);
            enabled = false;
        }

    }
    private string ToMinuteSeconds(float time)
    {
        int second = (int)time % 60;

        if (second < 10)
        {
            return "" + second;
        }
        else
        {
            return "" + second;
        }
    }
    public void goo()
    {
        go.SetActive(false);
    }
}
