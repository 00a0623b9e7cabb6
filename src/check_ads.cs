using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Keeps ads_rdy up to date each frame: whether a rewarded ad can be shown.
/// </summary>
public class check_ads : MonoBehaviour
{
    public static bool ads_rdy;

    void Update()
    {
        ads_rdy = Advertisement.IsReady();
    }
}
