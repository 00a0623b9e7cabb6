/*
 * Raises both players from y_B and y_R up to 0 at 20 units per second, then enables MF and
 * disables P_0p so the rise stops.
 */
using UnityEngine;

public class Player_0position : MonoBehaviour
{
    public Transform Player_B;
    public Transform Player_R;
    public float y_B = -10f;
    public float y_R = -10f;
    public MoveForward MF;
    public Player_0position P_0p;

    void Update()
    {
        Player_B.transform.position = new Vector3(Player_B.transform.position.x,y_B,Player_B.transform.position.z);
        Player_R.transform.position = new Vector3(Player_R.transform.position.x,y_R,Player_R.transform.position.z);
        
        // From the default of -10, this takes 0.5 seconds, or about 30 frames at 60 fps.
        y_B += 20 * Time.deltaTime;
        y_R += 20 * Time.deltaTime;

        // When either value reaches 0, both snap to 0, which removes any overshoot from a long
        // frame.
        if(y_B >= 0 || y_R >= 0)
        {
            MF.enabled = true;
            y_B = 0;
            y_R = 0;
            Player_B.transform.position = new Vector3(Player_B.transform.position.x,y_B,Player_B.transform.position.z);
            Player_R.transform.position = new Vector3(Player_R.transform.position.x,y_R,Player_R.transform.position.z);
            if(y_R == 0 && MF.enabled == true)
            {
                P_0p.enabled = false;
            }
        }
    }
}
