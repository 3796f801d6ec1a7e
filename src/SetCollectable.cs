/*
 * Shows a single collectable model and maps collectable ids to display names. Ids 0–11 are totems
 * and 12–15 are treasures, and GetTotemString names both kinds.
 */
using UnityEngine;

public class SetCollectable : MonoBehaviour
{
	
	public GameObject[] itemGO;

	public const int TOTEM_ARMADILLO = 0;
	public const int TOTEM_DOLPHIN = 1;
	public const int TOTEM_DRAGON = 2;
	public const int TOTEM_FISH = 3;
	public const int TOTEM_HIPPO = 4;
	public const int TOTEM_OWL = 5;
	public const int TOTEM_PARROT = 6;
	public const int TOTEM_SALAMANDER = 7;
	public const int TOTEM_SNAKE = 8;
	public const int TOTEM_TIGER = 9;
	public const int TOTEM_TURTLE = 10;
	public const int TOTEM_WOLF = 11;
	public const int TREASURE_SHOES = 12;
	public const int TREASURE_HEADDRESS = 13;
	public const int TREASURE_SHORTS = 14;
	public const int TREASURE_TOTEM_TOETEE = 15;
	
	/// <summary>
	/// Hides every item and then shows only the one at index, which must lie within itemGO's
	/// bounds.
	/// </summary>
	public void SetItemVisible (int index)
	{
		for (int i = 0; i < itemGO.Length; i++)
		{
			itemGO[i].SetActive(false);
		}
		
		itemGO[index].SetActive(true);	
	}
	
	public string GetTotemString(int argTotemId)
	{
		// Returned for any id outside 0–15.
		string totemString = "INCORRECT TOTEM_ID";
		
		switch(argTotemId)
		{
			case TOTEM_ARMADILLO:
				totemString = "ARMADILLO";
				break;
				
			case TOTEM_DOLPHIN:
				totemString = "DOLPHIN";
				break;
				
			case TOTEM_DRAGON:
				totemString = "DRAGON";
				break;
				
			case TOTEM_FISH:
				totemString = "FISH";
				break;
				
			case TOTEM_HIPPO:
				totemString = "HIPPO";
				break;
				
			case TOTEM_OWL:
				totemString = "OWL";
				break;
				
			case TOTEM_PARROT:
				totemString = "PARROT";
				break;
				
			case TOTEM_SALAMANDER:
				totemString = "SALAMANDER";
				break;
				
			case TOTEM_SNAKE:
				totemString = "SNAKE";
				break;
				
			case TOTEM_TIGER:
				totemString = "TIGER";
				break;
				
			case TOTEM_TURTLE:
				totemString = "TURTLE";
				break;
				
			case TOTEM_WOLF:
				totemString = "WOLF";
				break;
				
			// Treasure ids also resolve here and get treasure names.
			case TREASURE_SHOES:
				totemString = "AMAZON SHOES";
				break;
				
			case TREASURE_HEADDRESS:
				totemString = "AMAZON HEADDRESS";
				break;
				
			case TREASURE_SHORTS:
				totemString = "AMAZON SHORTS";
				break;
				
			case TREASURE_TOTEM_TOETEE:
				totemString = "TOTEM TOE-TEE";
				break;
		}
		
		return totemString;
	}
}
