using UnityEngine;

public class coin : MonoBehaviour {

// Use this for initialization
void Start () {

}

// Update is called once per frame
void Update () {
// Spins 5 degrees per frame. Only an object named "hit" collects the coin.
transform.Rotate(0,-5,0);
}
void OnTriggerEnter(Collider col)
{
if(col.gameObject.name=="hit")
{
print ("collect coin");
Destroy(gameObject);   
}
}
}
