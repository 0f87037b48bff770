// Stand-in for the Unibill billing service: it answers unpaid, refusing every purchase. Only a
// test may set paying.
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
	// The store's inventory, as the host configures it.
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

	public static void initiatePurchase(PurchasableItem item)
	{
		if(paying)
			onPurchaseCompleteEvent(new PurchaseEvent { PurchasedItem = item });
		else
			onPurchaseFailed(item);
	}

	// Nothing was bought, so nothing is restored.
	public static void restoreTransactions()
	{
		onTransactionsRestored(true);
	}
}
