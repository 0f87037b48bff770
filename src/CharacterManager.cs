/*
 * Per-character component that holds the parts other managers wire up, such as the face, camera
 * and bubble mover, and starts the character's animation when it is enabled.
 */
using UnityEngine;

public class CharacterManager : MonoBehaviour {
	
	public GameObject cameraParent;
	
	public GameObject cameraTarget;
	
	public GameObject face;
	public Material skinMaterial;
	public AnimationClip animationClip;
	
	public GameObject shadow;
	
	public AnimationDataHolder animDataHolder;
	
	public MoveObjectScript moveObjectScript;

	// Use this for initialization
	void Start () 
	{
	}
	
	/// <summary>
	/// _animID indexes animDataHolder.animationClips; CharacterPreview assigns the holder just
	/// before calling this.
	/// </summary>
	public void Enable (int _animID)
	{
		gameObject.SetActive(true);
		animation.clip = animDataHolder.animationClips[_animID];
		animation.Play();
	}

	// Update is called once per frame
	void Update () {
	}
}
