using UnityEngine;

/// <summary>
/// The in-game buttons, hidden while a panel or prompt pauses the game and shown again after.
/// </summary>
public class GameplayScript : MonoBehaviour
{
    public GameObject[] buttons;

    public void HideGameButtons()
    {
        foreach (GameObject button in buttons)
        {
            button.SetActive(false);
        }
    }

    public void ShowGameButtons()
    {
        foreach (GameObject button in buttons)
        {
            button.SetActive(true);
        }
    }
}
