using UnityEngine;

public class ok : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown (){	
	print ("okiiiiii");
		
	}


}
