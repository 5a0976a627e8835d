using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class WardrobeTests : Play
    {
        static void Restart()
        {
            Player.Quit();
            Start();
        }

        static float Alpha(string tile) { return The<Image>(tile).color.a; }

        static Transform Accessory(string name) { return PetController.Instance.Pet.transform.Find("Dodatki/" + name); }

        static bool Ears { get { return PetController.Instance.Pet.transform.Find("ear").gameObject.activeSelf; } }

        [Fact]
        public void AChosenHatIsWornWithItsConfig_AlsoAfterARestart()
        {
            Start();
            Go("Button3");
            Go("Button4");
            Assert.Equal(15, Count<SzafaCzapka>());
            Assert.Equal((1f, 0.2f), (Alpha("Czapka(Clone)#8"), Alpha("Czapka(Clone)#9")));
            Player.Click("Czapka(Clone)#10");
            Player.Wait(0.1f);
            Assert.Equal("Szafa", Scene);

            Player.Click("Czapka(Clone)#5");
            Player.Wait(0.1f);
            Assert.Equal(("Salon", 6), (Scene, PlayerPrefs.GetInt("pubranaCzapka")));
            foreach (int run in new[] { 1, 2 })
            {
                Transform hat = Accessory("Czapka");
                Assert.Equal("czapka_6", hat.GetComponent<SpriteRenderer>().sprite.name);
                Assert.Equal((0f, 0.1f, 1.1f, 1f), (hat.localPosition.x, hat.localPosition.y, hat.localScale.x, hat.localScale.y));
                Assert.False(Ears);
                Restart();
            }
        }

        [Fact]
        public void AChosenHairstyleIsWornWithItsConfig_AlsoAfterARestart()
        {
            Start();
            Go("Button3");
            Go("Button5");
            Assert.Equal(12, Count<SzafaFryzura>());
            Assert.Equal(0.2f, Alpha("Fryzura(Clone)#9"));
            Player.Click("Fryzura(Clone)#2");
            Player.Wait(0.1f);
            Assert.Equal(("Salon", 3), (Scene, PlayerPrefs.GetInt("pubranaFryzura")));
            foreach (int run in new[] { 1, 2 })
            {
                Transform hair = Accessory("Fryzura");
                Assert.Equal("fryzura_3", hair.GetComponent<SpriteRenderer>().sprite.name);
                Assert.Equal((0.03f, 0.48f, 0.86f, 1f), (hair.localPosition.x, hair.localPosition.y, hair.localScale.x, hair.localScale.y));
                Restart();
            }
        }

        [Fact]
        public void AChosenBackgroundShowsInTheSalon_AlsoAfterARestart()
        {
            Start();
            Go("Button3");
            Go("Button6");
            Assert.Equal(12, Count<SzafaTlo>());
            Assert.Equal(0.2f, Alpha("Tlo(Clone)#9"));
            Player.Click("Tlo(Clone)#4");
            Player.Wait(0.1f);
            Assert.Equal(("Salon", 5), (Scene, PlayerPrefs.GetInt("pubranaTlo")));
            Assert.Contains("sprite Tlo: tlo_5\n", Player.Show());
            Restart();
            Go("Button9");
            Assert.Contains("sprite Tlo: tlo_5\n", Player.Show());
        }

        [Fact]
        public void Rules_TilesUnlockByTensOfTheirNumber()
        {
            Start();
            Gra.jakiPoziom = 2;
            Go("Button3");
            Go("Button4");
            Assert.Equal((1f, 1f), (Alpha("Czapka(Clone)#9"), Alpha("Czapka(Clone)#14")));
            Player.Click("Czapka(Clone)#14");
            Player.Wait(0.1f);
            Assert.Equal(("Salon", 15), (Scene, PlayerPrefs.GetInt("pubranaCzapka")));
            Assert.True(Ears);
        }
    }
}
