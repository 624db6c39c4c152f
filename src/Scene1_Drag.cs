/*
 * Lets the player drag an object with the mouse, following the pointer at the offset where it was
 * grabbed. It raises down, move and up events for listeners and snaps the object back to its start
 * position on release. The start position is kept in GameManager.Instance.is_old_position, a
 * single shared slot, so it holds whichever dragged object was pressed last.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity only sends OnMouse callbacks to objects with a collider, hence the required BoxCollider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Scene1_Drag : MonoBehaviour {
    public event Action ActionDownEvent;
    public event Action ActionMoveEvent;
    public event Action ActionUpEvent;
    private bool isDrag;
    private Vector3 screenPoint;
    private Vector3 offset;

    void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));


        Cursor.visible = false;

        if (ActionDownEvent != null)
        {
            ActionDownEvent();
        }
        isDrag = true;

        GameManager.Instance.is_old_position = this.gameObject.transform.position;

        if (this.gameObject.transform.tag == "Rubber") 
        {
            GameObject.Find ("click").GetComponent<AudioSource> ().Play ();
            GameObject.Find ("Hit3").GetComponent<ParticleSystem> ().Play ();

        }

    }

    void OnMouseDrag()
    {
        Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
        this.transform.position = curPosition;
        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }
    }

    void OnMouseUp()
    {
        Cursor.visible = true;
        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

        // Release always returns the object to where it was pressed, after the up listeners have
        // run.
        this.gameObject.transform.position = GameManager.Instance.is_old_position;
    }
}
