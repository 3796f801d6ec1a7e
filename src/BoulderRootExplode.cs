/*
 * Hides every object in rootsGO and plays an explosion effect in their place.
 */
using UnityEngine;

public class BoulderRootExplode : MonoBehaviour
{
	public GameObject[] rootsGO;
	public ParticleSystem rootsExplodePS;


	public BoulderRootExplode()
	{
	}

	public void ExplodeRoots()
	{
		for(int x = 0; x < rootsGO.Length; x++)
		{
			rootsGO[x].SetActive(false);
		}

		rootsExplodePS.Play();
	}
}
