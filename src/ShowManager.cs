/*
 * Plays the finished video. It builds one hidden environment for each finished scene, or for every
 * scene in quick video mode, and first shows a title panel. Every sceneClipDuration seconds it
 * shows the next scene alone with its optional bubble, then the credits, then the end screen,
 * which stops the timer. Awake fills the ShowDatas arrays that Start reads, and assets come from
 * the AssetDatas that registers itself on its own Awake.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;



public class ShowManager : MonoBehaviour {
	
	public float sceneClipDuration;

	public AssetDatas assets;
	
	public SceneRecording screenRecording;
	
	public GameObject creditsScene;
	
	int actualPlayingScene;
	
	public UILabel titleText,titleDirectorText, creditsTitleText,creditsDirectorText,
	creditsActor1Text,creditsActor2Text,creditsActor3Text,creditsActor4Text;
	
	string clipTitle;
	string clipDirector;
	string clipActor1;
	string clipActor2;
	string clipActor3;
	string clipActor4;
	
	private bool muteMusic;
	
	private bool introScene;
	
	public float showLength;
	
	public bool showEndScreen;
	
	private float clipLength;
	
	private int screens;
	
	public GameObject descriptionPanel, directedByPanel, titlePanel, endScreenPanel, danceOffPanel, messagePanelOnCharacter;
	
	public UIButton backBtn;
	
	public VideoShowManager videoShowManager;
	public AnimationDataHolder dataHolder;
	
	public GameObject[] promoBtns;
		
	private bool isLowEndDevice;
	
	private bool isReversePlaying;
	
	/// <summary>
	/// Built in saved-scene order, skipping unfinished scenes; actualPlayingScene indexes this
	/// list.
	/// </summary>
	List<SceneManager> scenes = new List<SceneManager>();
	
	void Awake()
	{
		ShowDatas.PrepareFirstRunDatas();
	}
	
	void Start ()
	{
		LoadClipCredits();
		LoadScenes();
		StartShow();
	}
	
	
	
	// Update is called once per frame
	void Update () {
		if(showEndScreen)
			return;
		// With 3 scenes and sceneClipDuration 5, the title shows from 0 to 5 s, the scenes start
		// at 5, 10 and 15 s, the credits at 20 s and the end screen at 25 s.
		clipLength += Time.deltaTime;
		if(clipLength >= sceneClipDuration)
		{
			clipLength = 0;
			NextScene();
		}
	}
	
	void LoadClipCredits()
	{
		titleText.text = creditsTitleText.text = clipTitle = PlayerPrefs.GetString("title");
		// intro0 and intro1 already hold the intro prefixes joined to the first actor and the
		// director, as MainMenu.SaveSettings stored them.
		titleDirectorText.text = PlayerPrefs.GetString("intro0") + PlayerPrefs.GetString("intro1");
		creditsDirectorText.text = clipDirector = PlayerPrefs.GetString("director");
		creditsActor1Text.text = clipActor1 = PlayerPrefs.GetString("actor0");
		creditsActor2Text.text = clipActor2 = PlayerPrefs.GetString("actor1");
		creditsActor3Text.text = clipActor3 = PlayerPrefs.GetString("actor2");
		creditsActor4Text.text = clipActor4 = PlayerPrefs.GetString("actor3");
	}
	
	void LoadScenes()
	{
		for(int i = 0; i < ShowDatas.editFinished.Length; i++)
			if(ShowDatas.editFinished[i] || ShowDatas.quickVideoMode)
				GenerateScene(i, PlayerPrefs.GetInt("type" + i));
	}
	
	void StartShow()
	{
		// Starts at -1 so the first NextScene, after the title interval, lands on scene 0.
		actualPlayingScene = -1;
		clipLength = 0;
		showEndScreen = false;
		endScreenPanel.SetActive(false);
		titlePanel.SetActive(true);
	}
	
	void StartScenePresentation()
	{
		foreach(SceneManager scene in scenes)
			scene.Disable();
		SceneManager sceneManager = scenes[actualPlayingScene];
		sceneManager.Enable();
		MoveObjectScript bubble = messagePanelOnCharacter.GetComponent<MoveObjectScript>();
		bubble.DeactivateObject();
		// An empty text skips the bubble; otherwise the bubble goes to the index in
		// characterLinkedWithMessage, which PrepareFirstRunDatas fills with 0, the single
		// character AddCharacterTest adds.
		if(ShowDatas.bubbleMessage[sceneManager.sceneId] != "")
		{
			sceneManager.InitBubblePrefab(messagePanelOnCharacter);
			sceneManager.LinkCharacterWithMessage(ShowDatas.characterLinkedWithMessage[sceneManager.sceneId], bubble);
		}
	}
	
	void NextScene()
	{
		titlePanel.SetActive(false);
		actualPlayingScene++;
		// After the last scene, index Count shows the credits and the next step shows the end
		// screen.
		if(actualPlayingScene < scenes.Count)
			StartScenePresentation();
		else if(actualPlayingScene == scenes.Count)
			ActivateSceneOverPanel();
		else
			ActivateEndScreenPanel();
	}
	
	
	void GenerateScene(int sceneID, int scenePrefabID)
	{
		GameObject scene = (GameObject)Instantiate(Resources.Load(assets.scenePrefabsNames[scenePrefabID]));
		scene.transform.parent = transform;
		SceneManager sceneManager = scene.GetComponent<SceneManager>();
		sceneManager.showManager = this;
		int animationID = PlayerPrefs.GetInt("animation" + sceneID);
		sceneManager.AddCharacterTest(Resources.Load(assets.characterNames[PlayerPrefs.GetInt("character" + sceneID)]), ShowDatas.LoadSceneFace(sceneID), assets.animationClips[animationID], animationID, sceneID);
		// Built disabled so nothing shows until StartScenePresentation enables it.
		sceneManager.Disable();
		scenes.Add(sceneManager);
	}
	
	IEnumerator BackToMenu()
	{
		yield return new WaitForSeconds(0.5f);
		Application.LoadLevel("MainMenu");
	}
	
	//FADE OUT EFFECT
	public void FadeOutAnimation(TweenAlpha tweenAlpha)
	{
		tweenAlpha.Play(false);
	}
	
	public void BackToMenuButton()
	{
		// Disabling the button keeps repeated presses from starting more delayed loads during the
		// half-second wait.
		backBtn.isEnabled = false;
		StartCoroutine(BackToMenu());
	}
	
	public void ReplayVideo()
	{
		// LoadScenes appends to the same list, so the old scenes must be destroyed and cleared
		// first.
		RemoveCharactersAndEnvironments();
		LoadScenes();
		StartShow();
	}
	
	public void GotoMenu()
	{
		Application.LoadLevel("MainMenu");
	}
	
	public void ShowVideo()
	{
		videoShowManager.gameObject.SetActive(true);
	}
	
	public void ActivateEndScreenPanel()
	{
		creditsScene.SetActive(false);
		endScreenPanel.SetActive(true);
		showEndScreen = true;
		// rateCount lives only in a static field; while shouldDisplayRateMe is set, the prompt
		// appears once the count reaches 3, for example on the third end screen since launch or
		// since remindMeLater reset it.
		ShowDatas.rateCount++;
		if(ShowDatas.rateCount >= 3 && ShowDatas.shouldDisplayRateMe)
			GDAndroidManager.Instance.CallRateMeNative();
		LoadPromoGameIcons();
	}
	
	//DisplayScene
	void ActivateSceneOverPanel()
	{
		foreach(SceneManager scene in scenes)
			scene.Disable();
		messagePanelOnCharacter.GetComponent<MoveObjectScript>().DeactivateObject();
		creditsScene.SetActive(true);
	}
	
	public void ActivateDanceOffPanel()
	{
		danceOffPanel.SetActive(true);
	}
	
	void RemoveCharactersAndEnvironments()
	{
		foreach(SceneManager scene in scenes)
			Destroy(scene.gameObject);
		scenes.Clear();
	}
	
	public void LoadPromoGameIcons()
	{
		foreach(GameObject promoBtn in promoBtns)
			promoBtn.SetActive(true);
	}
	
	public void BtnPromoGameOne()
	{
		// Each promo button opens the store page whose app id is that button's object name; the
		// four methods use promoBtns 0 to 3.
		Application.OpenURL("market://details?id=" + promoBtns[0].name);
	}
	
	public void BtnPromoGameTwo()
	{
		Application.OpenURL("market://details?id=" + promoBtns[1].name);
	}
	
	public void BtnPromoGameThree()
	{
		Application.OpenURL("market://details?id=" + promoBtns[2].name);
	}
	public void BtnPromoGameFour()
	{
		Application.OpenURL("market://details?id=" + promoBtns[3].name);
	}
}
