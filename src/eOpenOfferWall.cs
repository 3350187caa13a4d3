/*
 * Opens the shop's free shop screen when this object is clicked.
 */
using UnityEngine;

public class eOpenOfferWall : MonoBehaviour {
    private void OnClick() {
        cShop.ShowFreeShopUI();
    }
}
