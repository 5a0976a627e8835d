using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Skrypt odpowiada za mini kontroller głodu
/// </summary>
public class Wczytajsprite : MonoBehaviour {

	public GameObject StrzalkaPrawo;
	public GameObject StrzalkaLewo;

	public int rodzajwcisniecia;
	public Dolklawisz dolkl;
	
	public int klik ;
	public int dKlawisz ;
	
	public int ilezjadl;
	public bool Active;
	public bool OnBoard;
	public string PrefabName;
	
	public int jakispritewczytany;
	public int jakispritecwczytac;
	public int jestJedzenie; // sprawdzamy czy jest jakies
	private int pozycjijedzenia; // sprawdzamy czy jest jakies

	private Vector3 initialPosition;
	private Vector3 lastPosition;
	private int touchEndedCount;
	private float JedzenieStayTime;	//< Czas przez ktory jedzenie bylo trzymane nad pyszczkiem zwierzaka
	private bool jedzenieNadPyszczkiem;

	public Transform KoszykSklepowy;

	private Vector3 offset;
	private Vector3 screenPoint;

	/// <summary>
	/// Counts from 1 to match the file numbering.
	/// </summary>
	public int jakiejedzenie=1; // plik idzie od 1 :  nie pamietam czemu tak bo miec nr pliku to zbędny pipiś a wygodnie użyć 0 do liczenia :-)
	public int maxjedzenia=4;

	private int jedzenieIdx = -1;



	#region Funkcje

	void Start () {
				maxjedzenia=5;

		initialPosition = new Vector3 (transform.position.x, transform.position.y, -1);

		Active = true;
		jestJedzenie = 0;

		dKlawisz = 1;
		klik = 1;

		WyswietlAktualne();

	}

	/// <summary>
	/// Counts how many food kinds the player owns; with none, the food button and arrows are hidden
	/// and the shop basket animates to draw attention.
	/// </summary>
	private void StanyZerowe()
	{
		Jedzenie jedzenie = Jedzenie.Instance;
		// Skipped when no Jedzenie instance exists in the scene.
		if(jedzenie is Jedzenie) // wowczas ten skrypt jest aktywny
		{
			
			pozycjijedzenia=0;
			
			jedzenie.WczytajJedzenie();
			
			foreach(int ilosc in jedzenie.Stan)
			{
				if(ilosc > 0)
				{
					pozycjijedzenia++;
				}
			}
			
			// wyłączenie przycisku z jedzeniem, jeżeli nie posiadamy żadnego jedzenia
			if(pozycjijedzenia == 0)
			{
				gameObject.SetActive(false);
				
				StrzalkaLewo.SetActive(false); 
				StrzalkaPrawo.SetActive(false); 
				
				HUDController.Instance.SetIlosc(string.Empty); 
				
				NamolnyKoszyk(true);
			}
			else
			{
				gameObject.SetActive(true);
				
				StrzalkaLewo.SetActive(true); 
				StrzalkaPrawo.SetActive(true); 
				
				NamolnyKoszyk(false);
			}
		}
	}

	private void NamolnyKoszyk(bool Namolny)
	{
		Animator KoszykAnimator = KoszykSklepowy.GetComponent<Animator>();
		KoszykAnimator.SetBool ("Namolny", Namolny);
	}

	private void WyswietlAktualne()
	{
		// After refreshing, shows the first food kind with a positive stock.
		StanyZerowe();

        Jedzenie.Instance.WczytajJedzenie();
        for (int i = 0; i < Jedzenie.Instance.Stan.Length; i++)
        {
            if (Jedzenie.Instance.Stan[i] > 0)
            {
                WczytajSprite(i);
                break;
            }
        }
	}

    /// <summary>
    /// Remembers idx so next and previous continue from the shown food.
    /// </summary>
    private void WczytajSprite(int idx)
    {
        Texture2D TXTR = Jedzenie.Instance.Txtrs[idx];

        gameObject.GetComponent<SpriteRenderer>().sprite = Sprite.Create(TXTR, new Rect(0, 0, TXTR.width, TXTR.height), new Vector2(0.5f, 0.5f));
		HUDController.Instance.SetIlosc ("x" + Jedzenie.Instance.Stan[idx].ToString());
        jedzenieIdx = idx;
    }

	#endregion
	#region OnClick

	/// <summary>
	/// Nie w kontekście kliknięcia w przycisk
	/// Metoda wywoływana do zmiany na kolejny sprite
	/// </summary>
	public void OnClickNastepne()
	{
		Debug.Log("OnClickNastepne");

		Jedzenie.Instance.WczytajJedzenie();

        // Searches forward from the next index and wraps to 0; if nothing is owned, the sprite
        // stays as it was.
        int i = jedzenieIdx + 1;
        
        bool Found = false;
        for (int cr = i; cr < Jedzenie.Instance.Stan.Length; cr++)
        {
            if (Jedzenie.Instance.Stan[cr] > 0)
            {
                WczytajSprite(cr);
                Found = true;
                break;
            }
        }

        if (!Found) // jeżeli nic nie znalazł wczytuje od zera
        {

            i = 0;
            for (int cr = i; cr < Jedzenie.Instance.Stan.Length; cr++)
            {
                if (Jedzenie.Instance.Stan[cr] > 0)
                {
                    WczytajSprite(cr);
                    Found = true;
                    break;
                }
            }
        }
	}

	/// <summary>
	/// Nie w kontekście kliknięcia w przycisk
	/// Metoda wywoływana do zmiany na poprzedni sprite
	/// </summary>
	public void OnClickPoprzednie()
	{
		Debug.Log("OnClickPoprzednie");

		Jedzenie.Instance.WczytajJedzenie();

        // Starts below the current index, wrapping from 0 to the end; the second pass covers
        // indices above the start point.
        int i = jedzenieIdx - 1;
        if (i < 0)
        {
            i = Jedzenie.Instance.Stan.Length - 1;
        }

        bool Found = false;
        for (int cr = i; cr >= 0; cr--)
        {
            if (Jedzenie.Instance.Stan[cr] > 0)
            {
                WczytajSprite(cr);
                Found = true;
                break;
            }
        }

        if (!Found) // jeżeli nic nie znalazł wczytuje od końca
        {
            for (int cr = Jedzenie.Instance.Stan.Length - 1; cr > i; cr--)
            {
                if (Jedzenie.Instance.Stan[cr] > 0)
                {
                    WczytajSprite(cr);
                    break;
                }
            }
        }

	}

	void OnMouseDown()
	{
		rodzajwcisniecia=1;
		
		Debug.Log("--------------------------");
		
		Debug.Log(PetController.Instance);
		PetController.Instance.UsmiechBedzieJadl();
				
		if (Active)
		{
			Vector3 currPosition = transform.position;
			
			//Convert world position to screen position.
			screenPoint = Camera.main.WorldToScreenPoint(currPosition);
			// Keeps the grab offset so the food does not jump to the cursor centre.
			offset = currPosition-Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		}
	}

	void OnMouseDrag()
	{
		
		rodzajwcisniecia=2;  // przenosimy jedzenie
		
		if (Active)
		{
			Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y,screenPoint.z);
			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			transform.position = curPosition;
			
		}
	}

	void OnMouseUp()
	{
		Debug.Log("ilezjadl: " + ilezjadl);
		
		if(!PetController.Instance.GraczSieBawi)
		{
		}
		
		rodzajwcisniecia=3;  // puszczamy jedzenie
		Active = true;
		
		// The food always snaps back; it is eaten only if it was over the mouth on release.
		transform.position = initialPosition; //resetujemy puszczone jedzenie
		
		Debug.Log ("pusczam");
		
		if (jedzenieNadPyszczkiem) {
			JedzenieRzeczy();
		}
	}

	#endregion
	#region ZderzenieJedzenia

	/// <summary>
	/// Leaving a collision with the mouth clears the over-mouth flag, as the trigger exit does.
	/// </summary>
	void OnCollisionExit2D(Collision2D other)

	{
		if(Active && other.gameObject.name == "Pyszczek")
			jedzenieNadPyszczkiem = false;
		
	}

	void OnCollisionStay2D(Collision2D col)
	{
		Debug.Log("Kol stay");

		
	}

	void OnCollisionEnter2D(Collision2D other)
	{
		if(Active && other.gameObject.name == "Pyszczek")
			jedzenieNadPyszczkiem = true;
	}



	void OnTriggerStay2D(Collider2D other) { }

	void OnTriggerEnter2D(Collider2D other) 
	{
		if(Active && other.name == "Pyszczek")
			jedzenieNadPyszczkiem = true;

	}

	void OnTriggerExit2D(Collider2D other) {
		if(Active && other.name == "Pyszczek")
			jedzenieNadPyszczkiem = false;
	}

	#endregion

	/// <summary>
	/// Co robi z jedzeniem gdy zostanie nakarmione zwierzaczek
	/// </summary>
	public void JedzenieRzeczy() 
	{
		// Order matters: consume first, then refresh the display so the count and sprite reflect
		// the new stock before saving.
		JedzenieStayTime = 0;
		
		Debug.Log("Jedzenie");

		GameObject go = GameObject.FindGameObjectWithTag("DefaultAudio");
		if (go != null)
			go.GetComponent<AudioSource>().Play();
		
		Jedzenie.Instance.Zjedzone(jedzenieIdx);
		
        WyswietlAktualne();
		
		jakiejedzenie--;
		
		dKlawisz = 1;
		klik = 1;
		
		// Overwritten two lines below by initialPosition.
		transform.position = new Vector2 (0f, -4.13f);	// resetujemy jedzenie
		
		Gra.Instance.clickNakarm ();	// zwiększenie humory
		Gra.Instance.zapiszPreferencje ();	// zapisuje ilość zdrowia, energii itp.
		
		transform.position = initialPosition;

		ilezjadl++;
	}
}
