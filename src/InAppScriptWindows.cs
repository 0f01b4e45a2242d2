/*
 * Connects the Windows Phone 8 store plugin to PlayMaker. Start creates the store wrapper,
 * initializes it and subscribes to its static purchased, restored, cancelled and failed events.
 * The public purchase methods start a purchase by product id, and the callbacks report the outcome
 * by writing Int_InAppPurchaseStatus: 2 after a consumable or durable purchase, and 1 after a
 * cancel or failure. getProductPrice copies the listed prices of price points 2 to 4 into
 * PlayMaker string globals.
 */
using System;
using UnityEngine;
using HutongGames.PlayMaker;
using HutongGames.PlayMaker.Actions;

public class InAppScriptWindows : MonoBehaviour
{
	private void Start()
	{
		this.WP8inApp = new WindowsPhone8_Store.InApp();
		this.WP8inApp.InitWindowsPhone8InApp();
		// These events are static, so every instance of this component that starts adds its own
		// set of handlers to them.
		WindowsPhone8_Store.InApp.onWP8inAppPurchased += new Action<PurchasableProduct>(this.onWP8inAppPurchased);
		WindowsPhone8_Store.InApp.onWP8inAppTransactionsRestored += new Action<bool>(this.onWP8inAppTransactionsRestored);
		WindowsPhone8_Store.InApp.onWP8inAppCancelled += new Action<PurchasableProduct>(this.onWP8inAppCancelled);
		WindowsPhone8_Store.InApp.onWP8inAppFailed += new Action<PurchasableProduct>(this.onWP8inAppFailed);
	}
	
	private void Update()
	{
	}
	
	/// <summary>
	/// Runs the plugin's initialization again on the existing wrapper, so Start must already have
	/// created WP8inApp.
	/// </summary>
	public void InitWindowsInApp()
	{
		this.WP8inApp.InitWindowsPhone8InApp();
	}
	
	/// <summary>
	/// Each purchase method only starts the store flow; the result arrives later through one of the
	/// handlers subscribed in Start.
	/// </summary>
	public void purchaseFullGame()
	{
		this.WP8inApp.PurchaseProduct("MDFullGameHigh");
	}
	
	public void purchasePricePoint1()
	{
		this.WP8inApp.PurchaseProduct("MDPricePoint1");
	}
	
	public void purchasePricePoint2()
	{
		this.WP8inApp.PurchaseProduct("MDPricePoint2");
	}
	
	public void purchasePricePoint3()
	{
		this.WP8inApp.PurchaseProduct("MDPricePoint3");
	}
	
	public void purchasePricePoint4()
	{
		this.WP8inApp.PurchaseProduct("MDPricePoint4");
	}
	
	private void onWP8inAppTransactionsRestored(bool success)
	{
	}
	
	private void CheckForOldTransactions()
	{
	}
	
	private void onWP8inAppPurchased(PurchasableProduct item)
	{
		Debug.Log("Purchased Done" + item.ProductId);
		// Both known product types set status 2 and report fulfillment; a purchase of any other
		// type leaves the status unchanged and is not reported.
		if (item.ItemProductType == PurchasableProduct.ProductType.Consumable)
		{
			this.Int_InAppPurchaseStatus = 2;
			PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InAppPurchaseStatus").Value = this.Int_InAppPurchaseStatus;
			this.WP8inApp.ReportProductFulfillment(item.ProductId);
		}
		else if (item.ItemProductType == PurchasableProduct.ProductType.Durable)
		{
			this.Int_InAppPurchaseStatus = 2;
			PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InAppPurchaseStatus").Value = this.Int_InAppPurchaseStatus;
			this.WP8inApp.ReportProductFulfillment(item.ProductId);
		}
	}
	
	private void onWP8inAppCancelled(PurchasableProduct item)
	{
		Debug.Log("Purchase cancelled: " + item.ProductId);
		// Cancellation and failure both write 1, so PlayMaker cannot tell them apart from this
		// value.
		this.Int_InAppPurchaseStatus = 1;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InAppPurchaseStatus").Value = this.Int_InAppPurchaseStatus;
	}
	
	private void onWP8inAppFailed(PurchasableProduct item)
	{
		Debug.Log("Purchase failed: " + item.ProductId);
		this.Int_InAppPurchaseStatus = 1;
		PlayMakerGlobals.Instance.Variables.GetFsmInt("Int_InAppPurchaseStatus").Value = this.Int_InAppPurchaseStatus;
	}

	/// <summary>
	/// Price point 1 and the full-game product are not looked up here; a price point missing from
	/// the store list makes its global null.
	/// </summary>
	public void getProductPrice()
	{
		// Each price point's listed price goes to its field, then to the PlayMaker global of the same name.
		this.String_PricePoint2 = this.ListedPrice("MDPricePoint2");
		PlayMakerGlobals.Instance.Variables.GetFsmString("String_PricePoint2").Value = this.String_PricePoint2;
		this.String_PricePoint3 = this.ListedPrice("MDPricePoint3");
		PlayMakerGlobals.Instance.Variables.GetFsmString("String_PricePoint3").Value = this.String_PricePoint3;
		this.String_PricePoint4 = this.ListedPrice("MDPricePoint4");
		PlayMakerGlobals.Instance.Variables.GetFsmString("String_PricePoint4").Value = this.String_PricePoint4;
	}
	
	/// <summary>
	/// Searches AllPurchasableItems in order for an exact id match and returns the first match's
	/// FormattedPrice, or null if no item matches.
	/// </summary>
	private string ListedPrice(string productId)
	{
		foreach (PurchasableProduct item in this.WP8inApp.AllPurchasableItems())
		{
			if (item.ProductId == productId)
			{
				return item.FormattedPrice;
			}
		}
		return null;
	}
	
	private int Int_GamePurchased;
	
	private int Int_PointRestore;
	
	/// <summary>
	/// This is the last status written to the PlayMaker global: 1 for cancelled or failed, 2 for
	/// purchased.
	/// </summary>
	private int Int_InAppPurchaseStatus;

	private string String_PricePoint2;
	
	private string String_PricePoint3;
	
	private string String_PricePoint4;
	
	/// <summary>
	/// This is created in Start, so every public method here must be called after Start.
	/// </summary>
	private WindowsPhone8_Store.InApp WP8inApp;
}
