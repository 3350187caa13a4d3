using UnityEngine;

/// <summary>
/// Coin float away after collected.
/// </summary>
public class CoinFloatAway : MonoBehaviour
{
    private float coinFloatSpeedX = 0.025f;

    /// <summary>
    /// Runs each time the coin is enabled; physics and collision are switched off so the float
    /// motion is not fought by the rigidbody.
    /// </summary>
    private void OnEnable()
    {
        // prepare the coin to float away
        GetComponent<Rigidbody>().isKinematic = true;
        GetComponent<MeshCollider>().enabled = false;

        // create pfx prize collect
        var go = (GameObject) Instantiate(cSpawner.coinRefData.pfx_prizeCollect, transform.position, Quaternion.identity);
        // Parenting the effect makes it follow the coin and be destroyed with it.
        go.transform.parent = transform;

        // rotate the coin
        transform.rotation = Quaternion.Euler(90f, 0f, 0f);
        transform.GetChild(0).transform.rotation = Quaternion.identity;

        // make right or left
        if (transform.position.x > 0)
        {
            coinFloatSpeedX = -coinFloatSpeedX;
        }

        // The coin removes itself after 5 seconds whether or not it has left the screen.
        Destroy(gameObject, 5.0f);
    }

    private void FixedUpdate()
    {
        // Fixed per-step offsets, so drift speed depends on the physics step rate.
        transform.position += new Vector3(coinFloatSpeedX, gSimulation.coinFloatSpeedY, 0f);
        transform.Rotate(new Vector3(0, 10, 0));
    }
}
