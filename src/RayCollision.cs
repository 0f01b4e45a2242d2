using UnityEngine;

public class RayCollision : MonoBehaviour {

	public int collided;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {

	}

	/// <summary>
	/// collided becomes 1 on touching MaxTrigger, and nothing here resets it.
	/// </summary>
	void OnCollisionEnter(Collision col){

		if (col.gameObject.name=="MaxTrigger") {
			collided = 1;		
				
		}
	}
}
