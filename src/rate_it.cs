/*
 * When a connection is available, opens the store page for rating, then records rate_app as 1 and
 * hides the panel. Offline, it only logs.
 */
using UnityEngine;

public class rate_it : MonoBehaviour
{
    public GameObject rate_p;
    private string url = "https://play.google.com/store/apps/details?id=com.example.lightgame";

    public void rate()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            Debug.Log("Error. Check internet connection!");
        }
        else
        {
            Application.OpenURL(url);
            PlayerPrefs.SetInt("rate_app",1);
            rate_p.SetActive(false);
        }
    }
}
