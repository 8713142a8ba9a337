using UnityEngine;

public class rotate : MonoBehaviour {
	
	public float tim;
	public bool jmppwr; // if the jump_power is up
	public bool runpwr; // if the run_power is up
	static public bool stop;
	public GameObject car1;
	public GameObject car2;
	public bool cityview = true;
	static public bool gameon;
	public int speedcnt;
	int Rand;


	// Use this for initialization
	void Start () {
		tim = 0;
		jmppwr = false;
		stop = false;
		cityview = false;
		gameon = false;

	}
	
	// Update is called once per frame
	void Update () {
		if(gameon && !runpwr) // if the gameon is true start the race
			
			{
			// the speed increase based on the frame count
			
			
			jump.whlspeed= -7;
			speedcnt ++;
				
			if ((speedcnt > 0)&&(speedcnt <100)) 
			
				{
				
				Vector3 velocity = GetComponent<Rigidbody>().velocity;
				velocity.z = 15;
				GetComponent<Rigidbody>().velocity = velocity;
				
			}
				
			if ((speedcnt > 100)&&(speedcnt < 200)) 
				
				{
				
				Vector3 velocity = GetComponent<Rigidbody>().velocity;
				velocity.z = 30;
				GetComponent<Rigidbody>().velocity = velocity;
				
			}
				
			if ((speedcnt > 200)&&(speedcnt < 400)) 
				
				{
				
				Vector3 velocity = GetComponent<Rigidbody>().velocity;
				velocity.z = 50;
				GetComponent<Rigidbody>().velocity = velocity;
				
			}
				
			if (speedcnt > 400)
				{
				
				Vector3 velocity = GetComponent<Rigidbody>().velocity;
				velocity.z = 70;
				GetComponent<Rigidbody>().velocity = velocity;
			}

			}
			
		
		if (cityview) // if the scene is city view
			
			{
			
			
			if (Rand == 1)
				
			{
				// only one car is shown each time
				car1.SetActive (true);
				car2.SetActive (false);
			}
			if (Rand == 2)
				
			{
				car1.SetActive (false);
				car2.SetActive (true);
			}
			
		}
		if (jmppwr) // if the jmppwr is true
			
			{
			
			tim += 1* Time.deltaTime; // incriment the time variable
			if (tim < 5) 
			{
				
				
				GetComponent<Rigidbody>().AddRelativeTorque(-20000,0,0);
				Vector3 angles = transform.localEulerAngles;
				angles.x = Mathf.Clamp(Mathf.DeltaAngle(0,transform.localEulerAngles.x),-45,1); // clamp the x angle
				transform.localEulerAngles = angles;
				
			}
			if (tim > 5)
			
				{
				tim = 0;
				jmppwr = false;
				
			}
			
			
		}
		if (runpwr) // if the runpwr is true
			
			{
			
			tim += 1* Time.deltaTime;
			if (tim <= 5) 
			
				{
				
				Vector3 velocity = GetComponent<Rigidbody>().velocity;
				velocity.z = 100;
				GetComponent<Rigidbody>().velocity = velocity;
				jump.whlspeed = -15;// increase the veloity and the whl speed
			}
			if (tim > 5) 
			
				{
				tim = 0;
				runpwr = false;
				
			}
		}
		
		if (stop) // if the stop is true then slow the car down
			
			{
			
			Vector3 velocity = GetComponent<Rigidbody>().velocity;
			velocity.z = 5;
			GetComponent<Rigidbody>().velocity = velocity;
			GetComponent<Rigidbody>().drag = 1;
			
		}
		
		
	}
	
	
	
	void  OnTriggerEnter ( Collider collision  ) 
		
		{    
		
		if ((collision.gameObject.name == "Jump_Power(Clone)")) // for the jump power set jmppwr is true
			
		{
			jmppwr = true;
			Destroy(collision.gameObject);
			print("pwr active");
			
		}
		if ((collision.gameObject.name == "Runner(Clone)")) // for the run power set runpwr is true
			
		{
			runpwr = true;
			print("pwr active");
			Destroy(collision.gameObject);
        }
		
		
		if ((collision.gameObject.name == "CityChangept")) // at the city change point switch to city view
			
		{
			Rand = Random.Range(1,3); // generate a random value between 1 and 2
			cityview = true;
			
		}
	}
	
	
	void  OnTriggerExit  ( Collider collision  ) 
		
		{   
		cityview = false; // after leaving the trigger leave city view
	}
	
}
