/*
 * Lowers a spiked roof in up to four stages and keeps readable names for the hop-mode and take-off
 * constants. LowerSpikeRoof plays the stage chosen by spikeLoweredCount, but only while
 * spikeLoweredState is 0. Update waits for that clip to end, raises the count, then stops the
 * animation and settles in state 3. SetSpikeRoof puts the state back to 0 so the next call drops
 * the next stage.
 */
using UnityEngine;

public class HopScotch : MonoBehaviour {
	public const int HOPTILE_BOTH = 0;
	public const int HOPTILE_LEFT = 1;
	public const int HOPTILE_RIGHT = 2;
	
	public GameObject[] hopStones;
	
	public GameObject[] lightUpStones;
	public GameObject[] unlitStones;
	
	public int[] hopStoneType;
	public int currentHopStone;
	
	public Animation spikeRoof;
	public int spikeLoweredCount;
	public float elapsedTimeLowering;
	
	public int spikeLoweredState;
	
	public GameObject stoppingPointHopScotch;
	
	public const int MODE_READY = 0;
	public const int MODE_SKIDDING_TO_STOP = 1;
	public const int MODE_BOTH_FEET_DOWN = 2;
	public const int MODE_LEFT_FOOT_DOWN = 3;
	public const int MODE_RIGHT_FOOT_DOWN = 4;
	
	public const int MODE_DETECTED_CHECKING_LANDING = 5;
	public const int MODE_LANDED_BOTH_FEET = 6;
	public const int MODE_LANDED_LEFT_FOOT = 7;
	public const int MODE_LANDED_RIGHT_FOOT = 8;
	public const int MODE_FINISHED_START_RUNNING = 10;
	public const int MODE_FINISHED_DO_CUT_SCENE = 11;
	
	public const int TAKE_OFF_STATE_READY = 0;
	public const int TAKE_OFF_STATE_BOTH_FEET_JUMP_UP = 2;
	public const int TAKE_OFF_STATE_LEFT_FOOT_HOP_UP = 3;
	public const int TAKE_OFF_STATE_RIGHT_FOOT_HOP_UP = 4;
	
	public string[] hopModeDesc;
	public string[] takeOffStateDesc;
	
	// Use this for initialization
	void Start () {
		// Entries are indexed by constant value, and the unused value 1 holds a placeholder so
		// each index lines up.
		takeOffStateDesc = new string[5];
		takeOffStateDesc[0] = "TAKE_OFF_STATE_READY";
		takeOffStateDesc[1] = "--";
		takeOffStateDesc[2] = "TAKE_OFF_STATE_BOTH_FEET_JUMP_UP";
		takeOffStateDesc[3] = "TAKE_OFF_STATE_LEFT_FOOT_HOP_UP";
		takeOffStateDesc[4] = "TAKE_OFF_STATE_RIGHT_FOOT_HOP_UP";
		
		// Twelve slots cover the highest mode, 11. Index 9 is a placeholder because no mode uses
		// it.
		hopModeDesc = new string[12];
		hopModeDesc[0] = "MODE_READY";
		hopModeDesc[1] = "MODE_SKIDDING_TO_STOP";
		hopModeDesc[2] = "MODE_BOTH_FEET_DOWN";
		hopModeDesc[3] = "MODE_LEFT_FOOT_DOWN";
		hopModeDesc[4] = "MODE_RIGHT_FOOT_DOWN";
		hopModeDesc[5] = "MODE_DETECTED_CHECKING_LANDING";
		hopModeDesc[6] = "MODE_LANDED_BOTH_FEET";
		hopModeDesc[7] = "MODE_LANDED_LEFT_FOOT";
		hopModeDesc[8] = "MODE_LANDED_RIGHT_FOOT";
		hopModeDesc[9] = "-";
		hopModeDesc[MODE_FINISHED_START_RUNNING] = "MODE_FINISHED_START_RUNNING";
		
		hopModeDesc[MODE_FINISHED_DO_CUT_SCENE] = "MODE_FINISHED_DO_CUT_SCENE";
	}
	
	public void LowerSpikeRoof()
	{
		// State 0 is the only one that starts a drop. State 1 is dropping, 2 is just finished, and
		// 3 is stopped. A count of 4 or more plays nothing.
		if(spikeLoweredState == 0)
		{
			print("=>LowerSpikeRoof:: spikeLoweredCount = " + spikeLoweredCount + ", spikeLoweredState = " + spikeLoweredState);
			if(spikeLoweredCount == 0)
			{
				if(spikeLoweredState == 0)
				{
					spikeLoweredState = 1;
					// Every stage plays at three times normal speed.
					spikeRoof["Drop Stage 1"].speed = 3.00f;
					spikeRoof.Play("Drop Stage 1");
				}
			}
			else if(spikeLoweredCount == 1)
			{
				if(spikeLoweredState == 0)
				{
					spikeLoweredState = 1;
					spikeRoof["Drop Stage 2"].speed = 3.00f;
					spikeRoof.Play("Drop Stage 2");
				}
			}
			else if(spikeLoweredCount == 2)
			{
				if(spikeLoweredState == 0)
				{
					spikeLoweredState = 1;
					spikeRoof["Drop Stage 3"].speed = 3.00f;
					spikeRoof.Play("Drop Stage 3");
				}
			}
			else if(spikeLoweredCount == 3)
			{
				if(spikeLoweredState == 0)
				{
					spikeLoweredState = 1;
					spikeRoof["Drop Stage 4"].speed = 3.00f;
					spikeRoof.Play("Drop Stage 4");
				}
			}
		}
	}
	
	/// <summary>
	/// Rearms the roof so the next LowerSpikeRoof call plays the stage for the current count.
	/// </summary>
	public void SetSpikeRoof(int fail)
	{
		spikeLoweredState = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if(spikeLoweredState == 1)
		{
			// Each branch pairs a clip with its count, so only the running stage's end is watched.
			// For example, at count 1 the code waits for "Drop Stage 2" to stop and then sets
			// count 2.
			if(!spikeRoof.IsPlaying("Drop Stage 1") && spikeLoweredCount == 0)
			{
				spikeLoweredCount = 1;
				spikeLoweredState = 2;
			}
			else if(!spikeRoof.IsPlaying("Drop Stage 2") && spikeLoweredCount == 1)
			{
				spikeLoweredCount = 2;
				spikeLoweredState = 2;
			}
			else if(!spikeRoof.IsPlaying("Drop Stage 3") && spikeLoweredCount == 2)
			{
				spikeLoweredCount = 3;
				spikeLoweredState = 2;
			}
			else if(!spikeRoof.IsPlaying("Drop Stage 4") && spikeLoweredCount == 3)
			{
				spikeLoweredCount = 4;
				spikeLoweredState = 2;
			}
		}
		else if(spikeLoweredState == 2)
		{
			// State 2 lasts one frame before the roof animation is stopped. State 3 then idles
			// until SetSpikeRoof.
			spikeLoweredState = 3;
			spikeRoof.Stop();
		}
	}
}
