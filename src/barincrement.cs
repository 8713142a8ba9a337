using UnityEngine;

public class barincrement : MonoBehaviour {
public float val;
public string str;
// Use this for initialization
void Start () {
}
// Update is called once per frame
void Update () {
	  // Grows 0.01 per frame, so loading time depends on frame rate. Once the width reaches 4.9
	  // the scene loads.
	  if(transform.localScale.x<=5)
	{
		transform.localScale=transform.localScale+new Vector3(0.01f,0,0);
	}
if(transform.localScale.x>=4.9f)
	{
		Application.LoadLevel(str);
		}
}
}
