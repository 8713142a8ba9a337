using UnityEngine;

public class Level : MonoBehaviour {
public GameObject Button;

public GameObject LoadBar;
[HideInInspector]
public static bool val;
	// Use this for initialization
	void Start ()
	{
	Button.SetActive (true);
	LoadBar.SetActive (false);
	// val is static, so it is reset here or a previous touch would carry over.
	val=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	/// <summary>
	/// OnMouseDown needs a collider on this object.
	/// </summary>
	void OnMouseDown()
	{
	print("Touch");
	
	Button.SetActive (false);
	LoadBar.SetActive (true);
	
	val=true;
	
	}
}
