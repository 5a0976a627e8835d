/*
 * A draggable sponge for washing. Pressing starts the bath sound and the pet's belly-washing
 * animation. Dragging keeps the grab point under the pointer, and releasing stops the sound and
 * snaps the sponge back to where it started. While it overlaps a collider, it spawns a bubble at
 * most once per 0.1 seconds, and each bubble adds 4 to gra.czysty.
 */
using UnityEngine;
using Random = UnityEngine.Random;

public class Mycie : MonoBehaviour
{
    public Gra gra;
    public AudioSource AudioBath;
    public bool pozwolBanke;
    public GameObject banka;
    public bool Active = false;
    public bool OnBoard = false;
    public string PrefabName = null;
    public float czas;

    private Vector3 initialPosition;
    private Vector3 lastPosition;
    public int ileBaniek;
    private Vector3 offset;
    private Vector3 screenPoint;

    // Use this for initialization
    void Start()
    {
        initialPosition = new Vector3(transform.position.x, transform.position.y, transform.position.z);
        Active = true;
    }

    // Update is called once per frame
    void Update()
    {
        // Update reopens the bubble gate every 0.1 seconds, which throttles the trigger callbacks
        // that fire every physics step.
        czas += 1f * Time.deltaTime;

        if (czas > 0.1f)
        {
            pozwolBanke = true;
            czas = 0;
        }
    }

    public void pokazBanke()
    {
        if (pozwolBanke == true)
        {
            ileBaniek++;
            int lewoprawo = 1;
            // The integer range gives 1 to 3, so values 1 and 3 give +1 and 2 gives -1. The bubble
            // goes right or up twice as often.
            int i = Random.Range(1, 4);
            if (i == 1 || i == 3)
            {
                lewoprawo = 1;
            }
            else
            {
                lewoprawo = -1;
            }

            // Values 1 to 8 become offsets of 0.1 to 0.8. Both axes share one sign, so a bubble
            // lands up-right or down-left of the sponge.
            float wartoscLosowaX = Random.Range(1, 9) / 10f;
            float wartoscLosowaY = Random.Range(1, 9) / 10f;

            wartoscLosowaX = wartoscLosowaX * lewoprawo;
            wartoscLosowaY = wartoscLosowaY * lewoprawo;
            gra.czysty += 4;

            // Once czysty reaches 75, clickUmyj is called again with every further bubble. For
            // example, 72 becomes 76 and triggers it, and so does the next bubble at 80.
            if (gra.czysty >= 75)
            {
                gra.clickUmyj();
            }

            Instantiate(banka,
                new Vector2(transform.position.x + wartoscLosowaX, transform.position.y + wartoscLosowaY), Quaternion.Euler(0, 0, 0));

            pozwolBanke = false;
        }
    }

    void OnTriggerStay2D(Collider2D other)
    {
       pokazBanke();
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        pokazBanke();
    }

    void OnMouseDown()
    {
        PetController.Instance.MyjeSie();
        AudioBath.Play();
        if (Active == true)
        {
            // This local copy shadows the field, so the start position saved in Start is what
            // OnMouseUp returns to.
            Vector3 initialPosition = transform.position;
            screenPoint = Camera.main.WorldToScreenPoint(initialPosition);
            // The offset between the sponge and the pointer at press time keeps the sponge from
            // jumping to the pointer when dragging starts.
            offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
        }

        PetController.Instance.JestMytyBelly(true);
    }

    void OnMouseDrag()
    {
        if (Active == true)
        {
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            transform.position = curPosition;
        }
    }

    void OnMouseUp()
    {
        AudioBath.Stop();
        PetController.Instance.JestMytyBelly(false);
        transform.position = initialPosition;
    }
}
