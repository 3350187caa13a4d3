/*
 * Sends a click on a shop cell to the cShop purchase for the cell's ItemType, passing on isSale
 * for every pack except the 50 coins and the single potion.
 */
using UnityEngine;

/// <summary>
/// A shop cell's buy button; isSale is set by the shop for cells on sale.
/// </summary>
public class eBuyShopItem : MonoBehaviour {
	/// <summary>
	/// Each value names its currency and pack size, and the switch in OnClick has a case for all
	/// seventeen.
	/// </summary>
	public enum ItemType {
		coins50, coins300, coins650, coins1500, coins4000,
		bucks30, bucks150, bucks1000,
		tokens15, tokens33, tokens200,
		potions1, potions6, potions20,
		goldBars200, goldBars1000, goldBars6000
	}

	public ItemType type;
	public bool isSale;

	/// <summary>
	/// NGUI calls OnClick by message when the cell's collider is clicked, which is why the method
	/// is private and has no caller here.
	/// </summary>
	private void OnClick() {
		switch (type) {
			// Buy50Coins and Buy1Potions take no sale flag, so these two buttons make the same
			// call whatever isSale holds.
			case ItemType.coins50: cShop.Buy50Coins(); break;
			case ItemType.coins300: cShop.Buy300Coins(isSale); break;
			case ItemType.coins650: cShop.Buy650Coins(isSale); break;
			case ItemType.coins1500: cShop.Buy1500Coins(isSale); break;
			case ItemType.coins4000: cShop.Buy4000Coins(isSale); break;
			case ItemType.bucks30: cShop.Buy30Bucks(isSale); break;
			case ItemType.bucks150: cShop.Buy150Bucks(isSale); break;
			case ItemType.bucks1000: cShop.Buy1000Bucks(isSale); break;
			case ItemType.tokens15: cShop.Buy15Tokens(isSale); break;
			case ItemType.tokens33: cShop.Buy33Tokens(isSale); break;
			case ItemType.tokens200: cShop.Buy200Tokens(isSale); break;
			case ItemType.potions1: cShop.Buy1Potions(); break;
			case ItemType.potions6: cShop.Buy6Potions(isSale); break;
			case ItemType.potions20: cShop.Buy20Potions(isSale); break;
			case ItemType.goldBars200: cShop.Buy200GoldeBars(isSale); break;
			case ItemType.goldBars1000: cShop.Buy1000GoldeBars(isSale); break;
			case ItemType.goldBars6000: cShop.Buy6000GoldeBars(isSale); break;
		}
	}
}
