/*
 * Spawns one of two power-up prefabs on every second entry into a trigger named pwrwall. The
 * trigger handler counts entries and sets a flag that the next physics step uses or clears.
 */
using UnityEngine;

public class Powerup : MonoBehaviour {
public GameObject speed,stunt;
public bool istrig;
int cnt;
// Use this for initialization
void Start () {
cnt=0;
istrig=false;
}

// Update is called once per frame
void FixedUpdate () {
// Integer Range leaves out its maximum, so rand is 1 or 2 and the spawn x is -3 to 2.
int rand=Random.Range(1,3);
if(istrig==true && cnt%2==0){
	if(rand==1){
	
	Instantiate(speed,new Vector3(Random.Range(-3,3),speed.transform.position.y,speed.transform.position.z),speed.transform.rotation);
	istrig=false;
	}
	if(rand==2){
	Instantiate(stunt,new Vector3(Random.Range(-3,3),stunt.transform.position.y,stunt.transform.position.z),stunt.transform.rotation);
	istrig=false;
	}

}
else
istrig=false;
}

void OnTriggerEnter(Collider col){
if(col.gameObject.name=="pwrwall"){
cnt=cnt+1;
istrig=true;

}
}
void OnTriggerExit(Collider col){
if(col.gameObject.name=="pwrwall"){


}



}
}
