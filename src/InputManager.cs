/*
 * Shared input state; FaceCustomizing reads and writes inputDragging every frame.
 */
using UnityEngine;

public class InputManager : MonoBehaviour {
	
	float lastPinchDistance;
	bool firstPinch;
	bool firstRotate;
	float lastAngle;
	
	public bool inputDragging;
}
