/*
 * Fills its own object with one UI image per hat texture in Czapki.Instance. Each image gets a
 * sprite made from the whole texture.
 */
using UnityEngine;
using System.Collections;using UnityEngine.UI;

public class CzapkiController : MonoBehaviour {


    public GameObject CzapkaPrefab;


    // Use this for initialization
    void Start () {

        // A Czapki component must be findable in the scene by the time this Start runs.
        foreach (var Czapk in Czapki.Instance.Txtrs)
        {

            GameObject go = Instantiate(CzapkaPrefab);
            go.transform.SetParent(gameObject.transform);
            go.transform.localScale = new Vector3(1f, 1f, 1f);


            Image image = go.GetComponent<Image>();
            Debug.Log(image);
            if (image != null)
                image.sprite = Sprite.Create(Czapk, new Rect(0f, 0f, Czapk.width, Czapk.height), new Vector2(0.5f, 0.5f));

            
            RectTransform rectTransform = go.GetComponent<RectTransform>();
            Vector3 pos = rectTransform.position;
            // Keeps x and y but puts the item at world z 0.
            rectTransform.position = new Vector3(pos.x, pos.y, 0);
        }



    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
