using UnityEngine;

public class DestroyMeshRenderer : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.Alpha1)) {

		// Removing the renderer hides the object while its colliders and scripts stay active.
		Destroy(GetComponent<MeshRenderer>());
		}
	}
}
