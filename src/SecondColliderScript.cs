/*
 * Runs a timed parking check. While the player stays inside this trigger, one countdown and then a
 * second run; after both, the first collider is swapped for the final one, more arrows are shown
 * and a dialog flag is set. Each instance learns its stage from its own tag, Col1 or Col2, and the
 * trigger callbacks record the player's presence in its Collider1 or Collider2 flag. Update reads
 * those flags every frame. When neither flag is set, it shows the red rectangle and resets both
 * timers.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public class SecondColliderScript : MonoBehaviour {

    [Header("Colliders")]
    public GameObject FirstCollider;
    public GameObject FinalCollider;


    [Header("Player Car")]
    public GameObject PlayerCar;
   
    [Header("Parking Related Things")]
    float ParkingTimer;
    float ParkingColliderTimer;
    
    public GameObject ParkingSprite;

    bool _Parking;



    [Header("ParkingSpot Toggle")]
    public GameObject RedRectangle;
    public GameObject GreenRectangle;

    public GameObject ParkingSpotArrow;


    /// <summary>
    /// These flags belong to each instance, so a Col1 instance only ever sets Collider1 and its
    /// Collider2 stays false.
    /// </summary>
    bool Collider1, Collider2;


    public GameObject PointingArrow1;
    public GameObject PointingArrow2;
    public GameObject PointingArrow3;


   
    // Use this for initialization
    void Start()
    {
       
      

        General._GameComplete = false;

        PlayerCar = GameObject.FindGameObjectWithTag("Player");

        // FindGameObjectWithTag returns only active objects, so these arrows must be active when
        // Start runs; Waiter hides arrows 2 and 3 afterwards.
        PointingArrow1 = GameObject.FindGameObjectWithTag("First");
        PointingArrow2 = GameObject.FindGameObjectWithTag("Second");
        PointingArrow3 = GameObject.FindGameObjectWithTag("Arrow");
      


        _Parking = false;

        ParkingTimer = 5;

        // Reset with ParkingTimer on leaving, so the first reveal comes after 5 + 2 = 7 seconds
        // inside and a later one after 2 + 2.
        ParkingColliderTimer = 2;

        Collider1 = false;

        Collider2 = false;

        ParkingSprite.SetActive(false);

        GreenRectangle.SetActive(true);
        RedRectangle.SetActive(false);
        ParkingSpotArrow.SetActive(true);

        FirstCollider.SetActive(true);
        FinalCollider.SetActive(false);

       
        


        PointingArrow1.SetActive(true);

        StartCoroutine(Waiter());

     
       

    }




    IEnumerator Waiter()
    {
        yield return new WaitForSeconds(1f);
        PointingArrow2.SetActive(false);
        PointingArrow3.SetActive(false);
        
    }

    // Update is called once per frame
    void Update () {
   
        if (Collider1 && !Collider2)
        {

        

      

            // This subtracts the real frame time; at 60 fps that is about 0.0167 per frame, so a
            // value of 5 takes about 300 frames.
            if (ParkingTimer > 0)
            {
                ParkingTimer -= Time.deltaTime;
            }


            if (ParkingTimer <= 0)
            {

            

                GreenRectangle.SetActive(true);
                RedRectangle.SetActive(false);
            

               
             

                if (ParkingColliderTimer > 0)
                {
                    ParkingColliderTimer -= Time.deltaTime;
                }

               
                // Once reached, this block runs again every frame while the player stays,
                // re-enabling the same objects and setting the flag each time.
                if (ParkingColliderTimer <= 0)
                {
                    FirstCollider.SetActive(false);
                    FinalCollider.SetActive(true);

                    PointingArrow2.SetActive(true);
                    PointingArrow3.SetActive(true);
                  

                    DialogOneScript._DialogBox = true;
 

                   
                }

            }

        }


     


        // This runs only when the player is in neither trigger of this instance; while Collider1
        // is still true, nothing resets.
        if ( !Collider2 && !Collider1)
        {
            RedRectangle.SetActive(true);
            GreenRectangle.SetActive(false);
           
            ParkingTimer = 2;
            ParkingColliderTimer = 2;
        }


    }


   

    private void OnTriggerStay(Collider col)
    {

        if (col.tag == "Player" && gameObject.tag == "Col1")
        {
            Collider1 = true;

           
            
        }
        if (col.tag == "Player" && gameObject.tag == "Col2")
        {
            Collider2 = true;

           
      
           
            
        }


        
        // Only the player inside hides the arrows.
        if (col.tag != "Player") return;
        ParkingSpotArrow.SetActive(false);
        
        PointingArrow1.SetActive(false);

    }

    private void OnTriggerExit(Collider col)
    {

        if (col.tag == "Player" && gameObject.tag == "Col1")
        {
            Collider1 = false;
         
        }
        if (col.tag == "Player" && gameObject.tag == "Col2")
        {
            Collider2 = false;
          
        }
        // Any exit from this trigger shows these arrows again; OnTriggerStay hides them while the
        // player remains.
        ParkingSpotArrow.SetActive(true);
      
        PointingArrow1.SetActive(true);
       

    }
}
