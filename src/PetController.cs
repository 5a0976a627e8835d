/*
 * Drives the pet on screen as one instance kept across scene loads. Property setters and Set
 * methods feed Animator parameters, and the eyes follow touches within a vertical band of the
 * screen. Hat and hairstyle sprites are placed from CzapkiConfig and FryzuryConfig. A dirt
 * overlay's alpha tracks czysty, and dropping objects tagged "Kupa" are shown, hidden or added.
 * Animation events come back through PetInner to end eating and report droppings to Gra.
 */
using UnityEngine;

public class PetController : MonoBehaviour
{
    /// <summary>
    /// Every Awake overwrites this, so the most recently woken copy is the one others reach.
    /// </summary>
    public static PetController Instance { get; private set; }

    public GameObject Pet;
    public bool can_be_petted = true;
    /// <summary>
    /// Used as a 0 to 100 scale by AktualizujWygladCzysty.
    /// </summary>
    public int czysty = 100; //aktualnie na 100%

    Transform eyeballs;
    protected Animator anim;

    /// <summary>
    /// These hold the eyeballs' rest position, read once in Start. Touch offsets and looking
    /// straight ahead are measured from it.
    /// </summary>
    private float eyeballs_x;
    private float eyeballs_y;

    /// <summary>
    /// This is the target the eyes ease toward each frame in RuszajOczami.
    /// </summary>
    private Vector2 PatrzNa;
    public bool GraczSieBawi;

    /// <summary>
    /// Filled only by PokazKupy, SchowajKupy and SetIloscKup. SetIloscKup needs one of the first
    /// two to have run, or this is still null.
    /// </summary>
    GameObject[] kupy;

    /// <summary>
    /// These are overwritten in Start from the screen height.
    /// </summary>
    int SledzenieMaxY = 9999;
    int SledzenieMinY = 9;

    public bool state_tired
    {
        set { SetTired(value); }
    }

    public bool state_sleep
    {
        set { SetSleepy(value); }
    }

    /// <summary>
    /// The second SetBool repeats what SetPoo does, but it runs even when SetPoo returned early
    /// because the component is inactive.
    /// </summary>
    public bool state_poo
    {
        set
        {
            SetPoo(value);
            anim.SetBool("poo", value);
        }
    }

    public bool state_petting
    {
        set
        {
            SetPetting(value);
            anim.SetBool("petting", value);
        }
    }

    /// <summary>
    /// The getter reads the Animator parameter back, so Glaskanie sees the state the Animator
    /// really holds.
    /// </summary>
    public bool state_petting_head
    {
        get { return anim.GetBool("petting_head"); }
        set { SetPettingHead(value); }
    }

    public bool state_petting_belly
    {
        get { return anim.GetBool("petting_belly"); }
        set { SetPettingBelly(value); }
    }

    public bool state_eat
    {
        set { SetEating(value); }
    }

    public bool state_sad
    {
        set { SetSad(value); }
    }

    #region anim
    /// <summary>
    /// Each Set method here returns at once while the component is inactive or disabled, and
    /// fetches the Animator again if it was lost.
    /// </summary>
    public void SetTired(bool value)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        anim.SetBool("tired", value);
    }
    public void SetSleepy(bool value)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        anim.SetBool("sleep", value);
    }
    public void SetPoo(bool value)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        anim.SetBool("poo", value);
    }
    public void SetPetting(bool value)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        anim.SetBool("petting", value);
    }
    /// <summary>
    /// This also sets the general petting flag, so releasing the head clears petting even if the
    /// belly is still held until Glaskanie recomputes it.
    /// </summary>
    public void SetPettingHead(bool value)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        state_petting = value;
        anim.SetBool("petting_head", value);
    }
    public void SetPettingBelly(bool value)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        state_petting = value;
        anim.SetBool("petting_belly", value);
    }
    /// <summary>
    /// The value is ignored: this only fires the "eating" trigger, and it has no active check.
    /// </summary>
    public void SetEating(bool value)
    {
        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        anim.SetTrigger("eating");
    }
    /// <summary>
    /// This uses the same "sleep" parameter as SetSleepy but without the active check.
    /// </summary>
    public void SetSleeping(bool value)
    {
        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        anim.SetBool("sleep", value);
    }
    public void SetSad(bool value)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        anim.SetBool("sad", value);
    }
    /// <summary>
    /// Same steps as SetPettingHead, used for washing instead of petting.
    /// </summary>
    public void JestMytyHead(bool value)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        state_petting = value;
        anim.SetBool("petting_head", value);
    }
    public void JestMytyBelly(bool value)
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        if (anim == null)
        {
            SprawdzPodpiecia();
        }

        state_petting = value;
        anim.SetBool("petting_belly", value);
    }
    #endregion
    public void SetCzysty(int value)
    {
        // An unchanged value skips the sprite lookup and recolour.
        if (value == czysty)
        {
            return;
        }

        czysty = value;
        AktualizujWygladCzysty();
    }

    public void AktualizujWygladCzysty()
    {
        // Alpha grows with dirt: czysty 100 gives 0, 30 gives 0.7 and 0 gives 1. The RGB of the
        // "dirt" child is kept.
        float przezr = (100f - czysty) / 100f;
        SpriteRenderer brudRenderer = Pet.transform.Find("dirt").GetComponent<SpriteRenderer>();
        brudRenderer.color = new Color(brudRenderer.color.r, brudRenderer.color.g, brudRenderer.color.b, przezr);
    }

    public void UsmiechBedzieJadl()
    {
        // Glaskanie ignores touches until PrzywrocUsmiech runs; PetInner.AnimSkonczylJesc calls it
        // from the eating animation.
        can_be_petted = false;
    }

    public void PrzywrocUsmiech()
    {
        Debug.Log("Przywracam Usmiech");
        can_be_petted = true;
    }

    public void SprawdzPodpiecia()
    {
        anim = Pet.transform.GetComponent<Animator>();
        eyeballs = Pet.transform.Find("white_eye/eyeballs");
    }

    #region lifecycle
    void Awake()
    {
        Instance = this;
        // Keeps this object alive when a new scene loads, and binds the Animator and eyeballs
        // before any other Start can use them.
        DontDestroyOnLoad(this);
        SprawdzPodpiecia();
    }

    void Start()
    {
        // Binding again here covers a Pet reference that changed after Awake.
        SprawdzPodpiecia();

        // Both touch-tracking limits are compared with the y position: a height of 1000 keeps y
        // between 200 and 800.
        SledzenieMaxY = Mathf.FloorToInt(0.8f * Screen.height);
        SledzenieMinY = Mathf.FloorToInt(0.2f * Screen.height);

        eyeballs_x = eyeballs.localPosition.x;
        eyeballs_y = eyeballs.localPosition.y;
    }

    void Update()
    {
        if (!isActiveAndEnabled)
        {
            return;
        }

        // Touches update the target first, so the eyes move toward the newest target in the same
        // frame.
        SprawdzDotkniecia();
        RuszajOczami();
    }

    #endregion

    /// <summary>
    /// The pet is deactivated before its droppings are hidden; each dropping only has its
    /// "KupaInner" child turned off.
    /// </summary>
    public void HidePetForScene()
    {
        this.gameObject.SetActive(false);
        SchowajKupy();
    }

    /// <summary>
    /// Preferences are reloaded after the object is reactivated so the game state is current before
    /// droppings are shown again, and the saved hat and hairstyle are put back on; before the first
    /// save there is nothing to load and Gra keeps its defaults.
    /// </summary>
    public void ShowPet()
    {
        this.gameObject.SetActive(true);
        if (PlayerPrefs.GetInt("pZapis") == 1)
        {
            Gra.Instance.wczytajPreferencje();
            ZalozCzapke(Gra.Instance.ubranaCzapka);
            ZrobFryzure(Gra.Instance.ubranaFryzura);
        }
        PokazKupy();
    }

    void RuszajOczami()
    {
        // Each frame the eyes cover deltaTime × 15 of the remaining distance, which is about a
        // quarter per frame at 60 frames per second.
        eyeballs.localPosition = Vector2.Lerp(eyeballs.localPosition, PatrzNa, Time.deltaTime * 15);
    }

    void SprawdzDotkniecia()
    {
        // Each touch in turn overwrites the target, so the last qualifying touch wins. With no
        // touches, the eyes return to rest.
        int countTouches = Input.touches.Length;
        if (countTouches > 0)
        {
            for (int i = 0; i < countTouches; i++)
            {
                Touch t = Input.GetTouch(i);
                PatrzNaDotyk(t);
            }
        }
        else
        {
            PatrzProsto();
        }
    }

    void PatrzNaDotyk(Touch myTouch)
    {
        float x = myTouch.position.x;
        float y = myTouch.position.y;

        // Touches above 80% or below 20% of the screen height leave the current target unchanged.
        if (y > SledzenieMaxY)
        {
            return;
        }

        if (y < SledzenieMinY)
        {
            return;
        }

        // Only moving touches retarget the eyes; a touch that has just begun or stays still keeps
        // the previous target. With a width of 1080, x = 1440 gives (1440 − 540) / 900 = 1 unit
        // right of rest.
        if (myTouch.phase == TouchPhase.Moved)
        {
            // Maps the distance from the screen centre to a small eye offset, 900 pixels per unit;
            // y also gets a 0.3 lift.
            var xNowe = eyeballs_x + ((x - Screen.width / 2) / 900);
            var yNowe = eyeballs_y + 0.3f + ((y - Screen.height / 2) / 900);
            PatrzNa = new Vector2(xNowe, yNowe);
        }
    }

    void PatrzProsto()
    {
        PatrzNa = new Vector2(eyeballs_x, eyeballs_y);
    }

    public void Glaskanie(string name, bool czyGlaszcze)
    {
        // While the pet is eating, both petting calls are dropped, so no Animator flags change.
        if (!can_be_petted)
        {
            Debug.Log("Glaskanie gdzie nie jest can_be_petted");
            return;
        }

        if (name == "Brzuszek")
        {
            state_petting_belly = czyGlaszcze;
        }

        if (name == "Glowka")
        {
            state_petting_head = czyGlaszcze;
        }

        // Both flags are read back and combined, because clearing one area's flag has just cleared
        // general petting even if the other area is still held.
        if (state_petting_head == true || state_petting_belly == true)
        {
            state_petting = true;
        }
        else
        {
            state_petting = false;
        }
    }

    public void PoprawHumorGlaskanie(int poczym)
    {
        //poczym 1-brzuch 2-glowa
        Gra gra = Gra.Instance;
        if (gra is Gra) //dodane - aby sie nie wywalalo przy ekranie loading
        {
            gra.humor += 1;
        }
    }

    public void MyjeSie()
    {
        GraczSieBawi = true;
        state_petting = true;
    }

    public void ZalozCzapke(int NrCzapki)
    {
        Transform czapkaTrans = Pet.transform.Find("Dodatki/Czapka");
        SpriteRenderer czapkaRenderer = czapkaTrans.GetComponent<SpriteRenderer>();
        // Hat 0 takes the hat off and brings the ears back.
        if (NrCzapki == 0)
        {
            czapkaRenderer.sprite = null;
            Pet.transform.Find("ear").gameObject.SetActive(true);
            return;
        }

        // The sprite is loaded as "czapki/czapka_" plus the number. The ears are then shown or
        // hidden by the config flag for every hat except 0.
        Sprite czapkaSprite = Resources.Load("czapki/czapka_" + NrCzapki, typeof(Sprite)) as Sprite;
        czapkaRenderer.sprite = czapkaSprite;
        CzapkaPreferencje czpr = CzapkiConfig.Ustawienia(NrCzapki);
        czapkaTrans.localPosition = new Vector3(czpr.pos_x, czpr.pos_y, 0);
        czapkaTrans.localScale = new Vector3(czpr.scale_x, czpr.scale_y, 0);
        if (czpr.hideEars)
        {
            Pet.transform.Find("ear").gameObject.SetActive(false);
        }
        else
        {
            Pet.transform.Find("ear").gameObject.SetActive(true);
        }
    }

    public void ZrobFryzure(int Nr)
    {
        Transform fryzura = Pet.transform.Find("Dodatki/Fryzura");
        SpriteRenderer fryzuraRenderer = fryzura.GetComponent<SpriteRenderer>();
        // Hairstyle 0 only clears the sprite, leaving the last position and scale in place.
        if (Nr == 0)
        {
            fryzuraRenderer.sprite = null;
            return;
        }

        Sprite fryzuraSprite = Resources.Load("fryzury/fryzura_" + Nr, typeof(Sprite)) as Sprite;
        fryzuraRenderer.sprite = fryzuraSprite;

        FryzuraPreferencje frpr = FryzuryConfig.Ustawienia(Nr);
        fryzura.localPosition = new Vector3(frpr.pos_x, frpr.pos_y, 0);
        fryzura.localScale = new Vector3(frpr.scale_x, frpr.scale_y, 0);
    }

    public void PokazKupy()
    {
        // Droppings are looked up again by tag each time, because they are created and destroyed
        // outside this class.
        kupy = GameObject.FindGameObjectsWithTag("Kupa");
        foreach (var kupa in kupy)
        {
            if (kupa is GameObject)
            {
                kupa.transform.Find("KupaInner").gameObject.SetActive(true);
            }
        }
    }

    public void SchowajKupy()
    {
        kupy = GameObject.FindGameObjectsWithTag("Kupa");
        foreach (var kupa in kupy)
        {
            kupa.transform.Find("KupaInner").gameObject.SetActive(false);
        }
    }

    public void SetIloscKup(int IleKup)
    {
        if (!gameObject.active)
        {
            return;
        }

        // This only adds droppings and never removes them. Each new one is placed by its number in
        // the room: with 2 present and IleKup 5, j runs 3, 2, 1, which places numbers 5, 4 and 3.
        // Numbers above 6 land at the origin.
        int ile = IleKup - kupy.Length;
        if (ile > 0)
        {
            for (int j = ile; j > 0; j--)
            {
                int nrnowej = j + kupy.Length;
                Vector3 gdzie = Vector3.zero;

                switch (nrnowej)
                {
                    case 1:
                        gdzie = new Vector3(1.9f, -2.0f, 0);
                        break;
                    case 2:
                        gdzie = new Vector3(-2.4f, -1.9f, 0);
                        break;
                    case 3:
                        gdzie = new Vector3(3.3f, -1f, 0);
                        break;
                    case 4:
                        gdzie = new Vector3(-2.1f, -1f, 0);
                        break;
                    case 5:
                        gdzie = new Vector3(-3.45f, -1.3f, 0);
                        break;
                    case 6:
                        gdzie = new Vector3(3.25f, -1.72f, 0);
                        break;
                    default:
                        break;
                }

                Instantiate(Resources.Load("Kupa"), gdzie, Quaternion.identity);
            }

            // The cache is refreshed so the next call counts the new objects.
            kupy = GameObject.FindGameObjectsWithTag("Kupa");
        }
    }

    public void ZrobKupe()
    {
        // The trigger only starts the animation; AnimZrobilKupe reports the dropping to Gra when
        // the animation event reaches it.
        anim.SetTrigger("poo");
    }

    public void AnimZrobilKupe()
    {
        Gra.Instance.ZrobionaKupa();
    }
}
