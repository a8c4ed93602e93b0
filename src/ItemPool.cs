/*
 * Forwards spawn and despawn calls to Pool under the Item type, so its copies are reused only by
 * other Item requests for the same original.
 */
using UnityEngine;

public class ItemPool
{
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		return Pool.Instantiate(Pool.PoolType.Item, original, position, rotation);
	}

	public static GameObject Instantiate(GameObject original) {
		return Pool.Instantiate(Pool.PoolType.Item, original);
	}

	public static void Destroy(GameObject obj, float t = 0.0f) {
		Pool.Destroy(Pool.PoolType.Item, obj, t);
	}
}
