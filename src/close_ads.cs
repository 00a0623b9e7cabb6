/*
 * A button handler hides the assigned object by deactivating it.
 */
using UnityEngine;

public class close_ads : MonoBehaviour {
    public GameObject obj;

    public void close()
    {
        obj.SetActive(false);
    }
}
