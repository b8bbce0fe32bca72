// Stand-in for the in-app store plug-in (a billing service, not rebuilt). It answers unpaid: a
// purchase raises nothing and balances stay 0. Only a test's own call may set paid (internal).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Soomla.Store
{
	public interface IStoreAssets
	{
		int GetVersion();
		VirtualCurrency[] GetCurrencies();
		VirtualGood[] GetGoods();
		VirtualCurrencyPack[] GetCurrencyPacks();
		VirtualCategory[] GetCategories();
	}

	public class VirtualCurrency { }
	public class VirtualCurrencyPack { }
	public class VirtualCategory { }
	public class PurchaseType { }

	public class PurchaseWithMarket : PurchaseType
	{
		public string ProductId;
		public double Price;

		public PurchaseWithMarket(string productId, double price) { ProductId = productId; Price = price; }
	}

	public class PurchasableVirtualItem
	{
		public string ItemId;
		public PurchaseType PurchaseType;
	}

	public class VirtualGood : PurchasableVirtualItem { }

	public class LifetimeVG : VirtualGood
	{
		public LifetimeVG(string name, string description, string itemId, PurchaseType purchaseType) { ItemId = itemId; PurchaseType = purchaseType; }
	}

	public class MarketItem
	{
		public string ProductId;
		public string MarketPriceAndCurrency;
	}

	public static class StoreEvents
	{
		public static Action OnSoomlaStoreInitialized;
		public static Action<List<MarketItem>> OnMarketItemsRefreshFinished;
		public static Action<PurchasableVirtualItem, string> OnItemPurchased;
	}

	public static class SoomlaStore
	{
		internal static VirtualGood[] goods;

		// Keeps the goods, then reports a market item for each, priced from its PurchaseWithMarket
		public static void Initialize(IStoreAssets storeAssets)
		{
			goods = storeAssets.GetGoods();
			StoreEvents.OnSoomlaStoreInitialized?.Invoke();
			StoreEvents.OnMarketItemsRefreshFinished?.Invoke(goods.Select(g => (PurchaseWithMarket)g.PurchaseType)
				.Select(p => new MarketItem { ProductId = p.ProductId, MarketPriceAndCurrency = "$" + p.Price.ToString(CultureInfo.InvariantCulture) }).ToList());
		}
	}

	public static class StoreInventory
	{
		internal static bool paid;
		static Dictionary<string, int> balances = new Dictionary<string, int>();

		/// <summary>
		/// Unless paid is set, this stub only logs, adding no balance and raising no
		/// OnItemPurchased, whereas the real store starts a market purchase for the item.
		/// </summary>
		public static void BuyItem(string itemId)
		{
			if (!paid)
			{
				UnityEngine.Debug.Log("Store: " + itemId + " not paid");
				return;
			}
			balances[itemId] = GetItemBalance(itemId) + 1;
			StoreEvents.OnItemPurchased?.Invoke(Array.Find(SoomlaStore.goods, g => g.ItemId == itemId), "");
		}

		public static int GetItemBalance(string itemId) { return balances.TryGetValue(itemId, out int balance) ? balance : 0; }
	}
}
