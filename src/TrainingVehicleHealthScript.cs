/*
 * Counts hits from objects tagged Car, VLC, Box or RoadBlock in a static counter that Update shows
 * on a label every frame. The third such hit sets General._GameOver.
 */
using UnityEngine;

public class TrainingVehicleHealthScript : MonoBehaviour
{
	public static int Counter;
	public UILabel CounterLabel;
	public UILabel CounterCollisionLabel;

	private void Start()
	{
		Counter = 0;
	}
	
	private void Update()
	{
		CounterLabel.text = " " + Counter;
	}

	private void OnCollisionEnter(Collision Hit)
	{
		if (Hit.gameObject.tag == "Car")
		{
			Counter ++;

			// An equality check, so game over is set only on the hit that makes the count exactly
			// 3. A fourth hit raises the count without setting the flag again.
			if (Counter == 3)
			{
				General._GameOver = true;
			}
		}

		if (Hit.gameObject.tag == "VLC")
		{
			Counter ++;
			
			if (Counter == 3)
			{
				General._GameOver = true;
			}
		}

		if (Hit.gameObject.tag == "Box")
		{
			Counter ++;
			
			if (Counter == 3)
			{
				General._GameOver = true;
			}
		}

		if (Hit.gameObject.tag == "RoadBlock")
		{
			Counter ++;
			
			if (Counter == 3)
			{
				General._GameOver = true;
			}
		}
		}
}
