/*
 * Glue between platform callbacks, the UI and saved settings. Public methods with a string
 * argument receive ids or file paths and either update ShowDatas unlock and rate-me state or load
 * a picked image or audio file. Cancel and failure callbacks hide the native hold-on view. Start
 * wires the purchase component and restores the music and sound switches from PlayerPrefs, where 1
 * means on and is the default.
 */
using System.Collections;
using System.Collections.Generic;
using System.Security.Cryptography;
using UnityEngine;


public class GDAdsManager : MonoBehaviour {

	public SceneMenuNGUI sceneMenuNGUI;
	public AssetDatas assetDatas;
	public AnimationDataHolder dataHolder;
	public MainMenuNguiScript mainMenuNGUI;
	public AudioSource audioSource;	
	public UISlider musicSlider,soundSlider,songProgressBar;
    public PurchaseScript purchaseScript;
	
	public GDAndroidEventListener androidEventListener;
	
	void Awake() 
	{
	}
	
	void Start() 
	{
		purchaseScript.InitPurchaseComponent(sceneMenuNGUI, assetDatas);
		musicSlider.value = PlayerPrefs.GetInt("music", 1);
		soundSlider.value = PlayerPrefs.GetInt("sound", 1);
		audioSource.mute = musicSlider.value == 0;
	}
	
	
	public void attemptToRateApp (string str)
	{
		ShowDatas.shouldDisplayRateMe = false;
		PlayerPrefs.SetInt("rateMe", 0);
	}
	
	public void declineToRateApp (string str)
	{
		ShowDatas.shouldDisplayRateMe = false;
		PlayerPrefs.SetInt("rateMe", 0);
	}
	
	/// <summary>
	/// Only zeroes the in-memory counter, so ShowManager asks again after three more completed
	/// shows while the rate-me flag stays set.
	/// </summary>
	public void remindMeLater (string str)
	{
		ShowDatas.rateCount = 0;
	}
	
	public void transactionRestore (string str)
	{
		// str must parse as an int, or int.Parse throws; the parsed value becomes the unlocked
		// character id.
		ShowDatas.SaveUnlockedCharacter(int.Parse(str), 1);
	}
	
	public void userWatchedEntireVideo (string str) 
	{
		ShowDatas.SaveUnlockedAnimation(int.Parse(str), 1);
	}
	
	public void videoAds ()
	{
		ShowDatas.canPush = true;
	}
	
	public void noVideoAds ()
	{
		ShowDatas.canPush = false;
	}
	
	public void transactionCancelled ()
	{
		GDAndroidManager.Instance.HideHoldonView();
	}
	
	public void productPurchased (string str) 
	{
		ShowDatas.SaveUnlockedCharacter(int.Parse(str), 1);
	}
	
	public void failedTransaction ()
	{
		GDAndroidManager.Instance.HideHoldonView();
	}
	
	
	
	public void didRecieveMemoryWarning ()
	{
		Resources.UnloadUnusedAssets();
	}
	
    void OnApplicationPause(bool pauseStatus) 
	{
		if(pauseStatus)
			audioSource.Pause();
		else
			audioSource.Play();
	}
	
	/// <summary>
	/// Waits one frame, then reads the file at path str; LoadImage resizes the 2x2 texture to the
	/// picture's real size before it becomes the face customizer's image.
	/// </summary>
	IEnumerator LoadImage(string str)
	{
		yield return true;
		Texture2D image = new Texture2D(2, 2);
		image.LoadImage(System.IO.File.ReadAllBytes(str));
		sceneMenuNGUI.sceneMenu.faceCustomization.faceImage = image;
		sceneMenuNGUI.sceneMenu.faceCustomization.ResetImage();
	}
	
	
	IEnumerator LoadAudioClip(string str)
	{
		yield return true;
		audioSource.clip = new WWW("file://" + str).GetAudioClip(false);
		audioSource.Play();
	}
	
	void AudioConversionProgress(string progress)
	{
		songProgressBar.value = float.Parse(progress);
	}
	
	/// <summary>
	/// Flips the slider between 1 and 0, stores the value as the music preference and mutes the
	/// music source at 0; SoundToggle stores its value the same way but changes no source here.
	/// </summary>
	public void MusicToggle()
	{
		musicSlider.value = 1 - musicSlider.value;
		PlayerPrefs.SetInt("music", (int)musicSlider.value);
		audioSource.mute = musicSlider.value == 0;
	}
	
	
	public void SoundToggle()
	{
		soundSlider.value = 1 - soundSlider.value;
		PlayerPrefs.SetInt("sound", (int)soundSlider.value);
	}
	
	public void loadAnimationSettings(string str)
	{
		ShowDatas.SaveSceneAnimation(ShowDatas.lastCustomEdited, int.Parse(str));
	}

	public void recieveAudioMsg (string str)
	{
		StartCoroutine(LoadAudioClip(str));
	}

	public void dismissMedia()
	{
		songProgressBar.gameObject.SetActive(false);
	}
	
	public void recieveImageMsg (string str)
	{
		StartCoroutine(LoadImage(str));
	}
	
	public void mediaPickerDidCancel ()
	{
		GDAndroidManager.Instance.HideHoldonView();
	}
	
}
