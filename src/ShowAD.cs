/*
 * Shows one of the four downloaded ads, picked by thisAdPlacement, on a mesh quad with two Text
 * fields, and opens that ad's link from a button. Start hides adContainer and then checks
 * LanteVexADS.adsAreReady once a second. When the flag is set it shows the container and copies
 * the chosen slot in. None of this runs when the ADSUNLOCK preference equals 1.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class ShowAD : MonoBehaviour {
	string adLinkToOpen;

	public enum placements
	{
		MainMenu,
		Loading,
		Gameplay,
		Panels
	}

	public placements thisAdPlacement;

	public bool isCanvas;

	public GameObject adContainer;
	public GameObject icon_quad;
	public Text heading;
	public Text body;

	IEnumerator Start()
	{
		if (PlayerPrefs.GetInt ("ADSUNLOCK") != 1) {
			adContainer.SetActive (false);
			// There is no timeout, so if the feed never loads the container stays hidden.
			while (!LanteVexADS.adsAreReady) {
				yield return new WaitForSeconds (1);
			}
			adContainer.SetActive (true);
			// When isCanvas is false the container is shown but no content is assigned, and
			// adLinkToOpen is not set.
			if (isCanvas == true) {
				switch (thisAdPlacement) {
				case placements.MainMenu:
					icon_quad.GetComponent<MeshRenderer> ().material.mainTexture = LanteVexADS.mainMenuAD.ad_Icon;
					heading.text = LanteVexADS.mainMenuAD.ad_heading;
					body.text = LanteVexADS.mainMenuAD.ad_body;
					adLinkToOpen = LanteVexADS.mainMenuAD.ad_link;
					break;
				case placements.Loading:
					icon_quad.GetComponent<MeshRenderer> ().material.mainTexture = LanteVexADS.loadingScreenAD.ad_Icon;
					heading.text = LanteVexADS.loadingScreenAD.ad_heading;
					body.text = LanteVexADS.loadingScreenAD.ad_body;
					adLinkToOpen = LanteVexADS.loadingScreenAD.ad_link;
					break;
				case placements.Gameplay:
					icon_quad.GetComponent<MeshRenderer> ().material.mainTexture = LanteVexADS.gameplayAD.ad_Icon;
					heading.text = LanteVexADS.gameplayAD.ad_heading;
					body.text = LanteVexADS.gameplayAD.ad_body;
					adLinkToOpen = LanteVexADS.gameplayAD.ad_link;
					break;
				case placements.Panels:
					icon_quad.GetComponent<MeshRenderer> ().material.mainTexture = LanteVexADS.panelsAD.ad_Icon;
					heading.text = LanteVexADS.panelsAD.ad_heading;
					body.text = LanteVexADS.panelsAD.ad_body;
					adLinkToOpen = LanteVexADS.panelsAD.ad_link;
					break;
				}
			}
		}
	}

	/// <summary>
	/// Called from a UI button. adLinkToOpen holds a value only after the placement switch in Start
	/// has run.
	/// </summary>
	public void ADLinkOpenButton()
	{
		Application.OpenURL (adLinkToOpen);
	}
}
