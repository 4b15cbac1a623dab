/*
 * Repaints the car body at startup from the paint index saved under the key "CAR" + CarIndex +
 * "PAINT", picking that entry of Colors; with no key saved, the body keeps its current material.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainCarScript : MonoBehaviour
{

    public GameObject body;

    public Material[] Colors;

    public int CarIndex;

    // Use this for initialization
    void Start()
    {
        StartCoroutine(PrepareCar());
    }

    // Update is called once per frame
    void Update()
    {
    }
    IEnumerator PrepareCar()
    {
        if (PlayerPrefs.HasKey("CAR" + CarIndex.ToString() + "PAINT"))
        {
            body.GetComponent<MeshRenderer>().material = Colors[PlayerPrefs.GetInt("CAR" + CarIndex.ToString() + "PAINT")];
        }
        yield return null;
    }




   



}
