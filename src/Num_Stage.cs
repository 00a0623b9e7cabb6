using UnityEngine;

public class Num_Stage : MonoBehaviour
{
    
    private TextMesh text_num;
    public static int num = 0;

    // Start is called before the first frame update
    void Start()
    {
        text_num = GetComponent<TextMesh>();
        // Static counter; each spawned stage label shows the next stage number.
        num++;
        text_num.text = num.ToString();
    }

}
