using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// The remove-ads purchase, product "no_ads": Ads_bought is set only from the store's answers.
/// </summary>
public class ads_buy : MonoBehaviour
{
    public static bool Ads_bought;
    private string product = "no_ads";

    void Start()
    {
        Ads_bought = Store.Holds(product);
    }

    public void Buy_NoAds()
    {
        Store.Buy(product, paid =>
        {
            if (paid)
            {
                Ads_bought = true;
            }
        });
    }

    public void Restore()
    {
        Ads_bought = Store.Holds(product);
    }
}
