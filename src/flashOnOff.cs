/*
 * Blinks its object: visible for onTime seconds, then hidden for offTime seconds, repeating. It
 * toggles a Renderer, or a UI Image when there is no Renderer.
 */
using UnityEngine;

public class flashOnOff : MonoBehaviour 
{
	public float elapsedTime;
	public float onTime;
	public float offTime;
	public int flashStatus;

	private Renderer _renderer;
	private UnityEngine.UI.Image _image;

	// Use this for initialization
	void Start () 
	{
		elapsedTime = 0;
		flashStatus = 0;

        _renderer = GetComponent<Renderer>();
        _image = GetComponent<UnityEngine.UI.Image>();
    }
	
	// Update is called once per frame
	void Update () 
	{
		elapsedTime = elapsedTime + Time.deltaTime;

		//ON
		if ( flashStatus == 0 ) 
		{
			if ( elapsedTime >= onTime ) 
			{
				elapsedTime = 0.0f;
				flashStatus = 1;

				// With neither a Renderer nor an Image, the Image reference is null here, so the
				// object needs one of the two.
				if ( _renderer == null ) 
					_image.enabled = false;
				else
					_renderer.enabled = false;
			}
		}
		//OFF
		else if ( flashStatus == 1 ) 
		{
			if ( elapsedTime >= offTime ) 
			{
				elapsedTime = 0.0f;
				flashStatus = 0;

				if ( _renderer == null ) 
					_image.enabled = true;
				else
					_renderer.enabled = true;
			}
		}

	}
}
