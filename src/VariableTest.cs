using UnityEngine;

public class VariableTest : MonoBehaviour {

	private int total;
	private float totall;
	private int myInt=5;
	private float myFloat=5.0f;

	// Use this for initialization
	void Start () {
		// Logs 10 and then 2.5. The int multiply stays whole, and the float divide keeps the
		// fraction.
		total = multiplyBy2(myInt);
		Debug.Log(total);

		totall= divideBy2(myFloat);
		Debug.Log(totall);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	float divideBy2(float number){


	float result= number/2;
		return result;
	}
	int multiplyBy2(int tempNumber){

		int result= tempNumber*2;
		return result;

	}
}
