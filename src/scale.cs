using UnityEngine;

public class scale : MonoBehaviour {

	public float tim;
	public bool up = true;
	public bool down;
	// Use this for initialization
	void Start () {

		tim = 0;
	}
	
	// Update is called once per frame
	void Update () {
		tim += 1;
		if ((tim > 0) && (tim <= 30)) 

			{
			up = true;
			down = false;
// grow during the first half of the cycle, shrink back during the second
		}
		if ((tim >= 31) && (tim <= 61)) 
			
			{
			up = false;
			down = true;
			
		}
		if (tim >= 60) 
			
			{
			tim = 0;
			
		}

		if (up) 
			
			{
			
			transform.localScale += new Vector3 (0, 0.01f, 0); // increase the height
		}
		
		if (down) 
			
			{
			
			transform.localScale -= new Vector3 (0, 0.01f, 0); // decrease the height
		}
		
		
	}
}
