using UnityEngine;

/// <summary>
/// Keeps the last pinch distance and rotation angle so each frame can measure change against the
/// previous one.
/// </summary>
public class InputManager : MonoBehaviour {
	
	float lastPitchDistance;
	/// <summary>
	/// These flags mark the first sample of a gesture, when there is no earlier value to compare
	/// with.
	/// </summary>
	bool firstPitch;
	bool firstRotate;
	float lastAngle;
	
	public bool inputDragging;
}
