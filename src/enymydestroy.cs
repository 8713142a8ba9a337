/*
 * When the object named car enters this trigger, it hides g1, makes the collider solid and plays
 * the destroy animation. A hundred Update calls later it sets Force.carspeed to 1 and freezes
 * time.
 */
using UnityEngine;

public class Enymydestroy : MonoBehaviour {
public GameObject g1;
public Animator anim;
public float tim;
public bool des;

// Use this for initialization
void Start () {
anim.SetBool("destroy",false);
des=false;
g1.SetActive (true);
}

// Update is called once per frame
void Update (){
if(des==true){
tim=tim+1;
}
if(tim>=100){
Force.carspeed=1;
Time.timeScale = 0;
}
}
void OnTriggerEnter(Collider col){

if(col.gameObject.name=="car"){
g1.SetActive (false);

GetComponent<Collider>().isTrigger=false;

anim.SetBool("destroy",true);
des=true;
}
}
}
