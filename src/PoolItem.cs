/*
 * Tracks whether a pooled object is spawned, and on spawn schedules its own return through
 * EffectPool after m_fDestroyTime.
 */
using UnityEngine;

public class PoolItem : MonoBehaviour
{
	public float m_fDestroyTime = 0.0f;

	public bool Spawned { get; set;}

	void OnSpawned() {
		Spawned = true;

		// A zero or negative time leaves the object out until despawned elsewhere.
		if (m_fDestroyTime > 0.0f) {
			EffectPool.Destroy(gameObject, m_fDestroyTime);  
		}
	}

	protected virtual void OnDespawned() {
		Spawned = false;

		if (GetComponent<Animation>() != null) {
			GetComponent<Animation>().Stop();
		}
	}
}
