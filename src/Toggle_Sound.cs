using UnityEngine;

/// <summary>
/// Switches the sound between on and off, saved in "Sound" (a missing key is on).
/// </summary>
public class Toggle_Sound : MonoBehaviour
{
    void Start()
    {
        AudioListener.volume = PlayerPrefs.GetInt("Sound", 1);
    }

    public void Toggle_Button()
    {
        if (PlayerPrefs.GetInt("Sound", 1) == 1)
        {
            PlayerPrefs.SetInt("Sound", 0);
        }
        else
        {
            PlayerPrefs.SetInt("Sound", 1);
        }
        AudioListener.volume = PlayerPrefs.GetInt("Sound");
    }
}
