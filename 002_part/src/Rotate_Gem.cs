using UnityEngine;

[System.Serializable]
public class Rotate_Gem : MonoBehaviour
{


    public float rotationsPerMinute = 1f;

    // Update is called once per frame
    void Update()
    {

        // Spins 1 degree per frame about local z; y term always zero.
        transform.Rotate(0f, 0 * rotationsPerMinute * Time.deltaTime, 1f);
    }
}
