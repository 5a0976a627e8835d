// Unity's part that the editor's scene and prefab files play: every scene that the scripts load by
// name, built in code with the objects, child paths, tags, fields and button calls that the scripts
// look up, and the assets that Resources.Load asks for. Art is blank placeholder sprites.
using System;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    static readonly string[] RoomOrder = { "Salon", "Kuchnia", "Lazienka", "Sypialnia", "Gra1" };
    static Texture2D[] foods, hats, hairstyles, backgrounds;
    static GameObject bubble, foodRow, hatTile, hairstyleTile, backgroundTile, foodStandItem;

    /// <summary>
    /// Must run before the first scene loads, because the scene builders read the texture arrays
    /// and prefab templates that this method fills in.
    /// </summary>
    public static void Register()
    {
        foods = Textures("jedzenie_", 15);
        hats = Textures("czapka_", 15);
        hairstyles = Textures("fryzura_", 12);
        backgrounds = Textures("tlo_", 12);
        // Asset paths are the folder plus the texture name: the first food texture is named
        // "jedzenie_1", so its sprite is stored under "jedzenie/jedzenie_1". Backgrounds get no
        // asset entry and reach scripts only through the Txtrs fields set below.
        foreach (Texture2D t in foods) Host.AddAsset("jedzenie/" + t.name, Art(t));
        foreach (Texture2D t in hats) Host.AddAsset("czapki/" + t.name, Art(t));
        foreach (Texture2D t in hairstyles) Host.AddAsset("fryzury/" + t.name, Art(t));
        // Templates are built once, outside any scene. Host.Prefab takes each tree out of the live
        // object list, so a later scene load that kills root objects leaves them alone.
        Prefabs();

        // Scenes are stored in the order they are added. LoadPending passes a scene's list index
        // to OnLevelWasLoaded, so Splash is 0 and MainMenu is 1, and reordering these lines
        // changes the index that scripts receive.
        Host.AddScene("Splash", Splash);
        // Nieokreslony makes Room add only button 778, with no neighbour buttons. Each Menu code
        // is both the button's rodzajKlawisz and the argument of its WykonajAkcje call.
        Host.AddScene("MainMenu", () => { Room(Gra.Pomieszczenie.Nieokreslony); Menu(1, 2, 3, 7, 8, 9, 777, 13); });
        Host.AddScene("Salon", Salon);
        Host.AddScene("Kuchnia", Kuchnia);
        Host.AddScene("Zakupy", Zakupy);
        Host.AddScene("Sklep", Sklep);
        Host.AddScene("Lazienka", Lazienka);
        Host.AddScene("Sypialnia", Sypialnia);
        Host.AddScene("Gra1", Gra1Scene);
        Host.AddScene("SzafaStart", () => { Room(Gra.Pomieszczenie.Nieokreslony); Node("HidePet", null, 0, 0, typeof(HidePet)); Menu(4, 5, 6); });
        Host.AddScene("Szafa", Szafa);
        Host.AddScene("SzafaFryzura", SzafaFryzuraScene);
        Host.AddScene("SzafaTlo", SzafaTloScene);
        Host.AddScene("DebugPanel", DebugPanelScene);
    }

    #region helpers

    /// <summary>
    /// Names are the prefix plus a 1-based index: Textures("tlo_", 12) gives "tlo_1" through
    /// "tlo_12". A count of zero gives an empty array. Every texture is a blank 64 by 64.
    /// </summary>
    static Texture2D[] Textures(string prefix, int count)
    {
        var list = new Texture2D[count];
        for (int i = 0; i < count; i++) list[i] = new Texture2D(64, 64) { name = prefix + (i + 1) };
        return list;
    }

    /// <summary>
    /// The rect covers the whole texture and the pivot is its centre.
    /// </summary>
    static Sprite Art(Texture2D t) { return Sprite.Create(t, new Rect(0, 0, t.width, t.height), new Vector2(0.5f, 0.5f)); }

    /// <summary>
    /// Each call makes a new texture, so two calls with the same name give two distinct sprites.
    /// </summary>
    static Sprite Art(string name) { return Art(new Texture2D(64, 64) { name = name }); }

    /// <summary>
    /// SetParent keeps local values, and localPosition is set afterwards, so x and y are relative
    /// to the parent, or world coordinates when the parent is null. Z is always 0.
    /// </summary>
    static GameObject Node(string name, Transform parent, float x, float y, params Type[] types)
    {
        var go = new GameObject(name, types);
        go.transform.SetParent(parent, false);
        go.transform.localPosition = new Vector3(x, y, 0);
        return go;
    }

    /// <summary>
    /// RectTransform is put first in the type list, so the object gets a RectTransform in place of
    /// a plain Transform. Ui objects always sit at the local origin.
    /// </summary>
    static GameObject Ui(string name, Transform parent, params Type[] types)
    {
        var all = new Type[types.Length + 1];
        all[0] = typeof(RectTransform);
        types.CopyTo(all, 1);
        return Node(name, parent, 0, 0, all);
    }

    /// <summary>
    /// The sprite is named after the object, so the object name is what a script sees when it reads
    /// the sprite's name.
    /// </summary>
    static SpriteRenderer Picture(string name, Transform parent, float x, float y, params Type[] types)
    {
        GameObject go = Node(name, parent, x, y, types);
        SpriteRenderer r = go.AddComponent<SpriteRenderer>();
        r.sprite = Art(name);
        return r;
    }

    static Text Label(string name, Transform parent, string text = "")
    {
        Text t = Ui(name, parent).AddComponent<Text>();
        t.text = text;
        return t;
    }

    /// <summary>
    /// The Filled type lets a script show a level through the image's fill amount.
    /// </summary>
    static Image Gauge(string name, Transform parent)
    {
        Image i = Ui(name, parent).AddComponent<Image>();
        i.type = Image.Type.Filled;
        return i;
    }

    /// <summary>
    /// An Image is added only when the object has none, so objects created with Image in their type
    /// list, such as the Tile templates, do not get a second one. The method is given as a string,
    /// so it has to match the script's own spelling, such as ButtonClikc. With no argument, the
    /// call carries no value.
    /// </summary>
    static Button Press(GameObject go, Component target, string method, object argument = null)
    {
        if (go.GetComponent<Image>() == null) go.AddComponent<Image>();
        Button b = go.AddComponent<Button>();
        b.onClick.AddPersistentListener(target, method, argument);
        return b;
    }

    /// <summary>
    /// Makes a new RectTransform child and wires it in one step.
    /// </summary>
    static Button Press(string name, Transform parent, Component target, string method, object argument = null)
    {
        return Press(Ui(name, parent), target, method, argument);
    }

    /// <summary>
    /// The size is in local units. The stub collider scales it by the object's lossy scale when
    /// testing points and overlaps.
    /// </summary>
    static Collider2D Box(GameObject go, float width, float height)
    {
        Collider2D c = go.AddComponent<BoxCollider2D>();
        c.size = new Vector2(width, height);
        return c;
    }

    /// <summary>An AkcjeKlawisze button as the menus have them: its code is also the call's argument.</summary>
    static void Menu(params int[] codes)
    {
        // Each code gives a root object named "Button" plus the code: Menu(778) makes "Button778",
        // which calls WykonajAkcje(778).
        foreach (int code in codes)
        {
            GameObject go = Ui("Button" + code, null);
            AkcjeKlawisze a = go.AddComponent<AkcjeKlawisze>();
            a.rodzajKlawisz = code;
            Press(go, a, "WykonajAkcje", code);
        }
    }

    /// <summary>What every scene but Splash holds: camera, Gra, UstawieniaGry, the default audio
    /// source and the way back to the main menu; the rooms in order also step to their neighbours.</summary>
    static Gra Room(Gra.Pomieszczenie pokoj)
    {
        // Room builds the camera, Gra, UstawieniaGry, the tagged audio source and the 778 button
        // in one go, so scenes only add what is their own.
        MainCamera();
        Gra gra = Node("Gra", null, 0, 0).AddComponent<Gra>();
        gra.Pokoj = pokoj;
        UstawieniaGry u = Node("UstawieniaGry", null, 0, 0).AddComponent<UstawieniaGry>();
        // The room names are appended to the list the component already holds.
        u.KolejnoscPokoi.AddRange(RoomOrder);
        // Tagged so scripts can find the audio source by tag rather than by reference.
        Node("DefaultAudio", null, 0, 0, typeof(AudioSource)).tag = "DefaultAudio";
        Menu(778);
        // Only rooms with a place in the sequence get the step buttons 1001 and 1002. Zakupy and
        // Sklep both pass Pomieszczenie.Sklep, so neither gets them. Gra1 passes MiniGame, so it
        // does.
        if (pokoj != Gra.Pomieszczenie.Nieokreslony && pokoj != Gra.Pomieszczenie.Sklep) Menu(1001, 1002);
        return gra;
    }

    static void MainCamera()
    {
        GameObject cam = Node("Main Camera", null, 0, 0, typeof(Camera));
        // Z of -10 puts the camera in front of the sprites, which all sit at z 0.
        cam.transform.localPosition = new Vector3(0, 0, -10);
        cam.tag = "MainCamera";
    }

    #endregion

    #region assets

    static void Prefabs()
    {
        // The child paths Bgr/CloseButton, Bgr/DolneMenu/Button..., Bgr/BigText and
        // Bgr/BigImage/DialogTekst are what the controller looks up. Each button passes its own
        // code (1, 2, 3, 10 or 11) to the same method.
        GameObject popup = Ui("PopUpWindow", null, typeof(Canvas));
        PopupWindowControler pc = popup.AddComponent<PopupWindowControler>();
        GameObject bgr = Ui("Bgr", popup.transform, typeof(Image));
        Press("CloseButton", bgr.transform, pc, "ButtonClikc", 1);
        GameObject menu = Ui("DolneMenu", bgr.transform);
        Press("ButtonOK", menu.transform, pc, "ButtonClikc", 2);
        Press("ButtonNO", menu.transform, pc, "ButtonClikc", 3);
        Press("ButtonFB", menu.transform, pc, "ButtonClikc", 10);
        Press("ButtonTWT", menu.transform, pc, "ButtonClikc", 11);
        Label("BigText", bgr.transform);
        Label("DialogTekst", Ui("BigImage", bgr.transform, typeof(Image)).transform);
        Host.AddAsset("PopUpWindow", Host.Prefab(popup));

        // The root carries the tag, the collider and KupaKontroler, while the Kupa script sits on
        // the child sprite.
        GameObject kupa = Node("Kupa", null, 0, 0, typeof(KupaKontroler));
        kupa.tag = "Kupa";
        Box(kupa, 1, 1);
        Picture("KupaInner", kupa.transform, 0, 0, typeof(Kupa));
        Host.AddAsset("Kupa", Host.Prefab(kupa));

        Host.AddAsset("CoinExplosion", Host.Prefab(Node("CoinExplosion", null, 0, 0, typeof(CoinExplosion))));
        // Coin and Heart carry a Rigidbody2D, so the stub physics moves them by whatever force
        // scripts apply.
        Host.AddAsset("Coin", Host.Prefab(Picture("Coin", null, 0, 0, typeof(Rigidbody2D)).gameObject));
        Host.AddAsset("Heart", Host.Prefab(Picture("Heart", null, 0, 0, typeof(Rigidbody2D)).gameObject));

        // The bubble is kept only in the static field, not as an asset, and reaches scripts
        // through Mycie.banka in Lazienka.
        Banka banka = Picture("Banka", null, 0, 0).gameObject.AddComponent<Banka>();
        banka.sprite1 = Art("banka_1"); banka.sprite2 = Art("banka_2"); banka.sprite3 = Art("banka_3");
        bubble = Host.Prefab(banka.gameObject);

        // A row holds Jedzenie/Image, Jedzenie/IloscTlo/Ilosc/ChangePuf, Cena/Kwota,
        // Kup/Blokada/MinLevel and Kup/Przycisk. ContentPanelController in Zakupy receives this
        // template.
        foodRow = Ui("Pozycja", null);
        Transform food = Ui("Jedzenie", foodRow.transform).transform;
        Ui("Image", food, typeof(Image));
        Node("ChangePuf", Label("Ilosc", Ui("IloscTlo", food, typeof(Image)).transform).transform, 0, 0, typeof(ParticleSystem));
        Label("Kwota", Ui("Cena", foodRow.transform).transform);
        Transform buy = Ui("Kup", foodRow.transform).transform;
        GameObject blokada = Ui("Blokada", buy);
        blokada.AddComponent<Image>().sprite = Art("klodka");
        Label("MinLevel", blokada.transform);
        GameObject button = Ui("Przycisk", buy);
        button.AddComponent<Image>().sprite = Art("kup");
        // The listener targets the KupJedzenieController on the same button object and passes no
        // argument.
        Press(button, button.AddComponent<KupJedzenieController>(), "KupJedzenie");
        // The return value is not needed because foodRow already references the root of the tree
        // that Host.Prefab takes out of the scene.
        Host.Prefab(foodRow);

        hatTile = Tile<SzafaCzapka>("Czapka", "ZmienCzapke");
        hairstyleTile = Tile<SzafaFryzura>("Fryzura", "ZmienFryzure");
        backgroundTile = Tile<SzafaTlo>("Tlo", "ZmienTlo");
        // The stand item's sprite is named "jedzenie", after its object.
        foodStandItem = Host.Prefab(Picture("jedzenie", null, 0, 0, typeof(WczytajJedzenieSprite)).gameObject);
    }

    static GameObject Tile<T>(string name, string method) where T : Component
    {
        // The Image is added here, so Press does not add another, and the click calls the method
        // on the new T component with no argument.
        GameObject tile = Ui(name, null, typeof(Image));
        Press(tile, tile.AddComponent<T>(), method);
        return Host.Prefab(tile);
    }

    #endregion

    #region scenes

    /// <summary>The splash and the objects that keep themselves between scenes.</summary>
    static void Splash()
    {
        // Splash has no Room call, so it has no Gra, UstawieniaGry, audio source or menu buttons.
        MainCamera();
        SplashScreenController splash = Node("Splash", null, 0, 0).AddComponent<SplashScreenController>();
        // This is the registered name of the MainMenu scene built above.
        splash.LevelName = "MainMenu";

        GameObject hud = Ui("Canvas", null, typeof(Canvas), typeof(HUDController));
        Transform gauges = Ui("Wskazniki", Ui("PasekGorny", hud.transform).transform).transform;
        // This makes three gauges, each a child named Wypelnione at
        // Canvas/PasekGorny/Wskazniki/<name>.
        foreach (string g in new[] { "Energia", "Humor", "Najedzenie" }) Gauge("Wypelnione", Ui(g, gauges).transform);
        Transform coins = Ui("Kasa", gauges).transform;
        Label("Tekst", coins, "000");
        Ui("Tlo", coins, typeof(Animator));
        Label("Tekst", Ui("Level", gauges).transform);
        Label("NazwaPokoju", Ui("Gora", hud.transform).transform);
        Label("Ilosc", hud.transform);

        PetController pet = Node("Zwierzak", null, 0, 0).AddComponent<PetController>();
        GameObject inner = Picture("Pet", pet.transform, 0, 0, typeof(PetInner)).gameObject;
        // Pet is the inner child, not the root, and the Animator is added to that child as well.
        // Its clip events are sent to the child's own object, so AnimSkonczylJesc and the other
        // event methods have to be on a component there.
        pet.Pet = inner;
        Animator anim = inner.AddComponent<Animator>();
        // Eating and poo clips last 1 second and the petting clips 0.5 seconds. Triggering
        // "eating" sends AnimSkonczylJesc once 1 second of updates later.
        anim.AddClip("eating", "AnimSkonczylJesc", 1);
        anim.AddClip("poo", "AnimZrobilKupe", 1);
        anim.AddClip("petting_belly", "GlaskanyBrzuch", 0.5f);
        anim.AddClip("petting_head", "GlaskanyGlowa", 0.5f);
        Transform t = inner.transform;
        // The AudioSource comes in through the type list and is then handed to OczyController.
        SpriteRenderer eye = Picture("white_eye", t, 0, 1, typeof(AudioSource));
        eye.gameObject.AddComponent<OczyController>().AudioEyeBlink = eye.GetComponent<AudioSource>();
        // The "mruganie" bool stays true, so PlayAudioMrugniecie is sent every 3 seconds: at 3, 6,
        // 9 seconds and so on.
        IdleClip(eye.gameObject, "mruganie", "PlayAudioMrugniecie", 3);
        Picture("eyeballs", eye.transform, 0, 0);
        // Alpha 0 keeps the dirt invisible until a script changes its colour.
        Picture("dirt", t, 0, 0).color = new Color(1, 1, 1, 0);
        Picture("ear", t, 0, 1.8f);
        Transform dodatki = Node("Dodatki", t, 0, 0).transform;
        Node("Czapka", dodatki, 0, 0, typeof(SpriteRenderer), typeof(postacCzapka));
        Node("Fryzura", dodatki, 0, 0, typeof(SpriteRenderer));
        // Pyszczek has a collider but no script. Brzuszek and Glowka each carry Glaskanie with
        // their own box, 1.4 and 1.2 units tall.
        Box(Node("Pyszczek", t, 0, 0.4f), 0.6f, 0.4f);
        Box(Node("Brzuszek", t, 0, -1.2f, typeof(Glaskanie)), 2, 1.4f);
        Box(Node("Glowka", t, 0, 1.6f, typeof(Glaskanie)), 2, 1.2f);
        // SkonczylJesc is sent every 2 seconds to the components on the usmiech object.
        IdleClip(Picture("usmiech", t, 0, 0.4f, typeof(UsmiechController)).gameObject, "usmiech", "SkonczylJesc", 2);

        Node("SocialTracker", null, 0, 0, typeof(SocialTracker));
        Node("Reporter", null, 0, 0, typeof(Reporter), typeof(ReporterGUI));
    }

    /// <summary>An idle clip that always plays, with its event.</summary>
    static void IdleClip(GameObject go, string parameter, string function, float length)
    {
        Animator a = go.AddComponent<Animator>();
        // The bool is set before the clip exists, and the clip picks it up on its first update.
        a.SetBool(parameter, true);
        a.AddClip(parameter, function, length);
    }

    static void Salon()
    {
        Gra gra = Room(Gra.Pomieszczenie.Salon);
        // These sit beside Room's 778, 1001 and 1002 buttons; Menu(3) adds one more.
        Press("GraK", null, gra, "clickGraK");
        Press("GraD", null, gra, "clickGraD");
        Menu(3);
        Node("Tlo", null, 0, 0, typeof(SpriteRenderer)).AddComponent<Tla>().Txtrs = backgrounds;
        // The three indicators stand at x -3, 0 and 3 on the line y 4, each with five sprites.
        wskEnergia e = Picture("WskEnergia", null, -3, 4).gameObject.AddComponent<wskEnergia>();
        e.sprite1 = Art("energia_1"); e.sprite2 = Art("energia_2"); e.sprite3 = Art("energia_3"); e.sprite4 = Art("energia_4"); e.sprite5 = Art("energia_5");
        wskHumor h = Picture("WskHumor", null, 0, 4).gameObject.AddComponent<wskHumor>();
        h.sprite1 = Art("humor_1"); h.sprite2 = Art("humor_2"); h.sprite3 = Art("humor_3"); h.sprite4 = Art("humor_4"); h.sprite5 = Art("humor_5");
        wskJedzenie j = Picture("WskJedzenie", null, 3, 4).gameObject.AddComponent<wskJedzenie>();
        j.sprite1 = Art("najedzenie_1"); j.sprite2 = Art("najedzenie_2"); j.sprite3 = Art("najedzenie_3"); j.sprite4 = Art("najedzenie_4"); j.sprite5 = Art("najedzenie_5");
    }

    static void Kuchnia()
    {
        Room(Gra.Pomieszczenie.Kuchnia);
        Node("Jedzenie", null, 0, 0).AddComponent<Jedzenie>().Txtrs = foods;
        GameObject karma = Picture("Karma", null, 0, -3.5f).gameObject;
        Box(karma, 1, 1);
        // Wczytajsprite is added before the arrows so that both can point to it, and it then gets
        // references back to them.
        Wczytajsprite w = karma.AddComponent<Wczytajsprite>();
        Dolklawisz left = Picture("StrzalkaLewo", null, -2, -3.5f).gameObject.AddComponent<Dolklawisz>();
        // The left arrow is type 2 and the right arrow type 1.
        left.typPrzycisku = 2;
        left.wczytaj = w;
        Dolklawisz right = Picture("StrzalkaPrawo", null, 2, -3.5f).gameObject.AddComponent<Dolklawisz>();
        right.typPrzycisku = 1;
        right.wczytaj = w;
        w.StrzalkaLewo = left.gameObject;
        w.StrzalkaPrawo = right.gameObject;
        GameObject basket = Picture("KoszykSklepowy", null, 3, 3, typeof(Animator)).gameObject;
        basket.AddComponent<AkcjeKlawisze>().rodzajKlawisz = 2;
        // The basket's transform goes to Wczytajsprite, and the basket carries rodzajKlawisz 2.
        w.KoszykSklepowy = basket.transform;
    }

    static void Zakupy()
    {
        // Zakupy uses the same Pomieszczenie value as Sklep, so it also has no neighbour buttons.
        Gra gra = Room(Gra.Pomieszczenie.Sklep);
        Node("HidePet", null, 0, 0, typeof(HidePet));
        Node("Jedzenie", null, 0, 0).AddComponent<Jedzenie>().Txtrs = foods;
        GameObject list = Ui("Lista", null, typeof(ScrollRect));
        Ui("Content", list.transform).AddComponent<ContentPanelController>().ThingToBuyPrefab = foodRow;
        Press("NakarmS", null, gra, "clickNakarmS");
    }

    static void Sklep()
    {
        Gra gra = Room(Gra.Pomieszczenie.Sklep);
        pokazJedzenie pokaz = Node("pokazJedzenie", null, 0, 0).AddComponent<pokazJedzenie>();
        pokaz.jedzenie = foodStandItem;
        pokaz.c1 = Label("c1", null); pokaz.c2 = Label("c2", null); pokaz.c3 = Label("c3", null); pokaz.c4 = Label("c4", null); pokaz.c5 = Label("c5", null);
        for (int i = 1; i <= 5; i++)
        {
            // The y value is 2.5 minus 1.2 times i: i = 1 gives 1.3 and i = 5 gives -3.5, so the
            // five buttons sit 1.2 apart. Each gets the shared gra and pokaz and its own rodzajKup
            // from 1 to 5.
            KupJedzenie k = Picture("KupJedzenie" + i, null, 1, 2.5f - 1.2f * i).gameObject.AddComponent<KupJedzenie>();
            k.gra = gra;
            k.pokaz = pokaz;
            k.rodzajKup = i;
        }
        // The object and component name is spelled as the class is.
        Picture("WczytajJedznie", null, 3, -4).gameObject.AddComponent<WczytajJedznie>().typPrzycisku = 1;
    }

    static void Lazienka()
    {
        Gra gra = Room(Gra.Pomieszczenie.Lazienka);
        GameObject sponge = Picture("Mycie", null, 3, -3.5f, typeof(AudioSource)).gameObject;
        Box(sponge, 1, 1);
        Mycie mycie = sponge.AddComponent<Mycie>();
        mycie.gra = gra;
        // The AudioSource from the type list is fetched back with GetComponent.
        mycie.AudioBath = sponge.GetComponent<AudioSource>();
        mycie.banka = bubble;
        Brud brud = Picture("Brud", null, 0, -0.5f).gameObject.AddComponent<Brud>();
        // Brud gets references to mycie and gra, while Brud2 gets only its three sprites.
        brud.mycie = mycie;
        brud.gra = gra;
        brud.sprite1 = Art("brud_1"); brud.sprite2 = Art("brud_2"); brud.sprite3 = Art("brud_3");
        Brud2 brud2 = Picture("Brud2", null, 0, 0.5f).gameObject.AddComponent<Brud2>();
        brud2.sprite1 = Art("brud2_1"); brud2.sprite2 = Art("brud2_2"); brud2.sprite3 = Art("brud2_3");
    }

    static void Sypialnia()
    {
        Room(Gra.Pomieszczenie.Sypialnia);
        GameObject lamp = Picture("Lampka", null, -2.5f, 2).gameObject;
        Box(lamp, 1, 1);
        Lampka l = lamp.AddComponent<Lampka>();
        l.sprite1 = Art("lampka_wlaczona");
        l.sprite2 = Art("lampka_wylaczona");
        l.Noc = Picture("Noc", null, 0, 0).gameObject;
        // Noc is deactivated while the scene is built, so it starts hidden.
        l.Noc.SetActive(false);
    }

    static void Gra1Scene()
    {
        Room(Gra.Pomieszczenie.MiniGame);
        Gra1 gra1 = Node("Gra1", null, 0, 0).AddComponent<Gra1>();
        Transform bar = Ui("Pasek", null).transform;
        gra1.PasekPostepu = Gauge("PasekPostepu", bar);
        // The markers are empty RectTransform children of the bar.
        foreach (string marker in new[] { "Marker10", "Marker20", "Marker50" }) Ui(marker, bar);
        for (int y = 1; y <= 4; y++)
            for (int x = 1; x <= 4; x++)
            {
                // Columns sit at x -2.25, -0.75, 0.75 and 2.25, and rows at y 2.5, 1.0, -0.5 and
                // -2.0. Cards are 1.5 apart with 1.2-wide boxes, which leaves a gap of 0.3, so
                // neighbouring cards never overlap in the stub physics.
                GameObject card = Picture("Karta" + x + "_" + y, null, -2.25f + 1.5f * (x - 1), 2.5f - 1.5f * (y - 1), typeof(AudioSource)).gameObject;
                card.tag = "KartaMemo";
                Box(card, 1.2f, 1.2f);
                Gra1_karta k = card.AddComponent<Gra1_karta>();
                k.kartaX = x;
                k.kartaY = y;
                k.gra = gra1;
                k.AudioOK = card.GetComponent<AudioSource>();
                // Every one of the 16 cards gets its own nine sprites, faces 1 to 8 plus the back.
                k.sprite1 = Art("karta_1"); k.sprite2 = Art("karta_2"); k.sprite3 = Art("karta_3");
                k.sprite4 = Art("karta_4"); k.sprite5 = Art("karta_5"); k.sprite6 = Art("karta_6");
                k.sprite7 = Art("karta_7"); k.sprite8 = Art("karta_8"); k.sprite9 = Art("karta_tyl");
            }
    }

    static void Szafa()
    {
        Room(Gra.Pomieszczenie.Nieokreslony);
        Node("Czapki", null, 0, 0).AddComponent<Czapki>().Txtrs = hats;
        Ui("Lista", null).AddComponent<CzapkiController>().CzapkaPrefab = hatTile;
    }

    static void SzafaFryzuraScene()
    {
        Room(Gra.Pomieszczenie.Nieokreslony);
        Node("Fryzury", null, 0, 0).AddComponent<Fryzury>().Txtrs = hairstyles;
        Ui("Lista", null).AddComponent<FryzuryController>().FryzuraPrefab = hairstyleTile;
    }

    static void SzafaTloScene()
    {
        Room(Gra.Pomieszczenie.Nieokreslony);
        // Of the three wardrobe scenes, only SzafaTlo hides the pet.
        Node("HidePet", null, 0, 0, typeof(HidePet));
        Node("Tla", null, 0, 0).AddComponent<Tla>().Txtrs = backgrounds;
        Ui("Lista", null).AddComponent<TlaController>().TloItemPrefab = backgroundTile;
    }

    /// <summary>The fields of Gra that the panel shows, one row each.</summary>
    public static readonly string[] DebugFields = { "energia", "najedzony", "czysty", "humor", "ilePieniedzy", "jakiPoziom", "ileWydalpieniedzy", "kup" };

    static void DebugPanelScene()
    {
        Room(Gra.Pomieszczenie.Nieokreslony);
        foreach (string field in DebugFields)
        {
            // Each row object is named after its entry, and rows are built in array order.
            GameObject row = Ui(field, null);
            DebugPanel panel = row.AddComponent<DebugPanel>();
            Label("Naglowek", row.transform);
            Label("Wartosc", row.transform);
            // Both buttons pass 5 as a float argument to their method.
            Press("Plus", row.transform, panel, "Increment5", 5f);
            Press("Minus", row.transform, panel, "Decrement5", 5f);
        }
        Box(Picture("Dragable", null, -2, -3, typeof(Dragable)).gameObject, 1, 1);
        GameObject test = Picture("Test", null, 2, -3).gameObject;
        Box(test, 1, 1);
        // The label is a root object, not a child of Test.
        test.AddComponent<Test>().txtInfo = Label("TestInfo", null);
        Picture("Rotate", null, 0, 3, typeof(Rotate));
    }

    #endregion
}
