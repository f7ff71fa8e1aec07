// The host: builds what the scenes hold, runs frames and presses what a player would.
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

// LoadScene looks the name up in SceneManager.scenes, so the builders must be registered before
// the first load.
Scenes.Register();
SceneManager.LoadScene("Consent");
Run(0, "first start");
Scenes.Press("Toggle");
Run(0, "box ticked");
// Accept was built non-interactable, so this click reaches AcceptClicked only if the toggle press
// has made it interactable.
Scenes.Press("Accept");
Run(1, "accepted, 1 s later");
Run(1, "splash started");
Run(2, "its 2 s over, fading in");
Run(0, "next frame");
// Press throws on a name that has no active object, because Find then returns null.
foreach (var button in Scenes.storeButtons) Scenes.Press(button);
Run(0, "store buttons pressed");
UtilityAds.ShowAds();
// Frame clears keyDown at its end, so the key is set again before each frame that should see it.
Input.keyDown = KeyCode.Escape;
Run(0, "back pressed while an interstitial shows");
CrossPromotion.cp.CloseInterstitial();
Input.keyDown = KeyCode.Escape;
Run(0, "back pressed with none");

void Run(float seconds, string step)
{
    Engine.Frame(seconds);
    // The test ?.enabled != false keeps objects that have no SpriteRenderer, since null is not
    // false, and hides only those whose renderer is disabled.
    System.Console.WriteLine($"{Engine.time} s {SceneManager.activeScene}: {step}; coins {PlayerPrefs.GetInt("Coins")}, quit {Application.hasQuit}, shown "
    + string.Join(", ", Engine.objects.Where(g => g.activeSelf && g.GetComponent<SpriteRenderer>()?.enabled != false).Select(g => g.name)));
}

public static class Scenes
{
    public static string[] storeButtons = { "Coins 10000", "Coins 50000", "Remove ads", "Premium pack" };

    public static void Register()
    {
        SceneManager.scenes["Consent"] = Consent;
        SceneManager.scenes["P-Splash"] = Splash;
        SceneManager.scenes["01 menu"] = Menu;
    }

    static void Consent()
    {
        NewObject("Main Camera").AddComponent<Camera>();
        var consent = NewObject("Consent");
        var toggle = NewObject("Toggle").AddComponent<toggleOnOff>();
        toggle.myToggle = NewObject("Tick", false);
        toggle.accepted = NewObject("Accept").AddComponent<Button>();
        toggle.accepted.interactable = false;
        toggle.gameObject.AddComponent<Button>().onClick = toggle.ToggleClicked;
        // The gate is made inactive and switched on only after its fields are set. AddComponent on
        // an active object calls OnEnable at once, while SetActive(true) on an inactive one calls
        // it later, with isConsent and both objects already filled in.
        var gate = NewObject("Screen", false).AddComponent<PotraitKroScreneko>();
        gate.isConsent = true;
        gate.consentObj = consent;
        gate.consentNext = NewObject("Loading", false);
        toggle.accepted.onClick = gate.AcceptClicked;
        gate.gameObject.SetActive(true);
    }

    static void Splash()
    {
        NewObject("Canvas");
        NewObject("Splash").AddComponent<SpriteRenderer>().gameObject.AddComponent<next>().splashTimer = 2;
    }

    static void Menu()
    {
        NewObject("OpenIAB").AddComponent<InAppBtn>();
        NewObject("Back").AddComponent<QuitAPP>();
        for (int i = 0; i < 4; i++)
        {
            var store = NewObject(storeButtons[i]).AddComponent<InAppPurchased>();
            store.inappNumber = i;
            // Amounts follow storeButtons by index, so the last two entries carry 0.
            store.coins = new[] { 10000, 50000, 0, 0 }[i];
            store.gameObject.AddComponent<Button>().onClick = store.Clicked;
        }
    }

    /// <summary>
    /// Inactive objects are skipped by Find and are never ticked.
    /// </summary>
    static GameObject NewObject(string name, bool active = true) => new GameObject(name) { activeSelf = active };

    public static void Press(string button) => GameObject.Find(button).GetComponent<Button>().Click();
}
