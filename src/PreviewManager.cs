using UnityEngine;

/// <summary>
/// Owns the one preview object in actualPreview and the render texture it is drawn to.
/// </summary>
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
	/// deleteChracter is stored and passed on to GenerateScene.
	/// </summary>
	public void GeneratePreview(int id, bool deleteChracter) 
	{
	}
	
	void GenerateScene(int sceneID, int characterID, Texture2D faceTexture, int animationID, bool deleteChracter)
	{
	}
	
	public void InitAssetDatasComponent(AssetDatas _assetDatas) 
	{
	}
	
	//if istrue than we call the method within mainmenunguiscript
	public void DeallocAssetDatasComponent(bool isTrue) 
	{
	}
	
	public void DestroyUnusedScene () 
	{
	}
}
