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
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
