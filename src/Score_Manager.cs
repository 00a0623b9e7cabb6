/*
 * Shows the static Score every frame, saves it as best_score in PlayerPrefs whenever it beats the
 * stored best, and shows the new-best marker while newscore is set.
 */
using UnityEngine;
using UnityEngine.UI;

public class Score_Manager : MonoBehaviour
{
    // Start is called before the first frame update

    public UnityEngine.UI.Text Score_Text;
    public static int Score = 0;
    public UnityEngine.UI.Text BestScore;

    public static bool newscore;
    public GameObject NBESTSCORE;
    void Start()
    {
        BestScore.text = PlayerPrefs.GetInt("best_score",0).ToString();
    }

    // Update is called once per frame
    void Update()
    {
        
            Score_Text.text = Score.ToString();
            if(Score > PlayerPrefs.GetInt("best_score"))
            {
                PlayerPrefs.SetInt("best_score", Score);
                newscore = true;
            }
            // Nothing in this class clears newscore, so once it is set the marker stays active.
            if (newscore)
            {
                NBESTSCORE.SetActive(true);
            }
            else
            {
                NBESTSCORE.SetActive(false);
            }
        
    }
} 
