/*
 * Scales this object's x once at start to suit the screen aspect ratio.
 */
using UnityEngine;

public class Resize : MonoBehaviour {
 private float width;
 private float height;
 private float ratio;

 public Resize()
		 {

		 }        //  class constructor

 // Use this for initialization
 void Start()
				 {
		 width = Screen.width;
		 height = Screen.height;
		 ratio = width / height;
		 // For example, 1920x1080 gives 1.78 and widens by 1.11, while 1024x768 gives 1.33 and
		 // narrows by 0.833. Ratios between 1.4 and 1.66, or below 1.3, stay unchanged.
		 if (ratio >= 1.66f) {

		     Vector3 scale = transform.localScale;
		     scale.x = transform.localScale.x*1.11f;
		     transform.localScale = scale;
		 } else if (ratio >= 1.3f && ratio <= 1.4f) {

		     Vector3 scale = transform.localScale;
		     scale.x = transform.localScale.x*0.833f;
		     transform.localScale = scale;
		 }

		 }

 // Update is called once per frame
 void Update()
				 {

		 }
}
