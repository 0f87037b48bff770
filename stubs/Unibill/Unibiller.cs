// Stand-in for the Unibill billing service: it refuses every purchase; only a test may set paying.
using System;

public enum UnibillState
{
	SUCCESS,
	CRITICAL_ERROR
}

public class PurchasableItem
{
	public string Id;
}

public class PurchaseEvent
{
	public PurchasableItem PurchasedItem;
}

public static class Unibiller
{
	public static PurchasableItem[] AllPurchasableItems = new PurchasableItem[0];
	public static bool paying;

	public static event Action<UnibillState> onBillerReady;
	public static event Action<bool> onTransactionsRestored;
	public static event Action<PurchaseEvent> onPurchaseCompleteEvent;
	public static event Action<PurchasableItem> onPurchaseCancelled, onPurchaseDeferred, onPurchaseFailed;
	public static event Action<PurchasableItem, int> onDownloadProgressedEvent;
	public static event Action<PurchasableItem, string> onDownloadCompletedEventString, onDownloadFailedEvent;

	public static void Initialise()
	{
		onBillerReady(UnibillState.SUCCESS);
	}

	/// <summary>
	/// Completes only when paying is set and otherwise fails at once, whereas Unibill goes through
	/// the platform store.
	/// </summary>
	public static void initiatePurchase(PurchasableItem item)
	{
		if(paying)
			onPurchaseCompleteEvent(new PurchaseEvent { PurchasedItem = item });
		else
			onPurchaseFailed(item);
	}

	public static void restoreTransactions()
	{
		onTransactionsRestored(true);
	}
}
