/*
 * At Start, copies the sorting layer name and order set in the inspector onto a renderer, reached
 * through the ParticleSystem when one is present.
 */
using UnityEngine;

public class SetParticleSortingLayer : MonoBehaviour
{
	public string sortingLayerName;
	public int sortingLayerNum;
	
	// Use this for initialization
	void Start () {
		if (this.GetComponent<ParticleSystem>() != null) {
			this.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = sortingLayerName;
			this.GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = sortingLayerNum;
		} else {
			// Without a ParticleSystem, this branch needs a Renderer on the same object.
			this.GetComponent<Renderer>().sortingLayerName = sortingLayerName;
			this.GetComponent<Renderer>().sortingOrder = sortingLayerNum;
		}
	}
}
