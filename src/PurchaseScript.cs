using System;
using UnityEngine;

/// <summary>
/// Handles in-app purchases through Unibill for the menu that is passed to InitPurchaseComponent.
/// </summary>
public class PurchaseScript : MonoBehaviour {
	
	public AssetDatas assetDatas;
	public SceneMenuNGUI sceneMenuNGUI;
	
	/// <summary>
	/// Static, so the value is shared by every PurchaseScript and outlives scene loads.
	/// </summary>
	public static bool isReady = false;
	
	PurchasableItem[] items;
	
	private string statusMessage;
    
	void Awake () 
	{
	}

	void Start () 
	{

	}
	
	/// <summary>
	/// Takes the menu and asset references as arguments instead of relying on the inspector fields
	/// above.
	/// </summary>
	public void InitPurchaseComponent(SceneMenuNGUI _sceneMenuNGUI, AssetDatas _assetDatas)
	{

	}
	
	private void onBillerReady (UnibillState state)
	{
	}
	
	void onTransactionsRestored (bool success)
	{
	}
	
	void onPurchased (PurchaseEvent e)
	{
	}
	
	void onCancelled (PurchasableItem item)
	{
	}
	
	void onDeferred (PurchasableItem item)
	{
	}
	
	void onFailed (PurchasableItem item)
	{
	}

	public void RestoreTransactions()
	{
	}
    
	public void PurchaseItem(int idx)
	{
	}
	
	/// <summary>
	/// Static lambdas, so every instance shares the same download callbacks.
	/// </summary>
	static Action<PurchasableItem, int> onDownloadProgress = (item, progress) =>
	{
	};
	
	static Action<PurchasableItem, string> onDownloadSucceeded = (arg1, arg2) =>
	{
	};
	
	static Action<PurchasableItem, string> onDownloadFailed = (obj, dir) =>
	{
	};
}
