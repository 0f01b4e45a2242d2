/*
 * Each frame casts a ray straight down, up to rayLength. When it hits a collider named
 * finishTrigger, the rigidbody's drag becomes slowDown.
 */
using UnityEngine;

public class RaycastDrop : MonoBehaviour {

	public float slowDown;
	public int rayLength;

	// Use this for initialization
	void Start () {
	
	}
	

	void Update () {
	
		Debug.DrawRay (transform.position, Vector3.down * rayLength);

		RaycastHit hit; 
		Ray ray = new Ray (transform.position, Vector3.down);

		if(Physics.Raycast(ray, out hit, rayLength)){
			if(hit.collider.name == "finishTrigger"){
				rigidbody.drag=slowDown;
			}
		}
	}
}
