/*
 * Lets the object be dragged with the mouse while Active. The grab offset is kept so the object
 * moves with the cursor without jumping to it.
 */
using UnityEngine;

public class Dragable : MonoBehaviour
{

    public bool Active;

    public bool OnBoard;

    public string PrefabName;

    private Vector3 lastPosition;

    private int touchEndedCount;

    // Odległość obiektu od kursora
    private Vector3 offset;
    private Vector3 screenPoint;

    // Use this for initialization
    void Start()
    {
        Active = true;
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        if (Active)
        {
            Vector3 currPosition = transform.position;



            // Odległość obiektu od kamery
            screenPoint = Camera.main.WorldToScreenPoint(currPosition);


            // Odległość obiektu od kursora
            offset = currPosition - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));


        }

    }
    void OnMouseDrag()
    {
        if (Active)
        {

            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;

            transform.position = curPosition;

        }
    }

    void OnMouseUp()
    {
        Debug.Log("pusczam");
        if (Active)
        {
            if (!OnBoard)
            {
            }

        }
    }


}
