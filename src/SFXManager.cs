/*
 * Plays sound effects through one shared AudioSource whose volume is taken from the stored profile
 * setting in Awake. Each method swaps the source's clip and plays it, so a new effect cuts off
 * whichever one was playing.
 */
using UnityEngine;

public class SFXManager : MonoBehaviour
{

	public AudioSource audioSourceSFX;

	public AudioClip sndButton3Clip;
	public AudioClip sndButton2Clip;
	public AudioClip sndStarterPistol;
	
	public AudioClip[] sndSlide;
	public AudioClip[] sndJump01;
	public AudioClip[] sndJump02;
	public AudioClip[] sndJump03;
	public AudioClip[] sndHurdleHit;
	public AudioClip[] sndPickupBonus;
	public AudioClip[] sndPowerUp;
	private float volume;

	void Awake ()
	{		
		volume = PlayerProfiles.GetSfxVolume();
		audioSourceSFX.volume = volume;
	}
	
	public void Slide ()
	{
		// Random.Range with int arguments excludes the upper bound, so any element of the array
		// can be picked, and the array must not be empty.
		audioSourceSFX.clip = sndSlide[Random.Range(0, sndSlide.Length)];
		audioSourceSFX.Play();
	}
	
	public void StarterPistol ()
	{
		audioSourceSFX.clip = sndStarterPistol;
		audioSourceSFX.Play();
	}
	
	public void PowerUp ()
	{
		audioSourceSFX.clip = sndPowerUp[Random.Range(0, sndPowerUp.Length)];
		audioSourceSFX.Play();
	}
	
	public void PickupBonus ()
	{
		// Always plays element 1, so sndPickupBonus needs at least two clips.
		audioSourceSFX.clip = sndPickupBonus[1];
		audioSourceSFX.Play();
	}
	
	public void HurdleHit ()
	{
		audioSourceSFX.clip = sndHurdleHit[Random.Range(0, sndHurdleHit.Length)];
		audioSourceSFX.Play();
	}
	
	public void Jump01 ()
	{
		audioSourceSFX.clip = sndJump01[Random.Range(0, sndJump01.Length)];
		audioSourceSFX.Play();
	}

	public void Jump02 ()
	{
		audioSourceSFX.clip = sndJump02[Random.Range(0, sndJump02.Length)];
		audioSourceSFX.Play();
	}
	
	public void Jump03 ()
	{
		audioSourceSFX.clip = sndJump03[Random.Range(0, sndJump03.Length)];
		audioSourceSFX.Play();
	}
	
	public void ButtonClick ()
	{
		audioSourceSFX.clip = sndButton2Clip;
		audioSourceSFX.Play();
	}
	
	public void ButtonExit ()
	{
		audioSourceSFX.clip = sndButton3Clip;
		audioSourceSFX.Play();
	}
}
