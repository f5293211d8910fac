/*
 * Holds the shop's inspector settings and the player's current card and car offers. ShopCards and
 * ShopCars each draw a fresh set of offers once their saved regeneration time has passed. They
 * store the list in prefs as Odin binary data packed into a string, and store the next
 * regeneration time. Load and Save do that packing through the shared PrefsService, and Now reads
 * the time service, so both need Services.sharedInstance set up before use. ShopItems, Offer and
 * the button settings are plain data for the shop screens.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Sirenix.OdinInspector;
using Sirenix.Serialization;
using UnityEngine;

[CreateAssetMenu(menuName = "Data/Shop/Shop Data", fileName = "Shop Data")]
public sealed class ShopData : SerializedScriptableObject
{
    public class ShopItems
    {
        public ShopChestData[] chestsData;
        public ShopCurrencyData[] coinsData;
        public ShopCurrencyData[] gemsData;
        public ShopFreeCurrencyData coinsFreeData;
        public ShopFreeCurrencyData gemsFreeData;
        public ShopFreeChestData chestFreeData;
    }

    public class Offer
    {
        // Cards in a pack (cards only).
        public int quantity;
        // Price of a card, or of a car.
        public int price;
        public CurrencyType currencyType;
    }

    // The cards on sale, drawn again every regenerationSeconds: one free, one for a video, the rest for currency.
    public class ShopCards
    {
        /// <summary>
        /// Prefs keys for the saved offers and for the time they may next be drawn.
        /// </summary>
        private const string SavedCardsKey = "shop_saved_cards";
        private const string RegenerationTimeKey = "shop_cards_regeneration_time";

        public long regenerationSeconds;
        public int currencyCardsCount;
        // By card rarity.
        public Dictionary<RarityType, Offer> offers;

        public List<SavedShopCard> SavedCards
        {
            get
            {
                // The first cards are drawn when first read (the shop's badge counts them); the next ones where the Card tab is built.
                if (!Prefs.HasKey(SavedCardsKey))
                    TryRegenerateCards();
                // Load gives a new empty list when nothing is stored under the key.
                return Load<List<SavedShopCard>>(SavedCardsKey);
            }
            set { Save(SavedCardsKey, value); }
        }

        // A free or video card once taken leaves the shop; a bought one stays, shown as bought.
        public List<SavedShopCard> SavedFilteredCards
        {
            get { return SavedCards.FindAll(c => c.shopCardType == ShopCardType.Currency || !c.isBought); }
        }

        public float RemainingTime
        {
            // Seconds until the next draw; zero or negative once it is due.
            get { return Prefs.GetLong(RegenerationTimeKey) - Now; }
        }

        public void TryRegenerateCards()
        {
            // Draws only once the stored time is reached, so calling it early changes nothing.
            if (Prefs.GetLong(RegenerationTimeKey) > Now)
                return;

            var cards = new List<SavedShopCard>();
            List<CardData> available = Data.Cards.cards.FindAll(c => c.IsUnlockedByBoss);
            // Two extra cards fill the free and video slots, and the count is capped by the cards
            // available: with 3 currency cards and 4 unlocked cards, min(5, 4) = 4 are drawn,
            // giving free, video and two for currency.
            for (int i = 0, count = Math.Min(currencyCardsCount + 2, available.Count); i < count; i++)
            {
                int index = UnityEngine.Random.Range(0, available.Count);
                CardData card = available[index];
                // Removing the drawn entry keeps the same card from being drawn twice in one draw.
                available.RemoveAt(index);

                ShopCardType shopCardType = i == 0 ? ShopCardType.Free : i == 1 ? ShopCardType.Ads : ShopCardType.Currency;
                // Throws when a card's rarity has no offer.
                Offer offer = offers[card.cardRarityType];
                // Free and video cards get price 0 and CurrencyType.None.
                bool isForCurrency = shopCardType == ShopCardType.Currency;
                cards.Add(new SavedShopCard
                {
                    id = Guid.NewGuid().ToString(),
                    type = card.type,
                    shopCardType = shopCardType,
                    quantity = offer.quantity,
                    pricePerCard = isForCurrency ? offer.price : 0,
                    currencyType = isForCurrency ? offer.currencyType : CurrencyType.None
                });
            }
            SavedCards = cards;
            // The next draw is now plus regenerationSeconds: at 1000 with 3600 it is 4600.
            Prefs.SetLong(RegenerationTimeKey, Now + regenerationSeconds);
        }
    }

    // The cars on sale, drawn again every regenerationSeconds, and a hidden one drawn again each time it is bought.
    public class ShopCars
    {
        private const string SavedCarsKey = "shop_saved_cars";
        private const string RegenerationTimeKey = "shop_cars_regeneration_time";

        public long regenerationSeconds;
        public int carsCount;
        // By car rarity.
        public Dictionary<RarityType, Offer> offers;
        public Offer hiddenCarOffer;

        public List<SavedShopCar> SavedCars
        {
            // Reading does not draw, unlike SavedCards; TryRegenerateCars must run first for any
            // offers to exist.
            get { return Load<List<SavedShopCar>>(SavedCarsKey); }
            set { Save(SavedCarsKey, value); }
        }

        public float RemainingTime
        {
            get { return Prefs.GetLong(RegenerationTimeKey) - Now; }
        }

        public void TryRegenerateCars()
        {
            if (Prefs.GetLong(RegenerationTimeKey) > Now)
                return;

            var cars = new List<SavedShopCar>();
            // Draws carsCount regular cars, each priced by the rarity of its generated shell, then
            // adds one hidden car at the end, so the list holds carsCount + 1 entries.
            for (int i = 0; i < carsCount; i++)
            {
                Shell shell = Data.Shells.Generation.GenerateShell();
                Offer offer = offers[shell.rarityType];
                cars.Add(new SavedShopCar
                {
                    id = Guid.NewGuid().ToString(),
                    shell = shell,
                    price = offer.price,
                    currencyType = offer.currencyType
                });
            }
            cars.Add(CreateHiddenCar());
            SavedCars = cars;
            Prefs.SetLong(RegenerationTimeKey, Now + regenerationSeconds);
        }

        /// <summary>
        /// Replaces the saved car with the bought car's id by a newly drawn hidden car in the same
        /// slot, saves the list and returns the new car. If no saved car has that id, for example
        /// after a regeneration, the bought car is returned unchanged.
        /// </summary>
        public SavedShopCar TryRegenerateHiddenCar(SavedShopCar boughtCar)
        {
            List<SavedShopCar> cars = SavedCars;
            int index = cars.FindIndex(c => c.id == boughtCar.id);
            if (index < 0)
                return boughtCar;

            cars[index] = CreateHiddenCar();
            SavedCars = cars;
            return cars[index];
        }

        /// <summary>
        /// Hidden cars take one price from hiddenCarOffer, whatever the shell's rarity.
        /// </summary>
        private SavedShopCar CreateHiddenCar()
        {
            return new SavedShopCar
            {
                id = Guid.NewGuid().ToString(),
                shell = Data.Shells.Generation.GenerateShell(),
                price = hiddenCarOffer.price,
                currencyType = hiddenCarOffer.currencyType,
                isHidden = true
            };
        }
    }

    public ShopType[] buttonsOrder;
    // Seconds until a taken free item (free coins, gems or chest, the video card) can be taken again.
    public long freeItemSeconds;
    public Dictionary<ShopType, ShopButtonDataActive> buttons;

    [Space]
    public ShopItems shopItems;
    public ShopCards cards;
    public ShopCars cars;

    private static PrefsService Prefs
    {
        get { return Services.sharedInstance.PrefsService; }
    }

    private static long Now
    {
        get { return Services.sharedInstance.TimeService.Timestamp(); }
    }

    /// <summary>
    /// A missing or empty string gives a new T; otherwise the string's bytes are deserialized as
    /// Odin binary data.
    /// </summary>
    private static T Load<T>(string key) where T : new()
    {
        string json = Prefs.GetString(key, string.Empty);
        return string.IsNullOrEmpty(json)
            ? new T()
            : SerializationUtility.DeserializeValue<T>(Encoding.Default.GetBytes(json), DataFormat.Binary);
    }

    private static void Save<T>(string key, T value)
    {
        // The binary bytes are turned into a string with Encoding.Default so they fit a string
        // pref; Load turns them back with the same encoding.
        Prefs.SetString(key, Encoding.Default.GetString(SerializationUtility.SerializeValue(value, DataFormat.Binary)));
    }
}
