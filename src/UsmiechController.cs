using UnityEngine;

public class UsmiechController : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Called as a callback; deliberately empty.
	/// </summary>
	public void SkonczylJesc()
	{
	}
}
