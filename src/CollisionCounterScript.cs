using UnityEngine;

public class CollisionCounterScript : MonoBehaviour {
	public int Counter;
	public UILabel CounterLabel;



	// Use this for initialization
	void Start () {
        
        
	}
	
	// Update is called once per frame
	void Update () {
        CounterLabel.text = " " + Counter.ToString();


    }

	void OnCollisionEnter(Collision Hit)
	{
		if(Hit.gameObject.tag == "Box")
		{
			Counter++;
			// Only the third Box hit sets game over; later hits still count.
			if(Counter ==3)
			{
               General._GameOver = true;
			}
		}
	}
}
