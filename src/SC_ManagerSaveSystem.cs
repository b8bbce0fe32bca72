	using UnityEngine;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using System;

	// Class to store variables to save
	[System.Serializable]
	class PlayerData {
	public int i_BestScore;
	public int i_Coins;
	public int i_EnnemiesKilled;
	/// <summary>
	/// Key is the item ID, value is whether it is owned.
	/// </summary>
	public Dictionary<string,bool> Dic_PlayerID_Purchased;
	public Dictionary<string,bool> Dic_BallID_Purchased;
	public int i_LastIDPlayerUsed;
	public int i_LastIDBallUsed;
	public bool b_HasGift;
	public bool b_IsFirstGift;
	/// <summary>
	/// The next time a timed gift may be claimed, used together with b_HasGift.
	/// </summary>
	public DateTime NextGiftTime;
	public bool b_AdsRemoved;
}

[System.Serializable]
public class InAppPurchases {
	public string s_Sku;
	public string s_ID;
}
