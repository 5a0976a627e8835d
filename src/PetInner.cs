/*
 * Receives events from the pet's animation clips and relays them to PetController.Instance: the
 * end of eating allows petting again, a finished dropping is reported to Gra, and petting the
 * belly or head each add one to humor.
 */
using UnityEngine;

public class PetInner : MonoBehaviour
{
    public void AnimSkonczylJesc()
    {
        PetController.Instance.PrzywrocUsmiech();
    }

    public void AnimZrobilKupe()
    {
        PetController.Instance.AnimZrobilKupe();
    }

    public void GlaskanyBrzuch()
    {
        PetController.Instance.PoprawHumorGlaskanie(1);
    }

    public void GlaskanyGlowa()
    {
        PetController.Instance.PoprawHumorGlaskanie(2);
    }
}
