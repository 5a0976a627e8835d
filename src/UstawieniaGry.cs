using UnityEngine;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

/// <summary>
/// Kontrolek ustawien pokoi.
/// 
/// Do tego kontrolera nie musisz się podpinać, sam się podczepia jako singleton
/// </summary>
public class UstawieniaGry : MonoBehaviour {

	#region Singleton

	private static UstawieniaGry _Instance;
	public static UstawieniaGry Instance
	{
		get
		{
			if (_Instance == null)
			{
				_Instance = FindObjectOfType<UstawieniaGry>();
			}
			return _Instance;
		}
	}

	#endregion

	#region NazwyPomieszczen

	/// <summary>
	/// Zwraca nazwę pomieszczenia w grze, nie w systemie
	/// </summary>
	public string NazwaPokoju(Gra.Pomieszczenie pokoj) {
		switch (pokoj) {
			case Gra.Pomieszczenie.Kuchnia:
				return "KITCHEN";
			case Gra.Pomieszczenie.Lazienka:
				return "BATHROOM";
			case Gra.Pomieszczenie.Salon:
				return "DINNER";
			case Gra.Pomieszczenie.Sypialnia:
				return "BEDROOM";
			case Gra.Pomieszczenie.Sklep:
				return "SHOPPING";
			case Gra.Pomieszczenie.MiniGame:
			return "MEMO GAME";
			default:
				return string.Empty;
		}
	}

	#endregion

	#region Porzadek pomieszczeń

	public List<string> KolejnoscPokoi = new List<string>();

	/// <summary>
	/// Zwraca nazwę kolejnego pokoju do wczytania
	/// </summary>
	/// <returns>Nazwa kolejnego pokoju</returns>
	public string NastepnyPokoj()
	{
		// Order is taken from KolejnoscPokoi; a scene not listed gives null. The last room wraps
		// to the first.
		int pos = KolejnoscPokoi.IndexOf(Application.loadedLevelName);
		
		if (pos != -1)
		{
			if (pos + 1 <= KolejnoscPokoi.Count - 1)
			{
				return KolejnoscPokoi[pos + 1];
			}
			return KolejnoscPokoi[0];
		}
		return null;
	}

	/// <summary>
	/// Wraps from the first room to the last; returns null when the current scene is not listed.
	/// </summary>
	public string PoprzedniPokoj()
	{
		int pos = KolejnoscPokoi.IndexOf(Application.loadedLevelName);
		
		if (pos != -1)
		{
			if (pos - 1 >= 0)
			{
				return KolejnoscPokoi[pos - 1];
			}
			return KolejnoscPokoi[KolejnoscPokoi.Count-1];
		}
		return null;
	}

	/// <summary>
	/// Bezpieczna metoda do wczytaywania nowego poziomy na podstawie kolejnosci w ustawieniac
	/// Wymaga wczytania dodatowej sceny co może zająć chwile.
	/// </summary>
	public void WczytajNastepnyPokoj()
	{
		WczytajLevel(NastepnyPokoj());
	}

	public void WczytajPoprzedniPokoj()
	{
		WczytajLevel(PoprzedniPokoj());
	}

	#endregion

	#region Wczytywanie pokoi

	/// <summary>
	/// When set, every room change first asks for confirmation; the text is cleared after each
	/// scene load, so each scene must set it again.
	/// </summary>
	public string ExitDialogText = string.Empty;	//< W razie nie pustej strony, pokazuje ostrzezenie przy wychodzeniu z gry

	private string NazwaToJump;
	public void WczytajLevel(string Nazwa)
	{

		if (ExitDialogText != string.Empty)
		{
			// The target is stored because the OK callback takes no arguments.
			NazwaToJump = Nazwa;

			PopupWindowControler PU = PopupWindowControler.PopUpBigText (ExitDialogText, null);
			
			PU.ShowCloseButton(null);
			PU.ShowNOButtonAsClose();
			PU.ShowOKButton (CallbackOK);
		}
		else
		{
			WczytajLevelInner(Nazwa);
		}
	}

	void CallbackOK()
	{
		Debug.Log("CallbakcOK");
		WczytajLevelInner(NazwaToJump);
	}


	/// <summary>
	/// Turns the lamp on before loading.
	/// </summary>
	void WczytajLevelInner(string Nazwa)
	{
		Gra gra = Gra.Instance;
		gra.WlaczLampke(1);
		SceneManager.LoadScene(Nazwa);
	}

	void OnLevelWasLoaded(int level) {
		PetController.Instance.ShowPet();
		ExitDialogText = string.Empty;
	}

	#endregion
}
