/*
 * Moves the player to the spawn point picked by the saved "Level" value when the scene starts.
 */
using UnityEngine;

public class Player : MonoBehaviour {
	
	
	public Transform[] PlayerStartingPoint;
    
	void Start () 
	{	
		// "Level" counts from 1, so level 1 uses element 0.
		transform.position = PlayerStartingPoint[PlayerPrefs.GetInt("Level")-1].transform.position;
		transform.rotation = PlayerStartingPoint[PlayerPrefs.GetInt("Level")-1].transform.rotation;
	}
}
