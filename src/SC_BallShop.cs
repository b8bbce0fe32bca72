using UnityEngine;
using System.Collections.Generic;
using Soomla.Store.Example;

public class SC_BallShop : MonoBehaviour
{
	#region //SINGLETON PATTERN
	static SC_BallShop _instance;
	#endregion //REF

	//BALLS, SET IN THE SCENE
	public List<string> Li_BallIDs;
	public List<string> Li_BallNames;
	public List<Sprite> Li_BallSprites;

	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;
	}

	void Start()
	{
		// Balls missing from the save are added, the first one owned
		for(int i = 0; i < Li_BallIDs.Count; i++)
		{
			if(!SC_Manager.Dic_BallID_Purchased.ContainsKey(Li_BallIDs[i]))
			{
				SC_Manager.Dic_BallID_Purchased.Add(Li_BallIDs[i], i == 0);
			}
		}
		SC_BallAnimationReskin.ChangeAnimation(Li_BallIDs[SC_Manager.i_LastIDBallUsed]);
	}

	public static int GetBallCount() { return _instance.Li_BallIDs.Count; }
	public static string GetBallID(int _i) { return _instance.Li_BallIDs[_i]; }
	public static Sprite GetBallSprite(int _i) { return _instance.Li_BallSprites[_i]; }
	public static string GetBallName(int _i) { return _instance.Li_BallNames[_i]; }

	public static void AddBall(string _ID)
	{
		SC_Manager.Dic_BallID_Purchased[_ID] = true;
		SC_ManagerSaveSystem.Save();
	}

	//BUTTON: an owned ball is used and reskins the ball, another is bought
	public void SelectBall(int _i)
	{
		if(SC_Manager.Dic_BallID_Purchased[Li_BallIDs[_i]])
		{
			SC_Manager.i_LastIDBallUsed = _i;
			SC_ManagerSaveSystem.Save();
			SC_BallAnimationReskin.ChangeAnimation(Li_BallIDs[_i]);
		}
		else
		{
			SC_PurchaseManager.TryPurchaseBall(Li_BallIDs[_i]);
		}
	}
}
