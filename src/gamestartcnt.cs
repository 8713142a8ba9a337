using UnityEngine;

public class GameStartCnt : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	// Update is called once per frame
	void Update () {
	// While cnt1 is above 3 this shows "3". After that the ceiling shows 3, 2, 1.
	if(Counter.cnt1>3){
	GetComponent<TextMesh>().text="3";
		}else{
		GetComponent<TextMesh>().text=string.Empty+Mathf.Ceil(Counter.cnt1);
		}
	}
}
