using UnityEngine;

public class Tild : MonoBehaviour {

public float speed;
[HideInInspector]
public static bool is_Tilt;

// Use this for initialization
void Start () 
{
is_Tilt=false;
}
// Update is called once per frame
void Update () 
{
// is_Tilt is set by Counter when the countdown ends.
if(is_Tilt == true)
{
Vector3 dir = Vector3.zero;
dir.x=Input.acceleration.x;
// Normalizes only when the length exceeds 1, then scales by deltaTime so the speed is per second.
if(dir.sqrMagnitude>1)
dir.Normalize();
dir*=Time.deltaTime;
transform.Translate(dir*speed);
}
}	
}
