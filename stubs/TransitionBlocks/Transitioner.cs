// Stand-in for the Transition Blocks asset's Transitioner, written for this project: the scene's
// transitioner (its prefab is instantiated into the scene) registers itself as Instance on Awake.
// It renders nothing. The asset's enums stay in the game's own Transitioner.cs.
using UnityEngine;

public class Transitioner : MonoBehaviour
{
	public static Transitioner Instance;

	void Awake ()
	{
		Instance = this;
	}

	/// <summary>Plays the in half of the transition over the current scene; no scene is loaded. Nothing is drawn here.</summary>
	public void TransitionInWithoutChangingScene ()
	{
	}
}
