using UnityEngine;

/// <summary>
/// Runs every frame.
/// </summary>
public class SliderSettings : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	}
}
