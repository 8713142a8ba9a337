using UnityEngine;

public class redirectlevel : MonoBehaviour {
public string lev;
	public float timer;
	public float tim = 5;
	// Use this for initialization
	void Start () {
	
		timer=0;
		// Time.deltaTime is zero while paused, so this resets timeScale to let the timer advance.
		Time.timeScale=1;
	}
	
	// Update is called once per frame
	void Update () {
	timer = timer+ 1 * Time.deltaTime;
		if(timer>tim){
			Application.LoadLevel(lev);
		}
	}
}
