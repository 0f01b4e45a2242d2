using UnityEngine;

public class DestroyBullet : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	void OnCollisionEnter(Collision col){

		if(col.gameObject.name == "wall1"){
		Destroy(gameObject);
		}
	}
	
	// Update is called once per frame
	void Update () {
		// The bullet is removed two seconds after its first frame unless it hits wall1 sooner.
		Destroy(gameObject,2);
	}
}
