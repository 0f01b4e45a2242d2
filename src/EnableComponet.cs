using UnityEngine;

public class EnableComponet : MonoBehaviour {

	private Light myLight;
	// Use this for initialization
	void Start () {
	
		myLight = GetComponent<Light>();
	}
	
	// Update is called once per frame
	void Update () {
	
		// J toggles only the Light, on key release. E deactivates the whole GameObject.
		if(Input.GetKeyUp(KeyCode.J)){
		 myLight.enabled = !myLight.enabled;
		}

		if(Input.GetKeyDown(KeyCode.D)){
			gameObject.SetActive(true);
		}
		if (Input.GetKeyDown(KeyCode.E)){
			gameObject.SetActive(false);

	}
		}
}
