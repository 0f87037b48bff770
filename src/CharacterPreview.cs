/*
 * Keeps at most one preview character as a child of this object. Each refresh destroys the
 * previous one, instantiates the prefab and puts the scene's saved face on it, then either starts
 * an animation or points its camera at a render texture.
 */
using UnityEngine;

public class CharacterPreview : MonoBehaviour {

	public AnimationDataHolder animDataHolder;
	
	public GameObject character;

	void Awake()
	{
	}
	
	public void RefreshCharacter(Object characterObject, int sceneID, AnimationClip clip, int animID)
	{
		CharacterManager characterManager = CreateCharacter(characterObject, sceneID);
		characterManager.animDataHolder = animDataHolder;
		characterManager.Enable(animID);
	}
	
	public void ShowCharacterFace(Object characterObject, int sceneID, RenderTexture renderTexture)
	{
		// Routes the new character's own camera into renderTexture, so its face can be shown by
		// whatever displays that texture.
		CreateCharacter(characterObject, sceneID).cameraParent.camera.targetTexture = renderTexture;
	}
	
	public void Delete ()
	{
		Destroy(character);
	}
	
	/// <summary>
	/// Swaps the clip on the existing character without recreating it, so its face and placement
	/// stay as they are.
	/// </summary>
	public void ChangeAnimation(AnimationClip clip)
	{
		character.animation.clip = clip;
		character.animation.Play();
	}
	
	CharacterManager CreateCharacter(Object characterObject, int sceneID)
	{
		Delete();
		character = (GameObject)Instantiate(characterObject);
		character.transform.parent = transform;
		CharacterManager characterManager = character.GetComponent<CharacterManager>();
		characterManager.face.renderer.material.mainTexture = ShowDatas.LoadSceneFace(sceneID);
		return characterManager;
	}
}
