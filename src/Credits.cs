using UnityEngine;

public class Credits : MonoBehaviour {

	// Use this for initialization
	void Start () {
		// Restores normal time in case an earlier scene left it paused.
		Time.timeScale = 1;
		GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Escape is also the Android back key.
            Application.LoadLevel(0);
        }

    }

    public void OnTweenFinished() {
        Application.LoadLevel(0);
    }

}
