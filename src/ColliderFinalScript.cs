/*
 * Decides whether the player car is parked, using trigger volumes tagged Col1 or Col2 that each
 * carry this script. OnTriggerStay and OnTriggerExit set the Collider1 and Collider2 flags for the
 * player. Update turns those flags into a countdown, shows the red or green rectangle and shows or
 * hides the parking sprite. Pressing the sprite sets the shared General._GameComplete flag, which
 * Start clears. Start also finds the player and both arrows by tag, and Waiter hides the second
 * arrow one second later.
 */
using UnityEngine;
using System.Collections;

public class ColliderFinalScript : MonoBehaviour
{

    [Header ("Player Car")]
    public GameObject PlayerCar;

    [Header ("Parking Related Things")]
    float            ParkingTimer;
    public GameObject ParkingSprite;
    bool            _Parking;

    [Header ("ParkingSpot Toggle")]
    public GameObject RedRectangle;
    public GameObject GreenRectangle;
    public GameObject ParkingSpotArrow;
    /// <summary>
    /// Each instance sets only the flag that matches its own tag: Collider1 on a Col1 object,
    /// Collider2 on a Col2 object. The other flag stays false in that instance.
    /// </summary>
    bool Collider1;
    bool Collider2;
    public GameObject ParkingArrow1;
    public GameObject ParkingArrow2;

    void Awake ()
    {
    }

    // Use this for initialization
    void Start()
    {
        // This is the arrow assigned in the inspector. The tag lookup below then replaces the
        // field.
        ParkingArrow1.SetActive (true);

        General._GameComplete = false;

        PlayerCar       = GameObject .FindGameObjectWithTag ("Player");
        ParkingArrow1   = GameObject .FindGameObjectWithTag ("Arrow");
        ParkingArrow2   = GameObject .FindGameObjectWithTag ("Second");

        _Parking        = false;
        // Update resets this to 2 on any frame where neither flag is set. So after the player
        // leaves and comes back, the wait is 2 seconds, not 5.
        ParkingTimer    = 5;
        Collider1       = false;
        Collider2       = false;

        ParkingSprite.SetActive     (false);
        GreenRectangle.SetActive    (true);
        RedRectangle.SetActive      (false);

        ParkingSpotArrow.SetActive  (true);

        StartCoroutine (Waiter());
    }

    IEnumerator Waiter ()
    {
        yield return new WaitForSeconds (1.00f);

        ParkingArrow2.SetActive (false);
    }

    // Update is called once per frame
    void Update()
    {

        // Only a Col1 instance can reach this branch. Example: the player stays inside,
        // ParkingTimer runs from 2 down to 0 over two seconds, then green shows and the sprite
        // appears.
        if (Collider1 == true && Collider2 == false)
        {

            if (ParkingTimer > 0)
            {
                ParkingTimer -= Time.deltaTime;
            }

            if (ParkingTimer <= 0)
            {
                GreenRectangle.SetActive    (true);
                RedRectangle.SetActive      (false);

                ParkingSprite.SetActive(true);
            }

        }

        // Resets whenever the player is outside. In a Col2 instance with the player inside,
        // neither branch runs, so the display keeps its last state.
        if (Collider2 == false && Collider1 == false)
        {
            RedRectangle.SetActive      (true);
            GreenRectangle.SetActive    (false);
            ParkingSprite.SetActive     (false);
            ParkingTimer = 2;
        }




    }

    void OnTriggerStay(Collider col)
    {
        // Runs on every physics step while the player stays inside, so the flag is set again each
        // step.
        if (col.tag == "Player" && this.gameObject.tag == "Col1")

        {
            Collider1 = true;
        }
        if (col.tag == "Player" && this.gameObject.tag == "Col2")
        {
            Collider2 = true;
        }


        // Arrows hide while the player is in the trigger.
        if (col.tag != "Player") return;
        ParkingSpotArrow.SetActive (false);
        ParkingArrow1.SetActive   (false);
    }

    void OnTriggerExit (Collider col)
    {
        if (col.tag == "Player" && this.gameObject.tag == "Col1")
        {
            Collider1 = false;
        }
        if (col.tag == "Player" && this.gameObject.tag == "Col2")
        {
            Collider2 = false;
        }

        // Runs for any collider that leaves, player or not, so the arrows can reappear while the
        // player is still inside. The next OnTriggerStay call hides them again.
        ParkingSpotArrow.SetActive (true);
        ParkingArrow1.SetActive   (true);
    }

    /// <summary>
    /// Only sets the flag; whatever reads General._GameComplete acts on it.
    /// </summary>
    public void ParkingSpriteButton()
    {
        General._GameComplete = true;
    }


}
