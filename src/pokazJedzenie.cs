/*
 * Lays out a column of five food items. Start fills price, description and amount tables at
 * indices 1 to 5 and spawns the jedzenie prefab five times at x −1.8, each clone tagged with its
 * number. It then writes the five prices into text fields c1 to c5.
 */
using UnityEngine;
using UnityEngine.UI;

public class pokazJedzenie : MonoBehaviour {

	public Text c1;
	public Text c2;
	public Text c3;
	public Text c4;
	public Text c5;
	public GameObject jedzenie;
	

	public float yS;
	public float xS=-3;
	private float ileY = -1.2f;

	public int [] tabJedzeniecena = new int[10];
	public string [] tabJedzenieopis = new string[10];
	public int [] tabJedzenieile= new int[10];
	

	// Use this for initialization
	void Start () {
		tabJedzeniecena[1] = 5;
		tabJedzenieopis [1] = "kaszanka1";
		tabJedzenieile [1] = 25;
		
		tabJedzeniecena [2] = 6;
		tabJedzenieopis [2] = "kaszanka2";
		tabJedzenieile [2] = 26;
		
		tabJedzeniecena [3] = 7;		
		tabJedzenieopis [3] = "kaszanka3";
		tabJedzenieile [3] = 27;
		
		tabJedzeniecena [4] = 8;
		tabJedzenieopis [4] = "kaszanka4";
		tabJedzenieile [4] = 28;
		
		tabJedzeniecena [5] = 9;
		tabJedzenieopis [5] = "kaszanka5";
		tabJedzenieile [5] = 29;

		// These assignments replace any inspector values of xS and yS.
		xS = -1.8f;
		yS = 2.5f;

		// yS += ileY runs before each spawn, so starting from 2.5 with a step of −1.2 the items
		// land at y 1.3, 0.1, −1.1, −2.3 and −3.5.
		GameObject child0 = Instantiate(jedzenie, new Vector2(xS,(yS+=ileY)), Quaternion.Euler(0,0,0));
		// nr is set right after Instantiate, before the clone's Start runs, so the clones load
		// sprites jedzenie_1 to jedzenie_5.
		child0.GetComponent<WczytajJedzenieSprite>().nr = 1;

		GameObject child1 = Instantiate(jedzenie, new Vector2(xS,(yS+=ileY)), Quaternion.Euler(0,0,0));
		child1.GetComponent<WczytajJedzenieSprite>().nr = 2;
		
		GameObject child2 = Instantiate(jedzenie, new Vector2(xS,(yS+=ileY)), Quaternion.Euler(0,0,0));
		child2.GetComponent<WczytajJedzenieSprite>().nr = 3;

		GameObject child3 = Instantiate(jedzenie, new Vector2(xS,(yS+=ileY)), Quaternion.Euler(0,0,0));
		child3.GetComponent<WczytajJedzenieSprite>().nr = 4;

		GameObject child4 = Instantiate(jedzenie, new Vector2(xS,(yS+=ileY)), Quaternion.Euler(0,0,0));
		child4.GetComponent<WczytajJedzenieSprite>().nr = 5;

		// Adding an empty string turns each price into text, so 5 becomes "5".
		c1.text = tabJedzeniecena[1]+"";
		c2.text = tabJedzeniecena[2]+"";
		c3.text = tabJedzeniecena[3]+"";
		c4.text = tabJedzeniecena[4]+"";
		c5.text = tabJedzeniecena[5]+"";


	}
	
	// Update is called once per frame
	void Update () {
	
	
	}
}
