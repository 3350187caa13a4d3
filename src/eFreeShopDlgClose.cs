/*
 * Hides the free shop dialog and its input blocker when clicked.
 */
using UnityEngine;

public class eFreeShopDlgClose : MonoBehaviour {
    public GameObject freeShopDlg;
    public GameObject FreeShopBlocker;
    private void OnClick() {
        NGUITools.SetActive(freeShopDlg, false);
        NGUITools.SetActive(FreeShopBlocker, false);
    }
}
