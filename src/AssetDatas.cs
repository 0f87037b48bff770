/*
 * Holds the asset name lists, animation clips and shadow object. On Awake it hands itself to
 * whichever PreviewManager and ShowManager exist in the loaded scene, so both can resolve prefabs
 * by index.
 */
using UnityEngine;

public class AssetDatas : MonoBehaviour {

	public string[] scenePrefabsNames;
	public string[] characterNames;
	
	public AnimationClip[] animationClips;
	
	public GameObject characterShadow;
	
	PreviewManager previewManager;
	ShowManager showManager;

	public string[] iPodScenes;
	
	void Awake()
	{
		previewManager = (PreviewManager)FindObjectOfType(typeof(PreviewManager));
		showManager = (ShowManager)FindObjectOfType(typeof(ShowManager));
		if(previewManager != null)
			previewManager.InitAssetDatasComponent(this);
		if(showManager != null)
			showManager.assets = this;
	}
	
	/// <summary>
	/// Makes the preview manager destroy its preview scene and drop its reference, so the preview
	/// manager keeps no asset lists that are being destroyed.
	/// </summary>
	void OnDestroy()
	{
		if(previewManager != null)
			previewManager.DeallocAssetDatasComponent(false);
	}
}
