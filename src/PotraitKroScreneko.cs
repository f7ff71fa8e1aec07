/*
 * When isConsent is set, shows the consent panel until acceptance is stored, then shows the next
 * panel and loads the splash scene after one second. It also keeps the screen awake, targets 60
 * fps and sets the camera aspect.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class PotraitKroScreneko : MonoBehaviour
{
    public bool isConsent;

    public GameObject consentObj;
    public GameObject consentNext;

    void OnEnable()
    {
        if (isConsent)
        {
            if (PlayerPrefs.GetInt("Accepted") == 0)
            {
                consentObj.SetActive(true);
            }
            else
            {
                consentObj.SetActive(false);
                consentNext.SetActive(true);
                this.Invoke("test", 1);
            }
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        Application.targetFrameRate = 60;

        Vector2 ratio = AspectRatio.GetAspectRatio(Screen.width, Screen.height);

        Camera.main.aspect = ratio.x / ratio.y; // making camera responsive
    }

    public void AcceptClicked()
    {
        PlayerPrefs.SetInt("Accepted", 1);
        // Re-running OnEnable takes the accepted branch, since the flag is now 1.
        OnEnable();
    }

    void test()
    {
        SceneManager.LoadScene("P-Splash");
    }

}
