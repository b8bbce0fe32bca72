	/*
	 * Persists the player's progress between sessions as JSON. Save copies each SC_Manager field
	 * into a PlayerData, serializes it with LitJson and overwrites the file. Load reads the same
	 * fields back into SC_Manager, so both methods must list the same fields.
	 */
	using UnityEngine;
	using System.Xml.Serialization;
	using System.Collections.Generic;
	using System;
	using System.IO;
	using LitJson;

	// Class to store variables to save
	[System.Serializable]
	class PlayerData {
	public int i_BestScore;
	public int i_Coins;
	public int i_EnnemiesKilled;
	public Dictionary<string,bool> Dic_PlayerID_Purchased;
	public Dictionary<string,bool> Dic_BallID_Purchased;
	public int i_LastIDPlayerUsed;
	public int i_LastIDBallUsed;
	public bool b_HasGift;
	public bool b_IsFirstGift;
	public DateTime NextGiftTime;
	public bool b_AdsRemoved;
}

[System.Serializable]
public class InAppPurchases {
	public string s_Sku;
	public string s_ID;
}

// Saves and loads the player's state in SC_Manager, as JSON in one file
public static class SC_ManagerSaveSystem {
	static string s_FilePath { get { return Application.persistentDataPath + "/playerInfo.json"; } }

	public static void Save() {
		PlayerData data = new PlayerData();
		data.i_BestScore = SC_Manager.i_BestScore;
		data.i_Coins = SC_Manager.i_Coins;
		data.i_EnnemiesKilled = SC_Manager.i_EnnemiesKilled;
		// The manager's dictionaries are assigned by reference, not copied, and are serialized as
		// they stand at this moment.
		data.Dic_PlayerID_Purchased = SC_Manager.Dic_PlayerID_Purchased;
		data.Dic_BallID_Purchased = SC_Manager.Dic_BallID_Purchased;
		data.i_LastIDPlayerUsed = SC_Manager.i_LastIDPlayerUsed;
		data.i_LastIDBallUsed = SC_Manager.i_LastIDBallUsed;
		data.b_HasGift = SC_Manager.b_HasGift;
		data.b_IsFirstGift = SC_Manager.b_IsFirstGift;
		data.NextGiftTime = SC_Manager.NextGiftTime;
		data.b_AdsRemoved = SC_Manager.b_AdsRemoved;
		// WriteAllText replaces the whole file, so each Save fully overwrites the previous save.
		File.WriteAllText(s_FilePath, JsonMapper.ToJson(data));
	}

	// With no save yet, the defaults stand: nothing owned, empty dictionaries
	public static void Load() {
		// A new PlayerData holds zeros, false, a default DateTime and null dictionaries.
		PlayerData data = File.Exists(s_FilePath) ? JsonMapper.ToObject<PlayerData>(File.ReadAllText(s_FilePath)) : new PlayerData();
		SC_Manager.i_BestScore = data.i_BestScore;
		SC_Manager.i_Coins = data.i_Coins;
		SC_Manager.i_EnnemiesKilled = data.i_EnnemiesKilled;
		// Replaces null dictionaries so callers can index them without a null check.
		SC_Manager.Dic_PlayerID_Purchased = data.Dic_PlayerID_Purchased ?? new Dictionary<string,bool>();
		SC_Manager.Dic_BallID_Purchased = data.Dic_BallID_Purchased ?? new Dictionary<string,bool>();
		SC_Manager.i_LastIDPlayerUsed = data.i_LastIDPlayerUsed;
		SC_Manager.i_LastIDBallUsed = data.i_LastIDBallUsed;
		SC_Manager.b_HasGift = data.b_HasGift;
		SC_Manager.b_IsFirstGift = data.b_IsFirstGift;
		// With no save file this is DateTime.MinValue.
		SC_Manager.NextGiftTime = data.NextGiftTime;
		SC_Manager.b_AdsRemoved = data.b_AdsRemoved;
	}
}
