/*
 * Steers the player bike once Counter sets gameon1. It leans with device tilt, clamps x to -5..5,
 * wraps z from 990 to -990, and takes arrow or A/D keys for sideways speed of 4. A hit from an
 * oppcar-tagged object starts a crash. Five seconds later the crash reloads this scene, or loads
 * the ad scene when the static hit count is exactly 3.
 */
using UnityEngine;

public class Speed : MonoBehaviour {
public float tim;
public bool cnt;
public GameObject trail;
public int colcnt;
[HideInInspector]
public	 static int colcnt1=0;
[HideInInspector]
public static float r1;




public bool reverse=true;

public GameObject Dashscr;
[HideInInspector]
public static bool gamestart=true;
[HideInInspector]
public static bool gameon1;
public bool play;
public AudioClip dashsnd;
public GameObject blast;
public GameObject bgsound;
public bool adShow=true;
// Use this for initialization
void Start () {
adShow=true;
tim=0;
cnt=false;
r1=0;
	reverse=true;
play=true;
gameon1=false;
Dashscr.SetActive(false);
gamestart=false;
blast.SetActive(false);
}

// Update is called once per frame
void Update () {

if(gameon1==true){
	Screen.sleepTimeout = SleepTimeout.NeverSleep;

if(play==true)
{
transform.localEulerAngles=new Vector3(transform.localEulerAngles.x,0,r1);

float x=Mathf.Clamp(transform.position.x,-5,5);

transform.position=new Vector3(x,transform.position.y,transform.position.z);
if(transform.position.z>=990)
{
transform.position=new Vector3(transform.position.x,transform.position.y,-990);
}
// With no tilt, r1 steps back toward 0 by 2, so from the 20 limit the lean settles in ten frames.
if(reverse==true)
	{
	if(r1>0)
	r1=r1-2;
	if(r1<0)
	r1=r1+2;
	}
	if(gamestart==true)
		{
	print ("*******************************");
	if(Input.acceleration.x<-0.07f){
	if(r1<20)
		r1=r1+2;
	
	reverse=false;
	}else if(Input.acceleration.x>0.07f)
	{

	if(r1>-20)
		r1=r1-2;
		reverse=false;

	}	
	else
	reverse=true;
}
 if(Input.GetKey(KeyCode.LeftArrow) || Input.GetKey(KeyCode.A)){
GetComponent<Rigidbody>().velocity = new Vector3(-4,GetComponent<Rigidbody>().velocity.y,GetComponent<Rigidbody>().velocity.z);
}
if(Input.GetKey(KeyCode.RightArrow) || Input.GetKey(KeyCode.D)){
GetComponent<Rigidbody>().velocity = new Vector3(4,GetComponent<Rigidbody>().velocity.y,GetComponent<Rigidbody>().velocity.z);
}
}
if(cnt==true)
{
trail.SetActive(false);
tim=tim+1*Time.deltaTime;
// Crash timeline in game seconds: the collider is enabled before 2, a downward force pushes
// between 3 and 4, and the scene changes after 5.
if(tim>0 &&tim<2)
{
GetComponent<Collider>().enabled=true;
}
if(tim>3 && tim<4){
GetComponent<Rigidbody>().AddForce(new Vector3(0,-700,0));
}
if(tim>5){
if(adShow==true && colcnt1==3){
adShow=false;
Application.LoadLevel("Show_Ad_Scene");
}else{
Application.LoadLevel(Application.loadedLevel);
}
}
}
}
}
void OnCollisionEnter(Collision collision)
{
if(collision.gameObject.tag=="oppcar")
{
blast.SetActive(true);
bgsound.SetActive(false);
colcnt=colcnt+1;
colcnt1=colcnt1+1;
print ("Counter:"+colcnt1);
PlayerPrefs.SetInt("Player_Score",colcnt);
	PlayerPrefs.Save();


// Only the first hit on this instance plays the sound, stops control and starts the crash timer.
// Later hits only raise the counts and the saved score.
if(colcnt==1)
{
GetComponent<AudioSource>().clip=dashsnd;
GetComponent<AudioSource>().Play();

	play=false;


GetComponent<Rigidbody>().AddForce(new Vector3(0,400.0f * 10000 * Time.deltaTime,0));
GetComponent<Rigidbody>().AddTorque(new Vector3(200.0f*100000,5244212222,4444444444));
cnt=true;
	transform.Rotate(200,5000,1000);
rotate.stop=true;
}

}
}
}
