using UnityEngine;

/// <summary>
/// Spins the object about its Y axis at a fixed rate.
/// </summary>
public class Rotate : MonoBehaviour {

	private Vector3 angle;

	void Start () {
		// Starts from the rotation set in the scene, so X and Z stay as placed.
		angle = this.transform.eulerAngles;
	}

	// Update is called once per frame
	void Update () {
		// 100 degrees per second, independent of frame rate; the value keeps growing, and Unity
		// accepts angles past 360.
		angle.y += Time.deltaTime * 100;
		this.transform.eulerAngles = angle;
	}
}
