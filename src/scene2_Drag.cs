/*
 * Lets the user drag the object with the mouse and raises ActionDownEvent on press,
 * ActionMoveEvent on each drag frame and ActionUpEvent on release. The position at press is saved
 * in GameManager.Instance.is_old_position and put back on release, so the object returns to where
 * it started.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity sends OnMouseDown, OnMouseDrag and OnMouseUp only to objects that have a collider.
/// </summary>
[RequireComponent (typeof(BoxCollider))]
public class scene2_Drag : MonoBehaviour
{
	bool isDrag;
	Vector3 screenPoint;
	Vector3 offset;


	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;

	//当鼠标按下的时候触发，执行一次
	void OnMouseDown ()
	{
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));

		Cursor.visible = false;

		if (ActionDownEvent != null) {
			ActionDownEvent ();
		}

		isDrag = true;
		GameManager.Instance.is_old_position = gameObject.transform.position;
	}

	//鼠标不松手的时候触发
	void OnMouseDrag ()
	{
		Vector3 curScreenSpace = new Vector3 (Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		// Adding the offset stored at press keeps the grab point under the cursor instead of
		// snapping the object's centre to it.
		Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenSpace) + offset;
		transform.position = curPosition;

		if (ActionMoveEvent != null) {
			ActionMoveEvent ();
		}
	}

	//当鼠标松开的时候触发
	void OnMouseUp ()
	{

		Cursor.visible = true;

		if (ActionUpEvent != null) {

			ActionUpEvent ();
		}
		// Runs after ActionUpEvent, so handlers still see the drop position before the object
		// snaps back.
		gameObject.transform.position = GameManager.Instance.is_old_position;

	}
}
