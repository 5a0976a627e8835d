/*
 * Clicking this sprite buys one food of kind rodzajKup into this object's own tabjedzenie array.
 * It charges gra the price from pokaz.tabJedzeniecena and then saves gra's preferences; Jedzenie's
 * stock is not touched.
 */
using UnityEngine;

public class KupJedzenie : MonoBehaviour
{
    public Gra gra;
    public pokazJedzenie pokaz;
    public int rodzajKup;

    public int[] tabjedzenie = new int[10];
// Use this for initialization
    void Start()
    {
    }

// Update is called once per frame
    void Update()
    {
        // Nine is the cap. Once a kind reaches 9 the sprite hides and OnMouseDown refuses further
        // buys; at 8 it still shows, and one more click takes it to 9.
        if (tabjedzenie[rodzajKup] > 8)
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        else
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
    }

    void OnMouseDown()
    {
        Debug.Log(" KLIK kupuje jedzenie");
        // Buying needs at least the kind's price in coins, as in Jedzenie.KupJedzenie.
        if (tabjedzenie[rodzajKup] < 9 && gra.ilePieniedzy >= pokaz.tabJedzeniecena[rodzajKup])
        {
            Debug.Log("ile przed" + tabjedzenie[rodzajKup]);

            tabjedzenie[rodzajKup] = tabjedzenie[rodzajKup] + 1;

            // The count is raised before the money is taken, and both happen only inside the check
            // above.
            gra.ilePieniedzy = gra.ilePieniedzy - pokaz.tabJedzeniecena[rodzajKup];
            gra.ileWydalpieniedzy = gra.ileWydalpieniedzy + pokaz.tabJedzeniecena[rodzajKup];
            Debug.Log("ile po" + tabjedzenie[rodzajKup]);

            gra.zapiszPreferencje();

            Debug.Log(" KLIK " + rodzajKup + pokaz.tabJedzeniecena[rodzajKup]);
        }
    }
}
