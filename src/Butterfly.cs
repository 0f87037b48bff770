using UnityEngine;

/// <summary>
/// Moves butterflyCount objects toward targets, capped at maxSpeed; a target counts as reached
/// inside arrivalRadius.
/// </summary>
public class Butterfly : MonoBehaviour {

	public GameObject[] butterflyObjects;
	
	public int butterflyCount;
	
	public float maxSpeed;

	public float arrivalRadius;
	
	Transform[] flies;
	
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
}
