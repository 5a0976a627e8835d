/*
 * Holds the hairstyle textures, gives a lazily found singleton for them, and hides the pet when
 * the scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Fryzury : MonoBehaviour {

  public Texture2D[] Txtrs;

    private static Fryzury _Instance;

    public static Fryzury Instance
    {
        get
        {
            if (_Instance == null)
            {
                // Found with FindObjectOfType on first access and cached. If none is found, the
                // getter returns null and searches again next time.
                _Instance = FindObjectOfType<Fryzury>();
            }

            return _Instance;
        }
    }

    // Use this for initialization
    void Start () {
        PetController.Instance.HidePetForScene();

    }
	
	// Update is called once per frame
	void Update () {
	
	}
}
