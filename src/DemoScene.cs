/*
 * Drives a test screen for Windows Phone 8 in-app purchases through Unity's immediate-mode GUI.
 * Start creates and initializes the store wrapper and hooks four static store events. OnGUI then
 * lets the user fetch the product list, pick a product, view its details and license, buy it or
 * report fulfillment, and it shows the wrapper's log. Changing the selection starts a coroutine
 * that downloads the product image into a shared texture drawn beside the grid. The purchase,
 * cancel and fail callbacks append to that same log.
 */
using UnityEngine;
using System.Collections;

public class DemoScene : MonoBehaviour {
    WindowsPhone8_Store.InApp WP8inApp;
	
	PurchasableProduct[] AllPurchasableItems;
	string[] AllPurchasableItemIds;
	
	int GUISelectionGridID = 0;
	/// <summary>
	/// Starts at -1 so that the first frame showing a product list differs from selection 0 and
	/// loads the first product's image.
	/// </summary>
	int GUILastSelectionGridID = -1;
	System.Collections.Generic.List<string> selectionStrings;
	
	Texture InAppIconTexture;

	void Start () {
		WP8inApp = new WindowsPhone8_Store.InApp();
		WP8inApp.InitWindowsPhone8InApp();
		// The events are static on InApp, so the handlers attach to the type rather than to the
		// instance created above.
		WindowsPhone8_Store.InApp.onWP8inAppPurchased += onWP8inAppPurchased;
		WindowsPhone8_Store.InApp.onWP8inAppTransactionsRestored += onWP8inAppTransactionsRestored;
		WindowsPhone8_Store.InApp.onWP8inAppCancelled += onWP8inAppCancelled;
		WindowsPhone8_Store.InApp.onWP8inAppFailed += onWP8inAppFailed;
	}
	
	void OnGUI () {
		if (WP8inApp != null) {		
			if(GUI.Button(new Rect(10, 50, 220, 30), "GetProductList")){
				AllPurchasableItems = WP8inApp.AllPurchasableItems();
				AllPurchasableItemIds = WP8inApp.AllPurchasableItemIDs();
			}

			if ( AllPurchasableItemIds != null ) {
				GUISelectionGridID = GUI.SelectionGrid(new Rect(10, 90, 220, 40), GUISelectionGridID, AllPurchasableItemIds, 2);
				// Indexes the product array with the grid selection, which relies on the ID array
				// and the product array lining up entry for entry.
				GUI.TextArea(new Rect(10, 140, 220, 150), AllPurchasableItems[GUISelectionGridID].ToString());
				GUI.TextArea(new Rect(240, 140, 150, 150), WP8inApp.GetLicenseInformation(AllPurchasableItems[GUISelectionGridID].ProductId).ToString());

				// OnGUI can run several times per frame, so the image download starts only when
				// the selection actually changes.
				if(GUISelectionGridID!= GUILastSelectionGridID){
					StartCoroutine(LoadTextureFromMicrosoft(AllPurchasableItems[GUISelectionGridID].ImageUri.ToString()));
					GUILastSelectionGridID = GUISelectionGridID;
				}
				
				if(InAppIconTexture != null ){
					GUI.DrawTexture(new Rect(270, 50, 80, 80), InAppIconTexture, ScaleMode.ScaleAndCrop, true);
				}
				
			} else {
				GUI.TextArea(new Rect(10, 140, 220, 150), "Please update Productlist");
			}

			// The button is evaluated before the null check, so it is drawn every time even when
			// no product list has been fetched.
			if (GUI.Button(new Rect(10, 310, 220, 30), "Purchase Product") && AllPurchasableItems != null) {
				WP8inApp.PurchaseProduct(AllPurchasableItems[GUISelectionGridID].ProductId);
			}
			if (GUI.Button(new Rect(10, 350, 220, 30), "Product Fulfillment") && AllPurchasableItems != null) {
				WP8inApp.ReportProductFulfillment(AllPurchasableItems[GUISelectionGridID].ProductId);
			}

			GUI.TextArea(new Rect(10, 410, 220, 300), WP8inApp.Log.ToString());
		}
	}
	
	IEnumerator LoadTextureFromMicrosoft ( string url ){
		WWW www = new WWW(url);
		// Waits until the download finishes. On error the previously loaded icon stays in place.
		yield return www;
		if(www.error == null){
			InAppIconTexture = www.texture;
		}
	}		
    #region Callbacks
    private void onWP8inAppPurchased(PurchasableProduct item) {
        Debug.Log("Purchased Done" + item.ProductId);
		WP8inApp.Log.AppendLine("Purchase Done: "+item.ProductId);
        // Consumables are reported as fulfilled right after purchase, without pressing the
        // fulfillment button.
        if (item.ItemProductType == PurchasableProduct.ProductType.Consumable) {
            WP8inApp.Log.AppendLine("ReportProductFulfillment: " + item.ProductId);
			WP8inApp.ReportProductFulfillment(item.ProductId);
        }
    }
    private void onWP8inAppTransactionsRestored(bool success) {
        Debug.Log("Transactions restored: " + success);
    }
    private void onWP8inAppCancelled(PurchasableProduct item) {
        Debug.Log("Purchase cancelled: " + item.ProductId);
        WP8inApp.Log.AppendLine("Purchase cancelled: " + item.ProductId);
    }
    private void onWP8inAppFailed(PurchasableProduct item) {
        Debug.Log("Purchase failed: " + item.ProductId);
        WP8inApp.Log.AppendLine("Purchase failed: " + item.ProductId);
    }
    #endregion
}
