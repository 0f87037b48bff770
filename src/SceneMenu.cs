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
	}
	
	void Start ()
	{
	}
	
	public void ShowCharacterFace()
	{
	}
	
	/// <summary>
	/// Gets both IDs at once, while RefreshAnimation below gets only the animation.
	/// </summary>
	public void RefreshCharacterPreview(int characterID, int animationID)
	{
	}
	
	void DeleteCharacterPreview()
	{
	}
	
	void GenerateFace()
	{
	}
	
	public void RefreshAnimation(int animationID)
	{
	}
}
