/*
 * Sets a random score threshold, and each time Score reaches it, speeds up the game through other
 * classes' statics and pushes the threshold further out.
 */
using UnityEngine;

public class Level_Manager : MonoBehaviour
{
    public GameObject Spawn_light;
    public static int Level_Num = 30;
    private int MIN = 30;
    private int MAX = 35;


    // Start is called before the first frame update
    void Start()
    {
        Level_Num = Random.Range(MIN,MAX);
    }

    // Update is called once per frame
    void Update()
    {
        if (Score_Manager.Score >= Level_Num) {
           MoveForward.Speed+= 2;
           SpawnLight.min -=0.1f;
           SpawnLight.max -=0.1f;
           Light_Void.smooth += 2f;
           Stage_effect.clear = true;
           // If the first threshold is 32, the bounds become 50 and 55, so the next threshold is
           // 82 to 86.
           MIN +=20;
           MAX +=20;
           Level_Num += Random.Range(MIN,MAX);
        }
        if (Score_Text.Light_num == Level_Num || Score_Text.Light_num >= Level_Num) {
            Spawn_light.SetActive(false);
        }
    }
}
