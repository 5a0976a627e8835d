using UnityEngine;

/// <summary>
/// Scroll button for the clothes list.
/// </summary>
public class Dolklawisz : MonoBehaviour {

	// Use this for initialization
	void Start () {
	

	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public Wczytajsprite wczytaj; //obiekt MenuScrollView, którego skrypt ma być uruchomiony

	public int  typPrzycisku;  //do wyboru akcji, czy ma być
	//// dolny przycisk - inkrementujący (pokaż następne ubrania), czy górny - dekrementujący (pokaż poprzednie ubrania);
	//// prawy: 1-dol, 2 góra

	public int  wynikPrzycisk;

	public int klik;

	void OnMouseDown()
		{
        // 1 shows the next items; any other value shows the previous ones.
        if (typPrzycisku==1) 
			{ 	
				wczytaj.OnClickNastepne();
			}		
			else
			{ 				
				wczytaj.OnClickPoprzednie();
			}

		}
}
