/*
 * A single sound manager survives scene loads. Awake gives each configured Sounds entry its own
 * AudioSource, and Play looks an entry up by name and starts its source.
 */
using System;
using UnityEngine;

public class Sfx_manager : MonoBehaviour 
{
	public Sounds[] sounds;
	public static Sfx_manager instance;



	private void Awake()
	{
		 DontDestroyOnLoad(gameObject);
		 if (instance == null)
		 {
			 instance = this;
		 }
		 else
		 {
			 // A later copy removes itself before the loop, so it adds no AudioSources.
			 Destroy(gameObject);
			 return;
		 }
			
	
		 foreach (Sounds s in sounds)
		 {
			 s.source = gameObject.AddComponent<AudioSource>();
			 s.source.clip = s.clip;
			 s.source.volume = s.volume;
			 s.source.pitch = s.pitch;
			 s.source.loop = s.loop;
		 }
	}

	public void Play(string name)
	{
		// Array.Find returns the first entry with this name, or null.
		Sounds s = Array.Find(sounds, sound => sound.name == name);

		if (s == null)
		{
			Debug.LogWarning("Sound : " + name + "not found");
	 		return;
		}
		s.source.Play();
	}
}
