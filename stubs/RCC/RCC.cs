// Stand-in for the Realistic Car Controller (RCC) car-physics asset: the car's state, the global steering settings, the camera's car and the customization helpers. Driving is the host's part: it sets speed.
using UnityEngine;

/// <summary>The car. No physics here: the host sets <c>speed</c> (km/h) as the car moves.</summary>
public class RCC_CarControllerV3 : MonoBehaviour
{
    public float speed;
    public float maxspeed = 220f;
    public bool canControl = true;
    public bool engineRunning;
    /// <summary>Set by RCC_Customization.SetCustomizationMode.</summary>
    public bool customizationMode;

    public void KillEngine() { engineRunning = false; }
    public void StartEngine() { engineRunning = true; }
}

/// <summary>The asset's global settings. <c>Reset()</c> puts back a fresh instance (for tests).</summary>
public class RCC_Settings
{
    static RCC_Settings instance;
    public static RCC_Settings Instance => instance ??= new RCC_Settings();

    public bool useAccelerometerForSteering;
    public bool useSteeringWheelForSteering;

    public static void Reset() { instance = new RCC_Settings(); }
}

/// <summary>The asset's chase camera; only the car it follows is used.</summary>
public class RCC_Camera : MonoBehaviour
{
    public RCC_CarControllerV3 playerCar;
}

/// <summary>Changes to a car's settings; stats are saved under the car's name in PlayerPrefs.</summary>
public static class RCC_Customization
{
    public static void SetCustomizationMode(RCC_CarControllerV3 car, bool state)
    {
        if (!HasCar(car)) return;
        car.customizationMode = state;
    }

    public static void SetMaximumSpeed(RCC_CarControllerV3 car, float speed)
    {
        if (!HasCar(car)) return;
        car.maxspeed = speed;
    }

    public static void SaveStats(RCC_CarControllerV3 car)
    {
        if (!HasCar(car)) return;
        PlayerPrefs.SetFloat(MaxSpeedKey(car), car.maxspeed);
    }

    /// <summary>Loads what SaveStats stored; with nothing saved the car keeps its values.</summary>
    public static void LoadStats(RCC_CarControllerV3 car)
    {
        if (!HasCar(car)) return;
        string key = MaxSpeedKey(car);
        if (PlayerPrefs.HasKey(key)) car.maxspeed = PlayerPrefs.GetFloat(key);
    }

    /// <summary>The PlayerPrefs key of a car's maximum speed: its name + "MaxSpeed".</summary>
    public static string MaxSpeedKey(RCC_CarControllerV3 car) => car.gameObject.name + "MaxSpeed";

    static bool HasCar(RCC_CarControllerV3 car)
    {
        if (car) return true;
        Debug.Log("RCC_Customization: no car selected.");
        return false;
    }
}
