/*
 * Spends 100 coins on a random character or ball, grants it, plays a reveal and then returns to
 * the matching store. OnEnable shows the grey or the live buy button from the coin balance.
 * BuyRandomCharBall draws one index over characters then balls, grants the prize, sets its sprite
 * and name, records in b_ISaChar which kind it was, and starts the reveal coroutine. GoToShop
 * later reads b_ISaChar to choose the character store or the ball store.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class SC_CasinoSystem : MonoBehaviour{

	public Animator CasinoAnimator;

	public GameObject BuyButton,
	BuyButtonGrey,
	BackButton;

	public GameObject GA_ButterHero;

	public Image Img_RendHero;
	
	public Text TXT_GiftName;

	public Image Img_WhiteScreen;

	private int i_RandomWin;

	private bool b_ISaChar;

	public GameObject GA_NewText;

	void Start () {
		
	}
	
	void Update () {
		
	}

	void OnEnable () {
		// Below 100 coins only the grey button shows, so a purchase can't be started.
		if(SC_Manager.i_Coins < 100)
		{
			BuyButtonGrey.SetActive(true);
			BuyButton.SetActive(false);
		}
		else
		{
			BuyButtonGrey.SetActive(false);
			BuyButton.SetActive(true);
		}
	}

	public void BuyRandomCharBall () {
		if(SC_Manager.i_Coins >= 100)
		{

			CasinoAnimator.Play("CasinoAnim",-1,0);
			SC_SoundManager.PlaySoundEffect("Casino",1);

			SC_Manager.i_Coins -= 100;
			SC_UIManager.STATIC_UpdateCoinsText();

			BuyButton.SetActive(false);
			BackButton.SetActive(false);

			// Characters and balls share one range. For example, 5 characters and 3 balls give
			// 0..7, where 0–4 are characters and 5–7 are balls.
			i_RandomWin = Random.Range(0,SC_ShopSelection.GetCharCount()+SC_BallShop.GetBallCount());

			if(i_RandomWin < SC_ShopSelection.GetCharCount())
			{
				// Ownership is read before AddChar, so the "new" label appears only for a prize
				// not owned before this spin.
				if(SC_Manager.Dic_PlayerID_Purchased[SC_ShopSelection.GetCharID(i_RandomWin)])
				{
					GA_NewText.SetActive(false);
				}
				else
				{
					GA_NewText.SetActive(true);
				}
				SC_ShopSelection.AddChar (SC_ShopSelection.GetCharID(i_RandomWin));
				Img_RendHero.sprite = SC_ShopSelection.GetCharSprite(i_RandomWin);
				TXT_GiftName.text = SC_ShopSelection.GetHeroName(i_RandomWin);
				b_ISaChar = true;
				StartCoroutine ("ShowBallCharCoroutine");
			}
			else if (i_RandomWin >= SC_ShopSelection.GetCharCount())
			{
				// Shifts the index into the ball list; in the example, 5–7 become 0–2.
				i_RandomWin -= SC_ShopSelection.GetCharCount ();
				if(SC_Manager.Dic_BallID_Purchased[SC_BallShop.GetBallID(i_RandomWin)])
				{
					GA_NewText.SetActive(false);
				}
				else
				{
					GA_NewText.SetActive(true);
				}
				SC_BallShop.AddBall (SC_BallShop.GetBallID(i_RandomWin));
				// The won ball becomes the ball in use.
				SC_Manager.i_LastIDBallUsed = i_RandomWin;
				Img_RendHero.sprite = SC_BallShop.GetBallSprite(i_RandomWin);
				TXT_GiftName.text = SC_BallShop.GetBallName(i_RandomWin);
				b_ISaChar = false;
				StartCoroutine ("ShowBallCharCoroutine");
			}
		}

		// Runs even when the coin check failed and nothing changed.
		SC_ManagerSaveSystem.Save();
	}
	
	public void GoToShop () {
		GA_ButterHero.SetActive (false);
		CasinoAnimator.gameObject.SetActive (true);
		BuyButton.SetActive(true);
		BackButton.SetActive(true);
		SC_UIManager.ShowCasinoSystem(false);
		// Set by the last spin; before any spin it is false, so the ball store opens.
		if(b_ISaChar)
		{
			
			SC_UIManager.STATIC_ShowStoreCharSelectionScreen();
		}
		else
		{
			SC_UIManager.STATIC_ShowStartMenu(false);
			SC_UIManager.STATIC_ShowGameOverMenu(false);
			SC_UIManager.ShowBallStore(true);
			
		}
	}

	IEnumerator ShowBallCharCoroutine () {
		// Waits out the animation, then flashes a white screen for 0.05 s before showing the
		// prize.
		yield return new WaitForSeconds (4);
		CasinoAnimator.gameObject.SetActive(false);
		Img_WhiteScreen.enabled = true;
		SC_SoundManager.PlaySoundEffect("MortJ",1);
		yield return new WaitForSeconds (0.05f);
		Img_WhiteScreen.enabled = false;
		GA_ButterHero.SetActive (true);
	}
}
