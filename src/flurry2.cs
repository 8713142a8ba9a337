/*
 * Counts runs in PlayerPrefs under levelattempt and logs an analytics event carrying the new
 * count.
 */
using UnityEngine;
using System.Collections;

public class flurry2 : MonoBehaviour {
	string eventname;

	float attempt;

	string levelattemptname = "levelattempt";
	float levelattempt;
	// Use this for initialization

	void Start () 

	{
		// GetFloat returns 0 for a missing key, so the first run stores 1 and each later run adds
		// one.
		attempt = 1+PlayerPrefs.GetFloat(levelattemptname); 
		PlayerPrefs.SetFloat(levelattemptname, attempt);
		PlayerPrefs.Save();
		eventname="BIKE_RIDER_CARDBOARD: ";
		levelattempt = PlayerPrefs.GetFloat(levelattemptname);
		FlurryManager.logEvent(eventname, new System.Collections.Hashtable { {
				"Attempt",  levelattempt
				
			}});
	}

	// Update is called once per frame
	void Update () {

	}
		
				
}
