using UnityEngine;

public class CubeJump : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetButton("Jump")) {
		// While Jump is held, the object moves 10 units per second along its local z.
		gameObject.transform.Translate(Vector3.forward * Time.deltaTime *10);
		}
	}
}
