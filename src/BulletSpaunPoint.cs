using UnityEngine;

public class BulletSpaunPoint : MonoBehaviour {

	public Rigidbody bulletPrefab; // define bullet
	public int bulletSpeed;//define speed
	public float timer;

	public int fireDelay;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// fireDelay acts as shots per second. With 2, timer reaches 1 after 0.5 s. With 0, nothing
		// ever fires.
		timer += Time.deltaTime*fireDelay;
		if(timer >=1){

		Rigidbody clone = Instantiate (bulletPrefab, transform.position, transform.rotation) as Rigidbody;
		clone.AddForce (transform.forward * bulletSpeed);
		timer=0f;
		}
	}
}
