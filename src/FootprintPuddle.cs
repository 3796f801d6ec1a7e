/*
 * Holds two inspector-assigned object references and has no behaviour of its own.
 */
using UnityEngine;

public class FootprintPuddle : MonoBehaviour 
{
	public GameObject footprintObjects;
	public GameObject trackObjects;

}
