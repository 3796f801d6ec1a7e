/*
 * Swings a row of hammers one after another, then keeps each one cycling between swinging down and
 * swinging back. Each swing plays a swoosh whose volume falls with distance to the player. Update
 * first fires hammer a once elapsed time reaches 1.25 × (a + 1) s. When all hammers have fired,
 * triggerState 2 flips each hammer's hammerDir between 1 and 2 whenever its current clip ends.
 * distanceToPlayer is only read here.
 */
using UnityEngine;

public class HammerTime : MonoBehaviour {
	public float[] distanceToPlayer;
	public Animation[] hammerAnim;
	public int[] hammerDir;
	
	public AudioSource[] axeSwooshAudioSource;
	public bool isAudioActive;
	
	public AudioClip[] sndPoleAxeSwoosh;
	
	private  bool[] isTriggered;
	private float elapsedTimeTrigger;
	private float maxTimeTrigger;
	public int triggerState;
	
	private float maxSfxVolume;
	
	// Use this for initialization
	void Start () {
		
		// The volume setting is read once, so a later settings change does not reach this
		// component.
		maxSfxVolume = PlayerProfiles.GetSfxVolume();
		
		elapsedTimeTrigger = 0.0f;
		triggerState = 1;
		isTriggered = new bool[hammerAnim.Length];
		for(int a = 0; a < hammerAnim.Length; a++)
		{
			hammerAnim[a]["Hammer_Swing Down"].speed = 1.25f;
			hammerAnim[a]["Hammer_Swing Back"].speed = 1.25f;
			isTriggered[a] = false;
		}
		maxTimeTrigger = 1.25f;
	}
	
	public void PlayAxeSwoosh(int index)
	{
		if(isAudioActive)
		{
			// Within 30 units the volume is 0.5 plus 1/60 per unit closer, times the setting.
			// Distance 0 gives 1.0 × setting, and distance 15 gives 0.75 ×. At 30 or beyond the
			// source is silenced but still plays.
			if(distanceToPlayer[index] < 30)
			{
				// apply sfx volume
				axeSwooshAudioSource[index].volume = (0.5f + ((30 - distanceToPlayer[index]) * 0.016666668f)) * maxSfxVolume;
			}
			else
			{
				axeSwooshAudioSource[index].volume = 0;
			}
			
			print("=>PLAY AXE SWOOSH[" + index + "] VOLUME = " + axeSwooshAudioSource[index].volume);
			// The integer Random.Range excludes its upper bound, so any clip in the array can be
			// picked.
			axeSwooshAudioSource[index].clip = sndPoleAxeSwoosh[Random.Range(0, sndPoleAxeSwoosh.Length )];
			axeSwooshAudioSource[index].Play();
		}
	}
	
	
	
	// Update is called once per frame
	void Update () {
		if(triggerState == 1)
		{
			elapsedTimeTrigger += Time.deltaTime;
			int triggeredCount = 0;
			for(int a = 0; a < hammerAnim.Length; a++)
			{
				// For example, hammer 0 fires at 1.25 s and hammer 2 at 3.75 s.
				if(elapsedTimeTrigger >= (maxTimeTrigger * (a + 1)))
				{
					if(!isTriggered[a])
					{
						PlayAxeSwoosh(a);
						
						print("=>PLAY HAMMER SWING DOWN[" + a + "]");
						hammerAnim[a].Play("Hammer_Swing Down");
						hammerDir[a] = 1;
						isTriggered[a] = true;
						triggeredCount++;
					}
					else
					{
						triggeredCount++;
					}
				}
			}
			// Already-fired hammers are counted too, so the state moves on once every hammer has
			// passed its start time.
			if(triggeredCount >= hammerAnim.Length)
			{
				triggerState = 2;
			}
			
		}
		if(triggerState == 2)
		{
			for(int a = 0; a < hammerAnim.Length; a++)
			{
				// hammerDir 1 means swinging down and 2 means swinging back. hammerDir,
				// distanceToPlayer and axeSwooshAudioSource must be at least as long as
				// hammerAnim.
				if(hammerDir[a] == 1)
				{
					if(!hammerAnim[a].IsPlaying("Hammer_Swing Down"))
					{
						print("");
						hammerDir[a] = 2;
						print("=>PLAY HAMMER SWING BACK[" + a + "]");
						hammerAnim[a].Play("Hammer_Swing Back");
						PlayAxeSwoosh(a);
					}
				}
				else if(hammerDir[a] == 2)
				{
					if(!hammerAnim[a].IsPlaying("Hammer_Swing Back"))
					{
						hammerDir[a] = 1;
						print("=>PLAY HAMMER SWING DOWN[" + a + "]");
						hammerAnim[a].Play("Hammer_Swing Down");
						PlayAxeSwoosh(a);
					}
				}
			}
		}
	}
}
