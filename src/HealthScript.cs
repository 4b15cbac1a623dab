/*
 * Sets the shared General._GameOver flag to true when this object collides with anything tagged
 * Car, VLC, Box or RoadBlock.
 */
using UnityEngine;
using UnityEngine.UI;

public class HealthScript : MonoBehaviour
{

    void Start()
    {


    }

    void Update()
    {


    }

    void OnCollisionEnter(Collision Hit)
    {
        // Tags are compared exactly, so any other tag leaves the flag as it was, and nothing here
        // sets it back to false.
        if (Hit.gameObject.tag == "Car")
        {
            General._GameOver = true;
        }
        if (Hit.gameObject.tag == "VLC")
        {
            General._GameOver = true;
        }
        if (Hit.gameObject.tag == "Box")
        {
            General._GameOver = true;
        }
        if (Hit.gameObject.tag == "RoadBlock")
        {
            General._GameOver = true;
        }
    }
}
