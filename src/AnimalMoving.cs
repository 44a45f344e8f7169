/*
 * Moves the object back and forth along its local x axis with iTween, out to x and then back to
 * its starting x, turning to finalalangle before each return leg.
 */
using UnityEngine;

public class AnimalMoving : MonoBehaviour {

	public float x;
	public float y;

	public float initialangle;
	public float finalalangle;

	void Start(){
		initialangle =gameObject.transform.localEulerAngles.y;
		WalkOut ();
		// Keeps the starting local x, which Rotate uses as the return target.
		y = gameObject.transform.localPosition.x;
	}

	void WalkOut(){
		gameObject.transform.localEulerAngles = new Vector3 (0, initialangle, 0);
		// Each 5-second walk calls Rotate when done, which calls WalkOut in turn, so the walk
		// repeats endlessly.
		iTween.MoveTo (gameObject, iTween.Hash("delay",0f, "x",x, "easetype",iTween.EaseType.linear, "oncomplete","Rotate", "oncompletetarget",gameObject,"islocal",true,"time",5f));

	}
	void Rotate() {
		// The turn starts after one second and the return walk after 1.5 seconds.
		iTween.RotateTo (gameObject, iTween.Hash ("delay",1f, "y",finalalangle, "easetype",iTween.EaseType.linear));

		iTween.MoveTo (gameObject, iTween.Hash("delay",1.5f, "x",y, "easetype",iTween.EaseType.linear, "oncomplete","WalkOut", "oncompletetarget",gameObject,"islocal",true,"time",5f));
	}
	void Update () {
	
	}
}
