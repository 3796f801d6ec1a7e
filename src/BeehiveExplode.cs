/*
 * Swaps an intact beehive object for a swarm object and plays a burst effect. Start shows the hive
 * and hides the swarm, so the scene begins with the hive intact.
 */
using UnityEngine;

public class BeehiveExplode : MonoBehaviour
{
    public GameObject beehiveGO;
    public ParticleSystem beehivePS;
    public GameObject swarmGO;

    public BeehiveExplode()
    {
    }

    // Use this for initialization
    void Start()
    {
        beehiveGO.SetActive(true);
        swarmGO.SetActive(false);
    }

    public void ExplodeBeehive()
    {
        beehiveGO.SetActive(false);
        swarmGO.SetActive(true);
        beehivePS.Play();
    }
}
