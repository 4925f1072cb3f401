using System.Collections.Generic;
using Billing;

namespace CloverLib
{
	/// <summary>
	/// The game maker's store helper: the products the game lists, a purchase through the device's store
	/// and its result, the restore of paid purchases left unfinished, and the end of a transaction.
	/// </summary>
	public class CloverIAP
	{
		public enum ItemType
		{
			ItemTypeConsumable,
		}

		/// <summary>A purchase's outcome; the number is the code shown to the player.</summary>
		public enum PurchaseType
		{
			PurchaseTypeFailed = 0,
			PurchaseTypePurchased = 1,
			PurchaseTypeFailedByInvalidJson = 5,
			PurchaseTypeFailedByInvalidPurchaseId = 6,
			PurchaseTypeFailedByInvalidProduct = 7,
		}

		public class ProductInfo
		{
			public string productId;
			public string title;
			public bool available;
			public string countryCode;
			public string readablePrice;
			public string currencyCode;
			public string valuePrice;
			public ItemType itemType;

			public override string ToString()
			{
				return string.Format("{0} {1} {2} {3}", productId, title, valuePrice, currencyCode);
			}
		}

		public delegate void deleOnPurchaseProductResult(ProductInfo pi, string receipt, string signature, PurchaseType type);
		public delegate void deleOnRestoreProductResult(List<string> ids, PurchaseType type);

		private static CloverIAP sInstance;

		private readonly Dictionary<string, ProductInfo> mProducts = new Dictionary<string, ProductInfo>();
		private string mTransactionProductId;

		public deleOnPurchaseProductResult SetOnPurchaseProductResult;
		public deleOnRestoreProductResult SetOnRestoreProductResult;

		public static CloverIAP Instance
		{
			get
			{
				if (sInstance == null)
				{
					sInstance = new CloverIAP();
				}
				return sInstance;
			}
		}

		public void AddProductInfo(ProductInfo pi)
		{
			mProducts[pi.productId] = pi;
		}

		/// <summary>The store lists the added products as they are.</summary>
		public void RequestAllProductInfos()
		{
			CloverLog.Log("CloverIAP.RequestAllProductInfos {0}", mProducts.Count);
		}

		public ProductInfo GetProductInfo(string productId)
		{
			ProductInfo pi;
			return mProducts.TryGetValue(productId ?? string.Empty, out pi) ? pi : null;
		}

		/// <summary>Buys through the store; the result goes to SetOnPurchaseProductResult.</summary>
		public void PurchaseItem(string productId, string title, string readablePrice, ItemType itemType, ulong purchaseId, bool isSubscription)
		{
			string receipt = StoreBilling.Buy(productId, purchaseId.ToString());
			mTransactionProductId = productId;
			if (SetOnPurchaseProductResult != null)
			{
				SetOnPurchaseProductResult(GetProductInfo(productId), receipt ?? string.Empty, string.Empty,
					receipt != null ? PurchaseType.PurchaseTypePurchased : PurchaseType.PurchaseTypeFailed);
			}
		}

		/// <summary>True when the store holds a paid purchase that was not finished.</summary>
		public bool HasPendingTransaction()
		{
			return StoreBilling.Unfinished().Count > 0;
		}

		/// <summary>Hands each paid, unfinished purchase to SetOnPurchaseProductResult again, then tells the restore's end.</summary>
		public void RestoreTransaction()
		{
			List<string> ids = new List<string>();
			foreach (KeyValuePair<string, string> pending in StoreBilling.Unfinished())
			{
				ids.Add(pending.Key);
				mTransactionProductId = pending.Key;
				if (SetOnPurchaseProductResult != null)
				{
					SetOnPurchaseProductResult(GetProductInfo(pending.Key), pending.Value, string.Empty, PurchaseType.PurchaseTypePurchased);
				}
			}
			if (SetOnRestoreProductResult != null)
			{
				SetOnRestoreProductResult(ids, ids.Count > 0 ? PurchaseType.PurchaseTypePurchased : PurchaseType.PurchaseTypeFailed);
			}
		}

		/// <summary>Ends the last purchase's transaction at the store.</summary>
		public void FinishTransaction()
		{
			StoreBilling.Finish(mTransactionProductId);
			mTransactionProductId = null;
		}
	}
}
