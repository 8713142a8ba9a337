using UnityEngine;

public class stopsound : MonoBehaviour {

	public bool sound = true;
	public float vol; 
	
	public GameObject bgtexture1;
	static public int soundck;
	
	// Use this for initialization
	void Start () {
		// for the sound control
		
		soundck = (int)(PlayerPrefs.GetFloat ("soundck") +1);
		PlayerPrefs.SetFloat ("soundck", soundck);
		PlayerPrefs.Save ();
		if (!( PlayerPrefs.GetFloat ("soundck") > 1))  {
			PlayerPrefs.SetFloat ("vol", 1);
			PlayerPrefs.Save ();
			
		}
		sound = PlayerPrefs.GetFloat ("vol") > 0;
	}
	
	// Update is called once per frame
	void Update () {
		
		vol = PlayerPrefs.GetFloat ("vol");
		AudioListener.volume = vol;
		Color color = GetComponent<Renderer>().material.color;
		color.a = vol ;
		GetComponent<Renderer>().material.color = color;

		
	}

	void OnMouseDown ()  {
		
		// if i click on the sound
		
		if (sound) 
			
		{
			//if the sound is true then make it to off and save it
			sound = false;
			vol= 0 ;
			PlayerPrefs.SetFloat ("vol", vol);
			PlayerPrefs.Save ();
			
		}
		else if (!sound)	
			
		{
			//if the sound is false then make it to on and save it
			
			vol = 1;
			sound = true;
			PlayerPrefs.SetFloat ("vol", vol);
			PlayerPrefs.Save ();
			
		}
	}
	
	void OnMouseUp ()  {
	}
}
