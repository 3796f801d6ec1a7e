/*
 * Keeps this health and experience holder alive across scene loads through DontDestroyOnLoad in
 * Start.
 */
using UnityEngine;

public class RouteData : MonoBehaviour {
	
	public float health;
	public float experience;
	
	void Start () {
		DontDestroyOnLoad(gameObject);
	}
}
