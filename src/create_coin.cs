using UnityEngine;

public class create_coin : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public GameObject g2 ;

	void OnTriggerEnter(Collider col)
	{
		if (col.gameObject.name == "hit") { // if the object named hit enters the trigger
		
			print ("triggg");
			Instantiate(g2, g2.transform.position, g2.transform.rotation);
		}
	}
}
