/*
 * Holds inspector references to three web objects and a particle effect.
 */
using UnityEngine;

public class SpideWebScript : MonoBehaviour {

	public GameObject stoppingPointWeb;
	public GameObject endPointWeb;
	public GameObject tileWeb;

	public ParticleSystem webExplodePS;

}
