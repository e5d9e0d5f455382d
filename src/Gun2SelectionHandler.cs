using UnityEngine;

public class Gun2SelectionHandler : MonoBehaviour {

	public GameObject Gun2;
	public GameObject BuyButton;

// Use this for initialization
void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

		// Empty branch; the check currently has no effect.
		if (Gun2.activeInHierarchy) {
			
		}
	}
}
