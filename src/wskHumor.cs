/*
 * Mirrors the humor value of the shared Gra instance into one of five sprites each frame, using
 * the same bands as the other indicators.
 */
using UnityEngine;

public class wskHumor : MonoBehaviour
{
    private SpriteRenderer spriteRenderer;
    public Sprite sprite1, sprite2, sprite3, sprite4, sprite5;

    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    void Update()
    {
        if(Gra.Instance.humor > 75)
        {
            spriteRenderer.sprite = sprite1;
        }
        else if(Gra.Instance.humor > 50 && Gra.Instance.humor < 76)
        {
            spriteRenderer.sprite = sprite2; 
        }
        else if(Gra.Instance.humor > 25 && Gra.Instance.humor < 51)
        {
            spriteRenderer.sprite = sprite3;
        }
        else if(Gra.Instance.humor < 26 && Gra.Instance.humor > 0)
        {
            // Catches values above 0 and below 26, for example 10; zero and below fall through to
            // sprite5.
            spriteRenderer.sprite = sprite4;
        }
        else if(Gra.Instance.humor < 1)
        {
            spriteRenderer.sprite = sprite5; 
        }
    }
}
