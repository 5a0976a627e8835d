/*
 * A lamp that switches between day and night. Clicking flips Gra.stanLampka through WlaczLampke
 * along with the sprite and the Noc overlay, and Start restores both from Gra. While the lamp is
 * off (state 0), the pet gains one energy every 5 seconds, and fullness drops once each time 20,
 * 40 and 60 energy have been added.
 */
using UnityEngine;

public class Lampka : MonoBehaviour
{
    public GameObject Noc;
    SpriteRenderer spriteRenderer;
    public Sprite sprite1;
    public Sprite sprite2;
    public int iledodalEnergii;
    public float czas;
    public int stanLampka = 1;

    // Use this for initialization
    void Start()
    {
        spriteRenderer = GetComponent<SpriteRenderer>();
        if (Gra.Instance.stanLampka == 1)
        {
            spriteRenderer.sprite = sprite1;
            Noc.SetActive(false);
        }
        else if (Gra.Instance.stanLampka == 0)
        {
            spriteRenderer.sprite = sprite2;
            Noc.SetActive(true);
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (Gra.Instance.stanLampka == 0)
        {
            // Each time more than 5 seconds add up, energy rises by 1 and the timer restarts, so
            // about 100 seconds of night give 20 energy.
            czas = czas + 1f * Time.deltaTime;
            if (czas > 5f)
            {
                Gra.Instance.energia += 1;
                iledodalEnergii += 1;

                czas = 0;
            }

            // The counter is bumped past each mark so that each cut runs once. At 20 it becomes 21
            // and fullness falls by 10, then by 20 at 40 and by 30 at 60, for 60 in all; after
            // that nothing more is taken.
            if (iledodalEnergii == 20)
            {
                iledodalEnergii += 1;
                Gra.Instance.najedzony -= 10;
            }
            else if (iledodalEnergii == 40)
            {
                iledodalEnergii += 1;
                Gra.Instance.najedzony -= 20;
            }
            else if (iledodalEnergii == 60)
            {
                iledodalEnergii += 1;
                Gra.Instance.najedzony -= 30;
            }
        }
    }

    void OnApplicationQuit()
    {
    }

    void OnApplicationPause(bool pause)
    {
    }

    void OnMouseDown()
    {
        // State 1 shows sprite1 with Noc hidden, and a click switches to state 0 with Noc shown.
        // Any other state value ignores clicks.
        if (Gra.Instance.stanLampka == 1)
        {
            spriteRenderer.sprite = sprite2;
            Noc.SetActive(true);
            Gra.Instance.WlaczLampke(0);
        } //wylaczanie lampki
        else if (Gra.Instance.stanLampka == 0)
        {
            spriteRenderer.sprite = sprite1;
            Noc.SetActive(false);
            Gra.Instance.WlaczLampke(1);
        }
    }
}
