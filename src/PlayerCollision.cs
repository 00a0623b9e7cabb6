/*
 * Handles the player's trigger contacts. A collider whose tag equals TAG ends the run: time slows,
 * blast effects spawn at both players, the players and Spawn_Light go inactive, and
 * Time_Normal.normalize_frame is raised so Time_Normal eases time back and shows the end screen.
 * An "effect" collider plays the stage-up effect and activates Spawnlight after a delay. The
 * unlock checks store skin_N_unlock flags in PlayerPrefs, which Skin_Icon_manager reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PlayerCollision : MonoBehaviour
{
    public GameObject Spawnlight;
    public string TAG;
    public GameObject Spawn_Light;
    public GameObject Player_B;
    public GameObject Player_R;
    public GameObject Prefabs_Blast_BLUE;
    public GameObject Prefabs_Blast_RED;
    public Transform Player_BLUE;
    public Transform Player_RED;
    public GameObject Clear_Optik;
    public float SlowDown_Scale = 0.05f;

    void OnTriggerEnter2D(Collider2D Subject)
    {
        if(Subject.tag == TAG)
        {
            Time.timeScale = SlowDown_Scale;
            // This keeps the physics steps the same per scaled second. With a 0.02 step and a
            // scale of 0.05, fixedDeltaTime becomes 0.001.
            Time.fixedDeltaTime = Time.timeScale * 0.02f;
            Score_Text.Light_num = Score_Manager.Score; //Show << Light Number >>
            Instantiate(Prefabs_Blast_BLUE,Player_BLUE.transform.position,Quaternion.identity); // Create Particle when Player dead
            Instantiate(Prefabs_Blast_RED,Player_RED.transform.position,Quaternion.identity);
            Player_B.SetActive(false); //Delete Player B
            Player_R.SetActive(false); //Delete Player R
            Spawn_Light.SetActive(false);

            Time_Normal.normalize_frame = true;
            FindObjectOfType<Sfx_manager>().Play ("Player_destroy");
        }

        if(Subject.tag == "effect")
        {
            Instantiate(Clear_Optik,this.transform.position,Quaternion.identity);
            FindObjectOfType<Sfx_manager>().Play ("Stage_up");
            StartCoroutine(SetActive());
        }

        //START OF >> Unlock Player's Skin Script
        if(Subject.tag == "effect" && Num_Stage.num == 3 || Score_Manager.Score >= Level_Manager.Level_Num && Num_Stage.num == 3)
        {
            // Because && binds tighter than ||, this runs on an "effect" hit at stage 3, or on any
            // trigger at stage 3 once Score reaches Level_Num. Stages 4 to 7 below set skins 6, 2,
            // 5 and 3 the same way.
            PlayerPrefs.SetInt("skin_4_unlock",1);
            Debug.Log("Skin_2");
        }

        if(Subject.tag == "effect" && Num_Stage.num == 4 || Score_Manager.Score >= Level_Manager.Level_Num && Num_Stage.num == 4)
        {
            PlayerPrefs.SetInt("skin_6_unlock",1);
            Debug.Log("Skin_3");
        }

        if(Subject.tag == "effect" && Num_Stage.num == 5 || Score_Manager.Score >= Level_Manager.Level_Num && Num_Stage.num == 5)
        {
            PlayerPrefs.SetInt("skin_2_unlock",1);
        }

        if(Subject.tag == "effect" && Num_Stage.num == 6 || Score_Manager.Score >= Level_Manager.Level_Num && Num_Stage.num == 6)
        {
            PlayerPrefs.SetInt("skin_5_unlock",1);
            Debug.Log("Skin_4");
        }

        if(Subject.tag == "effect" && Num_Stage.num == 7 || Score_Manager.Score >= Level_Manager.Level_Num && Num_Stage.num == 7)
        {
            PlayerPrefs.SetInt("skin_3_unlock",1);
            Debug.Log("Skin_5");
        }
        //END OF >> Unlock Player's Skin Script

    }
    IEnumerator SetActive()
    {
        // WaitForSeconds counts scaled time, so a slowdown still in effect stretches this
        // 1.3-second wait.
        yield return new WaitForSeconds(1.3f);
        Spawnlight.SetActive(true);
    }
}
