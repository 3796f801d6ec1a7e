/*
 * Supplies fixed obstacle layouts as integer arrays, where each entry is one of the OBS_ codes: 0
 * to 5 for items and 10 for an empty slot. GetObstacleDataSet first rebuilds all five arrays
 * through SetUpObstacles, then returns the one matching the requested id, so callers get freshly
 * built arrays on every call.
 */
using UnityEngine;

public class ObstacleDataSet : MonoBehaviour {

	public const int OBS_EMPTY = 10;
	public const int OBS_COIN = 0;
	public const int OBS_HAY = 1;
	public const int OBS_COW = 2;
	public const int OBS_BARRIER = 3;
	public const int OBS_SUITCASE = 4;
	public const int OBS_ZOMBIE = 5;

	public int[] obstacleSet01;
	public int[] obstacleSet02;
	public int[] obstacleSet03;
	public int[] obstacleSet04;
	public int[] obstacleSet05;

	/// <summary>
	/// Ids 1 to 5 pick the matching set; any other id, including 0 or a negative, falls back to set
	/// 1.
	/// </summary>
	public int [] GetObstacleDataSet(int id)
	{
		// Rebuilding here means any values assigned to the public arrays elsewhere, such as in the
		// Inspector, are replaced on every call.
		SetUpObstacles();
		if(id == 1)
		{
			return obstacleSet01;
		}
		
		if(id == 2)
		{
			return obstacleSet02;
		}
		
		if(id == 3)
		{
			return obstacleSet03;
		}

		if(id == 4)
		{
			return obstacleSet04;
		}
		
		if(id == 5)
		{
			return obstacleSet05;
		}

		return obstacleSet01;
	}

	private void SetUpObstacles()
	{
		// Each of the five sets holds 24 entries.
		obstacleSet01 = new int[] {1, OBS_COIN, OBS_HAY, OBS_EMPTY, OBS_COIN, OBS_EMPTY,OBS_COIN, OBS_HAY, OBS_COIN,OBS_EMPTY,
			OBS_EMPTY, OBS_EMPTY, OBS_BARRIER, OBS_COIN, OBS_COIN, OBS_EMPTY,OBS_EMPTY, OBS_COIN, OBS_COIN, OBS_COW,
			OBS_EMPTY,OBS_COIN, OBS_EMPTY, OBS_BARRIER};

		obstacleSet02 = new int[] {OBS_COIN, OBS_EMPTY, OBS_BARRIER, OBS_EMPTY, OBS_COIN,OBS_EMPTY, OBS_HAY, OBS_COIN, 
			OBS_EMPTY,OBS_HAY, OBS_ZOMBIE, OBS_COIN, OBS_HAY, OBS_COIN, OBS_EMPTY, OBS_EMPTY, OBS_COIN, OBS_EMPTY, 
			OBS_COIN, OBS_COW, OBS_COIN, OBS_EMPTY,OBS_COIN, OBS_EMPTY};

		obstacleSet03 = new int[] {OBS_BARRIER, OBS_COIN, OBS_BARRIER, OBS_COIN, OBS_EMPTY, OBS_COIN, OBS_COIN, OBS_ZOMBIE, 
			OBS_COIN, OBS_EMPTY, OBS_COIN, OBS_EMPTY, OBS_COIN, OBS_EMPTY, OBS_COIN, OBS_COIN, OBS_ZOMBIE, OBS_COIN, OBS_EMPTY, 
			OBS_COIN, OBS_EMPTY, OBS_BARRIER, OBS_EMPTY, OBS_BARRIER};

		obstacleSet04 = new int[] {OBS_EMPTY, OBS_COIN, OBS_EMPTY,OBS_EMPTY, OBS_COIN, OBS_EMPTY, OBS_COIN, OBS_HAY, OBS_COIN, 
			OBS_ZOMBIE,OBS_HAY, OBS_EMPTY, OBS_COIN, OBS_EMPTY, OBS_COIN, OBS_EMPTY, OBS_COIN, OBS_EMPTY, OBS_COW, OBS_EMPTY, 
			OBS_COIN, OBS_COW, OBS_EMPTY, OBS_COW};

		obstacleSet05 = new int[] {OBS_EMPTY, OBS_COIN, OBS_EMPTY, OBS_COIN, OBS_BARRIER, OBS_COIN, OBS_COIN,OBS_COIN, 
			OBS_EMPTY, OBS_COIN, OBS_ZOMBIE, OBS_COIN, OBS_EMPTY, OBS_COIN, OBS_EMPTY, OBS_BARRIER, OBS_EMPTY, OBS_BARRIER, 
			OBS_EMPTY, OBS_COIN, OBS_EMPTY, OBS_EMPTY, OBS_COIN, OBS_EMPTY};
	}
}
