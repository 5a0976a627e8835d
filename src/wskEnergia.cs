/*
 * Shows the energia value of the shared Gra instance as one of five sprites, rechecking it every
 * frame.
 */
using UnityEngine;

public class wskEnergia : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    public Sprite sprite1, sprite2, sprite3, sprite4, sprite5;
  
    void Start()
    {
       // Cached once here; Update relies on this reference.
       spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        // Bands are tested from the top down, so 60 gives sprite2, 25 gives sprite4, and 0 or
        // anything negative gives sprite5.
        if(Gra.Instance.energia > 75)
        {
          spriteRenderer.sprite = sprite1;
        }
        else if(Gra.Instance.energia > 50 && Gra.Instance.energia <76)
        {
          spriteRenderer.sprite = sprite2; 
        }
        else if(Gra.Instance.energia > 25 && Gra.Instance.energia < 51)
        {
          spriteRenderer.sprite = sprite3;
        }
        else if(Gra.Instance.energia < 26 && Gra.Instance.energia > 0)
        {
          spriteRenderer.sprite = sprite4;
        }
        else if(Gra.Instance.energia < 1)
        {
          spriteRenderer.sprite = sprite5; 
        }
    }
}
