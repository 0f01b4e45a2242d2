/*
 * Drives the shop and demo scripts against InApp, whose purchases answer failed unless a test sets
 * nextAnswerPurchased; the next purchase uses that value and clears it. Checks read the purchase
 * status global, the price string globals, the drawn demo screen and the console lines the store
 * prints.
 */
using UnityEngine;
using WindowsPhone8_Store;
using Xunit;

/// <summary>
/// The jobs that buy through the store plug-in.
/// </summary>
public class StoreJobsTests : SceneTest
{
	[Fact]
	public void UnpaidPurchaseSetsTheStatusToOne()
	{
		GameObject shop = Add<InAppScriptWindows>("shop").gameObject;
		// A frame runs first so the shop has started before it gets any message.
		Frames(1);
		shop.SendMessage("purchaseFullGame");
		Assert.Equal(1, Global("Int_InAppPurchaseStatus").Value);
		Assert.Contains("Purchase failed: MDFullGameHigh", Output);
	}

	[Theory]
	[InlineData("purchasePricePoint1", "MDPricePoint1", true, 2)]
	[InlineData("purchaseFullGame", "MDFullGameHigh", true, 2)]
	[InlineData("purchasePricePoint4", "MDPricePoint4", false, 1)]
	public void PurchasedSetsTwoAndReportsFulfilmentCancelledSetsOne(string purchase, string product, bool purchased, int status)
	{
		GameObject shop = Add<InAppScriptWindows>("shop").gameObject;
		Frames(1);
		// True answers purchased, giving status 2 with fulfilment printed; false answers
		// cancelled, giving status 1 with no fulfilment.
		InApp.nextAnswerPurchased = purchased;
		shop.SendMessage(purchase);
		Assert.Equal(status, Global("Int_InAppPurchaseStatus").Value);
		Assert.Equal(purchased, Output.Contains("fulfilment reported for " + product));
	}

	[Fact]
	public void ProductPricesGoToTheStringGlobals()
	{
		GameObject shop = Add<InAppScriptWindows>("shop").gameObject;
		Frames(1);
		shop.SendMessage("getProductPrice");
		Assert.Equal("$1.99", PlayMakerGlobals.Instance.Variables.GetFsmString("String_PricePoint2").Value);
		Assert.Equal("$3.99", PlayMakerGlobals.Instance.Variables.GetFsmString("String_PricePoint3").Value);
		Assert.Equal("$7.99", PlayMakerGlobals.Instance.Variables.GetFsmString("String_PricePoint4").Value);
	}

	[Fact]
	public void DemoScreenListsShowsBuysAndFulfils()
	{
		Add<DemoScene>("demo");
		// Until the list button at y 60 is clicked, the product area asks for an update.
		Assert.Contains("TextArea (10, 140, 220x150) Please update Productlist", Frames(1));
		Host.Click(20f, 60f);
		Assert.Contains("[MDFullGameHigh] MDPricePoint1", Frames(1));
		Host.Click(20f, 115f);
		// Clicking the item at y 115 shows its details, its inactive licence and its image.
		string screen = Frames(1);
		Assert.Contains("TextArea (10, 140, 220x150) ProductId: MDPricePoint2", screen);
		Assert.Contains("TextArea (240, 140, 150x150) ProductId: MDPricePoint2\nIsActive: False", screen);
		Assert.Contains("DrawTexture (270, 50, 80x80) blank", screen);
		Host.Click(20f, 320f);
		Frames(1);
		Host.Click(20f, 360f);
		Assert.Contains("TextArea (10, 410, 220x300) Purchase failed: MDPricePoint2", Frames(1));
		// The purchase answered failed, yet fulfilment is still printed after the click at y 360.
		Assert.Contains("fulfilment reported for MDPricePoint2", Output);
	}

	[Fact]
	public void DemoPurchaseBeforeTheListDoesNothing()
	{
		Add<DemoScene>("demo");
		Frames(1);
		Host.Click(20f, 320f);
		Assert.Contains("Button (10, 310, 220x30) Purchase Product", Frames(1));
		// No purchase was made, so no purchase line reaches the output.
		Assert.DoesNotContain("Purchase", Output);
	}

	[Fact]
	public void DemoReportsAPurchasedConsumableFulfilled()
	{
		Add<DemoScene>("demo");
		Frames(1);
		Host.Click(20f, 60f);
		Frames(1);
		Host.Click(130f, 100f);
		Frames(1);
		InApp.nextAnswerPurchased = true;
		Host.Click(20f, 320f);
		// The purchase answers true, and the screen shows it done and fulfilled for the chosen
		// consumable; carriage returns are stripped before matching.
		Assert.Contains("Purchase Done: MDPricePoint1\nReportProductFulfillment: MDPricePoint1", Frames(1).Replace("\r", ""));
		Assert.Contains("fulfilment reported for MDPricePoint1", Output);
	}
}
