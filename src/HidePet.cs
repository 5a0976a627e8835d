using UnityEngine;

/// <summary>
/// Klasa ktora robi ukrywa zwierzaczka - do sklepu
/// </summary>
public class HidePet : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
		// Placed in scenes such as the shop to hide the pet when the scene starts.
		PetController PC = PetController.Instance;
		if (PC)
		{
			PC.HidePetForScene();
			Debug.Log("HidePetChowaZwierza");	
		}
		else
		{
			Debug.LogError(" Nie mozna znalezc instancji pet controler do urycia ");
		}
	}
}
