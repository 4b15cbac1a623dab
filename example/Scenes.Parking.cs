using System.Linq;
using UnityEngine;

/// <summary>
/// The host's physics for one trigger: while <c>other</c> is inside, each fixed step sends
/// OnTriggerStay to this object's scripts, as the physics does; Exit sends OnTriggerExit.
/// </summary>
public class TriggerContact : MonoBehaviour
{
	public Collider other;

	void FixedUpdate() { if (other) SendMessage("OnTriggerStay", other); }

	public void Exit()
	{
		var left = other;
		other = null;
		SendMessage("OnTriggerExit", left);
	}
}

public static partial class Scenes
{
	/// <summary>Both info dialogs of a parking level.</summary>
	public static void BuildDialogs()
	{
		Fill(Add<DialogOneScript>("DialogOne"));
		Fill(Add<DialogTwoScript>("DialogTwo"));
	}

	/// <summary>
	/// A parking spot: the script T on a trigger with the given tag (Col1 or Col2), the player's
	/// car, the arrows the spot finds by tag (First, Second, Arrow) and the dialogs.
	/// </summary>
	public static T BuildParkingSpot<T>(string tag = "Col1") where T : MonoBehaviour, new()
	{
		T spot = null;
		Engine.BuildScene(() =>
		{
			Add<BoxCollider>("Car", "Player").gameObject.AddComponent<RCC_CarControllerV3>();
			foreach (var arrow in new[] { "First", "Second", "Arrow" }) Add<Transform>("Arrow " + arrow, arrow);
			BuildDialogs();
			spot = Fill(Add<T>("Spot", tag));
			spot.gameObject.AddComponent<BoxCollider>();
			spot.gameObject.AddComponent<TriggerContact>();
		});
		return spot;
	}

	/// <summary>
	/// The training level: the car, the intro camera orbiting it (child of the pivot that carries
	/// the tutorial script), three checkpoints (the first shown), the finish zone, the orbit camera
	/// and TrainingGeneral.
	/// </summary>
	public static TrainingCameraRotationScript BuildTraining()
	{
		TrainingCameraRotationScript training = null;
		Engine.BuildScene(() =>
		{
			var car = Add<BoxCollider>("Car", "Player").gameObject;
			car.AddComponent<RCC_CarControllerV3>().enabled = false;
			training = Add<TrainingCameraRotationScript>("CameraPivot");
			training.TargetCar = car;
			var intro = Add<Camera>("IntroCamera");
			intro.transform.SetParent(training.transform);
			intro.transform.position = new Vector3(0, 2, -10);
			training.CameraToRotate = intro.gameObject;
			training.CheckPoints = new GameObject("CheckPoints");
			var places = new[] { new Vector3(0, 0, 50), new Vector3(50, 0, 0), new Vector3(0, 0, -50) };
			training.CheckPoint = places.Select((place, i) =>
			{
				var point = Add<CheckPointsScript>("CheckPoint " + i).gameObject;
				point.AddComponent<BoxCollider>();
				point.transform.SetParent(training.CheckPoints.transform);
				point.transform.position = place;
				point.SetActive(i == 0);
				return point;
			}).ToArray();
			var finish = Add<CheckPointsCompleteScript>("Finish");
			finish.PlayerCar = car;
			finish.Timer = 3;
			finish.gameObject.AddComponent<TriggerContact>();
			var orbit = Add<Camera>("OrbitCamera");
			orbit.transform.position = new Vector3(0, 0, -10);
			orbit.gameObject.AddComponent<CameraRotationScriptTraining>().TargetCar = car;
			Fill(training);
			Fill(Add<TrainingGeneral>("TrainingGeneral"));
		});
		return training;
	}
}
