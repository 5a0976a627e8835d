using UnityEngine;

public class OczyController : MonoBehaviour
{
    public AudioSource AudioEyeBlink;

    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Meant to be called from an animation event when the eyes blink.
    /// </summary>
    public void PlayAudioMrugniecie()
    {
        AudioEyeBlink.Play();
    }
}
