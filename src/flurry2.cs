using UnityEngine;
using System.Collections;

public class flurry2 : MonoBehaviour {
	string eventname;

	float attempt;

	string levelattempt = "levelattempt";
	float levelattemptname;
	// Use this for initialization

	void Start () 

	{
		// Every Start adds one to the stored attempt count and saves it before the event is
		// logged.
		attempt = 1+PlayerPrefs.GetFloat(levelattempt); 
		PlayerPrefs.SetFloat(levelattempt, attempt);
		PlayerPrefs.Save();
		eventname="BIKE_RIDER_CARDBOARD: ";
		// The logged value is read back from PlayerPrefs.
		levelattemptname = PlayerPrefs.GetFloat(levelattempt);
		FlurryManager.logEvent(eventname, new System.Collections.Hashtable { {
				"Attempt",  levelattemptname
				
			}});
	}

	// Update is called once per frame
	void Update () {

	}
		
				
}
