using UnityEngine;

/// <summary>
/// Follows the players up the track at a fixed offset; its angles turn while rotate is on.
/// </summary>
public class Camera_Player : MonoBehaviour
{
    public Transform Player;
    public float Rotate_Speed = 10f;
    public static Vector3 rotation_Cam = new Vector3(0f, 0f, 0f);
    public static bool rotate = false;
    private Vector3 offset;

    void Start()
    {
        offset = transform.position - Player.position;
    }

    void Update()
    {
        transform.position = Player.position + offset;
        if (rotate)
        {
            rotation_Cam.z += Rotate_Speed * Time.deltaTime;
        }
        transform.eulerAngles = rotation_Cam;
    }
}
