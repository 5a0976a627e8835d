/*
 * Start fills three small tables and then puts the Resources sprite "jedzenie/jedzenie_<nr>" on
 * its SpriteRenderer. The spawner sets nr before Start runs.
 */
using UnityEngine;


public class WczytajJedzenieSprite : MonoBehaviour {
	
	public int nr;

	public int jakiejedzenie;
	
	public int [] tabJedzeniecena = new int[10];
	public string [] tabJedzenieopis = new string[10];
	public int [] tabJedzenieile= new int[10];
	
	// Use this for initialization
	void Start () {
		// Only indices 1 to 5 are filled. Index 0 and 6 to 9 keep their defaults of 0 or null.
		tabJedzeniecena [1] = 5;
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
		
		if (jakiejedzenie < 1)
			jakiejedzenie = 1;

		// If no resource matches that path, the cast yields null and the renderer shows no sprite.
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load ("jedzenie/jedzenie_" + nr, typeof(Sprite)) as Sprite;
	}





	void Update () {
	}
	void OnMouseDown()
	{
		Debug.Log(" kUPUJE = " + nr);
	}
	public void zapiszKupione(int rodzaj, string dane, int cena)
	{
	}

	public int wczytaj(int rodzaj, string dane, int cena){
		return 0;
	}
}
