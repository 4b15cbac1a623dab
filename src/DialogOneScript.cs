/*
 * Slides an info dialog in when another script sets the static _DialogBox flag. Update plays the
 * tween forward once, waits two seconds and then shows the OK button. Okay slides the dialog back
 * out and clears the flag.
 */
using UnityEngine;

public class DialogOneScript : MonoBehaviour {

    [Header ("Dialog Box")]
    public  TweenPosition   DialogBox;      // INFO DIALOG BOX
    public  float           DialogBoxTimer;
    public GameObject OkayButton;
    bool Once;

    /// <summary>
    /// Static, so it is shared by every instance and can be set from anywhere. Start clears it.
    /// </summary>
    public static bool _DialogBox = false;

	// Use this for initialization
	void Start () {
        _DialogBox = false;
        Once = false;
        // Any inspector value is replaced here, so the OK button always appears two seconds after
        // the dialog opens.
        DialogBoxTimer = 2;
        DialogBox.PlayReverse();
        OkayButton.SetActive(false);
	
	}
	
	// Update is called once per frame
	void Update () {
	
        if (_DialogBox == true)
        {
            if (DialogBoxTimer > 0)
            {
                DialogBoxTimer -= Time.deltaTime;

                if (Once == false)
                {
                    DialogBox.PlayForward();
                    Once = true;
                }

            }
            if (DialogBoxTimer <= 0)
            {
                OkayButton.SetActive(true);
            }

        }


        Debug.Log("Dialog Box: " + _DialogBox);

    }

    public void Okay()
    {
        DialogBox.PlayReverse();
        _DialogBox = false;
    }
}
