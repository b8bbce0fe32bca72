/*
 * Shows and hides the game's screens and writes the coin count. Other scripts call its static
 * methods, which all go through the instance stored in Awake, so none of them works before this
 * script has woken.
 */
using UnityEngine;
using UnityEngine.UI;

public class SC_UIManager : MonoBehaviour
{
	#region //SINGLETON PATTERN
	static SC_UIManager _instance;
	#endregion //REF

	//SCREENS
	public GameObject GA_StartMenu;
	public GameObject GA_GameOverMenu;
	public GameObject GA_CasinoSystem;
	public GameObject GA_ShopSelection;
	public GameObject GA_BallShop;

	//COINS
	public Text TXT_Coins;

	//INIT 
	void Awake()
	{
		//Singleton
		_instance = this;
	}

	void Start()
	{
		STATIC_UpdateCoinsText();
	}

	/// <summary>
	/// Runs in Start and after SC_CoinManager adds coins, so the text follows SC_Manager.i_Coins.
	/// </summary>
	public static void STATIC_UpdateCoinsText()
	{
		_instance.TXT_Coins.text = SC_Manager.i_Coins.ToString();
	}

	public static void STATIC_ShowStartMenu(bool b_Show)
	{
		_instance.GA_StartMenu.SetActive(b_Show);
	}

	public static void STATIC_ShowGameOverMenu(bool b_Show)
	{
		_instance.GA_GameOverMenu.SetActive(b_Show);
	}

	public static void ShowCasinoSystem(bool b_Show)
	{
		_instance.GA_CasinoSystem.SetActive(b_Show);
	}

	public static void ShowBallStore(bool b_Show)
	{
		_instance.GA_BallShop.SetActive(b_Show);
	}

	/// <summary>
	/// Hides both menus first, but leaves the casino and ball shop screens as they were.
	/// </summary>
	public static void STATIC_ShowStoreCharSelectionScreen()
	{
		STATIC_ShowStartMenu(false);
		STATIC_ShowGameOverMenu(false);
		_instance.GA_ShopSelection.SetActive(true);
	}
}
