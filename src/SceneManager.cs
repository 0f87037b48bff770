using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// One scene: its camera, material and the characters in it, each with a CharacterManager.
/// </summary>
public class SceneManager : MonoBehaviour {
	
	public GameObject character;
	
	/// <summary>
	/// Characters are kept in a list, so their order follows the order they were added.
	/// </summary>
	public List<CharacterManager> characterManagers;
	
	public GameObject sceneCamera;
	
	public Material sceneMtl;
	
	public ShowManager showManager;
	
	Animation characterAnimation;
	
	public int sceneId;
	
	private GameObject bubblePrefab;
	
	public void Awake()
	{
	}
	
	void AddCharacter (Object characterObject ,Texture2D faceTexture, AnimationClip clip, Vector3 position, int animationID)
	{
	}
	
	/// <summary>
	/// ido picks the slot, instead of adding at the end.
	/// </summary>
	public void AddCharacterWithIndex(int ido,Object characterObject, Texture2D faceTexture, AnimationClip clip, Vector3 position, int _animationID)
	{
	}
	
	public void AddCharacterTest(Object characterObject, Texture2D faceTexture, AnimationClip clip, int animationID, int sceneID)
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void Enable()
    {
    }

	public void Disable()
    {
    }
	
	/// <summary>
	/// The bubble prefab is set from outside and must be set before messages are linked.
	/// </summary>
	public void InitBubblePrefab(GameObject _bGO)
	{
	}
	
	//do it for test
	public void LinkCharacterWithMessage(int id, MoveObjectScript moveObjectScript)
	{
	}
	
}
