/*
 * Spins this object about its local Y axis from horizontal mouse or touch movement while Fire1 is
 * held. When Fire1 is released, the spin eases toward a slow constant drift.
 */
using UnityEngine;

public class gun_rotatation : MonoBehaviour {

    float rotSpeed;
    public float speed = 10.0f;

	void Start ()
    {
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        float moveHorizontal = ControlFreak2.CF2Input.GetAxis("Mouse X");
        float moveVertical = ControlFreak2.CF2Input.GetAxis("Mouse Y");

        if (ControlFreak2.CF2Input.touchCount > 0)//Android
        {
            moveHorizontal = Input.touches[0].deltaPosition.x;
            moveVertical = Input.touches[0].deltaPosition.y;
        }

        if (ControlFreak2.CF2Input.GetButton("Fire1"))
        {
            this.transform.Rotate(new Vector3(0, moveHorizontal, 0) * Time.deltaTime * speed);
            rotSpeed = moveHorizontal * Time.deltaTime * speed;
        }
        else
        {
            // Drifts toward 0.75; with speed 10, steady state turns 0.75 × 10 = 7.5 degrees per
            // second.
            rotSpeed = Mathf.Lerp(rotSpeed, 0.75f, Time.deltaTime);
            this.transform.Rotate(new Vector3(0, rotSpeed, 0) * Time.deltaTime * speed);
        }
    }
}
