using UnityEngine;

public class SC_SoundManager : MonoBehaviour
{
	#region //SINGLETON PATTERN
	static SC_SoundManager _instance;
	#endregion //REF

	//PRIVATE
	AudioSource AudioS;

	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;
		AudioS = GetComponent<AudioSource>();
	}

	// Plays the clip of that name from Resources
	public static void PlaySoundEffect(string s_Name, float f_Volume)
	{
		_instance.AudioS.PlayOneShot(Resources.Load<AudioClip>(s_Name), f_Volume);
	}
}
