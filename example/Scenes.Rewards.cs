using UnityEngine;

/// <summary>The reward panels: daily bonus, daily cash alone, and the prize wheel with its joint.</summary>
public static partial class Scenes
{
	/// <summary>A panel script on its own object, its fields filled as the scene would.</summary>
	public static T Panel<T>() where T : MonoBehaviour, new() { return Built<T>(ButtonsOff); }

	/// <summary>The prize wheel: its pivot carries the motor joint, and the host's physics turns the wheel by it.</summary>
	public static SpinningWheel Wheel()
	{
		SpinningWheel wheel = null;
		Engine.BuildScene(() =>
		{
			wheel = Fill(Add<SpinningWheel>("SpinningWheel"));
			wheel.ClaimRewardButton.SetActive(false);
			wheel.Wheel.AddComponent<WheelPhysics>().joint = wheel.PivotPoint.AddComponent<WheelJoint2D>();
		});
		return wheel;
	}
}

/// <summary>
/// The host's physics for the wheel: each fixed step turns the wheel about Z by the joint motor's
/// speed (degrees a second), as the 2D physics engine would.
/// </summary>
public class WheelPhysics : MonoBehaviour
{
	public WheelJoint2D joint;

	void FixedUpdate()
	{
		var angles = transform.localEulerAngles;
		angles.z += joint.motor.motorSpeed * Time.deltaTime;
		transform.localEulerAngles = angles;
	}
}
