/*
 * Walks an animated creature round a loop of five waypoints while pinning it to the active
 * terrain's height. Unless death is set, each frame it turns toward the current target, moves
 * forward at speed and plays the walk clip; within 2 units it moves on to the next target,
 * wrapping from the fifth to the first.
 */
using UnityEngine;

public class InsectMovement : MonoBehaviour {
	public Transform point1, point2, point3, point4, point5;
	private int number;
	public float speed;
	float distance;
	public bool death;
	// Use this for initialization
	void Start () {
		// Integer Random.Range excludes the upper bound, so the starting target is waypoint 1 to
		// 4, never 5.
		number = Random.Range (1, 5);
		death = false;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 position = this.transform.position;
		float scaleOnY = this.transform.localScale.y / 8f;
		this.transform.position = new Vector3 (position.x, Terrain.activeTerrain.SampleHeight(position), position.z);

		if (!death) {
			if (number == 1) {
				distance = (point1.position - this.transform.position).magnitude;
				// Reaching a target switches number, and because the following checks are separate
				// ifs, the next waypoint starts moving in the same frame.
				if (distance >= 2f) {
					Vector3 rot = point1.position - this.transform.position;
					// Slerp with 3 × deltaTime eases the turn, closing about 5% of the remaining
					// angle per frame at 60 fps; motion follows the current facing, so paths
					// curve.
					this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (rot), 3f *Time.deltaTime);
					this.transform.position += this.transform.forward * speed * Time.deltaTime;
					transform.GetComponentInChildren<Animation>().Play("walk");
				} else
					number = 2;
			}

			if (number == 2) {
				distance = (point2.position - this.transform.position).magnitude;
				if (distance >= 2f) {
					Vector3 rot = point2.position - this.transform.position;
					this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (rot), 3f *Time.deltaTime);
					this.transform.position += this.transform.forward * speed * Time.deltaTime;
					transform.GetComponentInChildren<Animation>().Play("walk");
				} else
					number = 3;
			}

			if (number == 3) {
				distance = (point3.position - this.transform.position).magnitude;
				if (distance >= 2f) {
					Vector3 rot = point3.position - this.transform.position;
					this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (rot), 3f *Time.deltaTime);
					this.transform.position += this.transform.forward * speed * Time.deltaTime;
					transform.GetComponentInChildren<Animation>().Play("walk");
				} else
					number = 4;
			}

			if (number == 4) {
				distance = (point4.position - this.transform.position).magnitude;
				if (distance >= 2f) {
					Vector3 rot = point4.position - this.transform.position;
					this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (rot), 3f *Time.deltaTime);
					this.transform.position += this.transform.forward * speed * Time.deltaTime;
					transform.GetComponentInChildren<Animation>().Play("walk");
				} else
					number = 5;
			}

			// After waypoint 5 resets number to 1, the block for 1 has already run, so walking
			// resumes on the next frame.
			if (number == 5) {
				distance = (point5.position - this.transform.position).magnitude;
				if (distance >= 2f) {
					Vector3 rot = point5.position - this.transform.position;
					this.transform.rotation = Quaternion.Slerp (this.transform.rotation, Quaternion.LookRotation (rot), 3f * Time.deltaTime);
					this.transform.position += this.transform.forward * speed * Time.deltaTime;
					transform.GetComponentInChildren<Animation>().Play("walk");
				} else
					number = 1;
			}
		
		}
	}
}
