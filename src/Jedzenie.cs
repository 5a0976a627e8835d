/*
 * Keeps a count of each food bought, indexed like Txtrs, and saves it to PlayerPrefs as one
 * semicolon-joined string under "pjedzenieKupione". Price and minimum level come from Ustawienia,
 * which GetPrice and GetMinLevel wrap. KupJedzenie charges Gra's money, raises a count and saves;
 * Zjedzone lowers one and saves. Start sizes the array and loads it, and GetStan loads it on
 * demand if it is called before Start. Instance is found in the scene on first use and then
 * cached.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class Jedzenie : MonoBehaviour
{
    private static Jedzenie _Instance;
    public Texture2D[] Txtrs;

    private int[] stanJedzenia;

    public JedzeniePreferencje Ustawienia(int nr)
    {
        switch (nr)
        {
            // Indexes 0 and 1 take fixed preferences instead of the name-based rule below.
            case 0:
                return new JedzeniePreferencje(77, 77, 1, 1);
            case 1:
                return new JedzeniePreferencje(2, 2, 1, 1);
            default:
                Texture2D t = Txtrs[nr];
                if (t == null)
                {
                    Debug.LogError("Brak Jedzenia");
                }

                // The price is the name's number without its last digit plus that digit.
                // "jedzenie_23" gives 23 / 10 + 3 = 5, and "jedzenie_105" gives 10 + 5 = 15. A
                // one-character remainder keeps the price at 5.
                int cena = 5;
                string ss = t.name.Replace("jedzenie_", string.Empty);
                if (ss.Length > 1)
                {
                    int s = Convert.ToInt32(ss);
                    cena = s / 10 + (s % 10);
                }

                // Integer division puts five consecutive indexes in each level band: index 7 gives
                // 1 and index 12 gives 2.
                int l = nr / 5;

                return new JedzeniePreferencje(cena, cena, l, 99);
        }
    }

    public int[] Stan
    {
        get { return stanJedzenia; }
    }

    public static Jedzenie Instance
    {
        get
        {
            if (_Instance == null)
            {
                _Instance = FindObjectOfType<Jedzenie>();
            }

            return _Instance;
        }
    }

    // Use this for initialization
    void Start()
    {
        stanJedzenia = new int[Txtrs.Length];
        WczytajJedzenie();
    }

    public string GetPrice(int Nr)
    {
        return Ustawienia(Nr).cena.ToString();
    }

    public int GetMinLevel(int Nr)
    {
        return Ustawienia(Nr).level;
    }

    public int GetStan(int Nr)
    {
        // This lets a caller that runs before Start still read a loaded count.
        if (stanJedzenia == null)
        {
            WczytajJedzenie();
        }

        return stanJedzenia[Nr];
    }

    public void ZapiszStanJedzenia()
    {
        List<string> wszystkie = new List<string>();
        for (int i = 0; i < Txtrs.Length; i++)
        {
            wszystkie.Add(stanJedzenia[i].ToString());
        }

        PlayerPrefs.SetString("pjedzenieKupione", string.Join(";", wszystkie.ToArray()));
        PlayerPrefs.Save();
    }

    public void WczytajJedzenie()
    {
        if (stanJedzenia == null)
        {
            stanJedzenia = new int[Txtrs.Length];
        }

        string jedzenie = PlayerPrefs.GetString("pjedzenieKupione");

        // A missing key comes back as an empty string, so nothing is read and every count stays
        // zero.
        if (jedzenie != null && jedzenie.IndexOf(";") != -1)
        {
            string[] values = jedzenie.Split(';');
            for (int i = 0; i < values.Length; i++)
            {
                stanJedzenia[i] = Convert.ToInt32(values[i]);
            }
        }
    }

    public void KupJedzenie(int idx)
    {
        int price = Convert.ToInt32(GetPrice(idx));
        // Equal money is enough: with 5 coins and a price of 5, the purchase goes through and
        // leaves 0.
        if (price > Gra.Instance.ilePieniedzy)
        {
            return;
        }

        Gra.Instance.ilePieniedzy -= price;
        Gra.Instance.ileWydalpieniedzy += price;
        stanJedzenia[idx]++;
        // Food counts are saved under their own key, and then Gra's preferences are saved after
        // its money fields changed.
        ZapiszStanJedzenia();
        Gra.Instance.zapiszPreferencje();
    }

    public void Zjedzone(int idx)
    {
        // An out-of-range index, such as -1, is ignored and nothing is saved.
        if (idx > -1 && idx < stanJedzenia.Length)
        {
            stanJedzenia[idx] -= 1;
            ZapiszStanJedzenia();
            Gra.Instance.zapiszPreferencje();
        }
    }
}
