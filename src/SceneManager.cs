/*
 * Holds one environment prefab's camera and characters. It instantiates character prefabs as
 * children, gives each a face texture and starts its animation. During the show it attaches the
 * shared message bubble to one of its characters using the scene's saved text.
 */
using UnityEngine;
using System.Collections.Generic;

public class SceneManager : MonoBehaviour {
	
	public GameObject character;
	
	public List<CharacterManager> characterManagers;
	
	public GameObject sceneCamera;
	
	public Material sceneMtl;
	
	public ShowManager showManager;
	
	Animation characterAnimation;
	
	public int sceneId;
	
	private GameObject bubblePrefab;
	
	public void Awake()
	{
		// Awake runs during Instantiate, so the list exists when callers add characters right
		// after instantiating the prefab.
		characterManagers = new List<CharacterManager>();
	}
	
	void AddCharacter (Object characterObject ,Texture2D faceTexture, AnimationClip clip, Vector3 position, int animationID)
	{
		AddCharacterWithIndex(characterManagers.Count, characterObject, faceTexture, clip, position, animationID);
	}
	
	/// <summary>
	/// index picks the slot, instead of adding at the end.
	/// </summary>
	public void AddCharacterWithIndex(int index,Object characterObject, Texture2D faceTexture, AnimationClip clip, Vector3 position, int _animationID)
	{
		GameObject newCharacter = (GameObject)Instantiate(characterObject);
		newCharacter.transform.parent = transform;
		newCharacter.transform.localPosition = position;
		CharacterManager characterManager = newCharacter.GetComponent<CharacterManager>();
		characterManager.face.renderer.material.mainTexture = faceTexture;
		// index may be 0 to Count; with two characters, 0 puts the new one first and 2 appends it.
		characterManagers.Insert(index, characterManager);
		characterManager.Enable(_animationID);
	}
	
	public void AddCharacterTest(Object characterObject, Texture2D faceTexture, AnimationClip clip, int animationID, int sceneID)
	{
		// Recorded so that LinkCharacterWithMessage can later look up this scene's bubble text.
		sceneId = sceneID;
		AddCharacter(characterObject, faceTexture, clip, Vector3.zero, animationID);
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public void Enable()
    {
		gameObject.SetActive(true);
    }

	public void Disable()
    {
		gameObject.SetActive(false);
    }
	
	public void InitBubblePrefab(GameObject _bubblePrefab)
	{
		bubblePrefab = _bubblePrefab;
	}
	
	//do it for test
	public void LinkCharacterWithMessage(int id, MoveObjectScript moveObjectScript)
	{
		// id indexes characterManagers, and InitBubblePrefab must already have run, as ShowManager
		// ensures; the pivot is set before SetCustomMessage enables the bubble, so the bubble
		// snaps to this character.
		characterManagers[id].moveObjectScript = moveObjectScript;
		moveObjectScript.bubblePivot = characterManagers[id].cameraTarget.transform;
		moveObjectScript.SetCustomMessage(ShowDatas.bubbleMessage[sceneId]);
		bubblePrefab.SetActive(true);
	}
	
}
