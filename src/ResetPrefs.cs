using UnityEngine;

public class ResetPrefs : MonoBehaviour {
	
	/// <summary>
	/// The slider position is kept as a whole number.
	/// </summary>
	public int sliderValue;
	// Use this for initialization
	void Start () 
	{
		if(sliderValue > 0)
			PlayerPrefs.DeleteAll();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
