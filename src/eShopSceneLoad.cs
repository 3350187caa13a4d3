/*
 * Passes this object to cShop.OnOpen on wake, the same as eShopSceneHelper.
 */
using UnityEngine;

public class eShopSceneLoad : MonoBehaviour {
    private void Awake() {
        cShop.OnOpen(gameObject);
    }
}
