/*
 * Each frame once ads_buy.Ads_bought is set, swaps the no-ads purchase UI for the restore UI;
 * nothing here reverses the swap.
 */
using UnityEngine;
using UnityEngine.UI;

public class check_if_adsFREE : MonoBehaviour
{

    public GameObject restore_obj;
    public GameObject image_noads;
    public Image noAds;

    public Sprite restoreAds;

    public Button no_ads;
    public Button restore;
    
    void Update()
    {
        if (ads_buy.Ads_bought == true)
        {
            image_noads.SetActive(false);
            noAds.sprite = restoreAds;
            no_ads.enabled = false;
            restore_obj.SetActive(true);
            restore.enabled = true;
        }
    }
}
