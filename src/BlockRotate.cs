using UnityEngine;

public class BlockRotate : MonoBehaviour {
	public float speed;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	/* Z轴旋转*/
		transform.Rotate(0,0,speed);
	}
}
