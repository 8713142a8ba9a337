using UnityEngine;

public class Play_Button : MonoBehaviour {
public string str;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Needs a collider to receive the touch. str must name a scene in the build.
	/// </summary>
	void OnMouseDown()
	{
	print("Touch");
	Application.LoadLevel(str);
	}
}
