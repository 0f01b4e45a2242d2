using UnityEngine;

public class ChangeColor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown(KeyCode.R)) {
			// Reading material gives this renderer its own copy, so objects sharing the asset keep
			// their colour.
			gameObject.renderer.material.color = Color.black;
		}
		if (Input.GetKeyDown(KeyCode.T)) {
			gameObject.renderer.material.color=Color.cyan;
		}
		if (Input.GetKeyDown(KeyCode.U)) {
			gameObject.renderer.material.color = Color.green;
		}
	}
}
