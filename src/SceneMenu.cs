/*
 * Runs the scene editor screen for the scene last opened, as recorded in ShowDatas. Each character
 * or animation choice is saved at once and shown on the CharacterPreview. Face editing hands off
 * to FaceCustomizing, which calls back into RefreshCharacterPreview when it closes.
 */
using UnityEngine;

public class SceneMenu : MonoBehaviour {
	
	public PreviewManager previewManager;
	public FaceCustomizing faceCustomization;
	
	/// <summary>
	/// actualScreen and actualScene are two separate fields; take care not to mix them up.
	/// </summary>
	public int actualScreen;
	public InputManager inputManager;
	public int actualScene;
	
	public float scale;
	public RenderTexture previewTexture;
	
	public CharacterPreview characterPreview;
	public AssetDatas assets;
	
	public int chosenCharacter;
	public int chosenAnimation;
	public Texture2D[] characterPreviewImage;
	public bool processingScreen,guiEnabled;
	void Awake()
	{
		// Read in Awake, before Start builds the preview, so the first refresh saves the same
		// values again.
		actualScene = ShowDatas.lastCustomEdited;
		chosenCharacter = PlayerPrefs.GetInt("character" + actualScene);
		chosenAnimation = PlayerPrefs.GetInt("animation" + actualScene);
	}
	
	void Start ()
	{
		RefreshCharacterPreview(chosenCharacter, chosenAnimation);
	}
	
	public void ShowCharacterFace()
	{
		// Runs first so the face editor is active and knows which scene it edits.
		GenerateFace();
		characterPreview.ShowCharacterFace(Resources.Load(assets.characterNames[chosenCharacter]), actualScene, previewTexture);
	}
	
	public void RefreshCharacterPreview(int characterID, int animationID)
	{
		chosenCharacter = characterID;
		chosenAnimation = animationID;
		ShowDatas.SaveSceneCharacter(actualScene, characterID);
		ShowDatas.SaveSceneAnimation(actualScene, animationID);
		characterPreview.RefreshCharacter(Resources.Load(assets.characterNames[characterID]), actualScene, assets.animationClips[animationID], animationID);
	}
	
	void DeleteCharacterPreview()
	{
		characterPreview.Delete();
	}
	
	void GenerateFace()
	{
		faceCustomization.editedSceneID = actualScene;
		faceCustomization.gameObject.SetActive(true);
	}
	
	public void RefreshAnimation(int animationID)
	{
		chosenAnimation = animationID;
		ShowDatas.SaveSceneAnimation(actualScene, animationID);
		// Only the clip changes; the character is not rebuilt.
		characterPreview.ChangeAnimation(characterPreview.animDataHolder.animationClips[animationID]);
	}
}
