using UnityEngine;
using System.Collections.Generic;

#if STORE
using Soomla;
using Soomla.Store;
#endif

namespace Soomla.Store.Example
{
    /// <summary>
    /// Handle the Soomla purchase system
    /// </summary>
    public class SC_PurchaseManager : MonoBehaviour
    {
        /// <summary>
        /// Get a instance of the Shop
        /// </summary>
        public static SC_PurchaseManager _instance;

        /// <summary>
        /// Check if the app is inited to not cause any bug
        /// </summary>
        static bool b_isInited = false;

        /// <summary>
        /// The Skus and Ids of all the Characters
        /// </summary>
        public List<InAppPurchases> Li_CharSkusToIds;
        /// <summary>
        /// The Skus and Ids of all the Balls
        /// </summary>
        public List<InAppPurchases> Li_BallSkusToIds;

        /// <summary>
        /// Garder le prix en mémoire pour pouvoir l'afficher dans le shop
        /// </summary>
        public static string s_BallPrice;
        public static string s_CharPrice;
        public UnityEngine.UI.Text text_BallPrice;
        public UnityEngine.UI.Text text_CharPrice;

        void Awake()
        {
            _instance = this;
        }

        // Use this for initialization
        void Start()
        {
            ExampleAssets.InitDatas();

            StoreEvents.OnSoomlaStoreInitialized += onSoomlaStoreIntitialized;

            StoreEvents.OnMarketItemsRefreshFinished += onMarketItemsRefreshFinished;

            StoreEvents.OnItemPurchased += onItemPurchased;

            SoomlaStore.Initialize(new ExampleAssets());


        }

        public void onSoomlaStoreIntitialized()
        {
            b_isInited = true;
        }

        public void onMarketItemsRefreshFinished(List<MarketItem> marketItems)
        {
            foreach (MarketItem mi in marketItems)
            {
                if (mi.ProductId == "butterali")
                {
                    Debug.Log("This is the Char price : " + mi.MarketPriceAndCurrency);
                    _instance.text_CharPrice.text = mi.MarketPriceAndCurrency;
                }
                else if (mi.ProductId == "ball")
                {
                    Debug.Log("This is the Ball price : " + mi.MarketPriceAndCurrency);
                    _instance.text_BallPrice.text = mi.MarketPriceAndCurrency;
                }
            }

        }

        public void onItemPurchased(PurchasableVirtualItem pvi, string payload)
        {
            for (int i = 0; i < _instance.Li_BallSkusToIds.Count; i++)
            {
                if (pvi.ItemId == _instance.Li_BallSkusToIds[i].s_Sku)
                {
                    SC_BallShop.AddBall(_instance.Li_BallSkusToIds[i].s_ID);
                }
            }

            for (int i = 0; i < _instance.Li_CharSkusToIds.Count; i++)
            {
                if (pvi.ItemId == _instance.Li_CharSkusToIds[i].s_Sku)
                {
                    SC_ShopSelection.AddChar(_instance.Li_CharSkusToIds[i].s_ID);
                }
            }
            if (pvi.ItemId == "removead")
            {
                SC_Manager.b_AdsRemoved = true;
            }
        }

        static void RestorePurchase()
        {
        }

        public static void TryPurchaseBall(string _id)
        {
            if (b_isInited)
            {
                for (int i = 0; i < _instance.Li_BallSkusToIds.Count; i++)
                {
                    if (_instance.Li_BallSkusToIds[i].s_ID == _id)
                    {
                        StoreInventory.BuyItem(_instance.Li_BallSkusToIds[i].s_Sku);
                    }
                }
            }
        }

        public static void TryPurchaseChar (string _id)
        {
            if (b_isInited)
            {
                for (int i = 0; i < _instance.Li_CharSkusToIds.Count; i++)
                {
                    if (_instance.Li_CharSkusToIds[i].s_ID == _id)
                    {
                        StoreInventory.BuyItem(_instance.Li_CharSkusToIds[i].s_Sku);
                    }
                }
            }
        }

        public void TryRemoveAds()
        {
            if (b_isInited)
            {
                if (StoreInventory.GetItemBalance("removead") < 1)
                {
                    StoreInventory.BuyItem("removead");
                }
            }
        }


    }

    /// <summary>
    /// Asset that use Soomla 
    /// </summary>
    public class ExampleAssets : IStoreAssets
    {
        public static VirtualGood[] Li_VirtualGoods = new VirtualGood[SC_PurchaseManager._instance.Li_BallSkusToIds.Count + SC_PurchaseManager._instance.Li_CharSkusToIds.Count + 1];

        public int GetVersion()
        {
            return 0;
        }
        public VirtualCurrency[] GetCurrencies()
        {
            return new VirtualCurrency[0];
        }

        public VirtualGood[] GetGoods()
        {
            return Li_VirtualGoods;
        }

        public VirtualCurrencyPack[] GetCurrencyPacks()
        {
            return new VirtualCurrencyPack[0];
        }

        public VirtualCategory[] GetCategories()
        {
            return new VirtualCategory[0];
        }


        /// <summary>
        /// Sert a initialiser la liste des InAppPurchases
        /// </summary>
        public static void InitDatas()
        {
            for (int i = 0; i < SC_PurchaseManager._instance.Li_BallSkusToIds.Count; i++)
            {
                Li_VirtualGoods[i] = new LifetimeVG("Ball Purchase",
                                                   "This will buy a ball",
                                                   SC_PurchaseManager._instance.Li_BallSkusToIds[i].s_Sku,
                                                   new PurchaseWithMarket(SC_PurchaseManager._instance.Li_BallSkusToIds[i].s_Sku, 0.99));
            }

            for (int i = 0; i < SC_PurchaseManager._instance.Li_CharSkusToIds.Count; i++)
            {
                Li_VirtualGoods[SC_PurchaseManager._instance.Li_BallSkusToIds.Count + i] = new LifetimeVG("Char Purchase",
                                                                          "This will buy a Character",
                                                                          SC_PurchaseManager._instance.Li_CharSkusToIds[i].s_Sku,
                                                                          new PurchaseWithMarket(SC_PurchaseManager._instance.Li_CharSkusToIds[i].s_Sku, 0.99));
            }

            Li_VirtualGoods[Li_VirtualGoods.Length -1] = new LifetimeVG("Remove Ads",
                "This will remove the ads",
                "removead",
                new PurchaseWithMarket("removead", 0.99));

        }

    }
}
