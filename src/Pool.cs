/*
 * Keeps freed copies by pool type and original: Instantiate reuses a matching copy or clones the
 * original, then places it, activates it and sends it OnSpawned. Destroy frees an object at once,
 * or queues it for the Update of a Pool object made on demand. All state is static.
 */
using System.Collections.Generic;
using UnityEngine;

public class Pool : MonoBehaviour
{
	public enum PoolType {
		Effect,
		Item,
	}

	private static Pool s_Instance;
	private static Dictionary<GameObject, GameObject> s_Original = new();
	private static List<(PoolType type, GameObject obj)> s_Free = new();
	private static List<(PoolType type, GameObject obj, float time)> s_Timed = new();

	public static GameObject Instantiate(PoolType type, GameObject original, Vector3 position, Quaternion rotation) {
		// With no match, Find gives the default tuple, whose null obj makes the Remove do nothing
		// and makes the next line clone the original.
		var free = s_Free.Find(f => f.type == type && s_Original[f.obj] == original);
		s_Free.Remove(free);
		GameObject obj = free.obj ?? Object.Instantiate(original);
		s_Original[obj] = original;
		obj.transform.position = position;
		obj.transform.rotation = rotation;
		obj.SetActive(true);
		obj.SendMessage("OnSpawned");
		return obj;
	}

	public static GameObject Instantiate(PoolType type, GameObject original) {
		return Instantiate(type, original, original.transform.position, original.transform.rotation);
	}

	public static void Destroy(PoolType type, GameObject obj, float t = 0.0f) {
		if (t > 0.0f) {
			// the returns that wait run in the Update of the one Pool object
			if (s_Instance == null) {
				s_Instance = new GameObject().AddComponent<Pool>();
			}
			s_Timed.Add((type, obj, Time.time + t));
		} else {
			// Dropping the object's pending timed returns keeps an earlier delay from despawning
			// it again after it has been reused.
			s_Timed.RemoveAll(timed => timed.obj == obj);
			obj.SendMessage("OnDespawned");
			obj.SetActive(false);
			s_Free.Add((type, obj));
		}
	}

	void Update() {
		foreach (var timed in s_Timed.FindAll(timed => timed.time <= Time.time)) {
			Destroy(timed.type, timed.obj);
		}
	}
}
