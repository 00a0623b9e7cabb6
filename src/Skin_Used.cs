/*
 * Stores the selected skin in PlayerPrefs as seven integer keys, skin_1 to skin_7. Each button
 * method handles one skin. If that skin's key is 0, the method sets it to 1 and sets the other six
 * to 0. These methods never read any key except the pressed skin's own.
 */
using UnityEngine;

public class Skin_Used : MonoBehaviour 
{

	//이미 받아온 스킨을 사용하려고 할 때.
	public void Pressed_Skin1()
	{
		// GetInt returns 0 for a key that was never saved, so the first press on a new install
		// selects this skin. If the skin is already selected (value 1), nothing is written.
		if (PlayerPrefs.GetInt("skin_1") == 0)
		{
			PlayerPrefs.SetInt("skin_1", 1);
			PlayerPrefs.SetInt("skin_2", 0);
			PlayerPrefs.SetInt("skin_3", 0);
			PlayerPrefs.SetInt("skin_4", 0);
			PlayerPrefs.SetInt("skin_5", 0);
			PlayerPrefs.SetInt("skin_6", 0);
			PlayerPrefs.SetInt("skin_7", 0);
		}
	}

	public void Pressed_Skin2()
	{
		if (PlayerPrefs.GetInt("skin_2") == 0)
		{
			// All seven keys are rewritten, so an earlier choice is cleared. For example, if
			// skin_5 was 1, pressing skin 2 leaves skin_2 = 1 and skin_5 = 0.
			PlayerPrefs.SetInt("skin_1", 0);
			PlayerPrefs.SetInt("skin_2", 1);
			PlayerPrefs.SetInt("skin_3", 0);
			PlayerPrefs.SetInt("skin_4", 0);
			PlayerPrefs.SetInt("skin_5", 0);
			PlayerPrefs.SetInt("skin_6", 0);
			PlayerPrefs.SetInt("skin_7", 0);
		}
	}

	public void Pressed_Skin3()
	{
		if (PlayerPrefs.GetInt("skin_3") == 0)
		{
			PlayerPrefs.SetInt("skin_1", 0);
			PlayerPrefs.SetInt("skin_2", 0);
			PlayerPrefs.SetInt("skin_3", 1);
			PlayerPrefs.SetInt("skin_4", 0);
			PlayerPrefs.SetInt("skin_5", 0);
			PlayerPrefs.SetInt("skin_6", 0);
			PlayerPrefs.SetInt("skin_7", 0);
		}
	}

	public void Pressed_Skin4()
	{
		if (PlayerPrefs.GetInt("skin_4") == 0)
		{
			PlayerPrefs.SetInt("skin_1", 0);
			PlayerPrefs.SetInt("skin_2", 0);
			PlayerPrefs.SetInt("skin_3", 0);
			PlayerPrefs.SetInt("skin_4", 1);
			PlayerPrefs.SetInt("skin_5", 0);
			PlayerPrefs.SetInt("skin_6", 0);
			PlayerPrefs.SetInt("skin_7", 0);
		}
	}

	public void Pressed_Skin5()
	{
		if (PlayerPrefs.GetInt("skin_5") == 0)
		{
			PlayerPrefs.SetInt("skin_1", 0);
			PlayerPrefs.SetInt("skin_2", 0);
			PlayerPrefs.SetInt("skin_3", 0);
			PlayerPrefs.SetInt("skin_4", 0);
			PlayerPrefs.SetInt("skin_5", 1);
			PlayerPrefs.SetInt("skin_6", 0);
			PlayerPrefs.SetInt("skin_7", 0);
		}
	}


	public void Pressed_Skin6()
	{
		if (PlayerPrefs.GetInt("skin_6") == 0)
		{
			PlayerPrefs.SetInt("skin_1", 0);
			PlayerPrefs.SetInt("skin_2", 0);
			PlayerPrefs.SetInt("skin_3", 0);
			PlayerPrefs.SetInt("skin_4", 0);
			PlayerPrefs.SetInt("skin_5", 0);
			PlayerPrefs.SetInt("skin_6", 1);
			PlayerPrefs.SetInt("skin_7", 0);
		}
	}


	/// <summary>
	/// Follows the same pattern as the other buttons; only the key that receives 1 differs.
	/// </summary>
	public void Pressed_Skin7()
	{
		if (PlayerPrefs.GetInt("skin_7") == 0)
		{
			PlayerPrefs.SetInt("skin_1", 0);
			PlayerPrefs.SetInt("skin_2", 0);
			PlayerPrefs.SetInt("skin_3", 0);
			PlayerPrefs.SetInt("skin_4", 0);
			PlayerPrefs.SetInt("skin_5", 0);
			PlayerPrefs.SetInt("skin_6", 0);
			PlayerPrefs.SetInt("skin_7", 1);
		}
	}
}
