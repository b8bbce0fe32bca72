using UnityEngine;

public class SC_CoinManager : MonoBehaviour
{
	#region //SINGLETON PATTERN
	static SC_CoinManager _instance;
	#endregion //REF

	// The coin image, moved to where the coins come from
	public RectTransform RectT_Coin;

	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;
	}

	public static void STATIC_AddGiftCOINS(Vector2 _position, int _amount)
	{
		SC_Manager.i_Coins += _amount;
		SC_UIManager.STATIC_UpdateCoinsText();
		_instance.RectT_Coin.anchoredPosition = _position;
	}
}
