/*
 * On the first entry of an object tagged Firee, hides the game buttons, pauses time and shows the
 * video button; iscomplete blocks any repeats.
 */
using UnityEngine;

public class videoBtnOn : MonoBehaviour
{
    public GameObject videoBtn;

    bool iscomplete = true;

    public void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "Firee" && iscomplete)
        {
            FindObjectOfType<GameplayScript>().HideGameButtons();
            Time.timeScale = 0;
            iscomplete = false;
            videoBtn.SetActive(true);
        }
    }
}
