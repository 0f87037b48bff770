/*
 * Carries an array of animation clips, which the levels fill with the dance clips.
 */
using UnityEngine;

public class AnimationDataHolder : MonoBehaviour {

	public AnimationClip[] animationClips;
}
