using UnityEngine;

public class Kupa : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void FixedUpdate()
    {
        // Droppings show while cleanliness is below 30 and hide at 30 or above; this is checked
        // every physics step.
        if (Gra.Instance.czysty < 30)
        {
            this.gameObject.GetComponent<SpriteRenderer>().enabled = true;
        }
        else
        {
            this.gameObject.GetComponent<SpriteRenderer>().enabled = false;
        }
    }
}
