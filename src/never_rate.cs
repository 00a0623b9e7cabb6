/*
 * Stores rate_app as 1, which stops rate_Manager from showing the rating panel, then hides the
 * panel.
 */
using UnityEngine;

public class never_rate : MonoBehaviour
{
    public GameObject rate_p;

    public void never()
    {
        PlayerPrefs.SetInt("rate_app",1);
        rate_p.SetActive(false);
    }
    
}
