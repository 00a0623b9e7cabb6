/*
 * Restart sets a save flag, counts a play for rate_Manager while rate_app is zero, resets the
 * shared static game state to its starting values, then reloads the current scene.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Restart_Game : MonoBehaviour
{
    public void Restart () {
        if (PlayerPrefs.GetInt("Save_state", 0) == 0) {
            PlayerPrefs.SetInt("Save_state",1);
        }
        if (PlayerPrefs.GetInt("rate_app") == 0) {
            rate_Manager.x_Played += 1;
        }
        Camera_Player.rotation_Cam = new Vector3(0f, 0f, 0f);
        Camera_Player.rotate = false;

        MoveForward.Speed = 20f;
        Score_Manager.Score = 0;
        Score_Text.Light_num = 0;
        Num_Stage.num = 0;
        SpawnLight.min = 0.6f;
        SpawnLight.max = 0.6f;
        Light_Void.NEWBEST =true;
        Continue.C_P = true;
        // Statics survive a scene reload, which is why they are reset above.
        SceneManager.LoadScene(SceneManager.GetActiveScene().name);
        Time_Normal.normalize_frame = false;
    }
}
