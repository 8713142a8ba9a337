/*
 * Keeps the camera trailing g1 each frame: x matches g1, while y and z are offset by posy and
 * posz, which the constructor sets to 2 and -5.
 */
using UnityEngine;

public class cam : MonoBehaviour {
public GameObject g1;
public float posy;
public float posz;
public cam()
{
posy = 2; posz = -5;
}
// Use this for initialization
void Start () {
}
// Update is called once per frame
void Update () {
float x=g1.transform.position.x;
transform.position=new Vector3(x, transform.position.y,transform.position.z);

float y=g1.transform.position.y+posy;
transform.position=new Vector3(transform.position.x,y,transform.position.z);

float z=g1.transform.position.z+posz;
transform.position=new Vector3(transform.position.x, transform.position.y,z);
}
}
