using UnityEngine;

public class Score_Text : MonoBehaviour
{
   
    public TextMesh Score_txt;
    public static float Light_num = 0;

    // Start is called before the first frame update
    void Start()
    {
        // Static count; each spawned light label increments it and shows the total.
        Light_num++;
        Score_txt.text =  Light_num.ToString();
    }
}
