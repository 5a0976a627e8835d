using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreenController : MonoBehaviour
{
    public string LevelName = string.Empty;
    public float Delay = 1f;

    // Use this for initialization
    void Start()
    {
        // Waits Delay seconds and then loads LevelName; Invoke finds the method by its name
        // string, so renaming it breaks the load.
        Invoke("WczytajMenuGlowne", Delay);
    }

    // Update is called once per frame
    void Update()
    {
    }

    void WczytajMenuGlowne()
    {
        SceneManager.LoadScene(LevelName);
    }
}
