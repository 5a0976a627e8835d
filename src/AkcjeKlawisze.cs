/*
 * Turns a click, or a call with an action code, into a scene load, a step to the previous or next
 * room, or a notification toggle. OnMouseDown and the public WykonajAkcje(int) both end in the
 * private WykonajAkcje, which switches on rodzajKlawisz. A cooldown in delayKey is counted down
 * each frame by Update, and any action is dropped while it is above zero.
 */
using UnityEngine;

public class AkcjeKlawisze : MonoBehaviour
{
	public int rodzajKlawisz;

	private bool Powiadomienia = false;
    private float delayKey = 0.2f;

    // Use this for initialization
    void Start () {
        // Blocks input for the first 0.2 seconds after the object starts, because actions are
        // ignored until Update counts this down to zero.
        delayKey = 0.2f;

    }

	// Update is called once per frame
	void Update () {
        if (delayKey>0f)
        {
            delayKey -= Time.deltaTime;
        }
	}
	void OnMouseDown()
	{
        WykonajAkcje();
	}
    public void WykonajAkcje(int rKlawisza)
    {
        // The code is stored, so later mouse clicks on this object repeat the same action.
        rodzajKlawisz = rKlawisza;
        WykonajAkcje();
    }

    private void WykonajAkcje()
    {
        if (delayKey>0f)
        {
            return;
        }
        // Scene and room actions re-arm the cooldown to 0.4 s, so a quick double click loads only
        // once. Case 13 leaves the cooldown unchanged, and codes with no case do nothing.
        float delay = 0.4f;

        switch (rodzajKlawisz)
        {

            case 1: UstawieniaGry.Instance.WczytajLevel("Kuchnia");
                delayKey = delay;
                break;
            case 2: UstawieniaGry.Instance.WczytajLevel("Zakupy");
                delayKey = delay;
                break;
            case 3: UstawieniaGry.Instance.WczytajLevel("SzafaStart");
                delayKey = delay;
                break;
            case 4: UstawieniaGry.Instance.WczytajLevel("Szafa");
                delayKey = delay;
                break;
            case 5: UstawieniaGry.Instance.WczytajLevel("SzafaFryzura");
                delayKey = delay;
                break;

            case 6: UstawieniaGry.Instance.WczytajLevel("SzafaTlo");
                delayKey = delay;
                break;

            case 7: UstawieniaGry.Instance.WczytajLevel("Lazienka");
                delayKey = delay;
                break;
            case 8: UstawieniaGry.Instance.WczytajLevel("Sypialnia");
                delayKey = delay;
                break;
            case 9: UstawieniaGry.Instance.WczytajLevel("Salon");
                delayKey = delay;
                break;


            case 777:
                UstawieniaGry.Instance.WczytajLevel("DebugPanel");
                delayKey = delay;
                break;

            case 1001:
                UstawieniaGry.Instance.WczytajPoprzedniPokoj();
                delayKey = delay;
                break;
            case 1002:
                UstawieniaGry.Instance.WczytajNastepnyPokoj();
                delayKey = delay;
                break;
            case 778: UstawieniaGry.Instance.WczytajLevel("MainMenu");
                delayKey = delay;
                break;

            case 13:
                // The flag starts false in each instance, so the first press sends notification 1
                // and the next press cancels it.
                if (Powiadomienia)
                {
                    LocalNotification.CancelNotification(1);
                    Powiadomienia = false;
                }
                else
                {
                    LocalNotificationBG.SendNotification(1, 1, "Dziekujemy za zgode", "Twoj zwierzak będzie Cię informował o swoich potrzebach", true , true , true , string.Empty );
                    Powiadomienia = true;
                }
                break;
        }
    }
}
