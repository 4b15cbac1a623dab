/*
 * Decides whether the player car is parked, using trigger volumes tagged Col1 or Col2. Trigger
 * callbacks set one flag per instance, based on that instance's own tag. Update turns the flags
 * into a countdown, shows the red or green rectangle and shows or hides the parking sprite.
 * Pressing the sprite sets General._GameComplete, which Start clears. A single arrow, found by
 * tag, is hidden while the player is inside.
 */
using UnityEngine;

public class FinalColliderScript : MonoBehaviour
{

    [Header("Player Car")]
    public GameObject PlayerCar;

    [Header("Parking Related Things")]
    float ParkingTimer;
    public GameObject ParkingSprite;
    bool _Parking;

    [Header("ParkingSpot Toggle")]
    public GameObject RedRectangle;
    public GameObject GreenRectangle;
    public GameObject ParkingSpotArrow;
    /// <summary>
    /// A Col1 object only ever sets Collider1, and a Col2 object only ever sets Collider2.
    /// </summary>
    bool Collider1;
    bool Collider2;

    public GameObject ParkingArrow;

    void Awake()
    {
        // Found in Awake, so the field is filled before Start activates the arrow. Any inspector
        // value is replaced.
        ParkingArrow = GameObject.FindGameObjectWithTag("Arrow");
    }

    // Use this for initialization
    void Start()
    {
        ParkingArrow.SetActive(true);

        General._GameComplete = false;

        PlayerCar   = GameObject.FindGameObjectWithTag("Player");
        _Parking    = false;
        // Update sets this to 2 on any frame where neither flag is set, so after the player leaves
        // the wait becomes 2 seconds.
        ParkingTimer    = 5;
        Collider1       = false;
        Collider2       = false;

        ParkingSprite.SetActive(false);
        GreenRectangle.SetActive(true);
        RedRectangle.SetActive(false);

        ParkingSpotArrow.SetActive(true);
    }

    // Update is called once per frame
    void Update()
    {

        // Only a Col1 instance gets here. Example: the player stays inside for two seconds after a
        // reset, the timer reaches 0, and then green and the sprite show.
        if (Collider1 == true && Collider2 == false)
        {

            if (ParkingTimer > 0)
            {
                ParkingTimer -= Time.deltaTime;
            }

            if (ParkingTimer <= 0)
            {
                GreenRectangle.SetActive(true);
                RedRectangle.SetActive(false);

                ParkingSprite.SetActive(true);
            }

        }

        // With the player outside, the display resets to red and the sprite is hidden. In a Col2
        // instance with the player inside, neither branch runs.
        if (Collider2 == false && Collider1 == false)
        {
            RedRectangle.SetActive(true);
            GreenRectangle.SetActive(false);
            ParkingSprite.SetActive(false);
            ParkingTimer = 2;
        }




    }

    void OnTriggerStay(Collider col)
    {
        if (col.tag == "Player" && this.gameObject.tag == "Col1")

        {
            Collider1 = true;
        }
        if (col.tag == "Player" && this.gameObject.tag == "Col2")
        {
            Collider2 = true;
        }


        // Arrows hide while the player is in the trigger and reappear when any collider leaves.
        if (col.tag != "Player") return;
        ParkingSpotArrow.SetActive(false);
        ParkingArrow.SetActive(false);
    }

    void OnTriggerExit(Collider col)
    {
        if (col.tag == "Player" && this.gameObject.tag == "Col1")
        {
            Collider1 = false;
        }
        if (col.tag == "Player" && this.gameObject.tag == "Col2")
        {
            Collider2 = false;
        }

        ParkingSpotArrow.SetActive(true);
        ParkingArrow.SetActive(true);
    }

    /// <summary>
    /// Only sets the shared flag; other code reads General._GameComplete.
    /// </summary>
    public void ParkingSpriteButton()
    {
        General._GameComplete = true;
    }


}
