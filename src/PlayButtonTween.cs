using UnityEngine;

/// <summary>
/// On seedingbutton and waterbutton: pulses the button's scale a little while enabled, so that
/// VUIDrag switching it off once that step is done stops the pulse.
/// </summary>
public class PlayButtonTween : MonoBehaviour
{
	void Update()
	{
		float pulse = 1f + 0.05f * Mathf.Sin(Time.time * 6f);
		transform.localScale = new Vector3(pulse, pulse, 1f);
	}
}
