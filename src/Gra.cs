using UnityEngine;
using UnityEngine.UI;
using System;

/// <summary>
/// Central pet state: stats, money, level, outfits and droppings, persisted through PlayerPrefs and
/// pushed to the HUD and PetController every frame.
/// </summary>
public class Gra : MonoBehaviour {
	public enum Pomieszczenie{Nieokreslony=0,Kuchnia=1,Lazienka=2,Salon=3,Sypialnia=4,Sklep=5,MiniGame=6};
	public Pomieszczenie Pokoj;
	public Text txtInfo;
	public Text ilePieniedzyTxt;
	public Text jakiPoziomTxt;
	private HUDController  hudController;

	private static Gra _Instance;
	
	public int ubranaCzapka;
	public int ubranaFryzura;
	public int ubranaTlo;
	public int stanLampka;
	
	public int ileWydalpieniedzy;
	public string fryzuraKupione = "00000000000";
	public string czapkaKupione  = "00000000000";
	
	public int kup;
	public int zjadlJuz;
	public int zerowanie;
	
	public int akcjaEnergia, akcjaCzysty, akcjaHumor, akcjaNajedzony;
	
	public float czasJ, czasE, czasC, czasH;
	public string godzinaczas;
	public string roznicaGodz, roznicaMin;
	public int iroznicaGodz,iroznicaMin,sumaminut;
	public bool przeliczglosy;
	public string godzinauzytkowania;
	
	public int jakiPoziom=1;
	public int ilePieniedzy=1000;
	public int energia=100;
	public int czysty=100;
	public int humor=100;
	public int najedzony=100;
	
	public float progczasuJ = 5;
	public float progczasuE = 6;
	public float progczasuC = 10;
	public float progczasuH = 7;
	public float progczasuKupa = 43200; //co 12h powinna byc kupa
	public string czaswyjscia="";
	public int mnoznik=60;
	
	protected bool BonusMycieAllowed=true;

	bool HidePetOnUpdate = false;
	
	public static Gra Instance 
	{ 
		get 
		{
		  if (_Instance == null)
		  {
			 _Instance = FindObjectOfType<Gra>();
		  } 
		  return _Instance; 
		}
	}

	// Use this for initialization
	void Start () {
		SprawdzPodpiecia();
		if (hudController!=null)
		{
			String npok=UstawieniaGry.Instance.NazwaPokoju(Pokoj);
			hudController.SetNazwaPokoju(npok);
			if (Pokoj!=Pomieszczenie.Kuchnia)
				hudController.HideIlosc();

			if (npok==String.Empty || npok==UstawieniaGry.Instance.NazwaPokoju(Pomieszczenie.Sklep))
				hudController.HideGora();
			else
				hudController.ShowGora();
		}	

	    przeliczglosy=true;
 
	   // The "pZapis" flag tells a first launch from a later one; on a first launch defaults are
	   // saved at once so an early quit still leaves a complete save.
	   if (PlayerPrefs.GetInt("pZapis")==1)
        {
            wczytajPreferencje();
            // A saved background of 0 is raised to 1, the same value a fresh game starts with.
            if (ubranaTlo<1)
                ubranaTlo=1;

        }
        else
        {
            ubranaCzapka=0;
            ubranaFryzura =0;
            ubranaTlo=1;
            zapiszPreferencje();//pierwszy raz nie wczytamy preferencji ale je zapiszemy by w razie losowego wyjscia z 
            PlayerPrefs.SetInt("pZapis", 1);
            PlayerPrefs.Save();

        }

	mnoznik=15;
// Only the second assignment takes effect, so mnoznik is 60 and the thresholds below are in
// seconds, e.g. progczasuJ = 5*60 = 300 s per point of hunger.
mnoznik=60;
	 progczasuJ = 5*mnoznik;
progczasuE = 6*mnoznik;
	 progczasuC = 30*mnoznik;
progczasuH = 11*mnoznik;
	}
	
	// Update is called once per frame
	void Update () {

			NormalizujParametry();
			OkreslLevel();
        // przeliczglosy is true after Start and after resuming from pause, so offline decay runs
        // once per return; PrzeliczParametryCzasuTla clears it.
        if (przeliczglosy) //Reset przeliczglosy =false; po wczytaniu stanu posatci.
            PrzeliczParametryCzasuTla();

            
			PrzeliczParametryCzasuRzeczywistego();

			 // to update pet decoration info
			SprawdzStanPostaci();
			
			if (HidePetOnUpdate)
			{
				HidePetOnUpdate = false;
				PetController.Instance.HidePetForScene();
			}
	}
	
	void FixedUpdate () {

			AktualizujHUD();

	}
	
	public void SprawdzPodpiecia() {
			if (hudController == null)
			{
				hudController = HUDController.Instance;
			}

	}
	
	public void SprawdzStanPostaci()
	{
		if(PetController.Instance!=null)
		{
			if (!PetController.Instance.GraczSieBawi)
			{
				if (energia<5)
					PetController.Instance.state_tired=true;
						
				if (humor<5)
					PetController.Instance.state_sad=true;
				else
				{	//Mamy OK statystyki czyscimy wszystkie Booleany
					if (energia>50 && humor>50)
						PetController.Instance.state_sad=false;
				
					//Mamy wszystko tragiczne
					else if (humor==0 && najedzony==0 && czysty==0)
					{
						PetController.Instance.state_sad=true;
						PetController.Instance.state_tired=true;
					}
					else
					if (humor<15 && najedzony<15 && czysty<15)
					{
						PetController.Instance.state_sad=true;
						PetController.Instance.state_tired=true;
					}
					else if (energia>60)				
						PetController.Instance.state_tired=false;
					else if (humor>60)				
						PetController.Instance.state_sad=false;
				}
		
			}//Nie sprawdzamy jak sie bawi

			PetController.Instance.SetCzysty(czysty);

			if (czysty<65)
				BonusMycieAllowed=true;


		}


		
	}
	
	public void AktualizujHUD()
	{
		if (ilePieniedzyTxt!=null)
			ilePieniedzyTxt.text=ilePieniedzy.ToString();
		if (jakiPoziomTxt!=null)
			jakiPoziomTxt.text=jakiPoziom.ToString();

			// update HUD info 
			if (hudController)
			{
				hudController.SetPieniadze("" + ilePieniedzy);
				hudController.SetLevel("" + jakiPoziom);
				hudController.SetEnergia(energia);
				hudController.SetHumor(humor);
				hudController.SetNajedzony(najedzony);
			}

		SprawdzKupy();
	}

	public void HidePetDelayed()
		{
			this.HidePetOnUpdate = true;
		}

	
	public void NormalizujParametry()
	{
		if (energia<0)
			energia=0;
		if (najedzony<0)
			najedzony=0;
		if (czysty<0)
			czysty=0;
		if (humor<0)
			humor=0;

		if (kup<0)
			kup=0;
		
		if (energia>100)
			energia=100;
		if (najedzony>100)
			najedzony=100;
		if (czysty>100)
			czysty=100;
		if (humor>100)
			humor=100;

		if (kup>6)
			kup=6;

		
	}

	/// <summary>
	/// Applies decay for the time the app was closed, using the timestamp stored by
	/// zapiszPreferencje.
	/// </summary>
	public void PrzeliczParametryCzasuTla()
	{
        if (przeliczglosy)
        {
		// An empty timestamp, as on a first launch, skips the offline recalculation and leaves
		// przeliczglosy set.
		if (czaswyjscia.Length>1)
		{
			przeliczglosy=false;
		DateTime czasstart = Convert.ToDateTime( czaswyjscia);
        DateTime czasteraz = Convert.ToDateTime(DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"));
        TimeSpan godziny = czasteraz-czasstart;

		godzinaczas=godziny.ToString();
		
				
		// TimeSpan.ToString only contains a "." when the gap is at least one day (or has a
		// fractional part), and then every stat drops to zero.
		if (godzinaczas.Contains("."))
		{
			//wieceej jak doba czyli 23:59:59 musimy tu zrobic skok go max czasu
			energia=0;
			najedzony=0;
			czysty=0;
			humor=0;
			sumaminut=0;

		}
		else
		{
		// The parts are read from an "hh:mm:ss" string, but the sum comes from the span itself: a
		// negative span, e.g. after the clock moved back, gives sumaminut <= 0.
		roznicaMin=godzinaczas.Split(':')[1];
		roznicaGodz=godzinaczas.Split(':')[0];
		iroznicaMin=int.Parse(roznicaMin);
		iroznicaGodz=int.Parse(roznicaGodz);
		sumaminut=(int)godziny.TotalMinutes;
		if (sumaminut>0)
		{//obliczamy ile czasu mialo nas nie byc i oddejmujemy go z parametrow naszej postaci bez obaw ze wyjdziemy do ujemnej
			//wartosci bo wzsystko sprawdzimy w NormalizujParametry();

			energia-=(int)Math.Round((double) sumaminut/progczasuE*mnoznik);
			najedzony-=(int)Math.Round((double) sumaminut/progczasuJ*mnoznik);
			czysty-=(int)Math.Round((double) sumaminut/progczasuC*mnoznik);
			humor-=(int)Math.Round((double) sumaminut/progczasuH*mnoznik);

			// With progczasuKupa = 43200 this gives one dropping per 720 minutes, e.g.
			// 720/43200*60 = 1.
			kup+=Mathf.FloorToInt((sumaminut/progczasuKupa)*mnoznik);//zwieksz parametry	


			//dodatkowo przesuwamy czasy ale tak by resztka (%) czasu znow powzbogacic postac w przypadku malego wyjscia
			if ((int)Math.Round((double) sumaminut/progczasuH*mnoznik)==0)
			{
				Debug.Log("nie mam co da do Hi!");
				czasH+=sumaminut*60;

			}
			else
			{
				czasH=0;
				Debug.Log("hmmm "+(int)Math.Round((double) sumaminut/progczasuH*mnoznik));
			}

			if ((int)Math.Round((double) sumaminut/progczasuC*mnoznik)==0)
			{
				Debug.Log("nie mam co da do czystosci!");
				czasC+=sumaminut*60;

			}
			else
			{
				czasC=sumaminut*mnoznik%progczasuC;
				Debug.Log("rzdziel = "+czasC);
				Debug.Log("hmmm "+(int)Math.Round((double) sumaminut/progczasuC*mnoznik));
			}

			if ((int)Math.Round((double) sumaminut/progczasuE*mnoznik)==0)
			{
				Debug.Log("nie mam co da do E!");
				czasE+=sumaminut*60;

			}
			else
			{
				czasE=0;
				Debug.Log("hmmm "+(int)Math.Round((double) sumaminut/progczasuE*mnoznik));
			}

			if ((int)Math.Round((double) sumaminut/progczasuJ*mnoznik)==0)
			{
				Debug.Log("nie mam co da do J!");
				czasJ+=sumaminut*60;

			}
			else
			{
				czasJ=0;
				Debug.Log("hmmm "+(int)Math.Round((double) sumaminut/progczasuJ*mnoznik));
			}

		}
		}
	// Lamp state 0 means the pet slept while the app was closed, so energy comes back: up to 10
	// minutes +20, 11–19 minutes +35, over 50 minutes +70; gaps of 20–50 minutes give nothing.
	if (stanLampka==0)
		{
		
			if ( sumaminut>0 && sumaminut<=10  )
			{
				energia+=20;//+=type  znaczy dodaj do tego samego
				najedzony=najedzony; //bez zmian
				czysty=czysty;		// bez zmian
			}
			else if ( sumaminut>10 && sumaminut<20)
			{
				energia+=35;//+=type  znaczy dodaj do tego samego
				najedzony-=20;
				czysty-=10;
			}
			else if (sumaminut>50)
			{	//jesli przespal ponad 50 min
				energia+=70;//+=type  znaczy dodaj do tego samego
				najedzony-=30;
				czysty-=15;

			}
		// Saving here also writes a new exit timestamp, so the same gap is not counted twice.
		zapiszPreferencje();//zapisz dane po zasnieciu (zamykanu app przed snem
		}
		}
		}
	}
	
	//czas rzeczywisty to czas pobytu postaci w grze. Po przekroczeniu progu czasu (skale mozna zmienic)
	//odejmujemy 1p. od parametru i liczymy czas od nowa
		public void PrzeliczParametryCzasuRzeczywistego()
	{
				
			czasC = czasC + 1.0f*Time.deltaTime;
			czasJ = czasJ + 1.0f*Time.deltaTime;
			czasH = czasH + 1.0f*Time.deltaTime;
			czasE = czasE + 1.0f*Time.deltaTime;

		bool doZapisu = false;

			if (czasC > progczasuC) 
			{
				czysty--;
				czasC=0;
				PlayerPrefs.SetInt("pCzysty",czysty);
				doZapisu = true;
			}
			
			if (czasH > progczasuH) 
			{
				humor--;
				czasH=0;
				PlayerPrefs.SetInt("pHumor",humor); 
				doZapisu = true;
			}
			
			if (czasE > progczasuE) 
			{
				// While the lamp is in state 0 (sleeping) energy rises instead of falling.
				if (stanLampka==0)
					energia++;
				else
					energia--;
					
				czasE=0;
				PlayerPrefs.SetInt("pEnergia",energia);
				doZapisu = true;
			}
			
			if (czasJ > progczasuJ) 
			{
				najedzony--;
				czasJ=0;
				PlayerPrefs.SetInt("pNajedzony",najedzony);  
				doZapisu = true;
			}
			
			// Several stats that tick in the same frame are flushed with a single Save.
			if (doZapisu)
			{
				PlayerPrefs.Save();
			}
	}
	
	
	// Metoda zabawy postaci obsluguje przyciski.
	public void clickGraK()
	{
		humor+=30;//+=type  znaczy dodaj do tego samego
		energia-=10;
		najedzony -=10;
		czysty-=10;
	}
	//Metoda dudniania postaci obsluguje przycski
	public void clickGraD()
	{
		humor+=100;//+=type  znaczy dodaj do tego samego
		energia-=30;
		czysty-=30;
		najedzony -=20;
	}
	//metoda karmienia postaci obsluguje przyciski
	//Wywolanie animowanie gryzienie
	public void clickNakarm()
	{
		energia+=30;//+=type  znaczy dodaj do tego samego
		najedzony+=30;
		zjadlJuz++;
		
		SprawdzCzySrac();

		Debug.Log("KARMIE");
		//animacja jedzenia
		PetController.Instance.state_eat= true; 
	}
	//Metoda karmienia postaci dla sklepu
	public void clickNakarmS()
	{
		humor+=30;//+=type  znaczy dodaj do tego samego
		energia+=30;//+=type  znaczy dodaj do tego samego
		najedzony+=30;
		zjadlJuz++;

		SprawdzCzySrac();
		
	}
	//Metoda czyszczenia postaci obsluguje przyciski
	public void clickUmyj()
	{
		humor+=30;//+=type  znaczy dodaj do tego samego
		
		BonusMycieAllowed=true;
		
		zapiszPreferencje();//by zapisac stan mycia
	}
	//wczytaj preferencje
	/*Metoda wczytuje z odczytuje preferencje. Wykorzystuje do tego obiekt nat PlayerPrefs
	*/
	public void wczytajPreferencje()
	{
		// Missing keys read as 0, so the stored stats need the first-launch save done in Start.
		ilePieniedzy = PlayerPrefs.GetInt("pilePieniedzy");
		czaswyjscia=PlayerPrefs.GetString("pCzaswyjscia");
		czysty=PlayerPrefs.GetInt("pCzysty");
		energia=PlayerPrefs.GetInt("pEnergia");
		najedzony=PlayerPrefs.GetInt("pNajedzony");
		humor=PlayerPrefs.GetInt("pHumor");
		ubranaCzapka=PlayerPrefs.GetInt("pubranaCzapka");
		ubranaFryzura=PlayerPrefs.GetInt("pubranaFryzura");
		ubranaTlo=PlayerPrefs.GetInt("pubranaTlo");
		stanLampka=PlayerPrefs.GetInt("pstanLampka");
		ileWydalpieniedzy=PlayerPrefs.GetInt("pileWydalpieniedzy");
		jakiPoziom=PlayerPrefs.GetInt("pjakiPoziom");
		kup=PlayerPrefs.GetInt("pkup");
		zjadlJuz=PlayerPrefs.GetInt("pzjadlJuz");
	}
		//zapisz preferencje
	/*Analogicznie jak wczytujemy przeferencje tak i zapisujemy, np. gdy gracz wyjdzie z gry,
	* umyje postac albo zmieni ubranko.
	*/
	public void zapiszPreferencje()
	{
	// The timestamp is written in a fixed format that PrzeliczParametryCzasuTla parses back with
	// Convert.ToDateTime.
	czaswyjscia=DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss");
PlayerPrefs.SetString("pCzaswyjscia",czaswyjscia);
			PlayerPrefs.SetInt("pCzysty",czysty);
			PlayerPrefs.SetInt("pEnergia",energia);
			PlayerPrefs.SetInt("pNajedzony",najedzony);
			PlayerPrefs.SetInt("pHumor",humor);

			PlayerPrefs.SetInt("pilePieniedzy",ilePieniedzy);
			PlayerPrefs.SetInt("pubranaCzapka",ubranaCzapka);
			PlayerPrefs.SetInt("pubranaFryzura",ubranaFryzura);
			PlayerPrefs.SetInt("pubranaTlo",ubranaTlo);
			PlayerPrefs.SetInt("pstanLampka",stanLampka);
			PlayerPrefs.SetInt("pileWydalpieniedzy",ileWydalpieniedzy);
			PlayerPrefs.SetInt("pjakiPoziom",jakiPoziom);
			PlayerPrefs.SetInt("pkup",kup);
			PlayerPrefs.SetInt("pzjadlJuz",zjadlJuz);
			PlayerPrefs.Save();
	}

	void OnApplicationQuit () 
	{
		//Kiedy grasz i wychodzisz z pokoju to sie zapisze w Grze wszytlko i wszystko bedziesz miec
		zapiszPreferencje();
	
	}
		
	
    /// <summary>
    /// Saving on pause stores the moment the app left; on resume the state is reloaded and offline
    /// decay is applied again.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
        zapiszPreferencje();
        }
        else
        {
        	przeliczglosy=true;
        wczytajPreferencje();
            
        }
      
    }
    //Mamy jakis progi jak idzie przejscie do innego lvl postaci
    //Metoda zwiekasza zmienna o jeden kolejny leveli i staram sie to zsynch z moje AnalyticTijakerem
    private void AwansujPostac()
    {
    	jakiPoziom++;	
		SocialTracker.Instance.LogEventAwansPostaci(jakiPoziom);
    }
    
    //czy mamy awansowac nasza posatc?
    //Sprawdza czy wydana kasa przekracza prog dla aktualnego poziomu.
	//Mamy progi leveli 1lvl = 100, 2 lvl = 200, 3lvl=300 itd
    private void OkreslLevel()	
    {
    	// Advances by at most one level per frame: with 250 spent, level 1 passes 100 this frame
    	// and level 2 passes 200 next frame, then stops at level 3.
    	float progKasy=100;
    	//jak masz 32000 wydanej wychodzi 320lvl
    	if (ileWydalpieniedzy> progKasy*jakiPoziom)
    		AwansujPostac();
    	 
    }


	public void ZalozCzapke(int CzapkaId)
	{
		ubranaCzapka = CzapkaId;
		zapiszPreferencje();
		PetController.Instance.ZalozCzapke(CzapkaId);
	}


	public void ZrobFryzure(int FId)
	{

		ubranaFryzura = FId;
		zapiszPreferencje();
		PetController.Instance.ZrobFryzure(FId);
	}

	public void WlaczLampke(int stan)
	{
		stanLampka=stan; //0=ON 1=OFF
		zapiszPreferencje();
		if (stan==0)
			PetController.Instance.SetSleeping(true);
		else
			PetController.Instance.SetSleeping(false);
	}

	public void SprawdzKupy()
	{
		PetController petController=PetController.Instance;
		
		// The count is capped at 1 before it reaches PetController, although NormalizujParametry
		// allows up to 6.
		if (kup>1)
		kup=1;
		
		if (petController!=null)
		{
			petController.SetIloscKup(kup);
		}
		
	}

	public void UsuniecieKupy(KupaKontroler K)
	{
			kup--;
			humor+=2;
	}
	//metoda zwieksza licznik kup
	public void ZrobionaKupa()
	{
		kup++;
		humor+=2;
		czysty-=20;
		
	}
	
	public void SprawdzCzySrac()
	{
		//kupa dopiero po kilku karmieniach
		if (zjadlJuz>3)
		{	
			PetController.Instance.ZrobKupe();
			zjadlJuz=0;
		}	
	}

}
