using UnityEngine;
using UnityEngine.UI;

public class SzafaTlo : MonoBehaviour {

    int tloId = -1;
    bool aktywny = true;


	// Use this for initialization
	void Start () {
        Image img = GetComponent<Image>();
        if (img != null)
        {
            // The texture must be named "tlo_" plus a number, e.g. "tlo_21"; any other name throws
            // in Convert.ToInt32.
            string txtName =  img.sprite.texture.name; // np tlo_21

            tloId = System.Convert.ToInt32(txtName.Replace("tlo_", "")); // bierze tylko samą cyfrę

            // Unlock level is id/10 + 1, so background 21 needs level 3.
            if ( Gra.Instance.jakiPoziom < tloId/10+1 )
            {
                // ta tlo jest zablokowane
                Color colr = img.color;
                img.color = new Color(colr.r, colr.g, colr.b, 0.2f);
                aktywny = false;
            }
        }
	}

	// Update is called once per frame
	void Update () {
	}

    public void ZmienTlo()
    {
        if (tloId != -1 && aktywny)
        {
            // The choice is kept in memory and also written to PlayerPrefs under "pubranaTlo" so
            // it survives a restart.
            Gra.Instance.ubranaTlo = tloId;
            PlayerPrefs.SetInt("pubranaTlo", tloId);
            PlayerPrefs.Save();

            UstawieniaGry.Instance.WczytajLevel("Salon");
        }
    }
}
