/*
 * Holds the hat textures, gives a lazily found singleton for them, and hides the pet when the
 * scene starts.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class Czapki : MonoBehaviour {
    public Texture2D[] Txtrs;



    private static Czapki _Instance;

    public static Czapki Instance
    {
        get
        {
            // Found with FindObjectOfType on first access and cached. If none is found, the getter
            // returns null and searches again next time.
            if (_Instance == null)
            {
                _Instance = FindObjectOfType<Czapki>();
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
