/*
 * Shows the screen resolution read at Start, such as 1280x720, in a label at the top left.
 */
using UnityEngine;

public class ScreenPositioning : MonoBehaviour {
	
	string message;
	
	// Use this for initialization
	void Start () 
	{
		message = Screen.width + "x" + Screen.height;
	}
	
	void OnGUI() 
	{
		GUI.Label(new Rect(10, 10, 300, 20), message);
	}
				
}
