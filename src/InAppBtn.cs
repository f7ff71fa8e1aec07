/*
 * Buys a SKU through OpenIAB.Purchase and grants nothing unless that returns true. On success,
 * buy_pro sets RemoveAds to 1, premium_pack calls Data.LevelUnlockedInAPP(1), and any other SKU
 * passes AppController.inAppCoinsAdded to Data.CoinsAddition.
 */
using UnityEngine;

public class InAppBtn : MonoBehaviour
{
    public void PurchaseCall(string sku)
    {
        if (!OpenIAB.Purchase(sku))
        {
            return;
        }
        switch (sku)
        {
            case "buy_pro":
                PlayerPrefs.SetInt("RemoveAds", 1);
                break;
            case "premium_pack":
                Data.LevelUnlockedInAPP(1);
                break;
            default:
                Data.CoinsAddition(AppController.inAppCoinsAdded);
                break;
        }
    }
}
