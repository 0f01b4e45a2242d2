using UnityEngine;

public class RotateScript : MonoBehaviour {

	// Use this for initialization
	void Start () {}
	
	// Update is called once per frame
	void Update () {
	
		// Turns the object 50 degrees per second around its local back axis.
		gameObject.transform.Rotate (Vector3.back, Time.deltaTime * 50);
	}
}
