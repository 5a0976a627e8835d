/*
 * Sets this object's sprite every frame from the value of mycie.ileBaniek.
 */
using UnityEngine;
using UnityEngine.UI;

public class Brud : MonoBehaviour
{
    SpriteRenderer spriteRenderer;

    public Mycie mycie;

    public Sprite sprite1;
    public Sprite sprite2;
    public Sprite sprite3;

    public Gra gra;

    public int aktGra = 1;

     
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
    }

    // Update is called once per frame
    void Update()
    {
        // Values of exactly 20, or from 40 to 50, match no branch, so the sprite stays as it was;
        // for example, 45 keeps the sprite set earlier at 55 or 30.
        if (mycie.ileBaniek > 50)
        {
            spriteRenderer.sprite = sprite3;
        }
        else if (mycie.ileBaniek < 40 && mycie.ileBaniek > 20)
        {
            spriteRenderer.sprite = sprite2;
        }
        else if (mycie.ileBaniek < 20)
        {
            spriteRenderer.sprite = sprite1;
        }
    }
}
