/*
 * Has no behaviour: its Start and Update bodies are empty.
 */
using UnityEngine;
using UnityEngine.AI;

public class EnemySight : MonoBehaviour {

	void Start () {
	}
	
	void Update () {
	}
}
