using UnityEngine.SceneManagement;
using UnityEngine;

public class Tutorial : MonoBehaviour {

	// Use this for initialization
	
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		// Written every frame, so Step stays 0 while this runs and the menu keeps continue
		// disabled.
		PlayerPrefs.SetInt("Field",1);
		PlayerPrefs.SetInt("Step",0);

	}
}
