/*
 * Spawns particle here each time elapsed time passes timePast, then advances timePast by
 * Time_time, giving a fixed interval.
 */
using UnityEngine;

public class Spawn_Particle : MonoBehaviour
{
    public GameObject particle;
    public float times;
    public float timePast;
    public float Time_time;
    void Update()
    {
        times += Time.deltaTime;
        if (times >= timePast) {
            timePast +=Time_time;
            Instantiate(particle, transform.position, Quaternion.identity);
        }
        
        
    }
}
