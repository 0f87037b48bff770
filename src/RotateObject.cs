using UnityEngine;

public class RotateObject : MonoBehaviour {
	
	public float speed;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		// Spins about the local Z axis at speed degrees per second; scaling by deltaTime keeps the
		// turn rate the same at any frame rate.
		transform.Rotate (new Vector3 (0, 0.0f, speed * Time.deltaTime));
	
	}
}
