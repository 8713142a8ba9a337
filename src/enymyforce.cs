using UnityEngine;

public class EnymyForce : MonoBehaviour {
	// Use this for initialization
	void Start () {
}

// Update is called once per frame
void Update () {
// Velocity is overwritten every frame, so collisions cannot slow the car. It always moves toward
// -z at 50.
GetComponent<Rigidbody>().velocity = new Vector3(0,0,-50);
}
}
