/*
 * On input, moves the object to the mirror position across x = 0 and plays the move sound.
 */
using UnityEngine;

public class TouchMovement : MonoBehaviour
{
    bool isMove;
    void Start()
    {
        isMove = true;
        
    }

    void Update()
    {
        if(Input.anyKeyDown)
        {
            Move();
        }
        if (Input.touchCount >= 1 && !isMove)
        {
            Move();
            isMove = true;
        }
    }

    public void Move()
    {
            Vector3 position = transform.position;
            // For example, an x of 2.5 becomes -2.5, while y and z stay the same.
            position.x *= -1;
            transform.position = position;
            FindObjectOfType<Sfx_manager>().Play ("move");
    }
}
