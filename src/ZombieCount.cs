/*
 * Holds a single public zombie count with no logic of its own.
 */
using UnityEngine;

public class ZombieCount : MonoBehaviour 
{
	public int zCount;
}
