/*
 * Starts the renderer's material fully opaque, waits a quarter second, then lowers its alpha by
 * one per second.
 */
using UnityEngine;

public class FadeOut : MonoBehaviour
{
	public GameObject objectGO;

	private float elapsedTime;

	private void Start()
	{
		Color color = GetComponent<Renderer>().material.color;
		color.a = 1f;
		elapsedTime = 0f;
		GetComponent<Renderer>().material.SetColor("_Color", color);
	}

	private void Update()
	{
		// Doubling deltaTime makes the 0.5 threshold pass after 0.25 s.
		elapsedTime += Time.deltaTime * 2f;
		if (elapsedTime >= 0.5f)
		{
			Color color = GetComponent<Renderer>().material.color;
			color.a -= Time.deltaTime * 1f;
			GetComponent<Renderer>().material.SetColor("_Color", color);
		}
	}
}
