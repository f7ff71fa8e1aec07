/*
 * Persists across scenes as a static instance, then after splashTimer seconds loads the main menu.
 * LoadNextScene adds a Fadein prefab under the Canvas object and loads the scene asynchronously
 * through the instance's coroutine. The instance hides its sprite once loading ends.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class next : MonoBehaviour
{

    public bool canshowLogs;

    public string mainMenuName = "01 menu";

    public static next splashInstance;



    public float splashTimer;

    void Start()
    {
        DontDestroyOnLoad(gameObject);

        // LoadNextScene relies on this field, so it must be set before any call.
        splashInstance = this;

		

        AppControllerAds.PutOffLogs = canshowLogs;


        this.Invoke("Fun",splashTimer);


    }

    void Fun()
    {
        LoadNextScene(mainMenuName);
    }

    public static void LoadNextScene(string name)
    {

            object[] parms = new object[1] { name };

            GameObject fade = Instantiate(Resources.Load<GameObject>("Fadein"));

            fade.transform.SetParent(GameObject.Find("Canvas").transform);

            fade.transform.localPosition = Vector3.zero;

            // Started by name so the parameter array passes as a single object argument.
            splashInstance.StartCoroutine("LoadYourAsyncScene", parms);

    }

    IEnumerator LoadYourAsyncScene(object[] parms)
    {
        // The Application loads the Scene in the background as the current Scene runs.

        string name = parms[0].ToString(); 
   
		AsyncOperation asyncLoad = SceneManager.LoadSceneAsync(name);

        // Wait until the asynchronous scene fully loads
        while (!asyncLoad.isDone)
        {
            yield return null;
        }

        GetComponent<SpriteRenderer>().enabled = false;
    }
}
