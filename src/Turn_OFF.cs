/*
 * Deactivates the GameObject this component sits on whenever turnoff is called.
 */
using UnityEngine;

public class Turn_OFF : MonoBehaviour
{
    public void turnoff()
    {
        gameObject.SetActive(false);
    }
}
