/*
 * A button handler opens the configured link; the reachability check afterwards only logs a
 * message.
 */
using UnityEngine;

public class ads_link : MonoBehaviour {
    public string link;

    public void Open_URL()
    {

        Application.OpenURL(link);

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {

            Debug.Log("Please_online");
            return;
        }

    }
}
