/*
 * A mouse click on the object pushes its rigidbody forward and turns gravity on.
 */
using UnityEngine;

public class ForceScript : MonoBehaviour {

	public float speed=10;
	void OnMouseDown () {
		rigidbody.AddForce(transform.forward*speed);
		rigidbody.useGravity = true;
	}
	

}
