/*
 * Keeps one instance alive across scenes. Every frame it writes each skin and unlock flag back to
 * PlayerPrefs as 0 or 1. The write-back creates any missing keys, with skin_1 defaulting to 1 and
 * all the others to 0, so the other skin scripts see only these two values.
 */
using UnityEngine;

public class Skin_Manager : MonoBehaviour
{
    /// <summary>
    /// This is shared across all copies, and the first Awake to run claims it.
    /// </summary>
    private static Skin_Manager Instance = null;
    private void Awake()
    {
        // A second copy, for example one from reloading a scene that holds it, destroys its own
        // GameObject, so only the first copy survives.
        if(Instance != null)
        {
            Destroy(this.gameObject);
        }
        else
        {
            Instance = this;
            DontDestroyOnLoad(this.gameObject);
        }
    }
    void Update()
    {
        // For example, a missing key reads as 1 and is stored as 1, a stored 0 stays 0, and a
        // stored 5 becomes 0.
        if(PlayerPrefs.GetInt("skin_1",1) == 1)
        {
            PlayerPrefs.SetInt("skin_1",1);
        }
        else
        {
            PlayerPrefs.SetInt("skin_1",0);
        }

        // For skins 2 to 7 the test is against 0, so a stored 5 becomes 1, the reverse of skin_1.
        if(PlayerPrefs.GetInt("skin_2") == 0)
        {
            PlayerPrefs.SetInt("skin_2",0);
        }
        else{
            PlayerPrefs.SetInt("skin_2",1);
        }

        if(PlayerPrefs.GetInt("skin_3") == 0)
        {
            PlayerPrefs.SetInt("skin_3",0);
        }
        else{
            PlayerPrefs.SetInt("skin_3",1);
        }

        if(PlayerPrefs.GetInt("skin_4") == 0)
        {
            PlayerPrefs.SetInt("skin_4",0);
        }
        else{
            PlayerPrefs.SetInt("skin_4",1);
        }

        if(PlayerPrefs.GetInt("skin_5") == 0)
        {
            PlayerPrefs.SetInt("skin_5",0);
        }
        else{
            PlayerPrefs.SetInt("skin_5",1);
        }

        if(PlayerPrefs.GetInt("skin_6") == 0)
        {
            PlayerPrefs.SetInt("skin_6",0);
        }
        else{
            PlayerPrefs.SetInt("skin_6",1);
        }

        if(PlayerPrefs.GetInt("skin_7") == 0)
        {
            PlayerPrefs.SetInt("skin_7",0);
        }
        else{
            PlayerPrefs.SetInt("skin_7",1);
        }
        
        //START OF >> Unlock Player's Skin Script
        if(PlayerPrefs.GetInt("skin_2_unlock",0) == 0)
        {
            PlayerPrefs.SetInt("skin_2_unlock",0);
        }
        else{
            PlayerPrefs.SetInt("skin_2_unlock",1);
        }

        if(PlayerPrefs.GetInt("skin_3_unlock",0) == 0)
        {
            PlayerPrefs.SetInt("skin_3_unlock",0);
        }
        else{
            PlayerPrefs.SetInt("skin_3_unlock",1);
        }

        if(PlayerPrefs.GetInt("skin_4_unlock",0) == 0)
        {
            PlayerPrefs.SetInt("skin_4_unlock",0);
        }
        else{
            PlayerPrefs.SetInt("skin_4_unlock",1);
        }

        if(PlayerPrefs.GetInt("skin_5_unlock",0) == 0)
        {
            PlayerPrefs.SetInt("skin_5_unlock",0);
        }
        else{
            PlayerPrefs.SetInt("skin_5_unlock",1);
        }

        if(PlayerPrefs.GetInt("skin_6_unlock",0) == 0)
        {
            PlayerPrefs.SetInt("skin_6_unlock",0);
        }
        else{
            PlayerPrefs.SetInt("skin_6_unlock",1);
        }

        if(PlayerPrefs.GetInt("skin_7_unlock",0) == 0)
        {
            PlayerPrefs.SetInt("skin_7_unlock",0);
        }
        else{
            PlayerPrefs.SetInt("skin_7_unlock",1);
        }
        //END OF >> Unlock Player's Skin Script
    }
}
