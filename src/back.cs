using UnityEngine;

public class Back : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	// GetKey is true on every frame the key is held, so this runs repeatedly.
	if(Input.GetKey(KeyCode.Escape)){
			Application.Quit();
			print("Game exit");
		}
	}
}
