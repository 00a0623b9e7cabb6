/*
 * A trigger zone sets the shared Tutorial.TimeSlow flag while a blue or red player enters it, and
 * clears it on exit.
 */
using UnityEngine;

public class SlowDown_Area : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D Subject)
    {
        if ((Subject.tag) == "Player_BLUE" || (Subject.tag) == "Player_RED")
        {
            Debug.Log("DDD");
            Tutorial.TimeSlow = true;

        }
    }

    /// <summary>
    /// Either player leaving clears the flag, even if the other is still inside.
    /// </summary>
    private void OnTriggerExit2D(Collider2D Subject)
    {
        if ((Subject.tag) == "Player_BLUE" || (Subject.tag) == "Player_RED")
        {
            Debug.Log("VVV");
            Tutorial.TimeSlow = false;

        }
    }
}
