using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// The Continue button: once a run, after a rewarded ad watched to the end (none once ads are
/// bought), clears the track and brings the players back behind the countdown.
/// </summary>
public class Continue : MonoBehaviour
{
    public static bool C_P = true;
    public GameObject Continue_Button;
    public GameObject Player_B;
    public GameObject Player_R;
    public GameObject Play_AfterPause;

    public void Continue_Game()
    {
        if (ads_buy.Ads_bought)
        {
            Go_On(true);
        }
        else
        {
            Advertisement.ShowRewarded(Go_On);
        }
    }

    private void Go_On(bool watched)
    {
        if (!watched)
        {
            return;
        }
        C_P = false;
        Time_Normal.normalize_frame = false;
        foreach (Light_Void light in FindObjectsOfType<Light_Void>())
        {
            Destroy(light.gameObject);
            Destroy(light.Prefab_Light_num);
        }
        Continue_Button.SetActive(false);
        Player_B.SetActive(true);
        Player_R.SetActive(true);
        Play_AfterPause.SetActive(true);
    }
}
