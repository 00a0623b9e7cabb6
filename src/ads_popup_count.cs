/*
 * Counts a popup call only when ads_buy.Ads_bought is false.
 */
using UnityEngine;

public class ads_popup_count : MonoBehaviour {
    public void showads()
    {
        if(ads_buy.Ads_bought == false){
        FindObjectOfType<ads_popUP>().show_popAds();
        }
    }
}
