using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.Advertisements;
public class LoadingScenee : MonoBehaviour {

	void Start () {
		// loaddd runs after half a second, and this string must match its name.
		Invoke ("loaddd",0.5f);
	}
	
	void loaddd()
	{
		Application.LoadLevel(1);
	}
}
