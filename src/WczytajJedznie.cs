using UnityEngine;

public class WczytajJedznie : MonoBehaviour {

	public int typPrzycisku;
	public int wynikPrzycisk;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}
	/// <summary>
	/// Stores the button type on click so it can be polled.
	/// </summary>
	void OnMouseDown()
	{
		wynikPrzycisk=typPrzycisku;
		Debug.Log (" Typ przycisku = " + wynikPrzycisk);
	}
}
