using UnityEngine;

public class rota : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.Rotate (0, 10, 0); // to rotate the object around the y axis by 10 degree each frame
	}
}
