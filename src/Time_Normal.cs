/*
 * After a death, eases Time.timeScale back to 1 and then shows either the continue button or the
 * after-death panel. PlayerCollision raises normalize_frame to start this.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Time_Normal : MonoBehaviour
{
    public GameObject Continue_Button;
    public GameObject After_dead;
    public float Slowdown_Length = 2f;
    public static bool normalize_frame = false;
        void Update()
    {
        
            if (normalize_frame == true)
            {
                //Slowdown_Time
                Time.timeScale += (1f / Slowdown_Length) * Time.unscaledDeltaTime;
                // Clamping makes the exact == 1f test below reachable.
                Time.timeScale = Mathf.Clamp(Time.timeScale, 0f, 1f);
                // Nothing here clears normalize_frame, so these branches run again on every later
                // frame.
                if (Time.timeScale == 1f)
                {
                if (ads_buy.Ads_bought != true)
                    {

                        Debug.Log("Restart");
                    if (Application.internetReachability == NetworkReachability.NotReachable)
                    {
                        GameObject.FindObjectOfType<Restart_Game>().Restart(); //When Player Death Restart game
                        After_dead.SetActive(true);
                    }
                    else
                    {
                        if (Continue.C_P == true && Score_Manager.Score >= 20 && check_ads.ads_rdy == true)
                        {
                            Debug.Log("AAA");
                            Continue_Button.SetActive(true);
                        }
                        else
                        {
                            After_dead.SetActive(true);
                        }
                    }
                }
                else
                {
                    // With Ads_bought set, the continue button needs only C_P and a score of at
                    // least 20, with no connection or ads_rdy check.
                    if (Continue.C_P == true && Score_Manager.Score >= 20)
                    {
                        Debug.Log("AAA");
                        Continue_Button.SetActive(true);
                    }
                    else
                    {
                        After_dead.SetActive(true);
                    }
                }
            }
        }
    }
}
