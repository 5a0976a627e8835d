/*
 * Drives one memory card. It reads its value from Gra1.kwadraty at kartaX/kartaY, flips between
 * face and back with a scale animation, and reports clicks to Gra1. Gra1 calls ukryjKart and
 * wylaczKart and reads the ukrytakarta and wylaczzgry flags to count open cards.
 */
using UnityEngine;

public class Gra1_karta : MonoBehaviour {
	public AudioSource AudioOK;
	private SpriteRenderer spriteRenderer;

	public int tmpileklikow;
	public bool ukryj=true;
	public bool ukryj2;
	public bool ukrytakarta=true;
	public int numerkarty;
	public bool wylaczzgry;
	public Gra1 gra;

	public Sprite sprite1;
	public Sprite sprite2;
	public Sprite sprite3;
	public Sprite sprite4;
	public Sprite sprite5;
	public Sprite sprite6;
	public Sprite sprite7;
	public Sprite sprite8;
	public Sprite sprite9;

	public int kartaX;
	public int kartaY;
	public int infookarcie=0;
	
	public int jakakarta;

	protected int Obracanie = 0;
	protected float Obrot=0;
	protected float czas=1F;
	protected float PredkoscObrotu=10f;
	protected Sprite NastepnySprite;

	// Use this for initialization
	void Start () {
		spriteRenderer = GetComponent<SpriteRenderer>();
		spriteRenderer.sprite=sprite9; // karty spod spodu
	}
	
	// Update is called once per frame
	void Update () {
		ObracanieKarty();
		// A one-shot timer. After the deal the card flips face up, and about a second later this
		// turns it back. Since czas is never reset, later open cards stay open until Gra1 closes
		// them.
		if (czas>0)
		{
			czas-=Time.deltaTime;
			if (czas<0)
			{
				ukryjKart();
			}
		}
		if ( gra.wylosowano ==true)
		{
			if (infookarcie==0)
			{
				infookarcie=1;
				jakakarta=gra.kwadraty[kartaX,kartaY];
				UstawSpriteNr(jakakarta);
			}
		}
	}
	
	
	private void ObracanieKarty()
	{
		if (Obracanie < 0) 
		{
			transform.localScale = new Vector3( 
			transform.localScale.x-Time.deltaTime*PredkoscObrotu,
			transform.localScale.y,
			transform.localScale.z);
			
			// At speed 10 the card narrows from 1 to 0 in about 0.1 s, swaps sprite while edge-on,
			// then widens back. A removed card is hidden here instead.
			if (transform.localScale.x <= 0)
			{
				Obracanie=1;
				if (wylaczzgry==false)
					spriteRenderer.sprite=NastepnySprite;
				else
					spriteRenderer.enabled = false;
			}	
			
		}
		if (Obracanie > 0)
		{
			float x=transform.localScale.x;
			if (x>=1)
			{
				Obracanie=0;
				x=1;
			}
			else
			{
				x+=Time.deltaTime*PredkoscObrotu;
			}
			transform.localScale = new Vector3(x,
			transform.localScale.y,
			transform.localScale.z); 
		}
	}
	
	
	private void Obroc(Sprite NS)
	{
		Obracanie = -1;
		NastepnySprite=NS;
	}
	
	
	public void ukryjKart()
	{
		Obroc(sprite9);
		ukrytakarta=true;
	}
	
	public void pokazKart()
	{
		UstawSpriteNr(jakakarta);
		// Marked open at once, before the flip ends, so Gra1 counts it right away.
		ukrytakarta=false;
	}
	
	public void wylaczKart()
	{
		AudioOK.Play();
		gra.wylaczzgry++;
		wylaczzgry=true;
		// Because wylaczzgry is already set, the renderer is disabled mid-flip and the null sprite
		// is never shown.
		Obroc(null);
	}
	
	public void PlayClickSound()
	{
		var   go = GameObject.FindGameObjectWithTag ("DefaultAudio");

		if (go!=null)
			go.GetComponent<AudioSource>().Play();
	}

	void OnMouseDown()
	{
		PlayClickSound();

		CheckCardClick();
	}

	public void CheckCardClick()
	{
		if (ukrytakarta==true)
		{
			pokazKart();
			gra.ObroconoKarte(this);
		}
	}


	public void UstawSpriteNr(int jakakarta)
	{
		Sprite NS;
		if (jakakarta==1)
			NS=sprite1;
			else
				if (jakakarta==2)
				NS=sprite2;
			else
				if (jakakarta==3)
				NS=sprite3;
			else
				if (jakakarta==4)
				NS=sprite4;
			else
				if (jakakarta==5)
				NS=sprite5;
				else
					if (jakakarta==6)
					NS=sprite6;
				else
					if (jakakarta==7)
					NS=sprite7;
				else
					if (jakakarta==8)
					NS=sprite8;
			else
			{
				// Values outside 1 to 8 show the back; this changes only the parameter, not the
				// field.
				jakakarta=9;
				NS=sprite9;
			}
				
		Obroc(NS);
	}
}
