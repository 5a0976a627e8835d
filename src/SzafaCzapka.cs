using UnityEngine;
using UnityEngine.UI;

public class SzafaCzapka : MonoBehaviour {

    int czapkaId = -1;
    bool aktywny = true;


	// Use this for initialization
	void Start () {
        Image img = GetComponent<Image>();
        if (img != null)
        {
            // The id is parsed from the texture name, so the sprite's texture must be named
            // "czapka_" plus a number, e.g. "czapka_11"; any other name throws in Convert.ToInt32.
            string txtName =  img.sprite.texture.name; // np czapka_11

            czapkaId = System.Convert.ToInt32(txtName.Replace("czapka_", "")); // bierze tylko samą cyfrę

            // Unlock level comes from the tens digit: ids 0-9 need level 1, 10-19 level 2, so id
            // 11 needs level 2.
            if ( Gra.Instance.jakiPoziom < czapkaId/10+1 )
            {
                // ta czapka jest zablokowana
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
    /// Does nothing for a locked hat or one whose Image was missing (id stays -1), then returns to
    /// the Salon scene.
    /// </summary>
    public void ZmienCzapke()
    {
        if (czapkaId != -1 && aktywny)
        {
            Gra.Instance.ZalozCzapke(czapkaId);

            UstawieniaGry.Instance.WczytajLevel("Salon");
        }
    }
}
