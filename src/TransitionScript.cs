/*
 * Runs a timed sequence that begins in Start. After transTime seconds it instantiates prefab,
 * after another transTime it calls Transitioner.Instance.TransitionInWithoutChangingScene, and
 * after a third transTime it goes idle at status 0.
 */
using UnityEngine.UI;
using UnityEngine;

public class TransitionScript : MonoBehaviour {

	public float transTime;
	private float elapsedTime;

	private int status;

	public GameObject prefab;

	// Use this for initialization
	void Start () {
		status = 1;
	}

	// Update is called once per frame
	void Update () {
		if (status == 1)
		{
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= transTime)
			{
				status = 2;
				elapsedTime = 0;
				Instantiate(prefab);
			}
		}

		// These stages are separate ifs, not else-if, so a stage change runs the next block in the
		// same frame and adds that frame's deltaTime to the freshly reset timer.
		if (status == 2)
		{
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= transTime)
			{
				Transitioner.Instance.TransitionInWithoutChangingScene();
				status = 3;
				elapsedTime = 0;
			}
		}

		if (status == 3)
		{
			elapsedTime += Time.deltaTime;
			if (elapsedTime >= transTime)
			{
				status = 0;
			}
		}
	}
}
