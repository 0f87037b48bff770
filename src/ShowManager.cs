using UnityEngine;
using System.Collections;
using System.Collections.Generic;



/// <summary>
/// Plays the scenes in order, then the credits and the end screen.
/// </summary>
public class ShowManager : MonoBehaviour {
	
	public float sceneClipDuration;

	public AssetDatas assets;
	
	public SceneRecording screenRecording;
	
	public GameObject creditsScene;
	
	/// <summary>
	/// Index of the scene now playing; NextScene moves it forward.
	/// </summary>
	int actualPlayingScene;
	
	public UILabel titleText,titleDirectorText, credtisTitleText,credtisDirectorText,
	credtisActor1Text,credtisActor2Text,credtisActor3Text,credtisActor4Text;
	
	/// <summary>
	/// Cached credit strings that fill the title and credit labels.
	/// </summary>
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
	
	private float clipLenght;
	
	private int screens;
	
	public GameObject descriptionPanel, directedByPanel, titlePanel, endScreenPanel, danceOffPanel, messagePanelOnCharacter;
	
	public UIButton backBtn;
	
	public VideoShowManager videoShowManager;
	public AnimationDataHolder dataHolder;
	
	/// <summary>
	/// Promo buttons match BtnPromoGameOne to BtnPromoGameFour by position.
	/// </summary>
	public GameObject[] promoBtns;
		
	private bool isLowEndDevice;
	
	private bool isReversePlaying;
	
	void Awake()
	{

	}
	
	void Start ()
	{
	}
	
	
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void LoadClipCredits()
	{
	}
	
	void LoadScenes()
	{
	}
	
	void StartShow()
	{
	}
	
	void StartScenePresentation()
	{
	}
	
	void NextScene()
	{
	}
	
	
	void GenerateScene(int sceneID, int scenePrefabID)
	{
	}
	
	IEnumerator BackToMenu()
	{
		// The half-second delay gives running fades time to finish before leaving.
		yield return new WaitForSeconds(0.5f);
	}
	
	//FADE OUT EFFECT
	public void FadeOutAnimation(TweenAlpha tweenAlpha)
	{
	}
	
	public void BackToMenuButton()
	{
	}
	
	public void ReplayVideo()
	{
	}
	
	public void GotoMenu()
	{
	}
	
	public void ShowVideo()
	{
	}
	
	public void ActivateEndScreenPanel()
	{
	}
	
	//DisplayScene
	void ActivateSceneOverPanel()
	{
	}
	
	public void ActivateDanceOffPanel()
	{
	}
	
	void RemoveCharactersAndEnvironments()
	{
	}
	
	public void LoadPromoGameIcons()
	{
	}
	
	public void BtnPromoGameOne()
	{
	}
	
	public void BtnPromoGameTwo()
	{
	}
	
	public void BtnPromoGameThree()
	{
	}
	public void BtnPromoGameFour()
	{
	}
}
