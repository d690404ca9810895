using UnityEngine;

/// <summary>
/// This class holds the on-screen driving buttons.
/// </summary>
public class HandlingButtons : MonoBehaviour
{
    /// <summary>
    /// The driving buttons.
    /// </summary>
    public GameObject[] _buttons;

    /// <summary>
    /// Hides the driving buttons.
    /// </summary>
    public void Hide()
    {
        foreach (GameObject button in _buttons)
        {
            button.SetActive(false);
        }
    }
}
