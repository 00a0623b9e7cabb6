/*
 * A trigger that turns on the touch-animation object and slows time when the blue player enters.
 * The blue player leaving, or the red player entering, hides the object and clears the slow flag.
 */
using UnityEngine;

public class Touch_Anim_ON : MonoBehaviour
{
    //터치 애니메이션 오브젝트
    public GameObject Touch_mode;

     public TouchMovement Touch_B;
    public TouchMovement Touch_R;

    private void OnTriggerEnter2D(Collider2D Subject)
    {
        if ((Subject.tag) == "Player_BLUE")
        {
            Touch_mode.SetActive(true);
            Tutorial.TimeSlow = true;
            //터치무브먼트 활성화 (비활성화상태 제외)
            if (Touch_B.enabled == false || Touch_R.enabled == false)
            {
                // If either TouchMovement is disabled, both are enabled together.
                Touch_B.enabled = true;
                Touch_R.enabled = true;
            }

        }
        
        // The red player entering undoes the blue player's effect even while blue is still inside.
        if ((Subject.tag) == "Player_RED")
        {
            Touch_mode.SetActive(false);
            Tutorial.TimeSlow = false;
        }
    }

    private void OnTriggerExit2D(Collider2D Subject)
    {
        if ((Subject.tag) == "Player_BLUE")
        {
            Touch_mode.SetActive(false);
            Tutorial.TimeSlow = false;
        }
    }
}
