/*
 * Static wrappers that pass every instantiate and destroy call to Pool under the Effect pool type,
 * so callers never supply the type themselves.
 */
using UnityEngine;

public class EffectPool
{
	public static GameObject Instantiate(GameObject original, Vector3 position, Quaternion rotation) {
		return Pool.Instantiate(Pool.PoolType.Effect, original, position, rotation);
	}

	public static GameObject Instantiate(GameObject original) {
		return Pool.Instantiate (Pool.PoolType.Effect, original);
	}

	public static void Destroy(GameObject obj, float t = 0.0f) {
		Pool.Destroy(Pool.PoolType.Effect, obj, t);
	}
}
