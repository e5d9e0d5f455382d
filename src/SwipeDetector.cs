/*
 * Turns touch swipes into gun animations. Update tracks each touch's start and current positions.
 * checkSwipe measures the larger axis against SWIPE_THRESHOLD and calls one direction handler.
 * Each handler plays a gun animation only when FPSMain's yaw is inside a range and the paired flag
 * allows it.
 */
using UnityEngine;

public class SwipeDetector : MonoBehaviour {
	private Vector2 fingerDown;
	private Vector2 fingerUp;
	public bool detectSwipeOnlyAfterRelease = false;
	
	public float SWIPE_THRESHOLD=20f;
	public GameObject Gun;
	public Transform FPSMain;
	/// <summary>
	/// Opposite directions are paired: a swipe that plays one direction clears its own flag and
	/// sets the opposite one, so the same direction cannot play twice in a row.
	/// </summary>
	bool LeftFlag=true,RightFlag=true,UpFlag=true,DownFlag=true;
	void Update () {
	
		foreach (Touch touch in Input.touches) {
			// Both points start at the touch-down position, so the first movement is measured from
			// there.
			if (touch.phase == TouchPhase.Began) {
				fingerUp = touch.position;
				fingerDown = touch.position;
			}
			
			//Detects Swipe while finger is still moving
			if (touch.phase == TouchPhase.Moved) {
				if (!detectSwipeOnlyAfterRelease) {
					fingerDown = touch.position;
					checkSwipe();
				}
			}
			//Detects swipe after finger is released
			if (touch.phase == TouchPhase.Ended) {
				fingerDown = touch.position;
				checkSwipe();
			}
		}
	}
	
	void checkSwipe() {
		//Check if Vertical swipe
		if (verticalMove() > SWIPE_THRESHOLD && verticalMove() > horizontalValMove()) {

			if (fingerDown.y - fingerUp.y > 0)//up swipe
			{
				OnSwipeUp();
			}
			else if (fingerDown.y - fingerUp.y < 0)//Down swipe
			{
				OnSwipeDown();
			}
			// Moves the reference point to the current one, so a long drag can fire again after
			// another 20 pixels.
			fingerUp = fingerDown;
		}
		
		//Check if Horizontal swipe
		else if (horizontalValMove() > SWIPE_THRESHOLD && horizontalValMove() > verticalMove()) {

			if (fingerDown.x - fingerUp.x > 0)//Right swipe
			{
				OnSwipeRight();
			}
			else if (fingerDown.x - fingerUp.x < 0)//Left swipe
			{

				OnSwipeLeft();
			}
			fingerUp = fingerDown;
		}
		
		//No Movement at-all
		else {
		}
	}
	
	float verticalMove() {
		
		return Mathf.Abs(fingerDown.y - fingerUp.y);
	}
	
	float horizontalValMove() {
		
		return Mathf.Abs(fingerDown.x - fingerUp.x);
	}
	
	//////////////////////////////////CALLBACK FUNCTIONS/////////////////////////////
	
	void OnSwipeUp() {

		// Up plays only while the yaw is below 335 degrees and the "Gun Down1" clip is not
		// playing.
		if(FPSMain.eulerAngles.y<335 && UpFlag && !Gun.GetComponent<Animation>().IsPlaying("Gun Down1")){
			Gun.GetComponent<Animation>().Play("Gun Up");
			UpFlag=false;DownFlag=true;
		}
	}
	
	void OnSwipeDown() {


		// Down plays only while the yaw is above 45 degrees and the "Gun Up1" clip is not playing.
		if(FPSMain.eulerAngles.y>45 && DownFlag && !Gun.GetComponent<Animation>().IsPlaying("Gun Up1")){
               
			Gun.GetComponent<Animation>().Play("Gun Down");
			DownFlag=false;UpFlag=true;
		}
	}
	
	void OnSwipeLeft() {
		// Left and right follow the same rule: left needs a yaw above 140 degrees, and right needs
		// a yaw below 200 degrees.
		if(FPSMain.eulerAngles.y>140 && LeftFlag && !Gun.GetComponent<Animation>().IsPlaying("Gun Right1")){
			Gun.GetComponent<Animation>().Play("Gun Left");
			LeftFlag=false;RightFlag=true;
		}
	}
	
	void OnSwipeRight() {

		if(FPSMain.eulerAngles.y<200 && RightFlag && !Gun.GetComponent<Animation>().IsPlaying("Gun Left1")){
			Gun.GetComponent<Animation>().Play("Gun Right");
			RightFlag=false;LeftFlag=true;
		}
	}
}
