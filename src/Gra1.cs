/*
 * Runs a 4x4 memory minigame. Start deals each value 1 to 8 twice into kwadraty, and every
 * Gra1_karta reads its own cell from it. Each card click goes through ObroconoKarte, which counts
 * the open cards still in play and then either compares a pair or closes the extra cards. Matches
 * and misses change stats on the shared Gra instance. When no card is left in play, the try count
 * sets a coin bonus and a popup restarts the scene.
 */
using UnityEngine;
using System;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Gra1 : MonoBehaviour {
	public int maxX = 4;
	public int maxY = 4;
	/// <summary>
	/// Filled in Start after the deal. Every pass over the cards in this class walks this array, so
	/// only objects tagged KartaMemo take part.
	/// </summary>
	protected GameObject[] Karty;
	public int klik1;
	public int klik2;
	
	public int ileklikow;
	public bool ukryjwszystkiekarty;
	public int ileukryl;
	public int liczbapunktow;
	public int liczbapunktowujemnych;
	private int liczbaprob =0;
	private int maxprob = 25;
	private int bonus1 = 12;
	private int bonus2 = 18;
	
	public int ilekwadratow;
	public int ilezostalo;
	public int niewylaczzgry;
	public int wylaczzgry;
	
	public bool wylosowano;
	public int ktorakarta;
	public int tmplicznik;
	public int[] statuskarty = new int [16];
	public int[] karty = new int [10];
	/// <summary>
	/// Card value per cell, indexed [x,y] with both running from 1 to 4; row and column 0 stay
	/// unused.
	/// </summary>
	public int[,] kwadraty = new int[10,10];
	public int infoX;
	public int infoY=1;
	public int l1=2;
	public int l2=2;
	public int l3=2;
	public int l4=2;
	public int l5=2;
	public int l6=2;
	public int l7=2;
	public int l8=2;

	public Image PasekPostepu;
	
	public int ilekart = 16; // 4x4 -> 16

	// Use this for initialization
	void Start () {
		RozlosujKarty();
		Karty=GameObject.FindGameObjectsWithTag("KartaMemo");

        Gra.Instance.HidePetDelayed();
		

	}
	
	public void ObroconoKarte(Gra1_karta ObroconaKarta)
	{


		int ileWybranych=0;
		foreach( GameObject obj_ in Karty)
		{
			Gra1_karta gc = obj_.GetComponent<Gra1_karta>();
			// A card counts while it is open and not yet removed. pokazKart clears ukrytakarta
			// before this call, so the clicked card is included.
			if (!gc.ukrytakarta && !gc.wylaczzgry)
				ileWybranych++;
		}
		if (ileWybranych<=1)
		{
		}
		else if (ileWybranych==2)
		{
			SprawdzParzystosc();
		}
		else if (ileWybranych>2)
		{	
			// Three open cards means a missed pair was left open. For example, after a 3 and a 5
			// miss, clicking a third card closes the 3 and the 5 and keeps only the new card,
			// which is matched by its coordinates.
			ZakryjWszystkieOdkryte(ObroconaKarta.kartaX,ObroconaKarta.kartaY);
		}
	}
	
	public void RozlosujKarty()
	{
	
		karty[1]=2;
		karty[2]=2;
		karty[3]=2;
		karty[4]=2;
		karty[5]=2;
		karty[6]=2;
		karty[7]=2;
		karty[8]=2;
		maxY=4;
		
		while (ilekart>0)
		{
			tmplicznik++;
			// Range excludes 9, so values run from 1 to 8. A value is placed only while it has
			// copies left, filling cells along each row: infoX runs 1 to 4, then wraps and infoY
			// moves on.
			ktorakarta=UnityEngine.Random.Range(1,9);
			if (karty[ktorakarta]>0)
			{

				infoX++;
				if (infoX==5)
				{
					
					infoX=1;
					infoY++;
				}
				kwadraty[infoX,infoY]=ktorakarta;
				karty[ktorakarta]--;
				ilekart--;
			}
			// The loop stops after 171 draws at most; any cell not reached keeps value 0, which a
			// card shows as its back.
			if(tmplicznik>170)
			{
				ilekart=0;//tylko jakbys postanowil sie pomylic i nie wiedzial co zrobic :)
				Debug.Log("EXIT EXIT");
			}
		}
		wylosowano=true;
	}//koniec RozlosujKarty

	public void ZakryjWszystkieOdkryte(int pominX=0, int pominY=0)
	{
		foreach( GameObject obj_ in Karty)
		{
			Gra1_karta gc = obj_.GetComponent<Gra1_karta>();

			if ((gc.kartaX!=pominX || gc.kartaY!=pominY) && gc.ukrytakarta==false && !gc.wylaczzgry )
				gc.ukryjKart();
		}
	}

	public void SprawdzParzystosc()
	{
		int ostatniaKarta=0;
		Gra1_karta gcok = null;
		foreach( GameObject obj_ in Karty)
		{
			Gra1_karta gc = obj_.GetComponent<Gra1_karta>();
			if (!gc.ukrytakarta && !gc.wylaczzgry)
			{
				if (ostatniaKarta==0)
				{
					ostatniaKarta=gc.jakakarta;
					gcok=gc;
				}
				else
				{
					// Each compared pair counts as one try and shrinks the progress bar: fill = 1
					// - tries/25. It is counted first, so the last pair's bonus includes it.
					ObsluzProbe();

					if (ostatniaKarta==gc.jakakarta)
						ParaPrawidlowa(gcok,gc);
					else
						ParaNieprawidlowa(gcok,gc);
				}
			}	
		}
	}
	public void ParaPrawidlowa(Gra1_karta Karta1, Gra1_karta Karta2)
	{
		EksplozjaKasy(Karta1.transform, 1);
		EksplozjaKasy(Karta2.transform, 1);
		Karta1.wylaczKart();
		Karta2.wylaczKart();
		liczbapunktow++;
		Gra.Instance.ilePieniedzy=Gra.Instance.ilePieniedzy+1;
		Gra.Instance.energia=Gra.Instance.energia-1;
		
		// Eight matches clear all sixteen cards, so the last pair also costs 30 cleanliness and 30
		// hunger. Gra clamps these at 0 on its next Update.
		if (liczbapunktow==8)
		{
			Gra.Instance.czysty=Gra.Instance.czysty-30;
			Gra.Instance.najedzony =Gra.Instance.najedzony-30;			
		}
		
			Gra.Instance.zapiszPreferencje();
		
        UstawieniaGry.Instance.ExitDialogText = "Your progress\n will be lost.\n Continue?";
        
		SprawdzWarunkiKonca();

	}
	
	public void EksplozjaKasy(Transform WMiejscu, int IleMonet)
	{
		GameObject ExplosionGO = Instantiate(Resources.Load("CoinExplosion") as GameObject);		
		ExplosionGO.transform.position = WMiejscu.position;

		var ExplosionScript=ExplosionGO.GetComponent<CoinExplosion>();
		ExplosionScript.Explode(IleMonet);
	}

	public void ParaNieprawidlowa(Gra1_karta Karta1, Gra1_karta Karta2)
	{
		Debug.Log("ParaNieprawidlowa");
		liczbapunktowujemnych++;

		Gra.Instance.energia=Gra.Instance.energia-1;
		Gra.Instance.energia=Gra.Instance.energia-2;

		// Every eighth miss costs 30 cleanliness and 30 hunger, and then the miss count starts
		// over.
		if (liczbapunktowujemnych==8)
		{
			Gra.Instance.czysty=Gra.Instance.czysty-30;
			Gra.Instance.najedzony =Gra.Instance.najedzony-30;
			liczbapunktowujemnych=0;
		}
	}

	public void ObsluzProbe()
	{
		liczbaprob++;

		PasekPostepu.fillAmount=1f-(float)liczbaprob/maxprob;
	}

	public int GetBonusCoins()
	{
		Debug.Log(liczbaprob);
		Debug.Log(bonus2);
		// Tiers by tries: up to 12 gives 50, 13 to 18 gives 20, 19 to 25 gives 10, and more gives
		// 0. A full board takes at least 8 tries.
		if (liczbaprob<=bonus1)
		{
		
			return 50;
		}
		else if (liczbaprob<=bonus2)
		{
			return 20;
		}
		else if (liczbaprob<=maxprob)
		{
			return 10;
		}
		

		return 0;
	}
	
	public bool SprawdzWarunkiKonca()
	{
		foreach( GameObject obj_ in Karty)
		{
			Gra1_karta gc = obj_.GetComponent<Gra1_karta>();
			
			if (gc.wylaczzgry==false)
			{
				return false;
			}
			
		}
		SocialTracker.Instance.LogEventUkonczenieMinigry("Gra1 Memo");	

		string mess = "Congratulations!";

		int ocena = GetBonusCoins();
		if (ocena>0)
		{
			mess+="\n Bonus " + ocena + " coins";

			// The coin burst starts at a sibling of the progress bar named for the bonus, or at
			// the bar itself if no tier matches.
			Transform MarkerNagroda = PasekPostepu.gameObject.transform;
			if (ocena==10)
				MarkerNagroda = PasekPostepu.gameObject.transform.parent.Find("Marker10");
			if (ocena==20)
				MarkerNagroda = PasekPostepu.gameObject.transform.parent.Find("Marker20");
			if (ocena==50)
				MarkerNagroda = PasekPostepu.gameObject.transform.parent.Find("Marker50");

			Gra.Instance.ilePieniedzy = Gra.Instance.ilePieniedzy+ocena;
			Gra.Instance.zapiszPreferencje();

			EksplozjaKasy(MarkerNagroda, ocena);
		}

		PopupWindowControler PI=PopupWindowControler.PopUpBigImage(mess);

		// OK reloads the active scene, which deals a new board with fresh counters.
		PI.ShowOKButton(this.RestartGame);
		return true;
	}

	public void RestartGame(){
		Debug.Log("Callback reset");
		SceneManager.LoadScene(SceneManager.GetActiveScene().name);
	}

}
