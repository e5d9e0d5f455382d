using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class LoadingScenee : MonoBehaviour {

	void Start () {
		// LoadSplash runs after half a second, and this string must match its name.
		Invoke ("LoadSplash",0.5f);
	}
	
	void LoadSplash()
	{
		Application.LoadLevel(1);
	}
}
