/*
 * Waits each frame until localization is ready, then loads scene 0.
 */
using UnityEngine;
using System.Collections;

public class StartupManager : MonoBehaviour {

	IEnumerator Start ()
	{
		while (!LocalizationManager.instance.GetIsReady()) { yield return null; }
		Application.LoadLevel (0);
	}
}
