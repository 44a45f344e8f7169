/*
 * Drags this object under the mouse at its original screen depth, raising an event on press, on
 * each drag frame and on release, then puts it back where the press began; that return spot is a
 * static shared by all instances.
 */
using System;
using UnityEngine;

[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	private Vector3 screenPoint;
	private Vector3 offset;
	public static Vector3 setPosOnUP;


	void OnMouseDown()
	{

		screenPoint = Camera.main.WorldToScreenPoint(gameObject.transform.position);
		// Keeps the grab point under the cursor, so the object does not jump when the drag starts.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		setPosOnUP = gameObject.transform.position;
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
        }

	}

	void OnMouseDrag()
	{
		Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

		Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

		gameObject.transform.position = curPosition;
		if (ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}

	void OnMouseUp()
	{
		Cursor.visible = true;
		gameObject.transform.position = setPosOnUP;

		if (ActionUpEvent != null)
		{
			ActionUpEvent();
		}

	}
}
