/*
 * On start, shows the rating panel when online, not yet rated and x_Played is a multiple of 3. It
 * hides the panel once rate_app is 1.
 */
using UnityEngine;

public class rate_Manager : MonoBehaviour
{
    public GameObject rate_panel;
    public static int x_Played = 1;
    
    void Start()
    {
        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
        Debug.Log("Error, Check Your Connection"); //Debug Error
        }
        else
        {
            if(PlayerPrefs.GetInt("rate_app") == 0 && x_Played %3 == 0){
            rate_panel.SetActive(true);
        }
    }

    if(PlayerPrefs.GetInt("rate_app") == 1){
            rate_panel.SetActive(false);
        }
    }

}
