/*
 * Moves or turns the object from held keys. The else-if chain handles one key per frame, in the
 * priority W, S, D, A, K, L.
 */
using UnityEngine;

public class TranslateScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKey(KeyCode.W)) {
		
			rigidbody.position += Vector3.forward *2 * Time.deltaTime;
		}
		
		else if (Input.GetKey(KeyCode.S)) {
		transform.Translate(Vector3.right * Time.deltaTime *7);
		}
		
		else if (Input.GetKey(KeyCode.D)) {

			// Negating left gives world right, so D moves the object along +X at 2 units per
			// second.
			rigidbody.position += -Vector3.left *2 * Time.deltaTime;
			
		}
		
		else if (Input.GetKey(KeyCode.A)) {

			rigidbody.position += Vector3.left *2 * Time.deltaTime;
		}

		else if (Input.GetKey(KeyCode.K)) {
			transform.Rotate(-Vector3.up,20*Time.deltaTime);
		}
		
		else if (Input.GetKey(KeyCode.L)) {
			transform.Rotate(Vector3.up,20*Time.deltaTime);
		}
	}
}
