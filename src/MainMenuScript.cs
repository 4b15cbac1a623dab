/*
 * Chooses the menu's language on load. If the SELECT preference is 1, the SL preference (1 to 9)
 * picks the JSON file passed to the LocalizationManager on LocalizationScript; otherwise build
 * scene 1 is loaded instead. This runs in Awake, so the text is loaded before any Start method in
 * the scene runs.
 */
using UnityEngine;
using UnityEngine.SceneManagement;


public class MainMenuScript : MonoBehaviour
{
    public GameObject LocalizationScript;
    // Use this for initialization
    void Awake()
    {
       
        // GetInt returns 0 for a missing key, so on a first run SELECT is not 1 and the else
        // branch is taken.
        if (PlayerPrefs.GetInt("SELECT") == 1)
        {

            // An SL value outside 1 to 9, including 0 when the key is absent, loads no file.
            if (PlayerPrefs.GetInt("SL") == 1)
                LocalizationScript.GetComponent<LocalizationManager>().LoadLocalizedText("English.json");

            else if (PlayerPrefs.GetInt("SL") == 2)
                LocalizationScript.GetComponent<LocalizationManager>().LoadLocalizedText("Dutch.json");

            else if (PlayerPrefs.GetInt("SL") == 3)
                LocalizationScript.GetComponent<LocalizationManager>().LoadLocalizedText("French.json");

            else if (PlayerPrefs.GetInt("SL") == 4)
                LocalizationScript.GetComponent<LocalizationManager>().LoadLocalizedText("Spanish.json");

            else if (PlayerPrefs.GetInt("SL") == 5)
                LocalizationScript.GetComponent<LocalizationManager>().LoadLocalizedText("Italian.json");

            else if (PlayerPrefs.GetInt("SL") == 6)
                LocalizationScript.GetComponent<LocalizationManager>().LoadLocalizedText("Russian.json");

            else if (PlayerPrefs.GetInt("SL") == 7)
                LocalizationScript.GetComponent<LocalizationManager>().LoadLocalizedText("Chinese.json");

            else if (PlayerPrefs.GetInt("SL") == 8)
                LocalizationScript.GetComponent<LocalizationManager>().LoadLocalizedText("Japanese.json");

            else if (PlayerPrefs.GetInt("SL") == 9)
                LocalizationScript.GetComponent<LocalizationManager>().LoadLocalizedText("Turkish.json");

        }
        else
        {
            
           
              

                // Switches to the scene at build index 1; nothing else in Awake runs on this path.
                Application.LoadLevel(1);
           
        }
    }
    void Start()
    {



        // Logs the LANGUAGE preference, a different key from the SL key used in Awake.
        Debug.Log("Language Selected!" + PlayerPrefs.GetInt("LANGUAGE"));
    }


    // Update is called once per frame
    void Update()
    {
       
    }
    
}
