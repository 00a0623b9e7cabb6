/*
 * Each frame, refreshes the skin-selection icons and the lock state from PlayerPrefs. For each of
 * the seven skins, the icon shows the sprite ending in _t when that skin's flag is set, and the
 * plain sprite otherwise. For skins 2 to 7, a stored skin_N_unlock of 1 enables that skin's button
 * and hides its matching _N object. Nothing here disables a button or shows an object again, so
 * while this component runs the lock state only moves toward unlocked.
 */
using UnityEngine;
using UnityEngine.UI;

public class Skin_Icon_manager : MonoBehaviour
{
    public Image img1;
    public Image img2;
    public Image img3;
    public Image img4;
    public Image img5;
    public Image img6;
    public Image img7;

    public Sprite spr1;
    public Sprite spr2;
    public Sprite spr3;
    public Sprite spr4;
    public Sprite spr5;
    public Sprite spr6;
    public Sprite spr7;
    
    public Sprite spr1_t;
    public Sprite spr2_t;
    public Sprite spr3_t;
    public Sprite spr4_t;
    public Sprite spr5_t;
    public Sprite spr6_t;
    public Sprite spr7_t;

    public Button s_2;
    public Button s_3;
    public Button s_4;
    public Button s_5;
    public Button s_6;
    public Button s_7;

    public GameObject _2;
    public GameObject _3;
    public GameObject _4;
    public GameObject _5;
    public GameObject _6;
    public GameObject _7;
    // Update is called once per frame
    void Update()
    {
        // The default of 1 makes a missing skin_1 key count as set, so spr1_t shows before
        // anything has been stored.
        if(PlayerPrefs.GetInt("skin_1",1) == 1)
        {
            img1.sprite = spr1_t;
        }
        else
        {
            img1.sprite = spr1;
        }

        // For skins 2 to 7, any nonzero value selects the _t sprite, not just 1.
        if(PlayerPrefs.GetInt("skin_2") == 0)
        {
            img2.sprite = spr2;
        }
        else{
            img2.sprite = spr2_t;
        }

        if(PlayerPrefs.GetInt("skin_3") == 0)
        {
            img3.sprite = spr3;
        }
        else{
            img3.sprite = spr3_t;
        }

        if(PlayerPrefs.GetInt("skin_4") == 0)
        {
            img4.sprite = spr4;
        }
        else{
            img4.sprite = spr4_t;
        }

        if(PlayerPrefs.GetInt("skin_5") == 0)
        {
            img5.sprite = spr5;
        }
        else{
            img5.sprite = spr5_t;
        }

        if(PlayerPrefs.GetInt("skin_6") == 0)
        {
            img6.sprite = spr6;
        }
        else{
            img6.sprite = spr6_t;
        }

        if(PlayerPrefs.GetInt("skin_7") == 0)
        {
            img7.sprite = spr7;
        }
        else{
            img7.sprite = spr7_t;
        }

    //START OF >> Unlock Player's Skin Script
        if(PlayerPrefs.GetInt("skin_2_unlock") == 1)
        {
            // Only the button's enabled flag changes; its GameObject is left as it was. Skin 1 has
            // no button or lock here.
            s_2.enabled = true;
            _2.SetActive(false);
        }
        if(PlayerPrefs.GetInt("skin_3_unlock") == 1)
        {
            s_3.enabled = true;
            _3.SetActive(false);
        }
        if(PlayerPrefs.GetInt("skin_4_unlock") == 1)
        {
            s_4.enabled = true;
            _4.SetActive(false);
        }
        if(PlayerPrefs.GetInt("skin_5_unlock") == 1)
        {
            s_5.enabled = true;
            _5.SetActive(false);
        }
        if(PlayerPrefs.GetInt("skin_6_unlock") == 1)
        {
            s_6.enabled = true;
            _6.SetActive(false);
        }
        if(PlayerPrefs.GetInt("skin_7_unlock") == 1)
        {
            s_7.enabled = true;
            _7.SetActive(false);
        }
    //END OF >> Unlock Player's Skin Script
    }
}
