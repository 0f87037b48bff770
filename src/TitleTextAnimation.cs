using UnityEngine;

/// <summary>
/// Fades GUIText after a delay; alpha is a byte, so it runs from 0 to 255.
/// </summary>
public class TitleTextAnimation : MonoBehaviour {
	
	public GUIText text;
	
	public bool fade;
	private byte alpha;
	
	private bool textAnimationEnabled;
	
	public float delay;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{	
	}
}
