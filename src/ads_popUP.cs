/*
 * Turns the popup object on for the first call and then every fifth call.
 */
using UnityEngine;

public class ads_popUP : MonoBehaviour {
    public GameObject obj;

    /// <summary>
    /// Static, so the count is shared by all instances.
    /// </summary>
    static int pop_up = 4;

    public void show_popAds()
    {
        if(pop_up % 5 == 0){
            obj.SetActive(true);
        }
        pop_up++;
    }
}
