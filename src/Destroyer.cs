/*
 * Destroys its own game object m_fDestroyTime seconds after the component starts.
 */
using UnityEngine;

public class Destroyer : MonoBehaviour {
	public float m_fDestroyTime;
	void Start () {
		Destroy(gameObject, m_fDestroyTime);
	}
}
