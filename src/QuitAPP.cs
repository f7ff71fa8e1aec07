using UnityEngine;
using UnityEngine.SceneManagement;

public class QuitAPP : MonoBehaviour
{
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        // Escape is ignored while a cross-promotion interstitial is showing.
        if (Input.GetKeyDown(KeyCode.Escape) && !CrossPromotion.cp.InterstitialShowing()) //if you press the back button, quit the game
        {
            Application.Quit();
        }
    }
}
