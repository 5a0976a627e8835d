/*
 * Shows and edits one field of Gra.Instance through reflection. The field is chosen by this
 * object's name, which must match a public field of Gra. The Naglowek child shows the name, and
 * Wartosc shows the value, refreshed every frame. ChangeVal, Increment5 and Decrement5 add an
 * amount and write the result back.
 */
using UnityEngine;

public class DebugPanel : MonoBehaviour {
     
    private float Val;
    private UnityEngine.UI.Text ValField;
    
    // Use this for initialization
    void Start () {

        ValField =  transform.Find("Wartosc").GetComponent < UnityEngine.UI.Text>();

        transform.Find("Naglowek").GetComponent<UnityEngine.UI.Text>().text = name;

    }
	
	// Update is called once per frame
	void Update () {

        ValField.text = GetVal().ToString();

    }


    float GetVal()
    {
        string ValName = gameObject.name;

        Gra Gra = Gra.Instance;
        // GetField finds public fields only. The value is parsed as a float from its ToString
        // text.
        object ValObj = Gra.GetType().GetField(ValName).GetValue(Gra);

        Val = float.Parse(ValObj.ToString());
        return Val;
    }


    public void ChangeVal(float oIle)
    {
        string Nazwa = gameObject.name;
        ZmienParametrFloat(Nazwa, oIle);
    }

    public void Increment5(float ile=5f)
    {


        string Nazwa = gameObject.name;
        ZmienParametrFloat(Nazwa, ile);
    }
    public void Decrement5(float ile = 5f)
    {


        string Nazwa = gameObject.name;
        ZmienParametrFloat(Nazwa,  -ile);
    }



    private void ZmienParametrFloat(string Nazwa, float oIle)
    {
        Gra Gra =  Gra.Instance;

        float currVal = GetVal();

        // The sum is floored and stored as an int. For example, 7 + 5 gives 12, and 7 - 0.5 gives
        // 6.
        int nowaWartosc = Mathf.FloorToInt(currVal + oIle);


        Debug.Log(Nazwa);
        Gra.GetType().GetField(Nazwa).SetValue(Gra, nowaWartosc);
    }
    }
