using UnityEngine;

/// <summary>
/// Shows one character with its face and animation for the selection screens.
/// </summary>
public class CharacterPreview : MonoBehaviour {

	public AnimationDataHolder animDataHolder;
	
	public GameObject character;

	void Awake()
	{
	}
	
	/// <summary>
	/// Characters are passed as Object so that they can be loaded by name.
	/// </summary>
	public void RefreshCharacter(Object characterObject, int sceneID, AnimationClip clip, int animID)
	{
	}
	
	public void ShowCharacterFace(Object characterObject, int sceneID, RenderTexture renderTexture)
	{
	}
	
	public void Delete ()
	{
	}
	
	public void ChangeAnimation(AnimationClip clip)
	{
	}
}
