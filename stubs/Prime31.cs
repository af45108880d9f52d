// Stand-in for Prime31's Google Play billing (GoogleIAB) and AdMob plug-ins. Nothing here reaches
// Google: the store answers unpaid, so a purchase fails and the inventory holds only what a test
// put in GoogleIAB.owned; only a test's own call to GoogleIABManager.deliverPurchase delivers a
// purchase. AdMob keeps one interstitial that a request makes ready and showing uses up.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Prime31 {
	public class GooglePurchase {
		public string productId;
		public override string ToString () { return "GooglePurchase " + productId; }
	}

	public class GoogleSkuInfo {
		public string productId;
		public override string ToString () { return "GoogleSkuInfo " + productId; }
	}

	public static class GoogleIABManager {
		public static event Action<GooglePurchase> purchaseSucceededEvent;
		public static event Action<string, int> purchaseFailedEvent;
		public static event Action<List<GooglePurchase>, List<GoogleSkuInfo>> queryInventorySucceededEvent;
		public static event Action<string> queryInventoryFailedEvent;

		// For tests only: the store reports a purchase of that product as bought.
		public static void deliverPurchase (string productId) {
			Console.WriteLine ("GoogleIAB: purchase of " + productId + " delivered by a test");
			purchaseSucceededEvent?.Invoke (new GooglePurchase { productId = productId });
		}

		internal static void purchaseFailed (string error, int code) { purchaseFailedEvent?.Invoke (error, code); }
		internal static void queryInventorySucceeded (List<GooglePurchase> purchases, List<GoogleSkuInfo> skus) { queryInventorySucceededEvent?.Invoke (purchases, skus); }

		internal static void reset () {
			purchaseSucceededEvent = null;
			purchaseFailedEvent = null;
			queryInventorySucceededEvent = null;
			queryInventoryFailedEvent = null;
			GoogleIAB.owned.Clear ();
			AdMobAndroid.ready = false;
		}
	}

	public static class GoogleIAB {
		// The products this account owns: none, unless a test adds one.
		public static List<string> owned = new List<string> ();

		public static void init (string publicKey) { Console.WriteLine ("GoogleIAB.init"); }

		public static void queryInventory (string[] skus) {
			var purchases = owned.Where (skus.Contains).Select (id => new GooglePurchase { productId = id }).ToList ();
			Console.WriteLine ("GoogleIAB.queryInventory (" + skus.Length + " skus): " + purchases.Count + " owned");
			GoogleIABManager.queryInventorySucceeded (purchases, skus.Select (id => new GoogleSkuInfo { productId = id }).ToList ());
		}

		public static void purchaseProduct (string sku) {
			Console.WriteLine ("GoogleIAB.purchaseProduct (" + sku + "): failed, not paid");
			GoogleIABManager.purchaseFailed ("not paid", 1);
		}
	}

	public static class AdMobAndroid {
		internal static bool ready;

		public static void requestInterstital (string adUnitId) {
			ready = true;
			Console.WriteLine ("AdMob: interstitial requested (" + adUnitId + "), ready");
		}
		public static bool isInterstitalReady () { return ready; }
		public static void displayInterstital () {
			Console.WriteLine (ready ? "AdMob: interstitial shown" : "AdMob: no interstitial to show");
			ready = false;
		}
	}

	public static class Utils {
		public static void logObject (object obj) {
			var items = obj as IEnumerable;
			Console.WriteLine (items == null ? "" + obj : "[" + string.Join (", ", items.Cast<object> ()) + "]");
		}
	}
}
