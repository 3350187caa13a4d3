/*
 * Hands this object to the shop's open logic as soon as it wakes.
 */
using UnityEngine;

public class eShopSceneHelper : MonoBehaviour {
    private void Awake() {
        cShop.OnOpen(gameObject);
    }
}
