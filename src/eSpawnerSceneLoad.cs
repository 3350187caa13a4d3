/*
 * Calls cDevSpawner.OnOpen in Awake, which runs before the Start methods of the scene's objects.
 */
using UnityEngine;

public class eSpawnerSceneLoad : MonoBehaviour
{
	void Awake()
	{
		cDevSpawner.OnOpen();
	}
}
