/*
 * Logs physics and mouse events for testing. Each trigger entry adds one to a counter that Update
 * writes into a text field every frame. Each click lowers the sprite's alpha by 0.1.
 */
using UnityEngine;
using UnityEngine.UI;

public class Test : MonoBehaviour {
    #region Variables
    SpriteRenderer spriteRenderer;
    /// <summary>
    /// Must be assigned in the inspector, because Update reads it every frame.
    /// </summary>
    public Text txtInfo;

    public int ilezjadl;
    public float ilezeszlo=1;
    #endregion
    // Use this for initialization
    void Start () {
        Debug.Log("S");
    }

    // Update is called once per frame
    void Update () {
        txtInfo.text = "Ile zjadł :" + ilezjadl;

    }




    void OnMouseDown()
    {
        // this object was clicked - do something
        Debug.Log(" KLIK ");

        
        // The fade starts from 1 and goes down in steps of 0.1, stopping once the value is no
        // longer positive.
        if (ilezeszlo > 0)
        {
            ilezeszlo = ilezeszlo - 0.1f;
            gameObject.GetComponent<SpriteRenderer>().color = new Color(1f, 1f, 1f, ilezeszlo);
        }
    }

    void OnCollisionExit2D(Collision2D col)

    {
        Debug.Log("Kol exit");

    }

    void OnCollisionStay2D(Collision2D col)
    {

        Debug.Log("Kol stay");

    }

    void OnCollisionEnter2D(Collision2D col)
    {

        Debug.Log("Enter");

    }



    void OnTriggerExit2D(Collider2D other)
    {
        Debug.Log("CC3");

    }

    void OnTriggerStay2D(Collider2D other)
    {
        Debug.Log("CC2");

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        Debug.Log("CC1");
        // Only trigger entries are counted; the collision callbacks just log.
        ilezjadl++;
    }


}
