using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Kontroler widoku informacyjnego.
/// 
/// Zarządza całym HUDem. Startuje go, przełancza na poziomy itp.
/// Posiada wszystkie funkcje na wyświetlanie danych z gry
/// </summary>
public class HUDController : MonoBehaviour {

	/// <summary>
	/// Set in Awake; the object persists across scenes, so the most recently woken HUD wins.
	/// </summary>
	public static HUDController Instance { get; private set; }

	#region Podępienia do Unity

	private Text NazwaPokojuText;

	private Text PieniadzeText;
	private Animator PieniadzeCoin;
	private Text LevelText;
	private Text IloscText;

	private Image WskaznikEnergii;
	private Image WskaznikHumoru;
	private Image WskaznikNajedzenia;

	private Camera Kamera;

	/// <summary>
	/// Looks up the child references at once so other scripts can call the setters before Start
	/// runs.
	/// </summary>
	private void Awake()
	{
		Instance = this;
		DontDestroyOnLoad(this);
		SprawdzPodpiecia();
	}

	private void Start()
	{
		SprawdzPodpiecia();
	}
	
	/// <summary>
	/// Sprawdza podpiecia do tekstow, obejkctow za malo by helper robic i nie jest to wymagane
	/// Dzieki temu za kazdym razem mozem sprawdzic czy jest konieczne, czy granica jest null (jest zawsze null przy starcie)
	/// </summary>
	protected void SprawdzPodpiecia()
	{
		if (WskaznikEnergii == null)
		{
			WskaznikEnergii = transform.Find("PasekGorny/Wskazniki/Energia/Wypelnione").GetComponent <Image>();
			WskaznikHumoru = transform.Find("PasekGorny/Wskazniki/Humor/Wypelnione").GetComponent <Image>();
			WskaznikNajedzenia = transform.Find("PasekGorny/Wskazniki/Najedzenie/Wypelnione").GetComponent <Image>();
			
			NazwaPokojuText = transform.Find("Gora/NazwaPokoju").GetComponent<Text>();
			IloscText = transform.Find("Ilosc").GetComponent<Text>();
			PieniadzeText = transform.Find("PasekGorny/Wskazniki/Kasa/Tekst").GetComponent<Text>();
			PieniadzeCoin = transform.Find("PasekGorny/Wskazniki/Kasa/Tlo").GetComponent<Animator>();
			LevelText = transform.Find("PasekGorny/Wskazniki/Level/Tekst").GetComponent<Text>();
		}

		// A new scene brings a new main camera, so the canvas camera is rebound whenever the
		// reference has been lost.
		if (Kamera == null)
		{
			Camera cam = Camera.main;
			GetComponent<Canvas>().worldCamera = cam;
			Kamera = cam;
		}
	}

	/// <summary>
	/// Wywoływany w przypadku załadowania poziomu w czasie gry.
	/// Tutaj mozesz znajdowac rzeczy które wymagaja nowej sceny.
	/// </summary>
	void OnLevelWasLoaded(int Poziom)
	{
		SprawdzPodpiecia();

		ShowGora();
	}

	#endregion

	#region Widocznosc

	/// <summary>
	/// Cached state lets repeated Show/Hide calls skip the Find lookup.
	/// </summary>
	bool GoraWidoczna = true;

	public void HideGora()
	{
		if(!GoraWidoczna) return;
		
		transform.Find("Gora").gameObject.SetActive(false);
		GoraWidoczna = false;
	}

	public void ShowGora()
	{
		if(GoraWidoczna) return;
		
		transform.Find("Gora").gameObject.SetActive(true);
		GoraWidoczna = true;
	}

	#endregion


	#region Ogólne

	public void SetNazwaPokoju(string nazwa)
	{
		if (this.NazwaPokojuText != null)
		{
			NazwaPokojuText.text = nazwa;
		}
	}

	#endregion

	#region Pieniadze

	/// <summary>
	/// The coin animation is skipped when the old text is "000", so the first value set does not
	/// animate; an unchanged value does nothing.
	/// </summary>
	public void SetPieniadze(string pieniadze)
	{
        if (this.PieniadzeText != null && PieniadzeText.text != pieniadze)
        {
            if (PieniadzeText.text != "000")
            {
                PieniadzeCoin.SetTrigger("Zmiana");
            }

            PieniadzeText.text = pieniadze;
        }

	}

	#endregion

	#region Level

	public void SetLevel(string level)
	{
		if (this.LevelText != null)
		{
			LevelText.text = level;
		}
	}

	#endregion

	#region Ilość pozostałego jedzenia

	/// <summary>
	/// Always makes the counter visible, even for an empty string.
	/// </summary>
	public void SetIlosc(string wpis)
	{
		ShowIlosc();
		IloscText.text = wpis;
	}

	public void HideIlosc()
	{
		if(IloscText != null)IloscText.gameObject.SetActive(false);
	}
    
    public void ShowIlosc()
	{
		if(IloscText != null)IloscText.gameObject.SetActive(true);
	}

	#endregion

	#region Wskaźniki

	/// <summary>
	/// Takes a percentage: 50 gives fillAmount 0.5; values outside 0-100 are not clamped.
	/// </summary>
	public void SetEnergia(int EnergiaProcent)
	{
        WskaznikEnergii.fillAmount = EnergiaProcent / 100f;	
	}	

	public void SetHumor(int Procent)
	{
		WskaznikHumoru.fillAmount = Procent / 100f;
	}

	public void SetNajedzony(int Procent)
	{
		WskaznikNajedzenia.fillAmount = Procent / 100f;
	}

	#endregion
}
