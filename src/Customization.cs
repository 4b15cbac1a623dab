using UnityEngine;
using UnityEngine.UI;

public class Customization : MonoBehaviour {

	[Header ("Current Car")]
	public RCC_CarControllerV3 car;

	[Header ("UI InputFields")]
	public InputField maxSpeed;

	/// <summary>
	/// CheckUIs runs again after the fallback lookup, so a car found here is shown in the field.
	/// </summary>
	void Start () {

		// Checking all UIs. Updates all UI values with the actual car settings.
		CheckUIs();

		// If car is not ready, try to find player car from scene.
		if(!car && FindObjectOfType<RCC_Camera>() && FindObjectOfType<RCC_Camera>().playerCar)
			car = FindObjectOfType<RCC_Camera>().playerCar.GetComponent<RCC_CarControllerV3>();
		CheckUIs();

	}

	public void CheckUIs(){

		// Return if car is not found.
		if(!car)
			return;

		maxSpeed.text = car.maxspeed.ToString();
	}

	public void OpenMenu (GameObject activeMenu) {

		if (activeMenu.activeInHierarchy) {
			activeMenu.SetActive (false);
		} else {
			activeMenu.SetActive (true);
		}

	}

	public void CloseAllMenus () {


	}
	
	public void SetCustomizationMode (bool state) {

		RCC_Customization.SetCustomizationMode(car, state);

		// Updates all UI values according to actual car settings.
		if(state)
			CheckUIs();

	}

	public void SetMaximumSpeedByInputField(InputField inputField){
		RCC_Customization.SetMaximumSpeed(car, StringToFloat(inputField.text, 200f));
		// Reads the speed back from the car, so the field shows the value the car holds.
		inputField.text = car.maxspeed.ToString();
	}

	public void SaveStats () {

		// car must be set; it goes straight to RCC_Customization.
		RCC_Customization.SaveStats(car);

	}

	public void LoadStats () {

		RCC_Customization.LoadStats(car);

		// Updates all UI values according to actual car settings.
		CheckUIs();

	}

	float StringToFloat (string stringValue, float defaultValue) {

		float newValue = defaultValue;

		if (!float.TryParse (stringValue, out newValue)) newValue = defaultValue;

		return newValue;

	}

}
