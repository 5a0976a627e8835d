/*
 * xUnit tests that drive the washing and lamp screens and check the effects on the shared Gra
 * values, PlayerPrefs, pet animation state and sprites. Each test calls Start, then Go with a
 * button name, before reading or changing objects in the scene.
 */
using System;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class WashingLampTests : Play
    {
        /// <summary>
        /// Returns the name of the sprite on the SpriteRenderer found at the given path.
        /// </summary>
        static string SpriteOf(string path) { return The<SpriteRenderer>(path).sprite.name; }

        [Fact]
        public void TheSpongeMakesBubblesThatCleanAndCheerThePet()
        {
            Start();
            Go("Button7");
            Gra.czysty = 72;
            Gra.humor = 10;
            Mycie mycie = The<Mycie>("Mycie");
            Player.Find("Mycie").SendMessage("OnMouseDown");
            Assert.True(mycie.AudioBath.isPlaying);
            Assert.True(PetController.Instance.state_petting_belly);
            Player.Drag("Mycie", 0, -1);

            int bubbles = mycie.ileBaniek;
            Assert.InRange(bubbles, 2, 10);
            Assert.Equal(bubbles, Count<Banka>());
            // Each bubble adds 4 to czysty and 30 to humor, capped at 100; with 5 bubbles czysty
            // goes 72 to 92 and humor goes 10 to 100.
            Assert.Equal((Math.Min(100, 72 + 4 * bubbles), Math.Min(100, 10 + 30 * bubbles)), (Gra.czysty, Gra.humor));
            Assert.True(PlayerPrefs.GetInt("pHumor") >= 40);
            Assert.False(mycie.AudioBath.isPlaying);
            Assert.False(PetController.Instance.state_petting_belly);
            Assert.Equal((3f, -3.5f), (mycie.transform.position.x, mycie.transform.position.y));
            Assert.StartsWith("banka_", SpriteOf("Banka(Clone)"));
            Assert.True(The<SpriteRenderer>("Banka(Clone)").color.a < 1);
            // Two seconds later no Banka object is left in the scene.
            Player.Wait(2);
            Assert.Equal(0, Count<Banka>());
        }

        [Fact]
        public void Rules_StainFollowsTheBubbleCount_DirtFollowsClean()
        {
            Start();
            Go("Button7");
            Mycie mycie = The<Mycie>("Mycie");
            // Pairs of bubble count and expected stain sprite: 19 gives brud_1, 20 and 30 give
            // brud_2, 45 and 51 give brud_3.
            foreach (var (count, sprite) in new[] { (30, "brud_2"), (20, "brud_2"), (19, "brud_1"), (51, "brud_3"), (45, "brud_3") })
            {
                mycie.ileBaniek = count;
                // The short wait gives the scene time to pick up the new value before the sprite
                // is read.
                Player.Wait(0.02f);
                Assert.Equal(sprite, SpriteOf("Brud"));
            }
            // Pairs of czysty and expected dirt sprite: 49 and 50 give brud2_1, 60 and 75 give
            // brud2_2, 76 gives brud2_3.
            foreach (var (clean, sprite) in new[] { (60, "brud2_2"), (75, "brud2_2"), (49, "brud2_1"), (50, "brud2_1"), (76, "brud2_3") })
            {
                Gra.czysty = clean;
                Player.Wait(0.02f);
                Assert.Equal(sprite, SpriteOf("Brud2"));
            }
        }

        [Fact]
        public void TheLampPutsThePetToSleepAndGivesEnergy()
        {
            Start();
            Go("Button8");
            Animator pet = PetController.Instance.Pet.GetComponent<Animator>();
            Player.Click("Lampka");
            Assert.Equal(("lampka_wylaczona", 0, true), (SpriteOf("Lampka"), PlayerPrefs.GetInt("pstanLampka"), pet.GetBool("sleep")));
            Assert.Contains("sprite Noc: Noc\n", Player.Show());
            Gra.energia = 10;
            // With the lamp off, about five seconds raise energia from 10 to 11.
            Player.Wait(5.1f);
            Assert.Equal(11, Gra.energia);

            Player.Click("Lampka");
            Assert.Equal(("lampka_wlaczona", 1, false), (SpriteOf("Lampka"), PlayerPrefs.GetInt("pstanLampka"), pet.GetBool("sleep")));
            Assert.DoesNotContain("Noc", Player.Show());
            // With the lamp back on, the same wait leaves energia at 11.
            Player.Wait(5.1f);
            Assert.Equal(11, Gra.energia);
        }

        [Fact]
        public void Rules_HungerDropsAfter20_40And60EnergyGained()
        {
            Start();
            Go("Button8");
            Player.Click("Lampka");
            Lampka lampka = The<Lampka>("Lampka");
            // Pairs of iledodalEnergii and expected najedzony: 19 drops it to 90, 39 to 80, 59 to
            // 70, while 61 leaves it at 100.
            foreach (var (gained, food) in new[] { (19, 90), (39, 80), (59, 70), (61, 100) })
            {
                lampka.iledodalEnergii = gained;
                Gra.najedzony = 100;
                Gra.energia = 0;
                Player.Wait(5.1f);
                Assert.Equal(food, Gra.najedzony);
            }
        }
    }
}
