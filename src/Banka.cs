/*
 * Shows one of three sprites picked at random, then fades it out and destroys the object once it
 * is nearly transparent.
 */
using UnityEngine;

public class Banka : MonoBehaviour {

	private SpriteRenderer spriteRenderer;
	public Sprite sprite1,sprite2,sprite3;
	public int aktGra=1;

	public float czas;


	void Start () {
		
		spriteRenderer = GetComponent<SpriteRenderer>();
		// Integer Random.Range excludes the upper bound, so aktGra is 1, 2 or 3 and the checks
		// against 4 never match.
		aktGra=Random.Range(1, 4);
		
		if(aktGra==1)spriteRenderer.sprite = sprite1;
		if(aktGra==2)spriteRenderer.sprite = sprite2;
		if(aktGra==3)spriteRenderer.sprite = sprite3;
		if(aktGra==4)spriteRenderer.sprite = sprite1;
		if(aktGra>=4)spriteRenderer.sprite = sprite3;
	}

	void Update () {

		// Alpha falls half a unit per second, so from 1 it reaches 0.05 after about 1.9 s.
		spriteRenderer.color = new Color(spriteRenderer.color.r, spriteRenderer.color.g, spriteRenderer.color.b, spriteRenderer.color.a -(Time.deltaTime/2));
		if (spriteRenderer.color.a<=0.05f)Destroy(this.gameObject);
	}
}
