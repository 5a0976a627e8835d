/*
 * Picks one of three sprites from the cleanliness value Gra.Instance.czysty, once at Start and
 * again every frame.
 */
using UnityEngine;

public class Brud2 : MonoBehaviour {

	private SpriteRenderer spriteRenderer;
	public Sprite sprite1,sprite2,sprite3;
	public int aktGra=1;
	public int pobrudz=0;
	public int  typpobrudz;
	public float czas;
	

	void Start () {
		
		spriteRenderer = GetComponent<SpriteRenderer>();

		spriteRenderer.sprite = sprite3;


		if(Gra.Instance.czysty>50 &&  Gra.Instance.czysty<75)spriteRenderer.sprite = sprite2;
		if(Gra.Instance.czysty<50)spriteRenderer.sprite = sprite1;

		pobrudz = 0;
	}

	void Update () {

		// Above 75 gives sprite3, strictly between 50 and 75 gives sprite2, and below 50 gives
		// sprite1. At exactly 50 or 75 no branch matches, so the previous sprite stays.
		if(Gra.Instance.czysty>75)spriteRenderer.sprite = sprite3;
		if(Gra.Instance.czysty>50 &&  Gra.Instance.czysty<75)spriteRenderer.sprite = sprite2;
		if(Gra.Instance.czysty<50)spriteRenderer.sprite = sprite1;


	}
}
