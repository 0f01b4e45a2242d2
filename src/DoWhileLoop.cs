/*
 * Start runs a whole guessing loop inside one frame, logging each guess and then logging the fixed
 * age of 27 once.
 */
using UnityEngine;

public class DoWhileLoop : MonoBehaviour {

	private int guessAge;
	private int correctAge=27;

	// Use this for initialization
	void Start () {

		do{
			guess();
		}while (guessAge!=correctAge);{
				Debug.Log("correct, thats my age "+ correctAge + " !");
		}
	
	}

	void guess(){
	
		// The first call picks 25 to 33, since the integer maximum is excluded. Later calls step
		// by one, for example 31, 30, 29, 28, 27.
		if(guessAge==0){
			guessAge = Random.Range(25,34);
		}
		else if (guessAge>correctAge){
				guessAge--;
		}
		else if(guessAge<correctAge){
				guessAge++;
		}

		Debug.Log("are u " + guessAge +" years old ");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
