/*
 * Holds one profile slot's outfit and name text for SelectProfile.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectProfileGroup : MonoBehaviour 
{
	public RunnerGetDressed runnerOutfit;
	public Text nameTextField;
}
