// Stand-in for the Windows Phone 8 store plug-in, a billing service that is not rebuilt here. It lists
// the products of catalog.txt beside it and answers every purchase unpaid (failed); only a test may
// make it answer purchased or cancelled. Nothing was ever paid, so no licence is active.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace WindowsPhone8_Store
{
	public class InApp
	{
		public static Action<PurchasableProduct> onWP8inAppPurchased;
		public static Action<PurchasableProduct> onWP8inAppCancelled;
		public static Action<PurchasableProduct> onWP8inAppFailed;
		public static Action<bool> onWP8inAppTransactionsRestored;

		/// <summary>
		/// Set by a test alone (internal): the answer to the next purchase, true purchased, false
		/// cancelled. Left null, the store answers unpaid.
		/// </summary>
		internal static bool? nextAnswerPurchased;

		static readonly HashSet<string> licensed = new HashSet<string>();

		readonly List<PurchasableProduct> products = new List<PurchasableProduct>();
		readonly StringBuilder log = new StringBuilder();

		public StringBuilder Log
		{
			get { return log; }
		}

		internal static void Reset()
		{
			onWP8inAppPurchased = null;
			onWP8inAppCancelled = null;
			onWP8inAppFailed = null;
			onWP8inAppTransactionsRestored = null;
			nextAnswerPurchased = null;
			licensed.Clear();
		}

		/// <summary>
		/// Loads the catalog and reports the restore of earlier licences: there are none.
		/// </summary>
		public void InitWindowsPhone8InApp()
		{
			string folder = Path.Combine(AppContext.BaseDirectory, "WindowsPhone8_Store");
			Uri image = new Uri(Path.Combine(folder, "blank.png"));
			products.Clear();
			foreach (string line in File.ReadAllLines(Path.Combine(folder, "catalog.txt")))
			{
				string[] field = line.Split('\t');
				PurchasableProduct.ProductType type = (PurchasableProduct.ProductType)Enum.Parse(typeof(PurchasableProduct.ProductType), field[1]);
				products.Add(new PurchasableProduct(field[0], type, field[2], field[3], image));
			}
			if (onWP8inAppTransactionsRestored != null)
			{
				onWP8inAppTransactionsRestored(true);
			}
		}

		public PurchasableProduct[] AllPurchasableItems()
		{
			return products.ToArray();
		}

		public string[] AllPurchasableItemIDs()
		{
			return products.ConvertAll(item => item.ProductId).ToArray();
		}

		public void PurchaseProduct(string productId)
		{
			PurchasableProduct item = products.Find(product => product.ProductId == productId);
			bool? purchased = nextAnswerPurchased;
			nextAnswerPurchased = null;
			Action<PurchasableProduct> answer = purchased == true ? onWP8inAppPurchased : purchased == false ? onWP8inAppCancelled : onWP8inAppFailed;
			if (purchased == true && item.ItemProductType == PurchasableProduct.ProductType.Durable)
			{
				licensed.Add(productId);
			}
			if (answer != null)
			{
				answer(item);
			}
		}

		/// <summary>
		/// Records that a consumable was handed over; the record is written on standard output.
		/// </summary>
		public void ReportProductFulfillment(string productId)
		{
			Console.WriteLine("Store: fulfilment reported for " + productId);
		}

		public ProductLicense GetLicenseInformation(string productId)
		{
			return new ProductLicense(productId, licensed.Contains(productId));
		}
	}

	public class ProductLicense
	{
		readonly string productId;
		readonly bool isActive;

		internal ProductLicense(string productId, bool isActive)
		{
			this.productId = productId;
			this.isActive = isActive;
		}

		public override string ToString()
		{
			return "ProductId: " + productId + "\nIsActive: " + isActive;
		}
	}
}

public class PurchasableProduct
{
	public enum ProductType
	{
		Consumable,
		Durable
	}

	readonly string name;

	internal PurchasableProduct(string productId, ProductType type, string name, string formattedPrice, Uri imageUri)
	{
		ProductId = productId;
		ItemProductType = type;
		this.name = name;
		FormattedPrice = formattedPrice;
		ImageUri = imageUri;
	}

	public string ProductId { get; private set; }

	public ProductType ItemProductType { get; private set; }

	/// <summary>
	/// The listed price, as the store shows it.
	/// </summary>
	public string FormattedPrice { get; private set; }

	public Uri ImageUri { get; private set; }

	public override string ToString()
	{
		return "ProductId: " + ProductId + "\nName: " + name + "\nItemProductType: " + ItemProductType + "\nFormattedPrice: " + FormattedPrice + "\nImageUri: " + ImageUri;
	}
}
