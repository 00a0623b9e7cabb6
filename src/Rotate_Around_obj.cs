/*
 * Orbits around the Score object's position, about axis (x, y, z), at spd degrees per second.
 */
using UnityEngine;

public class Rotate_Around_obj : MonoBehaviour
{
    public GameObject Score;
    public float spd;
    public int x;
    public int y;
    public int z;
    void Update()
    {
        transform.RotateAround(Score.transform.position, new Vector3(x ,y,z),spd* Time.deltaTime );
    }
}
