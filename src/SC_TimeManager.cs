using UnityEngine;

public class SC_TimeManager : MonoBehaviour
{
	#region //SINGLETON PATTERN
	static SC_TimeManager _instance;
	#endregion //REF

	//PRIVATE VARIABLES 
	float    f_TimeCounter;
	float    f_duration;
	bool    b_TimeFreezed;

	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;
	}

	#region //FREEZE TIME 
	/// <summary>
	/// A second call restarts the counter with the new duration. Time.deltaTime is zero while
	/// frozen, so Update counts unscaled time.
	/// </summary>
	public static void FreezeFrame(float _duration = 0.1f)
	{
		//Set Time Scale To Zero
		Time.timeScale = 0;

		//Assign Duration 
		_instance.f_duration = _duration;

		//Set Freeze 
		_instance.b_TimeFreezed = true;

		//Set Counter
		_instance.f_TimeCounter = 0f;
	}
	#endregion 

	//SIMPLE UPDATE TO CHECK FOR COUNTER
	void Update()
	{
		if(b_TimeFreezed)
		{
			//COUNTER
			f_TimeCounter += Time.unscaledDeltaTime;

			//CHECK IF TIME TO RESTORE TIME SCLAE 
			if(f_TimeCounter > f_duration)
			{
				// This restores the time scale to 1, not to whatever scale it had before the
				// freeze.
				Time.timeScale = 1;

				//Unset boolean 
				b_TimeFreezed = false;
			}
		}
	}
}
