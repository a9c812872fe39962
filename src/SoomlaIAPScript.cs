using UnityEngine;
using Soomla.Store;

public class SoomlaIAPScript : MonoBehaviour, IStoreAssets {


	/// <summary>
	/// Static fields are set up in the order they are written, so these IDs must stay above the
	/// items that use them or those items get null.
	/// </summary>
	public static string NO_ADS_LIFETIME_PRODUCT_ID = "no_ads";
	public static string COINS_ID = "coins_id";
	public static string COINS_PACK10_ID = "coins10_ID";


	public static VirtualGood NO_ADS_LTVG = new LifetimeVG(
		"Unlock All", 														// name
		"Lets unlock everything and have more fun with this game!", 						// description
		NO_ADS_LIFETIME_PRODUCT_ID, 									// item id
		new PurchaseWithMarket(
			"com.examplestudio.ambulance.rescue.mission.sim.unlockall",					// android market product id
			2.99)														// price
	);




	public static VirtualCurrency COINS = new VirtualCurrency(
		"Coins", 															// name
		"My Coins", 														// description
		COINS_ID									// item id
	);

	/// <summary>
	/// Each purchase adds 10 units of the currency whose ID is COINS_ID.
	/// </summary>
	public static VirtualCurrencyPack COINS10 = new VirtualCurrencyPack(
		"10 Pack", 															// name
		"10 coins", // description
		COINS_PACK10_ID, 														// item id
		10, 																// number of currencies in the pack
		COINS_ID, 															// the currency associated with this pack
		new PurchaseWithMarket(
			"com.game.pack10",					// android market product id
			0.99)														// price
	);



	void Start() {
		// Hands the catalogue to the store once a launch; later starts leave it as it is.
		if (!GameConstants.soomlaInit) {
			SoomlaStore.Initialize(this);
			GameConstants.soomlaInit = true;
		}
	}

	public int GetVersion() {
		return 0;
	}

	public VirtualCurrency[] GetCurrencies() {
		return new VirtualCurrency[]{COINS};
	}

	public VirtualGood[] GetGoods() {
		return new VirtualGood[]{
			NO_ADS_LTVG,

		};
	}

	public VirtualCurrencyPack[] GetCurrencyPacks() {

		return new VirtualCurrencyPack[] {
			COINS10

		};
	}

	/// <summary>
	/// Returns an empty array rather than null when there are no categories.
	/// </summary>
	public VirtualCategory[] GetCategories() {
		return new VirtualCategory[] {};
	}
}
