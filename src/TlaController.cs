/*
 * Fills this object with one UI item per texture in the Tla singleton's Txtrs array. Each item
 * gets a sprite cut from the whole texture, with a centred pivot.
 */
using UnityEngine;
using UnityEngine.UI;

public class TlaController : MonoBehaviour {

	public GameObject TloItemPrefab;
	
	// Use this for initialization
	void Start () {
		foreach(Texture2D txtr in Tla.Instance.Txtrs)
		{
			GameObject go=Instantiate(TloItemPrefab);
			go.transform.SetParent(this.transform);
			go.transform.localScale = new Vector3(1, 1, 1);
			Image img = go.GetComponent<Image>();
			Debug.Log(img);
			if (img != null)
			{
				img.sprite = Sprite.Create(txtr, new Rect(0, 0, txtr.width, txtr.height), new Vector2(0.5f, 0.5f));
			}
			Vector3 pos = go.GetComponent<RectTransform>().position;
			// Keeps x and y but sets world z to 0.
			go.GetComponent<RectTransform>().position = new Vector3(pos.x, pos.y,0);
		}

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
