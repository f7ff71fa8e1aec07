/*
 * Each click flips the toggle object's visibility and the accept button's interactability
 * together, keeping them in step.
 */
using UnityEngine;
using UnityEngine.UI;

public class toggleOnOff : MonoBehaviour
{
    public static bool isAgeToggled, isPrivacyToggled;
    public bool isAgeToggle;
    public GameObject myToggle;
    public Button accepted;

    public void ToggleClicked()
    {
        myToggle.SetActive(!myToggle.activeSelf);
        accepted.interactable = !accepted.interactable;
    }
}
