using UnityEngine;

/// <summary>
/// Maps indexes to scene prefab names, character names and animation clips; other classes look
/// these arrays up by ID.
/// </summary>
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
	}
	
	void OnDestroy()
	{
	}
}
