using UnityEngine;

public class Enymy : MonoBehaviour {
public GameObject g2;
public float tim;
// Use this for initialization
void Start () {

tim=0;
}

// Update is called once per frame
void Update () {
// Counts frames, not seconds, so the spawn rate depends on frame rate.
tim=tim+1;
if(tim>=80){
// The int Random.Range excludes its upper bound, so x is -4..3.
Instantiate(g2,new Vector3(Random.Range(-4,4),g2.transform.position.y,g2.transform.position.z),g2.transform.rotation);
tim=0;
}
}
}
