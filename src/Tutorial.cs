/*
 * Each frame, Time.timeScale follows the static TimeSlow flag. It is set to SlowDown_Scale while
 * the flag is true, and otherwise ramps back toward 1.
 */
using UnityEngine;


public class Tutorial : MonoBehaviour
{
	public float SlowDown_Scale = 0.05f;
	public float Slowdown_Length = 2f;

	public static bool TimeSlow = false;
	

	// Update is called once per frame
	void Update ()
	{
		if (TimeSlow)
		{
			Time.timeScale = SlowDown_Scale;
			// Scales the physics step with time; at 0.05 the step is 0.001 seconds.
			Time.fixedDeltaTime = Time.timeScale * 0.02f;
		}

			if (!TimeSlow)
			{
				// Unscaled time keeps the ramp real-time. With Slowdown_Length 2, the scale goes
				// from 0.05 to 1 in about 1.9 seconds.
				Time.timeScale +=(1f/Slowdown_Length) * Time.unscaledDeltaTime;
				Time.timeScale = Mathf.Clamp(Time.timeScale, 0f, 1f);
				Time.fixedDeltaTime = Time.timeScale * 0.02f;
			}

		
	}

}
