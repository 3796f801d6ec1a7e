using UnityEngine;

[System.Serializable]
public class Rotate_Gem : MonoBehaviour
{


    public float rotationsPerMinute = 1f;

    // Update is called once per frame
    void Update()
    {

        transform.Rotate(0f, 6f * rotationsPerMinute * Time.deltaTime, 0f);
    }
}
