/*
 * Glides a message bubble toward its pivot at moveSpeed units per second and shows a given text on
 * it.
 */
using UnityEngine;

public class MoveObjectScript : MonoBehaviour {
	
	public float moveSpeed;
	
	public Transform bubblePivot;

	public UILabel bubbleLabel;
	
	// Use this for initialization
	void Start () 
	{	
	}

	void Awake ()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		transform.position = Vector3.MoveTowards(transform.position, bubblePivot.position, moveSpeed * Time.deltaTime);
	}	

	public void SetCustomMessage(string message)
	{
		bubbleLabel.text = message;
		gameObject.SetActive(true);
	}
	
	public void DeactivateObject()
	{
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Snapping to the pivot on enable makes a bubble shown by SetCustomMessage start at its
	/// character instead of gliding from an old spot.
	/// </summary>
	void OnEnable()
	{
		transform.position = bubblePivot.position;
	}
}
