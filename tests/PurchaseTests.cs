/*
 * Checks that SC_PurchaseManager shows $0.99 prices and grants a ball, a hero or ad removal only
 * when StoreInventory.paid is set, and that ad removal is granted once.
 */
using Soomla.Store;
using Soomla.Store.Example;
using Xunit;

public class PurchaseTests : SceneTest
{
	SC_PurchaseManager Purchases { get { return Scene.Find<SC_PurchaseManager>(); } }

	[Fact]
	public void PaidPurchasesGrantTheBallTheHeroAndAdRemovalOnce()
	{
		Build();
		Assert.Equal("$0.99", Purchases.text_BallPrice.text);
		Assert.Equal("$0.99", Purchases.text_CharPrice.text);
		StoreInventory.paid = true;
		SC_PurchaseManager.TryPurchaseBall("3");
		SC_PurchaseManager.TryPurchaseChar("5");
		Purchases.TryRemoveAds();
		Assert.True(SC_Manager.Dic_BallID_Purchased["3"]);
		Assert.True(SC_Manager.Dic_PlayerID_Purchased["5"]);
		Assert.True(SC_Manager.b_AdsRemoved);
		// After the flag is cleared, a second ad-removal purchase leaves it off, so the grant
		// happens once.
		SC_Manager.b_AdsRemoved = false;
		Purchases.TryRemoveAds();
		Assert.False(SC_Manager.b_AdsRemoved);
	}

	[Fact]
	public void UnpaidGrantsNothing()
	{
		Build();
		SC_PurchaseManager.TryPurchaseBall("3");
		SC_PurchaseManager.TryPurchaseChar("5");
		Purchases.TryRemoveAds();
		Assert.False(SC_Manager.Dic_BallID_Purchased["3"]);
		Assert.False(SC_Manager.Dic_PlayerID_Purchased["5"]);
		Assert.False(SC_Manager.b_AdsRemoved);
	}
}
