/*
 * Drives the game's scripts on the stub engine under xUnit, covering the consent gate, splash
 * timing, paid-only store grants, the back key, touch hit tests and mobile settings. xUnit makes a
 * new instance for each test, so the constructor empties the object list, registers the scenes and
 * adds a camera every time. Engine.time, PlayerPrefs, Input, Application.hasQuit and OpenIAB are
 * static and carry over between tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Scenes;
using static UtilityAds;
using static UnityEngine.SceneManagement.SceneManager;

public class GameTests
{
    public GameTests()
    {
        Engine.objects.Clear();
        Register();
        // LoadScene drops this camera along with every object not kept; Consent builds its own
        // camera.
        new GameObject("Main Camera").AddComponent<Camera>();
    }

    [Fact]
    public void ConsentGateOpensOnceTickedAndAccepted()
    {
        LoadScene("Consent");
        Press("Toggle");
        Press("Accept");
        // 9/16 is the stub screen's 1080 by 1920.
        Assert.Equal(9f / 16f, Camera.main.aspect);
        Engine.Frame(1);
        Assert.Equal("P-Splash", activeScene);
    }

    [Fact]
    public void SplashFadesIntoMenuAfterItsTimer()
    {
        LoadScene("P-Splash");
        Engine.Frame(0);
        // Frame times add up: 1.75 s after Start is short of the 2 s splashTimer, and the next
        // 0.25 s reaches it.
        Engine.Frame(1.75f);
        Assert.Null(GameObject.Find("Fadein(Clone)"));
        Engine.Frame(.25f);
        Assert.Equal("Canvas", GameObject.Find("Fadein(Clone)").transform.parent.gameObject.name);
        Engine.Frame(0);
        Assert.False(GameObject.Find("Splash").GetComponent<SpriteRenderer>().enabled);
        Assert.Equal("01 menu", activeScene);
    }

    [Fact]
    public void StoreGrantsOnlyWhatIsPaid()
    {
        LoadScene("01 menu");
        // The unpaid first press is expected to add nothing, so Coins 60000 is the 10000 plus
        // 50000 of the paid presses. Six presses are made but only five Purchase calls are
        // expected.
        Press("Coins 10000");
        OpenIAB.paid = true;
        foreach (var button in storeButtons.Append("Remove ads")) Press(button);
        OpenIAB.paid = false;
        Assert.Equal(new[] { 60000, 50000, 1, 1 }, new[] { "Coins", "PurchasedAmount", "RemoveAds", "inApp" }.Select(PlayerPrefs.GetInt));
        Assert.Equal(5, OpenIAB.asked.Count);
    }

    [Fact]
    public void BackQuitsUnlessAnInterstitialShows()
    {
        LoadScene("01 menu");
        ShowAds();
        Input.keyDown = KeyCode.Escape;
        Engine.Frame(0);
        Assert.False(Application.hasQuit);
        CrossPromotion.cp.CloseInterstitial();
        Input.keyDown = KeyCode.Escape;
        Engine.Frame(0);
        Assert.True(Application.hasQuit);
    }

    [Fact]
    public void TouchHelpersFindTheColliderUnderTheTouch()
    {
        Collider2D centre = new GameObject("Centre").AddComponent<Collider2D>(), beside = new GameObject("Beside").AddComponent<Collider2D>();
        beside.transform.localPosition = new Vector2(.75f, 0);
        // The point (540, 960) is the screen centre, which the aspect-1 camera maps to (0, 0):
        // inside Centre's box, and 0.75 from Beside, past its 0.5 half-width.
        Input.touches = new[] { new Touch(TouchPhase.Began, new Vector2(540, 960)) };
        Assert.True(isClicked_2D(centre) && !isClicked_2D(beside) && !isClickedUp_2D(centre));
        // The point (620, 960) maps to about (0.74, 0), which is inside Beside's box only.
        Input.touches = new[] { new Touch(TouchPhase.Ended, new Vector2(620, 960)) };
        Assert.True(isClickedUp_2D(beside));
        var touched = getPositionVector2();
        Input.touches = Input.touches.Concat(Input.touches).ToArray();
        Assert.True(touched.x > .5f && touched == getPositionVector2() && !isClickedUp_2D(beside));
        Input.mousePosition = new Vector2(540, 960);
        // The point (.4, 0) lies inside both boxes, 0.4 and 0.35 from their centres.
        Assert.True(isCollided_Fast(centre) && is2dColliderFound_underWorldPositionVector2D(new Vector2(.4f, 0), beside));
    }

    [Fact]
    public void MobileSettingsBothWays()
    {
        MobileSettings(landscape);
        // The ratios 16/9 and 9/16 are 1080 by 1920 taken either way round.
        Assert.Equal((ScreenOrientation.LandscapeLeft, 16f / 9f), (Screen.orientation, Camera.main.aspect));
        MobileSettings(potrait);
        Assert.Equal((ScreenOrientation.Portrait, 9f / 16f, SleepTimeout.NeverSleep), (Screen.orientation, Camera.main.aspect, Screen.sleepTimeout));
    }
}
