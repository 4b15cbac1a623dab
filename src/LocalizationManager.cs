using UnityEngine;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;

/// <summary>
/// Loads one language file from the streaming assets folder. A single instance survives level
/// loads; a later copy destroys itself.
/// </summary>
public class LocalizationManager : MonoBehaviour {

	public static LocalizationManager instance;

	private Dictionary<string, string> localizedText;
	private bool isReady = false;

	void Awake ()
	{
		if (instance == null) {
			instance = this;
		} else if (instance != this) {
			Destroy (gameObject);
		}
		DontDestroyOnLoad (gameObject);
	}

	/// <summary>
	/// Reads the key/value pairs of a JSON object such as {"language": "English"}. A missing file
	/// leaves the manager not ready.
	/// </summary>
	public void LoadLocalizedText (string fileName)
	{
		string filePath = Path.Combine (Application.streamingAssetsPath, fileName);
		if (File.Exists (filePath)) {
			localizedText = JsonSerializer.Deserialize<Dictionary<string, string>> (File.ReadAllText (filePath));
			Debug.Log ("Data loaded, dictionary contains: " + localizedText.Count + " entries");
			isReady = true;
		} else {
			Debug.Log ("Cannot find file! " + filePath);
		}
	}

	public bool GetIsReady ()
	{
		return isReady;
	}
}
