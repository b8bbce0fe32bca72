using UnityEngine;
using System.Collections.Generic;
using Soomla.Store.Example;

public class SC_ShopSelection : MonoBehaviour
{
	#region //SINGLETON PATTERN
	static SC_ShopSelection _instance;
	#endregion //REF

	//HEROES, SET IN THE SCENE
	public List<string> Li_CharIDs;
	public List<string> Li_HeroNames;
	public List<Sprite> Li_CharSprites;

	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;
	}

	void Start()
	{
		// Heroes missing from the save are added, the first one owned
		for(int i = 0; i < Li_CharIDs.Count; i++)
		{
			if(!SC_Manager.Dic_PlayerID_Purchased.ContainsKey(Li_CharIDs[i]))
			{
				SC_Manager.Dic_PlayerID_Purchased.Add(Li_CharIDs[i], i == 0);
			}
		}
	}

	public static int GetCharCount() { return _instance.Li_CharIDs.Count; }
	public static string GetCharID(int _i) { return _instance.Li_CharIDs[_i]; }
	public static Sprite GetCharSprite(int _i) { return _instance.Li_CharSprites[_i]; }
	public static string GetHeroName(int _i) { return _instance.Li_HeroNames[_i]; }

	public static void AddChar(string _ID)
	{
		SC_Manager.Dic_PlayerID_Purchased[_ID] = true;
		SC_ManagerSaveSystem.Save();
		SC_SocialManager.STATIC_HeroesAchievements();
	}

	//BUTTON: an owned hero is used, another is bought
	public void SelectChar(int _i)
	{
		if(SC_Manager.Dic_PlayerID_Purchased[Li_CharIDs[_i]])
		{
			SC_Manager.i_LastIDPlayerUsed = _i;
			SC_ManagerSaveSystem.Save();
		}
		else
		{
			SC_PurchaseManager.TryPurchaseChar(Li_CharIDs[_i]);
		}
	}
}
