/*
 * Holds two inspector-assigned arrays, obstacle positions and obstacle objects, with no behaviour
 * of its own.
 */
using UnityEngine;

public class BoxcartDodgePos : MonoBehaviour
{

    public GameObject[] obstaclePos;
    public GameObject[] obstacleGO;

    public BoxcartDodgePos()
    {

    }

}
