using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
using UnityEngine.UI;

public class SC_IncentivizedManager : MonoBehaviour {

	private static SC_IncentivizedManager _instance;

	// Get a moar gift button to show ads
	public GameObject GA_GiftSystem;

	// Text that indicate you can get free coins
	public Text Text_GiftText;

	// Text showing how many coins you had
	public Text Text_Coins;

	// Get reference of Rect Transform to anim the coins
	public RectTransform RectT_Gift;

	// Dis-button the button
	private bool b_ButtonPressed;

	// Limite the coins buyable
	private int i_Counter;
	
	
	void Awake () {
		_instance = this;
		if(Advertisement.isSupported)
		{
			Advertisement.allowPrecache = true;
			Advertisement.Initialize ("YOUR_GAME_ID",false);
		}
		else
		{
			Debug.Log ("Platform not supported");
		}
	}

	void Start () {
		ShowIncentivized (false);
	}

	public static void ShowIncentivized (bool b_Show) {
		if(!b_Show)
		{
			_instance.GA_GiftSystem.SetActive (b_Show);
		}
		else if (b_Show && _instance.i_Counter <= 6)
		{
			_instance.GA_GiftSystem.SetActive(b_Show);
			_instance.b_ButtonPressed = false;
			_instance.Text_GiftText.gameObject.SetActive (true);
			_instance.Text_Coins.gameObject.SetActive (false);
			_instance.Text_GiftText.text = SC_LangageManager.GetText(6);
		}
	}

	public void TryGetGift () {
		// Blocks repeat taps until the ad result comes back; skipped or failed ads re-enable it.
		if(!b_ButtonPressed)
		{
			// Set only when an ad is shown, so with no ad ready the button keeps working.
			if(Advertisement.isReady ("rewardedVideoZone")){
				b_ButtonPressed = true;
				var options = new ShowOptions();
				options.pause = true;
				
				options.resultCallback = HandleShowResult;
				Advertisement.Show ("rewardedVideoZone",options);
			}
		}
	}
	
	/// <summary>
	/// Static because it reaches the single instance through _instance, which Awake sets.
	/// </summary>
	static void HandleShowResult (ShowResult result)
	{
		switch (result) {
		case ShowResult.Finished:
			Debug.Log ("The ad was successfully shown.");
			_instance.GetGift();
			break;
		case ShowResult.Skipped:
			Debug.Log ("The ad was skipped before reaching the end.");
			_instance.b_ButtonPressed = false;
			break;
		case ShowResult.Failed:
			Debug.LogError ("The ad failed to be shown.");
			_instance.b_ButtonPressed = false;
			break;
		}
	}

	public void GetGift () {
		// Each finished ad counts toward the limit and grants 20 coins.
		i_Counter ++;
		int i_GiftCoins = 20;
			
		Text_GiftText.gameObject.SetActive (false);
		Text_Coins.gameObject.SetActive (true);
		Text_Coins.text = "+ "+i_GiftCoins;

		SC_CoinManager.STATIC_AddGiftCOINS (RectT_Gift.anchoredPosition,i_GiftCoins);

		StartCoroutine ("HideGiftCoroutine");
		
		SC_ManagerSaveSystem.Save();
	}

	IEnumerator HideGiftCoroutine () {
		yield return new WaitForSeconds(2.0f);
		ShowIncentivized (false);
	}
}
