/*
 * Turns the najedzony value of the shared Gra instance into one of five sprites, picked anew every
 * frame from fixed bands.
 */
using UnityEngine;

public class wskJedzenie : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    public Sprite sprite1, sprite2, sprite3, sprite4, sprite5;

    void Start()
    {
       // Expects a SpriteRenderer on the same GameObject; Update swaps sprites through this cached
       // reference.
       spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        // The top band is checked first: 80 shows sprite1, while 75 fails here and shows sprite2.
        if(Gra.Instance.najedzony > 75)
        {
          spriteRenderer.sprite = sprite1;
        }
        else if(Gra.Instance.najedzony > 50 && Gra.Instance.najedzony <76)
        {
          spriteRenderer.sprite = sprite2; 
        }
        else if(Gra.Instance.najedzony > 25 && Gra.Instance.najedzony < 51)
        {
          spriteRenderer.sprite = sprite3;
        }
        else if(Gra.Instance.najedzony < 26 && Gra.Instance.najedzony > 0)
        {
          spriteRenderer.sprite = sprite4;
        }
        else if(Gra.Instance.najedzony < 1)
        {
          spriteRenderer.sprite = sprite5; 
        }
    }
}
