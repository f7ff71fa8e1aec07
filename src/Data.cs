/*
 * Static helpers that write purchase results to PlayerPrefs and save them at once: coin credits
 * with a purchase record, and an in-app unlock value.
 */
using UnityEngine;

public class Data : MonoBehaviour {

    public static void CoinsAddition(int amount){
        PlayerPrefs.SetInt("Purchased",1);
        PlayerPrefs.SetInt("PurchasedAmount",amount);
        // A missing Coins key reads as 0, so the first purchase starts the total at amount.
        PlayerPrefs.SetInt("Coins",PlayerPrefs.GetInt("Coins")+amount);
        PlayerPrefs.Save();
    }

    public static void LevelUnlockedInAPP(int purchased){
            for(int i=0;i<5;i++){
                 PlayerPrefs.SetInt("inApp",purchased);
                 PlayerPrefs.Save();
            }
    }
}
