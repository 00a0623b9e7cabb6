using UnityEngine;

/// <summary>
/// A light of the run: the player tagged TAG lights it for a point. Its number label is spawned
/// below it and removed with it.
/// </summary>
public class Light_Void : MonoBehaviour
{
    public GameObject Light_num;
    public GameObject Prefab_Light_num;

    public GameObject Distortion_Field;

    public Sprite s_;

    public SpriteRenderer G_Object;

    public string TAG;
    public string sfx;

    // Cleared by the first light of a run that beats the saved best; Restart sets it back.
    public static bool NEWBEST = true;
    // How fast a lit light eases back to full colour; each stage raises it.
    public static float smooth = 2f;

    void Start()
    {
        Prefab_Light_num = Instantiate(Light_num, new Vector3(transform.position.x, transform.position.y - 1.1f, transform.position.z), Quaternion.identity);
    }

    void Update()
    {
        G_Object.color = Color.Lerp(G_Object.color, Color.white, smooth * Time.deltaTime);
    }

    private void OnTriggerEnter2D(Collider2D Subject)
    {
        if ((Subject.tag) == TAG)
        {
            FindObjectOfType<Sfx_manager>().Play(sfx);
            G_Object.sprite = s_;
            G_Object.color = Color.clear;
            Instantiate(Distortion_Field, transform.position, Quaternion.identity);
            gameObject.layer = 13;
            Score_Manager.Score++;
            if (NEWBEST && Score_Manager.Score > PlayerPrefs.GetInt("best_score", 0))
            {
                FindObjectOfType<Sfx_manager>().Play("New_best");
                NEWBEST = false;
            }
        }
    }

    private void OnTriggerExit2D(Collider2D Subject)
    {
        if ((Subject.tag) == "Destroy_Obs")
        {
            Destroy(gameObject);
            Destroy(Prefab_Light_num);
        }
    }
}
