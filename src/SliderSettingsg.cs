using UnityEngine;

/// <summary>
/// Runs every frame.
/// </summary>
public class SliderSettingsg : MonoBehaviour {

	// Update is called once per frame
	void Update () {
	}
}
