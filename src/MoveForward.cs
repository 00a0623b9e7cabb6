using UnityEngine;

public class MoveForward : MonoBehaviour
{
    private Rigidbody2D rb;
    public static float Speed = 20f;


    // Start is called before the first frame update
    void Start()
    {
        rb = GetComponent<Rigidbody2D> ();
    }

    // Update is called once per frame
    void Update()
    {
        Debug.Log(Speed + "  PlayerSpeed");
       

            // Speed is capped at 30; Level_Manager adds 2 per stage, so the cap is reached five
            // stages after starting at 20.
            if(Speed >= 30f)
        {
            Speed = 30f;
        }

            Vector2 move = rb.position + Vector2.up * Speed * Time.deltaTime ;
            rb.MovePosition(move);
        
        
    }
}
