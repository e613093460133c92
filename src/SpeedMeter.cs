/*
 * Each frame reads the saved BusSpeed, shows its absolute value times three as a whole number, and
 * turns a needle in proportion.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpeedMeter : MonoBehaviour
{

    private float BusSpeed;
    private float minSpeed;
    private float maxSpeed = 100;
    public Text busSpeedText;
    public Transform needle;

    private float minangle = 75;
    private float maxAngle = -160;
    private float finalAngle;

    void Start()
    {

    }

    void Update()
    {
        BusSpeed = PlayerPrefs.GetFloat("BusSpeed") * 3;

        if (BusSpeed < 0)
        {
            BusSpeed *= -1;
        }
        busSpeedText.text = ((int)BusSpeed).ToString();

        // For example, a speed of 40 gives 40 / 100 × -160 × 0.5 = -32 degrees, and a speed of 100
        // gives -80.
        finalAngle = (BusSpeed / maxSpeed) * maxAngle * 0.5f;
        needle.transform.localEulerAngles = new Vector3(0, 0, finalAngle);
    }
}
