/*
 * Shows a shop cell's discounted price. UpdateCell toggles the cut-price marker and, when the
 * marker is shown, rewrites the price label from price and salefactor.
 */
using System;
using UnityEngine;

public class pShopTabRef : MonoBehaviour {
    public UILabel priceLbl;
    public GameObject cutPrice;
    public float price;
    public UILabel percentageExtraLabel;
    public int Qunatity;
    public eBuyShopItem buyBtnValues;
    [HideInInspector]
    public bool isSaleEnabled = false;
    public GameObject saleBanner;

    public void UpdateCell(float salefactor, bool shouldShow) {
        // Unity's bool check on an object is also false for destroyed objects. Without cutPrice,
        // the cell's labels are left untouched.
        if (!this.cutPrice) {
            return;
        }
        if (shouldShow) {
            this.ShowCutPrice(salefactor);
        } else {
            this.HideCutPrice();
        }
        this.UpdatePercentageExtaLabel();
    }

    private void ShowCutPrice(float salefactor) {
        NGUITools.SetActive(this.cutPrice, true);
        // salefactor is the fraction taken off the price. For example, price 9.99 with salefactor
        // 0.2 gives 9.99 - 1.998 = 7.992, which rounds to 7.99 and shows as "$7.99".
        double discountedPrice = this.price - this.price * salefactor;
        this.priceLbl.text = "$" + Math.Round(discountedPrice, 2);
    }

    private void HideCutPrice() {
        NGUITools.SetActive(this.cutPrice, false);
    }

    private void UpdatePercentageExtaLabel() {
    }

}
