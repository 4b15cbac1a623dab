/*
 * Downloads an XML feed from URL, reads a game version, a more-games link and a list of ad
 * placements, then downloads the images of the first four placements one by one and fills the four
 * static Ad_Contents slots. ShowAD and ShowRawAD poll adsAreReady before they read those slots, so
 * these static fields are the only link between this loader and the display scripts. The static
 * once flag keeps a second instance, such as one in a reloaded scene, from fetching again.
 */
using UnityEngine;
using System.Collections;
using System.Xml;
using System.Collections.Generic;

public class LanteVexADS : MonoBehaviour {
	public static string version_number;
	public static string moreGames_link;

	public string URL;

	string image_url = string.Empty;
	string heading_text = string.Empty;
	string body_text = string.Empty;
	string game_link = string.Empty;

	/// <summary>
	/// Each slot matches a placement index in the feed: 0 main menu, 1 loading screen, 2 gameplay,
	/// 3 panels.
	/// </summary>
	public static Ad_Contents mainMenuAD = new Ad_Contents ();
	public static Ad_Contents loadingScreenAD = new Ad_Contents ();
	public static Ad_Contents gameplayAD = new Ad_Contents ();
	public static Ad_Contents panelsAD = new Ad_Contents ();

	List<Dictionary<string,string>> Ads_Placements = new List<Dictionary<string, string>>();
	Dictionary<string, string> ad;

	public static bool adsAreReady;
	/// <summary>
	/// Static, so it survives scene loads. It is set after any attempt, including a failed
	/// download, so the feed is not requested again in the same session.
	/// </summary>
	public static bool once;

	public class Ad_Contents
	{
		public Texture2D ad_Icon = null;
		public string ad_heading;
		public string ad_body;
		public string ad_link;

		public Ad_Contents()
		{
			ad_heading = string.Empty;
			ad_body = string.Empty;
			ad_link = string.Empty;
		}
	}

	IEnumerator Start () {
		if (!once) {
			WWW www = new WWW (URL);
			yield return www;

			// On a request error nothing is parsed and adsAreReady stays false, so the display
			// scripts keep their containers hidden.
			if (www.error != null) {
				Debug.Log ("ERROR");
			} else {
				XmlDocument xmlDoc = new XmlDocument ();
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml (www.text);

				XmlNodeList game_version = xmlDoc.GetElementsByTagName ("game_version");
				// If the feed has several game_version elements, the last one read is kept.
				foreach (XmlNode node in game_version) {
					if (node.Name == "game_version") {
						version_number = node.InnerText;
					}
				}

				XmlNodeList more_games = xmlDoc.GetElementsByTagName ("moregames_link");
				foreach (XmlNode node in more_games) {
					if (node.Name == "moregames_link") {
						moreGames_link = node.InnerText;
					}
				}

				// Each placement becomes a dictionary keyed by the four known child tags. Other
				// child tags are ignored, and a known tag that appears twice in one placement
				// makes Add throw.
				XmlNodeList ads_list = xmlDoc.GetElementsByTagName ("ad_placement");
				foreach (XmlNode ad_list in ads_list) {
					XmlNodeList Ad = ad_list.ChildNodes;   
					ad = new Dictionary<string, string> ();
					foreach (XmlNode innerTag in Ad) {
						if (innerTag.Name == "image_url") {
							ad.Add ("image_url", innerTag.InnerText);
						}
						if (innerTag.Name == "heading_text") {
							ad.Add ("heading_text",innerTag.InnerText);
						}
						if (innerTag.Name == "body_text") {
							ad.Add ("body_text",innerTag.InnerText);
						}
						if (innerTag.Name == "game_link") {
							ad.Add ("game_link",innerTag.InnerText);
						}
					}
					Ads_Placements.Add (ad);
				}

				// The feed must list at least four placements in display order, because indexes 0
				// to 3 are read directly. A missing heading, body or link key leaves the out value
				// null, so that slot field becomes null.
				Ads_Placements [0].TryGetValue ("image_url", out image_url);
				// Images are fetched in sequence: each yield waits for one download to finish
				// before the next request starts.
				WWW ad0image = new WWW (image_url);
				yield return ad0image;
				Debug.Log ("TWO");
				mainMenuAD.ad_Icon = ad0image.texture;
				Ads_Placements [0].TryGetValue ("heading_text", out heading_text);
				mainMenuAD.ad_heading = heading_text;
				Ads_Placements [0].TryGetValue ("body_text", out body_text);
				mainMenuAD.ad_body = body_text;
				Ads_Placements [0].TryGetValue ("game_link", out game_link);
				mainMenuAD.ad_link = game_link;

				Ads_Placements [1].TryGetValue ("image_url", out image_url);
				WWW ad1image = new WWW (image_url);
				yield return ad1image;
				Debug.Log ("Three");
				loadingScreenAD.ad_Icon = ad1image.texture;
				Ads_Placements [1].TryGetValue ("heading_text", out heading_text);
				loadingScreenAD.ad_heading = heading_text;
				Ads_Placements [1].TryGetValue ("body_text", out body_text);
				loadingScreenAD.ad_body = body_text;
				Ads_Placements [1].TryGetValue ("game_link", out game_link);
				loadingScreenAD.ad_link = game_link;

				Ads_Placements [2].TryGetValue ("image_url", out image_url);
				WWW ad2image = new WWW (image_url);
				yield return ad2image;
				Debug.Log ("Four");
				gameplayAD.ad_Icon = ad2image.texture;
				Ads_Placements [2].TryGetValue ("heading_text", out heading_text);
				gameplayAD.ad_heading = heading_text;
				Ads_Placements [2].TryGetValue ("body_text", out body_text);
				gameplayAD.ad_body = body_text;
				Ads_Placements [2].TryGetValue ("game_link", out game_link);
				gameplayAD.ad_link = game_link;

				Ads_Placements [3].TryGetValue ("image_url", out image_url);
				WWW ad3image = new WWW (image_url);
				yield return ad3image;
				Debug.Log ("Five");
				panelsAD.ad_Icon = ad3image.texture;
				Ads_Placements [3].TryGetValue ("heading_text", out heading_text);
				panelsAD.ad_heading = heading_text;
				Ads_Placements [3].TryGetValue ("body_text", out body_text);
				panelsAD.ad_body = body_text;
				Ads_Placements [3].TryGetValue ("game_link", out game_link);
				panelsAD.ad_link = game_link;
				Debug.Log ("ADSDDDD");
				// Set only when all four images have arrived. ShowAD and ShowRawAD poll this
				// flag.
				adsAreReady = ad0image.error == null && ad1image.error == null && ad2image.error == null && ad3image.error == null;
			}
			once = true;
		}
	}
}
