/*
 * Lets the pointer drag the object this sits on and snaps it back on release to the position saved
 * at press, which is kept in the shared GameManager singleton. Objects named b1 to b4, on their
 * first drag frame, play sounds, hide hand3 and tween their own scale and position. When that
 * scale tween ends it calls hand1On to hand4On on this object, which stop the airFill sound, show
 * hand1 and enable the collider of the next object (b22, b33, b44), or for b4 move Button12.
 * Objects named brush1 play rubing only while being dragged.
 */
using UnityEngine;
using System;
using DG.Tweening;



[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{

    //按下时触发  
    public event Action ActionDownEvent;

    //移动时触发  
    public event Action ActionMoveEvent;

    //抬起时触发  
    public event Action ActionUpEvent;

    /// <summary>  
    /// 是否正在拖拽  
    /// </summary>  
    private bool isDrag = false;

    /// <summary>
    /// Whether this drag has started the balloon's fill, which starts once a drag.
    /// </summary>
    private bool isFillStarted = false;

    private Vector3 screenPoint;

    private Vector3 offset;

    //按下  
    void OnMouseDown()
    {
        // The offset keeps the grab point under the pointer instead of jumping the object's centre
        // to it: object at (2,1) and pointer at world (1.5,1) give offset (0.5,0), so moving the
        // pointer to (3,2) puts the object at (3.5,2).
        offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z));
       
        Cursor.visible = false;

        if (ActionDownEvent != null) ActionDownEvent();

        isDrag = true;
        // Reset on every press, so each new drag of b1 to b4 starts the fill again.
        isFillStarted = false;


        // A single shared slot for all Drag objects; OnMouseUp restores it, so a second press
        // before release would overwrite the first object's position.
        GameManager.Instance.is_old_position  = gameObject.transform.position;
        



    }

    //移动  
    void OnMouseDrag()
    {
        Vector3 currentScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, this.screenPoint.z);
        Vector3 currentPosition = Camera.main.ScreenToWorldPoint(currentScreenPoint) + offset;

        transform.position = currentPosition;


        // OnMouseDrag runs every frame while the pointer is held, so isFillStarted keeps the calls in
        // these branches to the first frame of the drag.
        if (!isFillStarted && gameObject.transform.name == "b1")
        {

            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;

            // The tween is speed based, so its length depends on distance. When it ends, iTween
            // calls hand1On on this object rather than on the tweened one.
            iTween.ScaleTo(GameObject.Find("b1"), iTween.Hash("x", 0.5f, "y", 0.5f, "easetype", iTween.EaseType.linear, "speed", 1f, "onComplete", "hand1On", "onCompleteTarget", gameObject));
            // x 3 and y 9 are absolute world coordinates, not offsets.
            iTween.MoveTo(GameObject.Find("b1"), iTween.Hash("x", 3f, "y", 9f, "easetype", iTween.EaseType.linear, "speed", 2f));

            GameObject.Find("airFill").GetComponent<AudioSource>().Play();

        }

        else if (!isFillStarted && gameObject.transform.name == "b2")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;

            iTween.ScaleTo(GameObject.Find("b2"), iTween.Hash("x", 0.5f, "y", 0.5f, "easetype", iTween.EaseType.linear, "speed", 1f, "onComplete", "hand2On", "onCompleteTarget", gameObject));
            iTween.MoveTo(GameObject.Find("b2"), iTween.Hash("x", 3f, "y", 9f, "easetype", iTween.EaseType.linear, "speed", 2f));

            GameObject.Find("airFill").GetComponent<AudioSource>().Play();
        }

        else if (!isFillStarted && gameObject.transform.name == "b3")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;

            iTween.ScaleTo(GameObject.Find("b3"), iTween.Hash("x", 0.5f, "y", 0.5f, "easetype", iTween.EaseType.linear, "speed", 1f, "onComplete", "hand3On", "onCompleteTarget", gameObject));
            iTween.MoveTo(GameObject.Find("b3"), iTween.Hash("x", 3f, "y", 9f, "easetype", iTween.EaseType.linear, "speed", 2f));

            GameObject.Find("airFill").GetComponent<AudioSource>().Play();
        }


        else if (!isFillStarted && gameObject.transform.name == "b4")
        {
            GameObject.Find("click").GetComponent<AudioSource>().Play();
            GameObject.Find("hand3").GetComponent<SpriteRenderer>().enabled = false;
            iTween.ScaleTo(GameObject.Find("b4"), iTween.Hash("x", 0.5f, "y", 0.5f, "easetype", iTween.EaseType.linear, "speed", 1f, "onComplete", "hand4On", "onCompleteTarget", gameObject));
            iTween.MoveTo(GameObject.Find("b4"), iTween.Hash("x", 3f, "y", 9f, "easetype", iTween.EaseType.linear, "speed", 2f));

            GameObject.Find("airFill").GetComponent<AudioSource>().Play();
        }

        // Set after the checks whatever the object's name, so every later frame of this drag skips
        // all four branches.
        isFillStarted = true;




        // These checks have no once-per-drag guard, so hand1 is hidden again on every drag frame.
        if (gameObject.transform.name == "b11")
        {
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;

        }
        else if (gameObject.transform.name == "b22")
        {
            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;

        }

        else if (gameObject.transform.name == "b33")
        {


            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;


        }

        else if (gameObject.transform.name == "b44")
        {

            GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = false;


        }





        // The isPlaying check keeps the clip from restarting on every frame of the drag.
        if (gameObject.transform.name == "brush1" && !GameObject.Find("rubing").GetComponent<AudioSource>().isPlaying)
        {


            GameObject.Find("rubing").GetComponent<AudioSource>().Play();





        }






        // Raised after the position update, once per drag frame.
        if (ActionMoveEvent != null) ActionMoveEvent();
    }

    /// <summary>
    /// Called when the pointer is no longer dragging
    /// </summary>
    void OnMouseUp()
    {


        Cursor.visible = true;





        // Raised while the object is still at its release position, before the restore below.
        if (ActionUpEvent != null) ActionUpEvent();



        // The object always returns to where it was pressed, wherever it is released.
        gameObject.transform.position = GameManager.Instance.is_old_position;





        if (gameObject.transform.name == "brush1")
        {


            GameObject.Find("rubing").GetComponent<AudioSource>().Stop();





        }

















    }

    /// <summary>
    /// OnMouse events need an enabled collider, so enabling b22's BoxCollider is what lets it be
    /// dragged. hand2On and hand3On pass the turn to b33 and b44 the same way.
    /// </summary>
    public void hand1On()
    {

        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("airFill").GetComponent<AudioSource>().Stop();
        GameObject.Find("b22").GetComponent<BoxCollider>().enabled = true;


    }

    public void hand2On()
    {

        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("airFill").GetComponent<AudioSource>().Stop();
        GameObject.Find("b33").GetComponent<BoxCollider>().enabled = true;


    }

    public void hand3On()
    {

        GameObject.Find("hand1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("airFill").GetComponent<AudioSource>().Stop();
        GameObject.Find("b44").GetComponent<BoxCollider>().enabled = true;


    }

    public void hand4On()
    {
        GameObject.Find("airFill").GetComponent<AudioSource>().Stop();
        // b4 enables no next collider. Instead it moves Button12 to y 0.83 over one second.
        iTween.MoveTo(GameObject.Find("Button12"), iTween.Hash("y", 0.83f, "easetype", iTween.EaseType.easeInOutBounce, "time", 1));




    }
}
