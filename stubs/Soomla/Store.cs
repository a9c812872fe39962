// Stand-in for the Soomla store plug-in (in-app billing, not rebuilt): the store keeps the catalogue
// it is handed and answers unpaid; nothing is ever bought.
namespace Soomla.Store {

public interface IStoreAssets {
	int GetVersion();
	VirtualCurrency[] GetCurrencies();
	VirtualGood[] GetGoods();
	VirtualCurrencyPack[] GetCurrencyPacks();
	VirtualCategory[] GetCategories();
}

public class VirtualItem {
	public string Name, Description, ItemId;

	public VirtualItem(string name, string description, string itemId)
	{
		Name = name;
		Description = description;
		ItemId = itemId;
	}
}

public class PurchaseWithMarket {
	public string ProductId;
	public double Price;

	public PurchaseWithMarket(string productId, double price)
	{
		ProductId = productId;
		Price = price;
	}
}

public class VirtualGood : VirtualItem {
	public PurchaseWithMarket PurchaseType;

	public VirtualGood(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId)
	{
		PurchaseType = purchaseType;
	}
}

public class LifetimeVG : VirtualGood {
	public LifetimeVG(string name, string description, string itemId, PurchaseWithMarket purchaseType) : base(name, description, itemId, purchaseType)
	{
	}
}

public class VirtualCurrency : VirtualItem {
	public VirtualCurrency(string name, string description, string itemId) : base(name, description, itemId)
	{
	}
}

public class VirtualCurrencyPack : VirtualItem {
	public int CurrencyAmount;
	public string CurrencyItemId;
	public PurchaseWithMarket PurchaseType;

	public VirtualCurrencyPack(string name, string description, string itemId, int currencyAmount, string currencyItemId, PurchaseWithMarket purchaseType) : base(name, description, itemId)
	{
		CurrencyAmount = currencyAmount;
		CurrencyItemId = currencyItemId;
		PurchaseType = purchaseType;
	}
}

public class VirtualCategory {
}

public static class SoomlaStore {
	public static IStoreAssets Assets { get; private set; }

	/// <summary>
	/// Only keeps the catalogue; Soomla's Initialize also starts the store and its billing.
	/// </summary>
	public static void Initialize(IStoreAssets storeAssets)
	{
		Assets = storeAssets;
	}
}

}
