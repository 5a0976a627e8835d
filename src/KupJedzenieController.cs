/*
 * Handles a buy button for food item Idx. It refuses when the player's level is below the item's
 * minimum, showing a popup, or when money is short. Otherwise it buys through Jedzenie, plays the
 * "DefaultAudio" sound, writes the new count into the item's label, plays its puff effect and
 * refreshes the food list.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class KupJedzenieController : MonoBehaviour
{
    public int Idx;

    private PopupWindowControler DialogControler;

    public void KupJedzenie()
    {
        var jedzenie = Jedzenie.Instance;
        int lvl = jedzenie.GetMinLevel(Idx);
        // Item 7 needs level 1, so a player at level 0 gets the popup and no purchase.
        if (lvl > Gra.Instance.jakiPoziom)
        {
            PopupWindowControler popUpControl =
                PopupWindowControler.PopUpBigText("Your per must be at " + lvl.ToString() + " level to buy this item.", null);
            popUpControl.ShowCloseButton(null);
            popUpControl.ShowOKButtonAsClose();
            return;
        }

        int price = Convert.ToInt32(jedzenie.GetPrice(Idx));
        // The price is checked here too, so a player who cannot pay gets no sound or label change.
        if (price > Gra.Instance.ilePieniedzy)
        {
            Debug.Log("Nie mozna kupic - za malo kasy");
            return;
        }

        ZakupJedzenia();
    }

    private void ZakupJedzenia()
    {
        var jedzenie = Jedzenie.Instance;
        jedzenie.KupJedzenie(Idx);

        var audioFile = GameObject.FindGameObjectWithTag("DefaultAudio");
        if (audioFile != null)
        {
            audioFile.GetComponent<AudioSource>().Play();
        }

        // The count is read after the purchase, so the label shows the new total.
        int amount = jedzenie.GetStan(Idx);

        // The label is found by path starting from this button's grandparent.
        var textTransform = transform.parent.parent.Find("Jedzenie/IloscTlo/Ilosc");
        textTransform.GetComponent<Text>().text = amount.ToString();
        var puf = textTransform.Find("ChangePuf").GetComponent<ParticleSystem>();
        if (puf != null)
        {
            puf.Play();
        }

        ContentPanelController.Instance.OdswiezListeJedzenia();
    }
}
