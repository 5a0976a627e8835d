/*
 * Maps a hairstyle number to the position and scale that PetController.ZrobFryzure applies to the
 * hair sprite. Any number without a case, such as 0, 5 or 10, gets the plain default.
 */
using UnityEngine;

public class FryzuryConfig : MonoBehaviour
{
    public static FryzuraPreferencje Ustawienia(int nr)
    {
        switch (nr)
        {
            case 2:
                return new FryzuraPreferencje(0.03f, 0.3f, 0.9f, 1);
            case 3:
                return new FryzuraPreferencje(0.03f, 0.48f, 0.86f, 1);
            case 4:
                return new FryzuraPreferencje(0.03f, 0.30f, 0.9f, 1);
            case 7:
                return new FryzuraPreferencje(0.01f, 0.5f, 0.9f, 1);
            case 8:
                return new FryzuraPreferencje(-0.09f, 0f, 1, 1);
            case 9:
                return new FryzuraPreferencje(0, 0.09f, 0.93f, 1);
            case 12:
                return new FryzuraPreferencje(0, 0.03f, 1, 1);
            // Only hairstyle 8 gets a negative first value, and 12 gets the smallest non-zero
            // second value.
            default:
                return new FryzuraPreferencje(0, 0, 1, 1);
        }
    }
}
