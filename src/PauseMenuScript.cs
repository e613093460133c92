using UnityEngine;

/// <summary>
/// The start button: ok is false when the scene starts and true once the level was started, so
/// SettingScript.okbttn keeps the start button hidden.
/// </summary>
public class PauseMenuScript : MonoBehaviour
{
    public static bool ok;
    public GameObject strtbttn;

    void Start()
    {
        ok = false;
    }

    public void startbttn()
    {
        ok = true;
        strtbttn.SetActive(false);
    }
}
