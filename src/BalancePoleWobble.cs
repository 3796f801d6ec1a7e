/*
 * Plays a "Wobble" clip on one pole's Animation and queues "Sway" to follow it.
 */
using UnityEngine;

public class BalancePoleWobble : MonoBehaviour
{
    public Animation[] poleAnim;

    public BalancePoleWobble()
    {

    }

    public void Wobble(int index)
    {
        poleAnim[index].Play("Wobble");
        poleAnim[index].PlayQueued("Sway");
        
    }
}
