/*
 * Turns a player object about its Y axis based on vertical drags of the first touch. An upward
 * drag turns it one way and a downward drag the other, and msg shows the direction. startPos is
 * set when the touch begins and kept for the whole drag.
 */
using UnityEngine;
using UnityEngine.UI;

public class SwipeControl : MonoBehaviour
{
	public float minSwipeDistY;
	public float minSwipeDistX;

	private Vector2 startPos;
	public float swipeForce = 5.0f;

	public Text msg;
	public GameObject player;
	Vector3 temp;

	void Update ()
	{
		if (Input.touchCount > 0)
		{
			// Only the first touch is read; any other fingers are ignored.
			Touch touch = Input.touches[0];

			switch (touch.phase)
			{
			case TouchPhase.Began:
				startPos = touch.position;
				break;



			// startPos is not reset while moving, so once the threshold is passed, every later
			// Moved frame of the same drag turns the player again.
			case TouchPhase.Moved:

				// Only the Y difference counts: with startPos.y 100 and the touch at 180, the
				// distance is 80 and must exceed minSwipeDistY.
				float swipeDistVertical = (new Vector3(0, touch.position.y, 0) - new Vector3(0, startPos.y, 0)).magnitude;
				if (swipeDistVertical > minSwipeDistY)
				{
					// The sign gives 1 for upward and -1 for downward movement, and this picks the
					// branch below.
					float swipeValue = Mathf.Sign(touch.position.y - startPos.y);

					if (swipeValue > 0){//up swipe
						msg.text = "Up";

						temp = new Vector3(0,swipeForce,0);

						// Each qualifying event turns the player swipeForce degrees about Y, 5 by
						// default; a down swipe turns it back the other way.
						player.transform.Rotate(0,swipeForce,0);


					}
					else if (swipeValue < 0){//down swipe
						msg.text = "Down";
						print ("Down");

						temp = new Vector3(0,-swipeForce,0);

						player.transform.Rotate(0,-swipeForce,0);

					}
				}


				float swipeDistHorizontal = (new Vector3(touch.position.x, 0, 0) - new Vector3(startPos.x, 0, 0)).magnitude;
				if (swipeDistHorizontal > minSwipeDistX)
				{
				}

				break;
			}
		}
	}
}
