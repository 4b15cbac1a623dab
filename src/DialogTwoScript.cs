/*
 * Slides an info dialog in when another script sets this class's static _DialogBox flag, which is
 * separate from DialogOneScript's. Update plays the tween forward once, waits two seconds and
 * shows the OK button. Okay hides the dialog and clears the flag.
 */
using UnityEngine;

public class DialogTwoScript : MonoBehaviour {
    [Header ("Dialog Box")]
    public TweenPosition DialogBox;      // INFO DIALOG BOX
    public float DialogBoxTimer;
    public GameObject OkayButton;
    bool Once;

    /// <summary>
    /// Static, so every instance of this class reads the same value. Start resets it to false.
    /// </summary>
    public static bool _DialogBox = false;
    // Use this for initialization
    void Start()
    {
        _DialogBox = false;
        Once = false;
        // Overrides any inspector value, so the OK button appears two seconds after the dialog
        // opens.
        DialogBoxTimer = 2;
        DialogBox.PlayReverse();
        OkayButton.SetActive(false);
        
    }

    // Update is called once per frame
    void Update()
    {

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
