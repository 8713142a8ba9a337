using UnityEngine;

public class jump : MonoBehaviour {

	public bool gnd;
	static public int whlspeed;

	// Use this for initialization
	void Start () {
		gnd = false;
		whlspeed = -7;
	
	}
	
	// Update is called once per frame
	void Update () {
	transform.Rotate (0, whlspeed, 0); // rotate the wheel
		if (Input.GetKey(KeyCode.Space) && gnd)
			
		{
			
			print("++++");

			
		}

		if (!gnd)
			
		{
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			velocity.y = -5; // give a downward velocity for the object
			GetComponent<Rigidbody>().velocity = velocity;
			
		}

		
		}


	void OnCollisionEnter(Collision collision) {
		
		if (collision.gameObject.name == "gnd") // if the object is ground set gnd is true
			
		{
			gnd = true;
			
		}
	}

	void OnCollisionExit (Collision collision) {
		
		if (collision.gameObject.name == "gnd") // if the object leave the the ground
			
		{
			
			gnd = false;
		}

		
	}

		
		
	}
