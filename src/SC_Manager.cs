/*
 * Keeps the player's state in static fields that any script reads and changes directly, such as
 * coins, scores, owned heroes and balls, and the hero and ball in use. Awake sets the singleton
 * and then calls the save system's Load.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class SC_Manager : MonoBehaviour
{
	#region //SINGLETON PATTERN
	static SC_Manager _instance;
	#endregion //REF

	//PLAYER STATE, SAVED AND LOADED BY SC_ManagerSaveSystem
	public static int i_Coins;
	public static int i_BestScore;
	public static int i_EnnemiesKilled;
	public static float f_CurrScore;
	/// <summary>
	/// Keyed by hero or ball ID and true when owned; the shops' Start methods add any missing ID,
	/// owning only the first.
	/// </summary>
	public static Dictionary<string,bool> Dic_PlayerID_Purchased = new Dictionary<string,bool>();
	public static Dictionary<string,bool> Dic_BallID_Purchased = new Dictionary<string,bool>();
	/// <summary>
	/// Indexes into the shops' ID lists, not IDs: SC_BallShop.Start reads Li_BallIDs at
	/// i_LastIDBallUsed.
	/// </summary>
	public static int i_LastIDPlayerUsed;
	public static int i_LastIDBallUsed;
	public static bool b_HasGift;
	public static bool b_IsFirstGift;
	public static DateTime NextGiftTime;
	public static bool b_AdsRemoved;

	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;

		SC_ManagerSaveSystem.Load();
	}
}
