/*
 * Logs one message from Awake and another, later, from Start.
 */
using UnityEngine;

public class AwakeAndStart : MonoBehaviour {

	// Use this for initialization
	void Awake () {
		Debug.Log("awake as been called");
	
	}
	
	void Start () {
		Debug.Log("Start as been called");
	
	}

	void Update(){
	}
}
