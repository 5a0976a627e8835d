/*
 * Builds the food shop list: LadujListejedzenia, run from Start, creates one prefab row per
 * texture in Jedzenie.Instance.Txtrs. It fills each row's image, price, stock and minimum level,
 * then sets the lock overlay and buy-button opacity from Gra.Instance's level and money.
 * OdswiezListeJedzenia later re-applies the lock and opacity rules to the rows kept in
 * PozycjeJedzenia, so it needs the list to have been built first. Other scripts reach the panel
 * through the static Instance, which is set in Awake.
 */
using UnityEngine;
using System.Collections;using UnityEngine.UI;

public class ContentPanelController : MonoBehaviour {

 
    public GameObject ThingToBuyPrefab;
    protected GameObject[] PozycjeJedzenia;


    public static ContentPanelController Instance { get; private set; }
    void Awake()
    {
        // The last panel to wake becomes Instance.
        Instance = this;
    }

    // Use this for initialization
    void Start () {

        LadujListejedzenia();


    }
	

    public void LadujListejedzenia()
    {
        int i=0;
        Jedzenie Jedzenie = Jedzenie.Instance;
        // One slot per texture. The counter i indexes both this array and the Jedzenie getters, so
        // price, stock and level must follow the same order as Txtrs.
        PozycjeJedzenia = new GameObject[Jedzenie.Txtrs.Length];

        // A UnityException is logged, and the rows after the failing one are not built.
        try
        { 

            foreach (var Jedz in Jedzenie.Txtrs)
            {

                GameObject go = Instantiate(ThingToBuyPrefab);
                PozycjeJedzenia[i]=go;
                go.transform.SetParent(gameObject.transform);
                go.transform.localScale = new Vector3(1f, 1f, 1f);

                

                string Cena = Jedzenie.GetPrice(i);
                int Ilosc   = Jedzenie.GetStan(i);
                int MinLevel = Jedzenie.GetMinLevel(i);

                Transform imiTransform = go.transform.Find("Jedzenie" + "/Image");
                Image Jimage = imiTransform.GetComponent<Image>();
                if (Jimage != null)
                {
                    // The sprite covers the whole texture, with a centred pivot.
                    Jimage.sprite = Sprite.Create(Jedz, new Rect(0f, 0f, Jedz.width, Jedz.height), new Vector2(0.5f, 0.5f));

                }

                Transform cenaTransform = go.transform.Find("Cena" + "/Kwota");
                Text CenaText = cenaTransform.GetComponent<Text>();
                if (CenaText != null)
                {
                    CenaText.text = Cena;
                }

                Transform IloscTransform = go.transform.Find("Jedzenie" + "/IloscTlo/Ilosc");
                Text IloscText = IloscTransform.GetComponent<Text>();
                if (IloscText != null)
                {
                    IloscText.text = Ilosc.ToString();
                }

 

                Transform MinLevelTransform = go.transform.Find("Kup" + "/Blokada/MinLevel");
                Text MinLevelText = MinLevelTransform.GetComponent<Text>();
                if (MinLevelText != null)
                {
                    MinLevelText.text = MinLevel.ToString();
                }

                //stan klawisza

                if (MinLevel<=Gra.Instance.jakiPoziom)
                    {

                    go.transform.Find("Kup" + "/Blokada").gameObject.SetActive(false);

                        // Convert.ToInt32 needs the price text to be a whole number.
                        if (System.Convert.ToInt32(Cena) <= Gra.Instance.ilePieniedzy)
                          {
                            go.transform.Find("Kup" + "/Przycisk").GetComponent<Image>().color = new Color(255, 255, 255, 1f);
                          }
                          else
                          {
                            go.transform.Find("Kup" + "/Przycisk").GetComponent<Image>().color = new Color(255, 255, 255, 0.20f);
                          }



                       } else { 

                            // A locked row shows Blokada over a fully opaque button, whatever the
                            // money.
                            go.transform.Find("Kup" + "/Blokada").gameObject.SetActive(true);
                            go.transform.Find("Kup" + "/Przycisk").GetComponent<Image>().color = new Color(255, 255, 255, 1f);

                      }

                Transform PrzyciskTransform = go.transform.Find("Kup" + "/Przycisk");
                Button Przycisk = PrzyciskTransform.GetComponent<Button>();
                if (Przycisk != null)
                {
                    // Idx ties the buy button to position i in Jedzenie's lists.
                    Przycisk.GetComponent<KupJedzenieController>().Idx = i;
                }


                RectTransform rectTransform = go.GetComponent<RectTransform>();
                Vector3 pos = rectTransform.position;
                // Keeps x and y but puts the row at world z 0.
                rectTransform.position = new Vector3(pos.x, pos.y, 0);

                i++;
            }

        }
        catch (UnityException ex)
        {
            Debug.Log(" >>>> " + ex.Message);
        }

        // The parent must hold a ScrollRect. A value of 1 scrolls the list to the top after
        // filling.
        transform.parent.GetComponent<ScrollRect>().verticalNormalizedPosition = 1;
    }


    //kilka metod pomocniczych dla odświeżania 
    public void OdswiezListeJedzenia()
    {
        Debug.Log("Odzwiezanie Listy Jedzenia");

        int jakiPoziom = Gra.Instance.jakiPoziom;
        int ilePieniedzy = Gra.Instance.ilePieniedzy;


          // Price and minimum level are read back from the labels written by LadujListejedzenia,
          // not from Jedzenie, and the stock label is left as it was.
          foreach (GameObject item in PozycjeJedzenia)
            {

            int cena = System.Convert.ToInt32(item.transform.Find("Cena" + "/Kwota").GetComponent<Text>().text);
            int minLevel = System.Convert.ToInt32(item.transform.Find("Kup" + "/Blokada/MinLevel").GetComponent<Text>().text);


            //stan klawisza

            if (jakiPoziom < minLevel)
            {
 
                item.transform.Find("Kup" + "/Blokada").gameObject.SetActive(true);

                    }
            else
            {
                item.transform.Find("Kup" + "/Blokada").gameObject.SetActive(false);
                
                if (ilePieniedzy < cena)
                {
                    item.transform.Find("Kup" + "/Przycisk").GetComponent<Image>().color = new Color(255, 255, 255, 0.20f);

                }
                else
                {
                    item.transform.Find("Kup" + "/Przycisk").GetComponent<Image>().color = new Color(255, 255, 255, 1f);
                }
            }


        }


    }

   

}
