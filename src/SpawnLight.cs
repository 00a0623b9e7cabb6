using UnityEngine;

/// <summary>
/// Spawns one of its light prefabs, at random, in one of the two mirrored lanes every min to max
/// seconds of game time while its object is active.
/// </summary>
public class SpawnLight : MonoBehaviour
{
    public GameObject[] Lights;
    public float Lane_x = 1.5f;
    public static float min = 0.6f;
    public static float max = 0.6f;
    private float timer;

    void Start()
    {
        timer = Random.Range(min, max);
    }

    void Update()
    {
        timer -= Time.deltaTime;
        if (timer <= 0)
        {
            timer = Random.Range(min, max);
            float x = Random.Range(0, 2) == 0 ? -Lane_x : Lane_x;
            Instantiate(Lights[Random.Range(0, Lights.Length)], new Vector3(x, transform.position.y, transform.position.z), Quaternion.identity);
        }
    }
}
