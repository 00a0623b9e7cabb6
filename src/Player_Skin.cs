/*
 * Each frame, applies the chosen skin sprite to both player renderers, using the skin_1 to skin_7
 * flags in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;


public class Player_Skin : MonoBehaviour
{
    public SpriteRenderer Skin_B;
    public SpriteRenderer Skin_R;

    public Sprite Skin_1;
    public Sprite Skin_2;
    public Sprite Skin_3;
    public Sprite Skin_4;
    public Sprite Skin_5;
    public Sprite Skin_6;
    public Sprite Skin_7;

    // Update is called once per frame
    void Update()
    {
        // The checks run in order and none of them exits early, so when several flags are 1 the
        // highest-numbered skin wins. A missing skin_1 key reads as 0 here, unlike the default of
        // 1 used in Skin_Icon_manager and Skin_Manager.
        if(PlayerPrefs.GetInt("skin_1") == 1)
        {
            Skin_B.sprite = Skin_1;
            Skin_R.sprite = Skin_1;
        }
        if(PlayerPrefs.GetInt("skin_2") == 1)
        {
            Skin_B.sprite = Skin_2;
            Skin_R.sprite = Skin_2;
        }
        if(PlayerPrefs.GetInt("skin_3") == 1)
        {
            Skin_B.sprite = Skin_3;
            Skin_R.sprite = Skin_3;
        }
        if(PlayerPrefs.GetInt("skin_4") == 1)
        {
            Skin_B.sprite = Skin_4;
            Skin_R.sprite = Skin_4;
        }
        if(PlayerPrefs.GetInt("skin_5") == 1)
        {
            Skin_B.sprite = Skin_5;
            Skin_R.sprite = Skin_5;
        }
        if(PlayerPrefs.GetInt("skin_6") == 1)
        {
        Skin_B.sprite = Skin_6;
        Skin_R.sprite = Skin_6;
        }
        if(PlayerPrefs.GetInt("skin_7") == 1)
        {
            Skin_B.sprite = Skin_7;
            Skin_R.sprite = Skin_7;
        }
    }
}
