/*
 * On start, spawns a number label below this stage and a text label above it; leaving a
 * Destroy_Obs trigger destroys all three.
 */
using UnityEngine;

public class Stage : MonoBehaviour
{
    
    public GameObject Num_stage;
    public GameObject Stage_text;
    public GameObject Prefabs_1;
    public GameObject Prefabs_2;


    void Start()
    {
       Prefabs_1 = Instantiate(Num_stage, new Vector3(transform.position.x,transform.position.y-1.1f,transform.position.z), Quaternion.identity);
       Prefabs_2 = Instantiate(Stage_text, new Vector3(transform.position.x,transform.position.y+1.2f,transform.position.z), Quaternion.identity);
    }

        private  void OnTriggerExit2D(Collider2D Subject)
    {
        if(Subject.tag == "Destroy_Obs")
        {
            Destroy(gameObject);
            // The labels are created without a parent, so each needs its own Destroy call.
            Destroy(Prefabs_1);
            Destroy(Prefabs_2);
        }
        
    }
}
