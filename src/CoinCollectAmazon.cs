/*
 * Plays a coin's collect effect. Collected sets a flag and starts the particle system if one is
 * assigned. Update then shrinks the coin and destroys the whole object once destroyTime seconds
 * have passed since collection.
 */
using UnityEngine;

public class CoinCollectAmazon : MonoBehaviour {
	
	public float destroyTime = 0.0f;
	private float elapsedTimeSinceCollected = 0.0f;
	public GameObject coinGO;
	public ParticleSystem coinPS;
	public bool isCollected = false;
	
	private Vector3 _upwardPosition;
	
	// Use this for initialization
	void Start () {
		
		elapsedTimeSinceCollected = 0.0f;
		
		_upwardPosition = coinGO.transform.localPosition + Vector3.up * 2;
	}
	
	public void Hide(){
		Destroy(this.gameObject, 1.0f);
	}
	
	public void Collected(){
		
		isCollected = true;
		
		if(coinPS != null){
			coinPS.Play();
		}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if(isCollected){
			
			// Each frame keeps 70% of the current scale, so 1 becomes 0.7 and then 0.49; the
			// shrink rate depends on frame rate.
			coinGO.transform.localScale = Vector3.Lerp(coinGO.transform.localScale, Vector3.zero, 0.3f);
			
			elapsedTimeSinceCollected  += Time.deltaTime;
			if(elapsedTimeSinceCollected >= destroyTime){
				Destroy(this.gameObject);
			}
		}
	}
	
}
