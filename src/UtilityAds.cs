/*
 * Static helpers for single-touch input on 2D colliders, screen orientation setup and showing an
 * interstitial ad. The touch helpers convert the first touch from screen to world space with the
 * main camera and compare it with the collider found there. They share the static status and
 * positionVector2 fields, so each call overwrites the last result.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class UtilityAds : MonoBehaviour
{

    public static bool isRewardAd = false;
    public static bool showNoNet = false;
    public static bool AdMobShowed = false;


    /// <summary>
    /// Scratch result reused by the hit-test methods; each call resets it to false first.
    /// </summary>
    static bool status;


    static Vector2 positionVector2;


    public static string potrait = "potrait", landscape = "landscape";

    /// <summary>
    /// Last world position seen by getPositionVector2, kept when no single touch is present.
    /// </summary>
    static Vector2 lastPositionVector2;

    public static int lastScene;

    public static int shapeNum, ColorNum;

    public static bool isClicked_2D(Collider2D collider2D)
    {

        status = false;

        if (Input.touchCount == 1)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Began)
            {
                positionVector2 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
                // Only the one collider OverlapPoint returns is compared;
                // is2dColliderFound_underWorldPositionVector2D checks all overlapping colliders
                // instead.
                status = collider2D == Physics2D.OverlapPoint(positionVector2);
            }

        }

        return status;

    }

    public static bool isClickedUp_2D(Collider2D collider2D)
    {

        status = false;

        if (Input.touchCount == 1)
        {

            if (Input.GetTouch(0).phase == TouchPhase.Ended)
            {
                positionVector2 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);

                status = collider2D == Physics2D.OverlapPoint(positionVector2);
            }

        }

        return status;

    }

    public static bool isCollided_Fast(Collider2D collider2D)
    {
        // Unlike the touch methods, reads the mouse position on each call with no count or phase
        // check.
        positionVector2 = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        return collider2D == Physics2D.OverlapPoint(positionVector2);
    }

    public static TouchPhase getTouched_Phase2D(int touchedIndex)
    {
        return Input.GetTouch(touchedIndex).phase;
    }

    //for one finger touch
    public static bool isTouched()
    {
        return Input.touchCount == 1;
    }

    public static Vector2 getWorldPositionVector2()
    {
        // Requires at least one touch; GetTouch(0) throws when none exists.
        positionVector2 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
        return positionVector2;
    }


    public static Vector2 getPositionVector2()
    {
        if (Input.touchCount == 1)
        {
            lastPositionVector2 = Camera.main.ScreenToWorldPoint(Input.GetTouch(0).position);
        }
        return lastPositionVector2;
    }

    public static bool is2dColliderFound_underWorldPositionVector2D(Vector2 pPosition, Collider2D pCollider2D)
    {
        status = false;

        // Scans every collider at the point, so a match counts even when others overlap it.
        Collider2D[] objects = Physics2D.OverlapPointAll(pPosition);
        for (int i = 0; i < objects.Length; i++)
        {
            if (objects[i] == pCollider2D)
            {
                status = true;
                break;
            }
        }
        return status;
    }

    public static void ShowAds()
    {
        CrossPromotion.cp.ShowInterstitial();
    }


    public static void MobileSettings(string ScreenOrientationType)
    {


        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // Any other string leaves orientation and aspect unchanged; only the sleep timeout is set.
        if (ScreenOrientationType == potrait)
        {
            Screen.orientation = ScreenOrientation.Portrait;
            Camera.main.aspect = 9f / 16f;
        }

        if (ScreenOrientationType == landscape)
        {
            Screen.orientation = ScreenOrientation.LandscapeLeft;
            Camera.main.aspect = 16f / 9f;
        }


    }
}
