using UnityEngine;

/// <summary>
/// Holds the current screen and the chosen character and animation for the scene menu.
/// </summary>
public class SceneMenu : MonoBehaviour {
	
	public PreviewManager previewManager;
	public FaceCustomizing faceCostomization;
	
	/// <summary>
	/// actualScreen and actualScen are two separate fields; take care not to mix them up.
	/// </summary>
	public int actualScreen;
	public InputManager inputManager;
	public int actualScen;
	
	public float scale;
	public RenderTexture previewTexture;
	
	public CharacterPreview characterPreview;
	public AssetDatas assets;
	
	public int chosedCharacter;
	public int chosenAnimation;
	public Texture2D[] characterPreviewImage;
	public bool processingScreen,guiEnabled;
	void Awake()
	{
		actualScen = ShowDatas.lastCustomEdited;
		chosedCharacter = PlayerPrefs.GetInt("character" + actualScen);
		chosenAnimation = PlayerPrefs.GetInt("animation" + actualScen);
	}
	
	void Start ()
	{
		RefreshCharacterPreview(chosedCharacter, chosenAnimation);
	}
	
	public void ShowCharacterFace()
	{
		GenerateFace();
		characterPreview.ShowCharacterFace(Resources.Load(assets.characterNames[chosedCharacter]), actualScen, previewTexture);
	}
	
	/// <summary>
	/// Gets both IDs at once, while RefreshAnimation below gets only the animation.
	/// </summary>
	public void RefreshCharacterPreview(int characterID, int animationID)
	{
		chosedCharacter = characterID;
		chosenAnimation = animationID;
		ShowDatas.SaveSceneCharacter(actualScen, characterID);
		ShowDatas.SaveSceneAnimation(actualScen, animationID);
		characterPreview.RefreshCharacter(Resources.Load(assets.characterNames[characterID]), actualScen, assets.animationClips[animationID], animationID);
	}
	
	void DeleteCharacterPreview()
	{
		characterPreview.Delete();
	}
	
	void GenerateFace()
	{
		faceCostomization.editedSceneID = actualScen;
		faceCostomization.gameObject.SetActive(true);
	}
	
	public void RefreshAnimation(int animationID)
	{
		chosenAnimation = animationID;
		ShowDatas.SaveSceneAnimation(actualScen, animationID);
		characterPreview.ChangeAnimation(characterPreview.animDataHolder.animationClips[animationID]);
	}
}
