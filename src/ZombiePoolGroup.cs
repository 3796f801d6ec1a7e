/*
 * Awake records where the pooled zombie sits, and ToggleComponents switches its AI, both
 * colliders, gravity and animation together. Disabling it also moves it back to that recorded
 * spot.
 */
using UnityEngine;

public class ZombiePoolGroup : MonoBehaviour 
{
	private Vector3 zombiePoolStartPos;
	public ZombieAI zombieAiScript;
	public SphereCollider rootSphereCollider;
	public SphereCollider sphereCollider;
	public Rigidbody rigidBody;
	public ZombieAnimation zombieAnimation;
	
	void Awake()
	{
		zombiePoolStartPos = transform.position;
	}
	
	public void ToggleComponents(bool isEnabled)
	{
		zombieAiScript.enabled = isEnabled;
		rootSphereCollider.enabled = isEnabled;
		sphereCollider.enabled = isEnabled;
		rigidBody.useGravity = isEnabled;
		zombieAnimation.enabled = isEnabled;
		
		if(!isEnabled)
		{
			transform.position = zombiePoolStartPos;
		}
	}
}
