using UnityEngine;

public class destroypwr : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter(Collider col)
	{
		
		
		if (col.gameObject.name == "bwall") // if the bwall is hit destroy this object
		Destroy(gameObject);
	}


}
