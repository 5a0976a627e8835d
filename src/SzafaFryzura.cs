using UnityEngine;
using UnityEngine.UI;

public class SzafaFryzura : MonoBehaviour {

    int fryzuraId = -1;
    bool aktywny = true;


	// Use this for initialization
	void Start () {
        Image img = GetComponent<Image>();
        if (img != null)
        {
            // The texture must be named "fryzura_" plus a number, e.g. "fryzura_12"; any other
            // name throws in Convert.ToInt32.
            string txtName =  img.sprite.texture.name; // np fryzura_12

            fryzuraId = System.Convert.ToInt32(txtName.Replace("fryzura_", "")); // bierze tylko samą cyfrę

            // Unlock level is id/10 + 1, so id 12 needs level 2; a locked item is dimmed to alpha
            // 0.2 and ignores clicks.
            if ( Gra.Instance.jakiPoziom < fryzuraId/10+1 )
            {
                // ta fryzura jest zablokowana
                Color colr = img.color;
                img.color = new Color(colr.r, colr.g, colr.b, 0.2f);
                aktywny = false;
            }
        }
	}

	// Update is called once per frame
	void Update () {
	}

    /// <summary>
    /// Ignored while locked or while no id was read; otherwise applies the hairstyle and loads
    /// Salon.
    /// </summary>
    public void ZmienFryzure()
    {
        if (fryzuraId != -1 && aktywny)
        {
            Gra.Instance.ZrobFryzure(fryzuraId);

            UstawieniaGry.Instance.WczytajLevel("Salon");
        }
    }
}
