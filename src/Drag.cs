/*
 * Lets an object with a collider be dragged with the mouse and then returns it to where the press
 * began. OnMouseDown saves the grab offset and the start position in
 * GameManager.Instance.is_old_position. OnMouseDrag keeps the object under the pointer, and
 * OnMouseUp fires ActionUpEvent before restoring the position, so listeners see the drop point.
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

    private void OnMouseDown()
    {
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        Cursor.visible = true;
		
		if (ActionDownEvent != null)
		{
			ActionDownEvent();
		}

		GameManager.Instance.is_old_position=gameObject.transform.position;
	
	}

    private void OnMouseDrag()
    {
        var curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

        var curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
		
        transform.position = curPosition;

        if (ActionMoveEvent != null)
        {
            ActionMoveEvent();
        }

    }

    private void OnMouseUp()
    {
		Cursor.visible = true;

        if (ActionUpEvent != null)
        {
            ActionUpEvent();
        }

		gameObject.transform.position=GameManager.Instance.is_old_position;

    }


}
