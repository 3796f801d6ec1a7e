/*
 * Shows at most one of four rank objects: SetRank hides all four, then shows the one at index rank
 * (0 to 3, per the RANK constants), and Clear only hides them.
 */
using UnityEngine;

public class Rank : MonoBehaviour {
	public const int RANK_A = 0;
	public const int RANK_B = 1;
	public const int RANK_C = 2;
	public const int RANK_D = 3;
	
	public GameObject[] rankGO;
	
	public void Clear()
	{
		rankGO[0].SetActive(false);
		rankGO[1].SetActive(false);
		rankGO[2].SetActive(false);
		rankGO[3].SetActive(false);
	}
	
	public void SetRank(int rank)
	{
		rankGO[0].SetActive(false);
		rankGO[1].SetActive(false);
		rankGO[2].SetActive(false);
		rankGO[3].SetActive(false);
		rankGO[rank].SetActive(true);
	}
}
