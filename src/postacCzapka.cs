/*
 * Shows the saved hat. Start reads the index stored under "pubranaCzapka" and loads
 * "czapki/czapka_<index>" from Resources. Calling ubierzCzapke, or setting wczytaj to 1, applies
 * ubranaCzapka again and saves it.
 */
using UnityEngine;

public class postacCzapka : MonoBehaviour {

	private SpriteRenderer spriteRenderer;
	public int wczytaj;
	public int ubranaCzapka;
	public int jakispritecwczytac=1;

	// Use this for initialization
	void Start () {
		// GetInt returns 0 for a key that was never saved, so a first run asks for czapka_0.
		ubranaCzapka= PlayerPrefs.GetInt ("pubranaCzapka");
		Debug.Log ("@@@LOAD CZAPA " + ubranaCzapka);
		jakispritecwczytac = ubranaCzapka;
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load ("czapki/czapka_" + jakispritecwczytac, typeof(Sprite)) as Sprite;
	}
	public void ubierzCzapke(){
		jakispritecwczytac=ubranaCzapka;
		gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load ("czapki/czapka_" + jakispritecwczytac, typeof(Sprite)) as Sprite;
		PlayerPrefs.SetInt ("pubranaCzapka", ubranaCzapka);
		PlayerPrefs.Save();
		wczytaj = 0;
		}
	// Update is called once per frame
	void Update () {
		// Checked every frame. Resetting wczytaj to 0 limits each request to one load and one
		// save.
		if(wczytaj==1){
			jakispritecwczytac=ubranaCzapka;
			gameObject.GetComponent<SpriteRenderer>().sprite = Resources.Load ("czapki/czapka_" + jakispritecwczytac, typeof(Sprite)) as Sprite;
			PlayerPrefs.SetInt ("pubranaCzapka", ubranaCzapka);
			PlayerPrefs.Save();
			wczytaj = 0;	}
	}
}
