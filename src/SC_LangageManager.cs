using UnityEngine;

public class SC_LangageManager : MonoBehaviour
{
	#region //SINGLETON PATTERN
	static SC_LangageManager _instance;
	#endregion //REF

	// One text a line, from Resources/Texts.txt
	string[] s_Texts;

	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;

		s_Texts = Resources.Load<TextAsset>("Texts").text.Split('\n');
	}

	public static string GetText(int _i)
	{
		return _instance.s_Texts[_i];
	}
}
