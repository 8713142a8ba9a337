using UnityEngine;

public class Raycast : MonoBehaviour {
	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()  
	{
		// Casts toward the object's local back for up to 2 units. It only logs what it finds.
		Vector3 forward = transform.TransformDirection(Vector3.back);

		if (Physics.Raycast(transform.position, forward, 2))
			print("There is something in front of the object!");  

	}
}
