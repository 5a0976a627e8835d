/*
 * Drives a dialog prefab. The static factories load the "PopUpWindow" resource, instantiate it,
 * hide every element, then show text or image text and an optional close button. Element
 * references left unassigned in the inspector are filled by path lookup under the "Bgr" child
 * during Awake, before the factory code touches them. Callers then reveal more buttons and store
 * callbacks through the Show methods. Presses route through ButtonClikc with a numeric code, which
 * runs the stored callback for close, OK or NO and then destroys the popup's GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class PopupWindowControler : MonoBehaviour {

    public GameObject ButtonClose;
    public GameObject ButtonOK;
    public GameObject ButtonNO;
    public GameObject ButtonTWT;
    public GameObject ButtonFB;
    public GameObject BigText;
    public GameObject BigImage;
    public GameObject BigImageText;
    public GameObject BigImageImg;
    public delegate void CallbackClose();
    protected CallbackClose cbClose;
    public delegate void CallbackOK();
    protected CallbackOK cbOK;
    public delegate void CallbackNO();
    protected CallbackNO cbNO;
    // Use this for initialization
    public void Start () {
        SprawdzPodpiecia();
    }

    void Awake()
    {
        SprawdzPodpiecia();
    }


    /// <summary>
    /// Fills only fields that are still null, so inspector assignments win and the later call from
    /// Start changes nothing. If a path is absent, Find returns null and reading gameObject throws.
    /// </summary>
    protected void SprawdzPodpiecia()
    {
        if (ButtonClose == null)
        {
            ButtonClose = transform.Find("Bgr/CloseButton").gameObject;
        }
        if (ButtonOK == null)
        {
            ButtonOK = transform.Find("Bgr/DolneMenu/ButtonOK").gameObject;
        }
        if (ButtonNO == null)
        {
            ButtonNO = transform.Find("Bgr/DolneMenu/ButtonNO").gameObject;
        }
        if (ButtonFB == null)
        {
            ButtonFB = transform.Find("Bgr/DolneMenu/ButtonFB").gameObject;
        }
        if (ButtonTWT == null)
        {
            ButtonTWT = transform.Find("Bgr/DolneMenu/ButtonTWT").gameObject;
        }
        if (BigText == null)
        {
            BigText = transform.Find("Bgr/BigText").gameObject;
        }
        if (BigImage == null)
        {
            BigImage = transform.Find("Bgr/BigImage").gameObject;
        }
        if (BigImageText == null)
        {
            BigImageText = transform.Find("Bgr/BigImage/DialogTekst").gameObject;
        }


    }





    /// <summary>
    /// Both factories call this right after instantiation, so every element starts hidden. It
    /// relies on the references Awake has already filled.
    /// </summary>
    public void HideAllElements()
    {
        ButtonClose.SetActive(false);
        ButtonOK.SetActive(false);
        ButtonNO.SetActive(false);
        ButtonFB.SetActive(false);
        ButtonTWT.SetActive(false);
        BigText.SetActive(false);
        BigImage.SetActive(false);
    }


    /// <summary>
    /// Codes 1, 2 and 3 map to close, OK and NO. The stored callback runs first if one was set, and
    /// then the popup is destroyed. The is-check is false for a null delegate, so an unset callback
    /// is skipped.
    /// </summary>
    public void ButtonClikc(int nr)
    {
        Debug.Log("Kliknieto przycisk" + nr);
        switch (nr)
        {
            case 1:
                if (cbClose is CallbackClose)
                {
                    cbClose();
                }
                Destroy(this.gameObject);
                break;
            case 2:
                if (cbOK is CallbackOK)
                {
                    cbOK();
                }
                Destroy(this.gameObject);
                break;
            case 3:
                if (cbNO is CallbackNO)
                {
                    cbNO();
                }
                Destroy(this.gameObject);
                break;
            case 10: //FB
                break;
            case 11: //TWT
                break;


        }
    }




    /// <summary>
    /// Builds the path from the suffix: for example, "OK" gives "Bgr/DolneMenu/ButtonOK". No
    /// callback is stored here.
    /// </summary>
    public void ShowButton(string Nazwa)
    {
        transform.Find("Bgr/DolneMenu/Button" + Nazwa).gameObject.SetActive(true);
    }


    public void SetBigText(string Tekst = "")
    {
        BigText.SetActive(true);
        BigText.GetComponent<Text>().text = Tekst;
    }


    public void SetImageText(string Tekst = "")
    {
        BigImage.SetActive(true);
        BigImageText.GetComponent<Text>().text = Tekst;
    }

    /// <summary>
    /// The button is always shown, but a null argument leaves any previously stored close callback
    /// in place.
    /// </summary>
    public void ShowCloseButton(CallbackClose cbFunkcja = null)
    {
        ButtonClose.SetActive(true);

        if (cbFunkcja is CallbackClose)
        {
            cbClose = cbFunkcja;
        }
    }

    public void ShowOKButton(CallbackOK cbFunkcja = null)
    {
        ButtonOK.SetActive(true);

        if (cbFunkcja is CallbackOK)
        {
            cbOK = cbFunkcja;
        }
    }
    public void ShowNOButton(CallbackNO cbFunkcja = null)
    {
        ButtonNO.SetActive(true);

        if (cbFunkcja is CallbackNO)
        {
            cbNO = cbFunkcja;
        }
    }


    /// <summary>
    /// Stores Close as the NO callback, so a press under code 3 destroys the popup.
    /// </summary>
    public void ShowNOButtonAsClose()
    {
        ButtonNO.SetActive(true);
        cbNO = new CallbackNO(Close);
    }

    public void ShowOKButtonAsClose()
    {
        ButtonOK.SetActive(true);
        cbOK = new CallbackOK(Close);
    }

    public void Close()
    {
        Destroy(this.gameObject);
    }


    /// <summary>
    /// Empty text leaves the text block hidden, and with no callback the close button stays hidden.
    /// A call with no arguments therefore returns a blank window for the caller to configure.
    /// </summary>
    public static PopupWindowControler PopUpBigText(string Tekst = "",CallbackClose cbFunkcja = null)
    {
        GameObject prefabObj = (GameObject)GameObject.Instantiate(Resources.Load("PopUpWindow"), Vector3.zero, Quaternion.identity);

        PopupWindowControler PopUpWindow = prefabObj.GetComponent<PopupWindowControler>();
        PopUpWindow.HideAllElements();

        if(Tekst != string.Empty)
        {
            PopUpWindow.SetBigText(Tekst);
        }

        if (cbFunkcja != null)
        {
            PopUpWindow.ShowCloseButton(cbFunkcja);
        }

        return PopUpWindow;
    }


    /// <summary>
    /// Follows the same flow as PopUpBigText, but reveals the image block and writes into its text
    /// child.
    /// </summary>
    public static PopupWindowControler PopUpBigImage(string Tekst = "", CallbackClose cbFunkcja = null)
    {
        GameObject prefabObj = (GameObject)GameObject.Instantiate(Resources.Load("PopUpWindow"), Vector3.zero, Quaternion.identity);

        PopupWindowControler PopUpWindow = prefabObj.GetComponent<PopupWindowControler>();
        PopUpWindow.HideAllElements();

        if (Tekst != string.Empty)
        {
            PopUpWindow.SetImageText(Tekst);
        }

        if (cbFunkcja != null)
        {
            PopUpWindow.ShowCloseButton(cbFunkcja);
        }

        return PopUpWindow;
    }
}
