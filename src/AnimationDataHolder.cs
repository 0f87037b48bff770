using UnityEngine;

/// <summary>
/// The dances, looked up by animation ID.
/// </summary>
public class AnimationDataHolder : MonoBehaviour {

	public AnimationClip[] animationClips;
}
