using UnityEngine;

public class ScreenPositioning : MonoBehaviour {
	
	/// <summary>
	/// The text drawn in OnGUI, which can run several times per frame.
	/// </summary>
	string message;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	void OnGUI() 
	{
	}
				
}
