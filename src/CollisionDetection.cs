using UnityEngine;

/// <summary>
/// On the level's CleaningLevel object. Grass turns on the current field's grass, child Field
/// minus 1 of the object named Grass, the way VUIDrag.Weeding turns on that field's insects.
/// </summary>
public class CollisionDetection : MonoBehaviour
{
	public void Grass()
	{
		GameObject.Find("Grass").transform.GetChild(PlayerPrefs.GetInt("Field") - 1).gameObject.SetActive(true);
	}
}
