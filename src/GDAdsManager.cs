using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;


/// <summary>
/// Central receiver for ads, rating, purchase, audio and media-picker events, and holds the UI
/// needed to react to them.
/// </summary>
public class GDAdsManager : MonoBehaviour {

	public SceneMenuNGUI sceneMenuNGUI;
	public AssetDatas assetDatas;
	public AnimationDataHolder dataHolder;
	public MainMenuNguiScript mainMenuNGUI;
	public AudioSource audioInstinct;	
	public UISlider musicSlider,soundSlider,songProgressBar;
    public PurchaseScript purchaseScript;
	
	public GDAndroidEventListener androidEventListener;
	
	void Awake() 
	{
	}
	
	void Start() 
	{
	}
	
	
	/// <summary>
	/// The methods that take one string match the shape of the methods that UnitySendMessage can
	/// call.
	/// </summary>
	public void attemptToRateApp (string str)
	{
	}
	
	public void declineToRateApp (string str)
	{
	}
	
	public void remindMeLater (string str)
	{
	}
	
	public void transactionRestore (string str)
	{
	}
	
	public void userWatchedEntireVideo (string str) 
	{
	}
	
	public void videoAds ()
	{
	}
	
	public void noVideoAds ()
	{
	}
	
	public void transactionCancelled ()
	{
	}
	
	public void productPurchased (string str) 
	{	
	}
	
	public void failedTransaction ()
	{
	}
	
	
	
	public void didRecieveMemoryWarning ()
	{
	}
	
    /// <summary>
    /// Unity calls this with true when the app goes to the background and with false when it comes
    /// back.
    /// </summary>
    void OnApplicationPause(bool pauseStatus) 
	{
	}
	
	/// <summary>
	/// Yields once, so the caller's coroutine goes on at the next frame.
	/// </summary>
	IEnumerator LoadImage(string str)
	{
		yield return true;
	}
	
	
	IEnumerator LoadAudioClip(string str)
	{
		yield return true;
	}
	
	void AudioConversionProgress(string progress)
	{
	}
	
	public void MusicToggle()
	{
	}
	
	
	public void SoundToggle()
	{
	}
	
	public void loadAnimationSettings(string str)
	{
	}

	public void recieveAudioMsg (string str)
	{	
	}

	public void dismissMedia()
	{
	}
	
	public void recieveImageMsg (string str)
	{
	}
	
	public void mediaPickerDidCancel ()
	{
	}
	
}
