// Stand-in for the in-app billing plug-in (AndroidPurchases and its receiver). There is no store
// here: a purchase is answered as not bought, and a restore finds nothing bought. PaymentStart and
// RestoreOk, the paid answers, are set by nothing but a test's own call.
public static class AndroidPurchases {

	public static void PurchaseItem(string productId) {
		UnityGameObjectReceiver.OnBillingDebug = "billing supported";
		UnityGameObjectReceiver.OnRequestPurchaseDebug = productId;
		UnityGameObjectReceiver.OnPurchaseResponseDebug = "user canceled";
		UnityGameObjectReceiver.OnPurchaseStateDebug = productId + " not bought";
		UnityGameObjectReceiver.BillingLogDebug = "purchase of " + productId + " not made";
	}

	public static void RestoreTransactions() {
		UnityGameObjectReceiver.OnBillingDebug = "billing supported";
		UnityGameObjectReceiver.OnRestoreDebug = "no purchases";
		UnityGameObjectReceiver.BillingLogDebug = "nothing bought to restore";
		UnityGameObjectReceiver.RestoreNull = true;
	}

	/// <summary>Ends the billing session; its restore answer goes with it.</summary>
	public static void StopInAppBilling() {
		UnityGameObjectReceiver.OnBillingDebug = "stopped";
		UnityGameObjectReceiver.RestoreNull = false;
	}
}

public class UnityGameObjectReceiver {
	public static bool PaymentStart;
	public static bool RestoreOk;
	public static bool RestoreNull;

	public static string OnBillingDebug = "";
	public static string OnPurchaseStateDebug = "";
	public static string OnRequestPurchaseDebug = "";
	public static string OnRestoreDebug = "";
	public static string OnPurchaseResponseDebug = "";
	public static string OnErrorDebug = "";
	public static string BillingLogDebug = "";
}
