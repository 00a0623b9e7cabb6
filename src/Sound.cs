/*
 * Shows a music icon that matches the saved Sound setting. The button flips the setting through
 * Toggle_Sound and then redraws the icon.
 */
using UnityEngine.UI;
using UnityEngine;


public class Sound : MonoBehaviour 
{
	public Image image_music;
	public Sprite Sound_ON;
	public Sprite Sound_OFF;

	public Toggle_Sound toggle_button;




	private void Start()
	{
		UpdateIcon();
	}

	public void Sound_Button()
	{
		toggle_button.Toggle_Button();
		UpdateIcon();
	}

	private void UpdateIcon()
	{
		// A missing Sound key defaults to 1, so the icon shows sound on.
		if (PlayerPrefs.GetInt("Sound", 1) == 1)
		{
			image_music.sprite = Sound_ON;
		}
		else
		{
			image_music.sprite = Sound_OFF;
		}
	}


}
