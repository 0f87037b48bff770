/*
 * Builds a single preview of one saved scene. It reads the scene's type, character, face and
 * animation from saved data and instantiates the scene prefab named in AssetDatas. It renders that
 * scene's camera into previewRenderTexture and adds the character unless told not to.
 */
using UnityEngine;

public class PreviewManager : MonoBehaviour {

	public AssetDatas assets;
	public GameObject actualPreview;
	
	public RenderTexture previewRenderTexture;
	
	private int _id;
	
	private bool _deleteCharacter;
	
	private MainMenuNguiScript _mainMenuNguiScript;
	
	
	void Awake() 
	{
		
	}
	
	
	/// <summary>
	/// deleteCharacter is stored and passed on to GenerateScene.
	/// </summary>
	public void GeneratePreview(int id, bool deleteCharacter) 
	{
		_id = id;
		_deleteCharacter = deleteCharacter;
		// Keys are the prefix plus the scene id, so scene 2 reads type2, character2 and
		// animation2; missing keys read as 0, the first entry of each list.
		GenerateScene(PlayerPrefs.GetInt("type" + id), PlayerPrefs.GetInt("character" + id), ShowDatas.LoadSceneFace(id), PlayerPrefs.GetInt("animation" + id), deleteCharacter);
	}
	
	void GenerateScene(int scenePrefabID, int characterID, Texture2D faceTexture, int animationID, bool deleteCharacter)
	{
		// Runs first so that only one preview exists at a time.
		DestroyUnusedScene();
		actualPreview = (GameObject)Instantiate(Resources.Load(assets.scenePrefabsNames[scenePrefabID]));
		SceneManager sceneManager = actualPreview.GetComponent<SceneManager>();
		sceneManager.sceneCamera.camera.targetTexture = previewRenderTexture;
		if(!deleteCharacter)
			sceneManager.AddCharacterTest(Resources.Load(assets.characterNames[characterID]), faceTexture, assets.animationClips[animationID], animationID, _id);
	}
	
	public void InitAssetDatasComponent(AssetDatas _assetDatas) 
	{
		assets = _assetDatas;
	}
	
	//if istrue than we call the method within mainmenunguiscript
	public void DeallocAssetDatasComponent(bool isTrue) 
	{
		DestroyUnusedScene();
		assets = null;
	}
	
	public void DestroyUnusedScene () 
	{
		Destroy(actualPreview);
	}
}
