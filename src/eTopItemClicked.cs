/*
 * Snaps the shop camera to this item's tab when clicked, unless the free shop is open.
 */
using UnityEngine;

public class eTopItemClicked : MonoBehaviour {

    public ShopCameraSnapTabs snapToTab;

    private void OnClick() {
        if (!cShop.isFreeShopOpen) {
            cShop.SetCameraSnap(snapToTab);
            cShop.SnapCameraToTab();
        }
    }
}
