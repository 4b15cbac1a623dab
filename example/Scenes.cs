using System;
using System.Linq;
using System.Reflection;
using UnityEngine;

/// <summary>
/// The host's part of the engine: the build list and the scenes, built from the game's real
/// classes with the fields a scene would fill. Shared by the example and the tests.
/// </summary>
public static partial class Scenes
{
	public const int Menu = 0, LanguageSelect = 1, MenuFromLevel = 71, Credits = 72;

	/// <summary>Starts the engine afresh with the build list and this loader; PlayerPrefs stay.</summary>
	public static void Start()
	{
		Engine.Reset();
		AdNetworks.Reset();
		// Unity Ads is the engine's own ad service: it starts with the game, under the project's id.
		UnityEngine.Advertisements.Advertisement.Initialize("project-game");
		OnePF.OpenIAB.Reset();
		RCC_Settings.Reset();
		TouchControlsKit.InputManager.Reset();
		Assets.SimpleAndroidNotifications.NotificationManager.Reset();
		Engine.BuildList = Enumerable.Range(0, 91).Select(i => i.ToString()).ToArray();
		Engine.BuildList[Menu] = Engine.BuildList[MenuFromLevel] = "MainMenu";
		Engine.BuildList[LanguageSelect] = "LanguageSelect";
		Engine.BuildList[Credits] = "Credits";
		Engine.BuildList[20] = "DemoScene";
		Engine.SceneLoader = Load;
	}

	static void Load(int level)
	{
		var name = Engine.BuildList[level];
		if (name == "MainMenu") BuildMenu();
		else if (name == "LanguageSelect") BuildLanguageSelect();
		else if (name == "Credits") BuildCredits(); else BuildLevel();
	}

	/// <summary>
	/// Gives every unset public GameObject or component field its own object named after the
	/// field; widgets carry a BoxCollider as buttons do, and alpha tweens a UIPanel.
	/// </summary>
	public static T Fill<T>(T script) where T : Component
	{
		foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
		{
			var type = field.FieldType;
			if (field.GetValue(script) != null || type == typeof(Transform)) continue;
			if (type != typeof(GameObject) && !typeof(Component).IsAssignableFrom(type)) continue;
			var go = new GameObject(field.Name);
			go.AddComponent<BoxCollider>();
			if (type == typeof(TweenAlpha)) go.AddComponent<UIPanel>();
			field.SetValue(script, type == typeof(GameObject) ? go : go.GetComponent(type) ?? go.AddComponent(type));
		}
		return script;
	}

	public static T Add<T>(string name, string tag = "Untagged") where T : Component, new()
	{
		var go = new GameObject(name) { tag = tag };
		return go.GetComponent<T>() ?? go.AddComponent<T>();
	}

	/// <summary>A car: twelve of these, 0..11, stand in the garage and in each level.</summary>
	public static GameObject Car<TPaint>(int index, string tag = "Untagged") where TPaint : MonoBehaviour, new()
	{
		var car = new GameObject("Car " + index) { tag = tag };
		var body = new GameObject("Body");
		body.transform.SetParent(car.transform);
		body.AddComponent<MeshRenderer>().sharedMaterial = new Material { name = "Factory paint" };
		var paint = car.AddComponent<TPaint>();
		var colors = Enumerable.Range(1, 10).Select(i => new Material { name = "Colour " + i }).ToArray();
		typeof(TPaint).GetField("body").SetValue(paint, body);
		typeof(TPaint).GetField("Colors").SetValue(paint, colors);
		typeof(TPaint).GetField("CarIndex").SetValue(paint, index);
		return car;
	}

	/// <summary>The main menu: menu script and language, the home screen, garage cars, points and camera.</summary>
	public static void BuildMenu()
	{
		var language = Add<LocalizationManager>("LocalizationManager");
		Add<MainMenuScript>("MainMenu").LocalizationScript = language.gameObject;
		// HomeScript starts first and switches the garage camera off, so the camera's scripts
		// start when Garage turns it on.
		var home = Add<HomeScript>("HomeScript");
		var camera = Add<Camera>("GarageCamera");
		camera.gameObject.AddComponent<SmoothFollowMain>();
		var transition = camera.gameObject.AddComponent<CameraTransitionScript>();
		home.Cars = Enumerable.Range(0, 12).Select(i => Car<MainCarScript>(i)).ToArray();
		home.Points = Enumerable.Range(0, 12).Select(i => new GameObject("Point " + i)).ToArray();
		for (int i = 0; i < 12; i++) home.Points[i].transform.position = new Vector3(i * 10, 2, -8);
		// What the follow camera looks at while it has no target.
		Add<Transform>("GarageView", "Camera").position = new Vector3(0, 1, 0);
		transition.Home_Script = home.gameObject;
		transition.MainCamera = camera.gameObject;
		home.mainCamera = camera.gameObject;
		Fill(transition);
		Fill(home);
		// The error label is hidden until a locked car is selected.
		home.Error.enabled = false;
		// The daily bonus on the panel the menu's button opens, and the shop's billing.
		var bonus = home.DailyBonusPanel.gameObject.AddComponent<DailyBonus>();
		bonus.dailybonusPanel = home.DailyBonusPanel;
		bonus.dailybonusSprite = home.DailyBonusSprite;
		ButtonsOff(Fill(bonus));
		Add<InappPurchases>("InappPurchases").PublicKey = "store-public-key";
	}

	/// <summary>A panel's reward buttons start off: its TimeCheck turns each on when its wait is over.</summary>
	static void ButtonsOff(MonoBehaviour panel)
	{
		foreach (var field in panel.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject) && f.Name.EndsWith("Button")))
			((GameObject)field.GetValue(panel)).GetComponent<BoxCollider>().enabled = false;
	}

	/// <summary>The language selection: its buttons load a language file, which the start-up manager waits for.</summary>
	public static void BuildLanguageSelect()
	{
		Add<LocalizationManager>("LocalizationManager");
		Add<StartupManager>("StartupManager");
		Add<LanguageScript>("LanguageScript");
	}

	/// <summary>A level: twelve cars tagged Player with the car controller, the cameras and General.</summary>
	public static void BuildLevel()
	{
		var cars = Enumerable.Range(0, 12).Select(i => Car<GameCarScript>(i, "Player")).ToArray();
		// Each car carries its controller and the level's crash counter with its labels.
		foreach (var car in cars) { car.AddComponent<RCC_CarControllerV3>(); Fill(car.AddComponent<VehicleScript>()); }
		// Car 0 is never driven; the scene keeps it switched off.
		cars[0].SetActive(false);
		Add<Camera>("Camera1", "Main").gameObject.AddComponent<SmoothFollowCSharp>();
		Add<Camera>("Camera2", "Camera2");
		Add<Camera>("Camera3", "Camera3");
		Add<Transform>("CameraTargetForward", "Forward");
		Add<Transform>("CameraTargetReverse", "Reverse");
		var general = Add<General>("General");
		general.Cars = cars;
		// The inspector's timer, kept by the scenes General does not list.
		general.GamePlayTimer = 180;
		Fill(general);
	}
}
