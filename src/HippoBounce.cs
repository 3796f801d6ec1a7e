/*
 * Holds scene references for a set of hippos and their particle effects, plus a currentHippo
 * index; it has no behaviour of its own.
 */
using UnityEngine;

public class HippoBounce : MonoBehaviour {
	
	public GameObject[] hippos;
	
	public ParticleSystem[] hippoZzz;
	public ParticleSystem[] hippoFart;
	public ParticleSystem[] hippoRippleSlow;
	public ParticleSystem[] hippoRippleFast;
	
	public int currentHippo;
}
