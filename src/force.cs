/*
 * Moves the rider each frame. It sets z velocity to the static carspeed and clamps x to -3..3.
 * Past z 990 it wraps to -990 and picks a new random city. Arrow keys or tilt beyond 0.11 slide it
 * sideways and lean the bike model through r1.
 */
using UnityEngine;

public class Force : MonoBehaviour {
[HideInInspector]
public
 static float carspeed;
public float speed1;

public float r1;
public GameObject bike;

public bool reverse = true;


float bikespeed;
public bool jump;
public int city;
public GameObject city11, city22, city33;
// Use this for initialization
void Start () {
r1=180;
reverse=true;
// Restores the speed and time scale that the enemy collision lowers to 1 and 0.
carspeed=100;
Time.timeScale=1;
// Integer Range gives 1 to 3; 1 shows city11, 2 shows city33 and 3 shows city22.
city=Random.Range(1,4);
jump=false;
}
// Update is called once per frame
void Update () {

bikespeed=bikespeed+1;
float rev=180;
GetComponent<Rigidbody>().velocity = new Vector3(GetComponent<Rigidbody>().velocity.x,GetComponent<Rigidbody>().velocity.y,carspeed);
	bike.transform.localEulerAngles=new Vector3(0,rev,r1);

float x=Mathf.Clamp(transform.position.x,-3,3);

transform.position=new Vector3(x,transform.position.y,transform.position.z);

if(transform.position.z>=990){
city=Random.Range(1,4);
transform.position=new Vector3(transform.position.x,transform.position.y,-990);
}

if(city==1){
city11.SetActive (true);
city22.SetActive (false);
city33.SetActive (false);

}
if(city==3){
city11.SetActive (false);
city22.SetActive (true);
city33.SetActive (false);

}
if(city==2){
city11.SetActive (false);
city22.SetActive (false);
city33.SetActive (true);

}

// r1 moves in steps of 3 from 180, so steering reaches 201 or 159 and release returns exactly to
// 180.
if(reverse==true){
if(r1>180)
r1=r1-3;
else if(r1<180)
r1=r1+3;
}

if(Input.GetKey(KeyCode.LeftArrow) ||  Input.acceleration.x<-0.11f){
if(r1<200){
r1=r1+3;
}
reverse=false;
transform.Translate(new Vector3(speed1*Time.deltaTime,0,0));
}else if(Input.GetKey(KeyCode.RightArrow) ||Input.acceleration.x>0.11f){
 if(r1>160){
r1=r1-3;
}
reverse=false;
transform.Translate(new Vector3(-(speed1*Time.deltaTime),0,0));

}else
reverse=true;
}	
}
