/*
 * Applies a saved paint colour to the car body at start. A coroutine checks for a key built from
 * CarIndex and, if it exists, sets the body's material from Colors.
 */
using UnityEngine;
using System.Collections;

public class GameCarScript : MonoBehaviour {

    public GameObject body;
    public Material[] Colors;
    public int CarIndex;

    void Start()
    {
        StartCoroutine(PrepareCar());
    }

    void Update()
    {

    }

    IEnumerator PrepareCar()
    {
        if (PlayerPrefs.HasKey("CAR" + CarIndex.ToString() + "PAINT") == true)
        {
            // Example: CarIndex 1 reads "CAR1PAINT", and a stored 0 selects Colors[0].
            body.GetComponent<MeshRenderer>().material = Colors[(PlayerPrefs.GetInt("CAR" + CarIndex.ToString() + "PAINT"))];
        }

        yield return null;
    }

}
