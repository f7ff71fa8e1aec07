/*
 * Holds one static coin amount, which InAppBtn grants on paid coin purchases.
 */
using UnityEngine;

public class AppController : MonoBehaviour
{
    public static int inAppCoinsAdded;
}
