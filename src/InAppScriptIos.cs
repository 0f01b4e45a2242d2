/*
 * Declares purchasePricePoint1 to 3 with the same names as the Windows purchase methods, but every
 * method body here is empty, so calling them does nothing.
 */
using UnityEngine;

public class InAppScriptIos : MonoBehaviour
{
	private void Start()
	{
	}
	
	private void Update()
	{
	}
	
	public void purchasePricePoint1()
	{
	
	}
	public void purchasePricePoint2()
	{
		
	}
	public void purchasePricePoint3()
	{
		
	}
	
	private int Int_InAppPurchaseStatus;
}
