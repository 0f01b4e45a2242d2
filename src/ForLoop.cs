using UnityEngine;

public class ForLoop : MonoBehaviour {


	private int i;
	// loop will increment
	private int numberEnemies=3;
	// loop will stop


	// Use this for initialization
	void Start () {// introduciton, what the loop wants to do

		// The loop runs three times with i at 0, 1 and 2. i ends at 3, so the check after the loop
		// always passes.
		for(i=0;i<numberEnemies;i++){// actual loop
		Debug.Log("not equal yet");// what you want to do over and over again
		}
		// when the loop stops
		if(i==numberEnemies){
			Debug.Log("enough, I now equals number of enemies");

		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
