using UnityEngine;

/// <summary>
/// Holds the background textures; the instance is looked up in the scene on first access and then
/// cached.
/// </summary>
public class Tla : MonoBehaviour 
{
	#region Singleton

	public Texture2D[] Txtrs;

	private static Tla _Instance;
	public static Tla Instance
	{
		get
		{
			if (_Instance == null)
			{
				_Instance = FindObjectOfType<Tla>();
			}
			return _Instance;
		}
	}

	#endregion

	// Use this for initialization
	void Start () {
		// With a SpriteRenderer (as in the Salon) it shows the saved background, e.g. 21 -> "tlo_21".
		SpriteRenderer tlo = GetComponent<SpriteRenderer>();
		if (tlo != null)
			foreach (Texture2D txtr in Txtrs)
				if (txtr.name == "tlo_" + Gra.Instance.ubranaTlo)
					tlo.sprite = Sprite.Create(txtr, new Rect(0, 0, txtr.width, txtr.height), new Vector2(0.5f, 0.5f));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
