/*
 * Spawns butterflyCount copies of the given prefabs at this object's position. Each copy moves
 * toward a random point within one unit of that position and picks a new point once it comes
 * within arrivalRadius.
 */
using UnityEngine;

public class Butterfly : MonoBehaviour {

	public GameObject[] butterflyObjects;
	
	public int butterflyCount;
	
	public float maxSpeed;

	public float arrivalRadius;
	
	Transform[] flies;
	
	Vector3[] targets;
	
	// Use this for initialization
	void Start () 
	{
		flies = new Transform[butterflyCount];
		targets = new Vector3[butterflyCount];
		for(int i = 0; i < butterflyCount; i++)
		{
			// Prefabs are used in turn: with 5 butterflies and 2 prefabs, the copies use prefabs
			// 0, 1, 0, 1, 0.
			flies[i] = ((GameObject)Instantiate(butterflyObjects[i % butterflyObjects.Length])).transform;
			flies[i].position = transform.position;
			targets[i] = transform.position + Random.insideUnitSphere;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		for(int i = 0; i < flies.Length; i++)
		{
			flies[i].position = Vector3.MoveTowards(flies[i].position, targets[i], maxSpeed * Time.deltaTime);
			if(Vector3.Distance(flies[i].position, targets[i]) < arrivalRadius)
				targets[i] = transform.position + Random.insideUnitSphere;
		}
	}
}
