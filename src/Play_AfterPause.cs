/*
 * Counts down three seconds and shows the remaining fraction as an image fill, then re-enables the
 * light spawner and deactivates its own object.
 */
using UnityEngine;
using UnityEngine.UI;

public class Play_AfterPause : MonoBehaviour
{
    public UnityEngine.UI.Image Time_Bar;
    private float MaxTime = 3.0f;
    private float timer = 3.0f;
    private bool Timer_ON = true;
    public GameObject SpawnLight;

    // Update is called once per frame
    void Update()
    {
        if (Timer_ON || timer >=0){
            timer -= Time.deltaTime;
            Time_Bar.fillAmount = timer/MaxTime;
       }
        if (timer <= 0 ) {
            SpawnLight.SetActive(true);
            Timer_ON = false;
            timer = 0;
            // Deactivating this object stops Update, so the countdown runs only once.
            gameObject.SetActive(false);
        }
    }
}
