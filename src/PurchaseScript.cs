/*
 * Wraps the Unibiller billing library. InitPurchaseComponent subscribes handlers and starts it,
 * and the ready handler stores the purchasable items. PurchaseItem buys by position in that list,
 * and a completed purchase unlocks the character at the same position.
 */
using System;
using UnityEngine;

public class PurchaseScript : MonoBehaviour {
	
	public AssetDatas assetDatas;
	public SceneMenuNGUI sceneMenuNGUI;
	
	public static bool isReady = false;
	
	PurchasableItem[] items;
	
	private string statusMessage;
    
	void Awake () 
	{
	}

	void Start () 
	{

	}
	
	public void InitPurchaseComponent(SceneMenuNGUI _sceneMenuNGUI, AssetDatas _assetDatas)
	{
		sceneMenuNGUI = _sceneMenuNGUI;
		assetDatas = _assetDatas;
		// Each call adds another set of handlers, so this is meant to run once; GDAdsManager.Start
		// calls it.
		Unibiller.onBillerReady += onBillerReady;
		Unibiller.onTransactionsRestored += onTransactionsRestored;
		Unibiller.onPurchaseCompleteEvent += onPurchased;
		Unibiller.onPurchaseCancelled += onCancelled;
		Unibiller.onPurchaseDeferred += onDeferred;
		Unibiller.onPurchaseFailed += onFailed;
		Unibiller.onDownloadProgressedEvent += onDownloadProgress;
		Unibiller.onDownloadCompletedEventString += onDownloadSucceeded;
		Unibiller.onDownloadFailedEvent += onDownloadFailed;
		Unibiller.Initialise();
	}
	
	private void onBillerReady (UnibillState state)
	{
		// Every state other than CRITICAL_ERROR counts as ready.
		isReady = state != UnibillState.CRITICAL_ERROR;
		items = Unibiller.AllPurchasableItems;
	}
	
	void onTransactionsRestored (bool success)
	{
		GDAndroidManager.Instance.HideHoldonView();
		statusMessage = "Restore " + (success ? "succeeded" : "failed");
	}
	
	void onPurchased (PurchaseEvent e)
	{
		// The item's position in items becomes the character id, so the third item unlocks
		// character 2; an item not found in the array gives -1.
		ShowDatas.SaveUnlockedCharacter(Array.IndexOf(items, e.PurchasedItem), 1);
		GDAndroidManager.Instance.HideHoldonView();
		statusMessage = "Purchased " + e.PurchasedItem.Id;
	}
	
	void onCancelled (PurchasableItem item)
	{
		GDAndroidManager.Instance.HideHoldonView();
		statusMessage = "Cancelled " + item.Id;
	}
	
	void onDeferred (PurchasableItem item)
	{
		GDAndroidManager.Instance.HideHoldonView();
		statusMessage = "Deferred " + item.Id;
	}
	
	void onFailed (PurchasableItem item)
	{
		GDAndroidManager.Instance.HideHoldonView();
		statusMessage = "Failed " + item.Id;
	}

	public void RestoreTransactions()
	{
		Unibiller.restoreTransactions();
	}
    
	public void PurchaseItem(int idx)
	{
		GDAndroidManager.Instance.ShowHoldonView();
		// idx indexes items, which is filled only once the ready event has fired.
		Unibiller.initiatePurchase(items[idx]);
	}
	
	static Action<PurchasableItem, int> onDownloadProgress = (item, progress) =>
	{
		Debug.Log("Download " + item.Id + ": " + progress + "%");
	};
	
	static Action<PurchasableItem, string> onDownloadSucceeded = (item, directory) =>
	{
		Debug.Log("Downloaded " + item.Id + " to " + directory);
	};
	
	static Action<PurchasableItem, string> onDownloadFailed = (item, dir) =>
	{
		Debug.Log("Download of " + item.Id + " failed: " + dir);
	};
}
