/*
 * Closes the open HUD dialog, then starts the shop purchase that matches the bundle type set on
 * this button.
 */
using UnityEngine;

public class eBuyBundle : MonoBehaviour {
    public BundleType type = BundleType.iBundle;

    public void OnClick() {
        cHudDialogs.CloseDialog();
        if (type == BundleType.iBundle) {
            cShop.BuyIBundle();
        }
        if (type == BundleType.eBundle) {
            cShop.BuyEBundle();
        }
        if (type == BundleType.bBundle) {
            cShop.BuyBBundle();
        }
    }
}
