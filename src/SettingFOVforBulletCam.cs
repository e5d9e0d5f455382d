/*
 * Sets this camera's far clip plane from FOVForLevels, indexed by the saved level number, then
 * enables the bullet's audio half a second later.
 */
using UnityEngine;

public class SettingFOVforBulletCam : MonoBehaviour {
	public GameObject Bullet;
	public float[] FOVForLevels;
	void Start () {
		gameObject.GetComponent<Camera>().farClipPlane=FOVForLevels[PlayerPrefs.GetInt("level_num1")];
		Invoke("MyFun",0.05f);
		Invoke("MyFun2",0.5f);
	}
	
	
	void Update () {
	
	}
	void MyFun(){

	}
	void MyFun2(){
		Bullet.GetComponent<AudioSource>().enabled=true;
	}
}
