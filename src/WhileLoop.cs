using UnityEngine;

/// <summary>
/// Counts the field down to zero on the first Update, so every later frame finds the loop condition
/// false and logs nothing.
/// </summary>
public class WhileLoop : MonoBehaviour 
{
	
    int cupsInTheSink = 5; 
	
	// Use this for initialization
	void Start () 
	{
	
	}
	
	// Update is called once per frame
	void Update ()
    {
		while(cupsInTheSink >0)
        {
            cupsInTheSink--;
            Debug.Log("i av washed a cup");

            if (cupsInTheSink == 0)
            {
                Debug.Log("no more cups to wash dude");
            }
            
        }
	}

   
}
