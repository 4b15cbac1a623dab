/*
 * Keeps a single ObjectManager alive across scene loads and can store or restore its transform
 * through PlayerPrefs. The first instance to wake becomes the static instance, and later ones
 * destroy their own GameObject. SavePosition writes position, Euler rotation and local scale as
 * nine floats, and LoadPosition reads the same keys back.
 */
using UnityEngine;

public class ObjectManager : MonoBehaviour {

    public static ObjectManager instance = null;


    void Awake()
    {
        if (instance == null)
        {
            instance = this;
        }
        else if (instance != this)
        {
            Destroy(gameObject);
        }

         DontDestroyOnLoad(gameObject);
    }

    void SavePosition()
    {
        
        PlayerPrefs.SetFloat("PosX", transform.position.x);
        PlayerPrefs.SetFloat("PosY", transform.position.y);
        PlayerPrefs.SetFloat("PosZ", transform.position.z);

        PlayerPrefs.SetFloat("RotX", transform.eulerAngles.x);
        PlayerPrefs.SetFloat("RotY", transform.eulerAngles.y);
        PlayerPrefs.SetFloat("RotZ", transform.eulerAngles.z);

        PlayerPrefs.SetFloat("ScaleX", transform.localScale.x);
        PlayerPrefs.SetFloat("ScaleY", transform.localScale.y);
        PlayerPrefs.SetFloat("ScaleZ", transform.localScale.z);

    }

    void LoadPosition()
    {
        // Keys that were never saved read as 0, so loading before any save puts the object at the
        // origin with zero scale.
        transform.position = new Vector3(PlayerPrefs.GetFloat("PosX"), PlayerPrefs.GetFloat("PosY"), PlayerPrefs.GetFloat("PosZ") );
        transform.eulerAngles = new Vector3(PlayerPrefs.GetFloat("RotX"), PlayerPrefs.GetFloat("RotY"), PlayerPrefs.GetFloat("RotZ"));
        transform.localScale = new Vector3(PlayerPrefs.GetFloat("ScaleX"), PlayerPrefs.GetFloat("ScaleY"), PlayerPrefs.GetFloat("ScaleZ"));
    }



}
