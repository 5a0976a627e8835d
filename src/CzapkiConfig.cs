/*
 * Maps a hat number to the placement settings PetController.ZalozCzapke reads from the result:
 * position, scale and whether the ears are hidden. Numbers without their own case fall to the
 * default.
 */
using UnityEngine;

public class CzapkiConfig : MonoBehaviour
{
    public static CzapkaPreferencje Ustawienia(int nrCzapki)
    {
        switch (nrCzapki)
        {
            case 2:
                return new CzapkaPreferencje(0, 0, 1, 1, true);
            case 4:
                return new CzapkaPreferencje(0, 0.1f, 1, 1, true);
            case 5:
                return new CzapkaPreferencje(0, 0.2f, 1, 1, true);
            case 6:
                return new CzapkaPreferencje(0, 0.1f, 1.1f, 1, true);
            case 7:
                return new CzapkaPreferencje(0, 0.1f, 1, 1, true);
            case 8:
                return new CzapkaPreferencje(0, 0.1f, 1, 1, true);
            case 9:
                return new CzapkaPreferencje(0, 0.1f, 1.1f, 1, true);
            case 11:
                return new CzapkaPreferencje(0, 0.1f, .9f, .9f, false);
            case 12:
                return new CzapkaPreferencje(-0.12f, 0.1f, 1.1f, 1, true);
            case 14:
                return new CzapkaPreferencje(-0.03f, 0.1f, .9f, .9f, false);
            case 15:
                return new CzapkaPreferencje(0, 0.9f, .8f, 1, false);
            // Any other number, such as 0, 3 or 13, gets the same values as hat 2 except that the
            // last flag is false, so the ears stay visible.
            default:
                return new CzapkaPreferencje(0, 0, 1, 1, false);
        }
    }
}
