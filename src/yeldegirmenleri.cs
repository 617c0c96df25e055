/*
 * Continuously spins every object assigned to the array each frame.
 */
using UnityEngine;

public class yeldegirmenleri : MonoBehaviour
{

    public GameObject[] ruzgartirbun;
    void Start()
    {

    }

    // Update is called once per frame
    void LateUpdate()
    {
       for(int i  = 0; i < ruzgartirbun.Length; i++)
        {
            // Fixed per-frame step, so spin speed follows the frame rate.
            ruzgartirbun[i].transform.Rotate(Vector3.right, 1.5f,Space.Self);
        }
    }
}
