/*
 * Hides its game object as soon as Start runs; Update does nothing.
 */
using UnityEngine;

public class DisableLight : MonoBehaviour
{
    private void Start()
    {
        gameObject.SetActive(false);
    }

    private void Update()
    {
    }
}
