/*
 * Keeps a GUIText invisible until delay seconds after level load, then shows it at once or fades
 * it in.
 */
using UnityEngine;

public class TitleTextAnimation : MonoBehaviour {
	
	public GUIText text;
	
	public bool fade;
	private byte alpha;
	
	private bool textAnimationEnabled;
	
	public float delay;
	
	// Use this for initialization
	void Start () 
	{
		alpha = 0;
		text.color = new Color32(255, 255, 255, alpha);
	}
	
	// Update is called once per frame
	void Update () 
	{
		textAnimationEnabled = Time.timeSinceLevelLoad >= delay;
		if(!textAnimationEnabled)
			return;
		// Min caps the sum before the byte cast so it cannot wrap; at 60 fps each frame adds 4.25,
		// which truncates to 4.
		alpha = fade ? (byte)Mathf.Min(255, alpha + 255 * Time.deltaTime) : (byte)255;
		text.color = new Color32(255, 255, 255, alpha);
	}
}
