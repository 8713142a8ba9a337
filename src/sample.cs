/*
 * Draws full-width buttons in the immediate-mode GUI. Each click writes a debug line and sends an
 * analytics event or an error report.
 */
using System.Collections;
using UnityEngine;

public class Sample : MonoBehaviour {

	void OnGUI(){

		if(GUI.Button(new Rect(0,0,Screen.width,Screen.height/10), "Event 1")){
			
			Debug.Log("event 1");
			
			FlurryManager.logEvent("Event 1");
		}

		// Rows are tenths of the screen height using integer division. The buttons use rows 0, 2,
		// 3 and 5, leaving gaps at rows 1 and 4.
		if(GUI.Button(new Rect(0,Screen.height*2/10,Screen.width,Screen.height/10), "Event 2 - A")){
			
			Debug.Log("event 2 - A");
			
			// Both buttons send the same event name and differ only by their type and level
			// parameters.
			FlurryManager.logEvent("Event 2", new Hashtable {
				{
					"type", "A"
				},
				{
					"level", "3"
				}
			});
		}

		if(GUI.Button(new Rect(0,Screen.height*3/10,Screen.width,Screen.height/10), "Event 2 - B")){
			
			Debug.Log("event 2 - B");
			
			FlurryManager.logEvent("Event 2", new Hashtable {
				{
					"type", "B"
				},
				{
					"level", "1"
				}
			});
		}

		if(GUI.Button(new Rect(0,Screen.height*5/10,Screen.width,Screen.height/10), "Error")){
			
			Debug.Log("sample error");
			
			FlurryManager.onError("error", "sample error", "Sample Exception");
		}
	}
}
