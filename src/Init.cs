using UnityEngine.SceneManagement;
using UnityEngine;

public class Init : MonoBehaviour {

	// Use this for initialization

	void Start () {
		// Calls IntializeADS on every component of this GameObject, so the receiving method's name
		// must be spelled the same way.
		gameObject.SendMessage ("IntializeADS");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
