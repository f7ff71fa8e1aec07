/*
 * Turns a shop button click into a store purchase request, picking the product id by inappNumber
 * and passing it to the InAppBtn on the OpenIAB object.
 */
using UnityEngine;
using UnityEngine.UI;

public class InAppPurchased : MonoBehaviour {

    public int inappNumber;
    public int coins;

    public GameObject db;
    private Animator anim;

    void Start(){
        anim = GetComponent<Animator>();
    }


    public void Clicked(){

     switch(inappNumber){

      case 0:
      // The coin amount is stored on AppController before the purchase starts; cases 2 and 3 leave
      // it unchanged.
      AppController.inAppCoinsAdded = coins;
      GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("buy_10000_coins");	
      break;

      case 1:
      AppController.inAppCoinsAdded = coins;
      GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("buy_50000_coins");	
      break;

      case 2:
      // The purchase is only requested while RemoveAds is 0 or unset.
      if(PlayerPrefs.GetInt("RemoveAds") == 0){
          GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("buy_pro");	
      }
      break;

      case 3:
      GameObject.Find("OpenIAB").GetComponent<InAppBtn>().PurchaseCall("premium_pack");	
      break;
     }
    }
}
