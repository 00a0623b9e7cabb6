/*
 * Shows the terms panel each frame while accept is stored as 0, storing a missing key as 0.
 * turn_off_spesific stores 1, so the panel then stays hidden on later frames and runs.
 */
using UnityEngine;

public class terms_agreement : MonoBehaviour
{
    public GameObject terms_;
    void Update()
    {
        if(PlayerPrefs.GetInt("accept",0) == 0)
        {
            PlayerPrefs.SetInt("accept",0);
            terms_.SetActive(true);
        }
        else
        {
            PlayerPrefs.SetInt("accept",1);
            terms_.SetActive(false);
        }
    }
}
public class turn_off_spesific : MonoBehaviour
{
    public GameObject obj;
    public void turnOff()
    {
        PlayerPrefs.SetInt("accept",1);
        obj.SetActive(false);
    }
}
