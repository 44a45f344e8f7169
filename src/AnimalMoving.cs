using UnityEngine;

public class AnimalMoving : MonoBehaviour {

	public float x;
	public float y;

	public float initialangle;
	public float finalalangle;

	void Start(){
		initialangle =gameObject.transform.localEulerAngles.y;
		Start1 ();
		// The starting local x, where each return walk ends.
		y = gameObject.transform.localPosition.x;
	}

	void Start1(){
		gameObject.transform.localEulerAngles = new Vector3 (0, initialangle, 0);
		// Each 5-second walk calls Rotate when done, which calls Start1 in turn, so the walk
		// repeats endlessly.
		iTween.MoveTo (gameObject, iTween.Hash("delay",(float)0, "x",x, "easetype",iTween.EaseType.linear, "oncomplete","Rotate", "oncompletetarget",gameObject,"islocal",true,"time",5f));

	}
	void Rotate() {
		iTween.RotateTo (gameObject, iTween.Hash ("delay",(float)1, "y",finalalangle, "easetype",iTween.EaseType.linear));

		iTween.MoveTo (gameObject, iTween.Hash("delay",(float)1.5, "x",y, "easetype",iTween.EaseType.linear, "oncomplete","Start1", "oncompletetarget",gameObject,"islocal",true,"time",5f));
	}
	void Update () {
	
	}
}
