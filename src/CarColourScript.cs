/*
 * Sets the material on this object's Renderer from saved colour choices. Start shows Texture[0].
 * After that, Update reads PlayerPrefs every frame and applies the material for the first CC key
 * that is set to 1.
 */
using UnityEngine;

public class CarColourScript : MonoBehaviour {
	public Material[] Texture;
	private Renderer rend;

	void Start()
	{
		rend = GetComponent<Renderer>();
		rend.enabled=true;
		rend.sharedMaterial = Texture[0];
	}

	void Update()
	{
		// Missing keys read as 0. The first match in the chain wins: if CC4 and CC7 are both 1,
		// Texture[4] is used. If no key is 1, the current material stays. Texture must have
		// entries up to index 10.
		if (PlayerPrefs.GetInt ("CC1") == 1) {
						rend.sharedMaterial = Texture [0];
				} else if (PlayerPrefs.GetInt ("CC2") == 1) {
						rend.sharedMaterial = Texture [1];
				} else if (PlayerPrefs.GetInt ("CC2") == 1) {
						rend.sharedMaterial = Texture [2];
				} else if (PlayerPrefs.GetInt ("CC3") == 1) {
						rend.sharedMaterial = Texture [3];
				} else if (PlayerPrefs.GetInt ("CC4") == 1) {
						rend.sharedMaterial = Texture [4];
				} else if (PlayerPrefs.GetInt ("CC5") == 1) {
						rend.sharedMaterial = Texture [5];
				} else if (PlayerPrefs.GetInt ("CC6") == 1) {
						rend.sharedMaterial = Texture [6];
				} else if (PlayerPrefs.GetInt ("CC7") == 1) {
						rend.sharedMaterial = Texture [7];
				} else if (PlayerPrefs.GetInt ("CC8") == 1) {
						rend.sharedMaterial = Texture [8];
				} else if (PlayerPrefs.GetInt ("CC9") == 1) {
						rend.sharedMaterial = Texture [9];
				} else if (PlayerPrefs.GetInt ("CC10") == 1) {
						rend.sharedMaterial = Texture [10];
				} 
	}

}
