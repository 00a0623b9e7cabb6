/*
 * Spawns effect_s here once whenever another class sets the static clear flag, then resets the
 * flag.
 */
using UnityEngine;

public class Stage_effect : MonoBehaviour
{
   public GameObject effect_s;
   public static bool clear = false;
   public float time_s;

    // Update is called once per frame
    void Update()
    {
        if (clear) {
            Instantiate(effect_s,transform.position,Quaternion.identity);
            clear = false;
        }
    }
}
