/*
 * Schedules one local notification when the scene starts, with its text chosen from the saved
 * "Step" value that Awake reads.
 */
using UnityEngine;

public class NotificationTest : MonoBehaviour {

	int step;


	string s1 = "Fields are waiting for your seeds in My Garden : Gardener Game Free.";
	string s2 = "Water the seeds to grow flowers in My Garden : Gardener Game Free.";
	string s3 = "Grass is there to destroy the beauty of My Garden : Gardener Game Free.";
	string s4 = "Insects are ruining Gardening, Start My Garden : Gardener Game Free.";
	string s5 = "My Garden : Gardener Game Free is fun, lets have some.";

	public string s = string.Empty;


	void Awake(){
		s = string.Empty;
		step = PlayerPrefs.GetInt("Step");
	}
	void Start(){
		s = string.Empty;
		// An unset Step reads as 0 and gives the first message; 3, and anything above 2 other than
		// 4, falls through to the last one.
		if (step == 0) {
			s = s1;



		}else if (step == 1){
			s = s2;


		}else if ( step == 2){
			s = s3;

		}else if( step == 4){
			s = s4;
	

		}else{
			s = s5;

		}

		LocalNotification.SendNotification (1, 86400, "My Garden : Gardener Game Free", s, 
			new Color32 (0xff, 0x44, 0x44, 255), true, true, true, string.Empty,
			LocalNotification.NotificationExecuteMode.Inexact);	


	}
		
}
