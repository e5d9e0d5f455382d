using UnityEngine;

public class onAnimatoionOnStartOfAnimator : MonoBehaviour {

	public string NameOfAnim;

	// Use this for initialization
	void Start () {
		// NameOfAnim must match a bool parameter on this object's Animator.
		this.gameObject.GetComponent<Animator> ().SetBool (NameOfAnim, true);
	}
	
	// Update is called once per frame
	void Update () {

	}
}
