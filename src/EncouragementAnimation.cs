/*
 * Sets the Encouragement_In clip to play once on animation layer 3.
 */
using UnityEngine;

public class EncouragementAnimation : MonoBehaviour
{
	public Animation phraseAnim;

	private void Start()
	{
		phraseAnim["Encouragement_In"].layer = 3;
		phraseAnim["Encouragement_In"].wrapMode = WrapMode.Once;
	}
}
