using UnityEngine;

public class Backscene : MonoBehaviour {
public string str;
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	// Escape loads the scene named in str, so that scene must be in the build.
	if(Input.GetKey(KeyCode.Escape))
		Application.LoadLevel(str);
	}
}
