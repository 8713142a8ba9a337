/*
 * Runs the start countdown: cnt1 falls from 4 with frame time, and a tick clip plays about once a
 * second. At zero it sets the static flags in Speed, Tild and rotate that begin play, then
 * disables itself.
 */
using UnityEngine;

public class Counter : MonoBehaviour {

public float val;
[HideInInspector]
public static float cnt1 = 4;
public float countdown;
public AudioClip sound;
public GameObject bgsound;

// Use this for initialization
void Start () {
cnt1 = 4;
countdown=0;
Time.timeScale=1;
bgsound.SetActive(false);
}

// Update is called once per frame

void Update (){

countdown = countdown + 1 * Time.deltaTime;

cnt1 = cnt1-(1 * Time.deltaTime);

if(countdown>1){
GetComponent<AudioSource>().clip=sound;
GetComponent<AudioSource>().Play();

countdown=0;
}
if(cnt1<=0){
Speed.gameon1=true;
Tild.is_Tilt=true;

rotate.gameon=true;
bgsound.SetActive(true);
gameObject.SetActive(false);


Speed.gamestart=true;


print (" gameon   value"+Speed.gameon1);
}
if(cnt1>0){
rotate.gameon=false;


Speed.gamestart=false;


print (" gameon   value"+Speed.gameon1);
}
}
}
