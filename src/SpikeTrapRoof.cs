/*
 * Lowers a spike roof once: LowerSpikeRoofAllTheWay, only while the state is 0, plays the roof
 * animation at six times speed and starts both silt effects, and SetSpikeRoof puts the state back
 * to 0.
 */
using UnityEngine;

public class SpikeTrapRoof : MonoBehaviour {


public Animation spikeRoof;

public int spikeLoweredCount = 0;
public float elapsedTimeLowering = 0.0f;

public int spikeLoweredState = 0;

public ParticleSystem siltLeftPS;
public ParticleSystem siltRightPS;


public void LowerSpikeRoofAllTheWay()
{
	if (spikeLoweredState == 0)
	{
		spikeLoweredState = 1;
		elapsedTimeLowering = 0.0f;

		spikeRoof ["Spike_Trap_Down"].speed = 6.0f;
		spikeRoof.Play("Spike_Trap_Down");

		siltLeftPS.Play ();
		siltRightPS.Play ();
	}

} // end LowerSpikeRoofAllTheWay

public void SetSpikeRoof()
{
	spikeLoweredState = 0;
}


}
