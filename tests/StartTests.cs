using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class StartTests : Play
    {
        [Fact]
        public void SplashOpensTheMainMenuAfterASecond()
        {
            Player.Start();
            Player.Wait(0.9f);
            Assert.Equal("Splash", Scene);
            Player.Wait(0.2f);
            string screen = Player.Show();
            Assert.StartsWith("scene MainMenu\n", screen);
            Assert.Contains("text Canvas/PasekGorny/Wskazniki/Kasa/Tekst: 1000\n", screen);
            Assert.Contains("text Canvas/PasekGorny/Wskazniki/Level/Tekst: 1\n", screen);
            Assert.DoesNotContain("NazwaPokoju", screen);
        }

        [Fact]
        public void HudShowsRoomCoinsLevelGaugesAndTheKitchenCount()
        {
            Start();
            Go("Button1");
            Gra.energia = 40;
            Gra.ilePieniedzy = 990;
            Player.Wait(0.02f);
            string screen = Player.Show();
            Assert.Contains("text Canvas/Gora/NazwaPokoju: KITCHEN\n", screen);
            Assert.Contains("text Canvas/PasekGorny/Wskazniki/Kasa/Tekst: 990\n", screen);
            Assert.Contains("fill Canvas/PasekGorny/Wskazniki/Energia/Wypelnione: 0.4\n", screen);
            Assert.Contains("text Canvas/Ilosc: ", screen);
            Assert.True(The<Animator>("Kasa/Tlo").GetBool("Zmiana"));

            Go("Button1001");
            screen = Player.Show();
            Assert.Contains("text Canvas/Gora/NazwaPokoju: DINNER\n", screen);
            Assert.DoesNotContain("Canvas/Ilosc", screen);
            Go("Button778");
            Go("Button2");
            Assert.DoesNotContain("NazwaPokoju", Player.Show());
        }

        [Fact]
        public void SalonGaugesPickTheirSpriteByBand()
        {
            Start();
            Go("Button9");
            foreach (var (stat, sprite) in new[] { (76, "_1"), (75, "_2"), (50, "_3"), (1, "_4"), (0, "_5") })
            {
                Gra.energia = stat;
                Gra.humor = stat;
                Gra.najedzony = stat;
                Player.Wait(0.02f);
                Assert.Equal("energia" + sprite, The<SpriteRenderer>("WskEnergia").sprite.name);
                Assert.Equal("humor" + sprite, The<SpriteRenderer>("WskHumor").sprite.name);
                Assert.Equal("najedzenie" + sprite, The<SpriteRenderer>("WskJedzenie").sprite.name);
            }
        }

        [Fact]
        public void ButtonsLoadTheirScenesAndRoomsWrap()
        {
            Start();
            foreach (var (button, scene, pet) in new[] { ("Button1", "Kuchnia", true), ("Button2", "Zakupy", false), ("Button7", "Lazienka", true),
                ("Button8", "Sypialnia", true), ("Button9", "Salon", true), ("Button777", "DebugPanel", true), ("Button3", "SzafaStart", false) })
            {
                Go(button);
                Assert.Equal((scene, pet), (Scene, PetShown));
                Go("Button778");
                Assert.Equal(("MainMenu", true), (Scene, PetShown));
            }
            foreach (var (button, scene) in new[] { ("Button4", "Szafa"), ("Button5", "SzafaFryzura"), ("Button6", "SzafaTlo") })
            {
                Go("Button3");
                Go(button);
                Assert.Equal((scene, false), (Scene, PetShown));
                Go("Button778");
            }
            Go("Button9");
            Go("Button1001");
            Assert.Equal(("Gra1", false), (Scene, PetShown));
            Go("Button1002");
            Assert.Equal("Salon", Scene);
            Go("Button1002");
            Assert.Equal("Kuchnia", Scene);
        }

        [Fact]
        public void EveryChangeTurnsTheLampOn()
        {
            Start();
            Go("Button8");
            Player.Click("Lampka");
            Assert.Equal(0, PlayerPrefs.GetInt("pstanLampka"));
            Go("Button1002");
            Assert.Equal(1, PlayerPrefs.GetInt("pstanLampka"));
            Assert.False(PetController.Instance.Pet.GetComponent<Animator>().GetBool("sleep"));
        }

        [Fact]
        public void LeavingAsksFirstWhenTheSceneSaysSo()
        {
            Start();
            Go("Button9");
            UstawieniaGry.Instance.ExitDialogText = "Leave?";
            Player.Click("Button1002");
            Player.Click("Button1002");
            Assert.Equal(1, Count<PopupWindowControler>());
            string screen = Player.Show();
            Assert.Contains("text PopUpWindow(Clone)/Bgr/BigText: Leave?\n", screen);
            Assert.Contains("popup PopUpWindow(Clone): CloseButton ButtonOK ButtonNO\n", screen);

            Player.Click("ButtonNO");
            Assert.Equal(("Salon", 0), (Scene, Count<PopupWindowControler>()));
            Player.Wait(0.4f);
            Player.Click("Button1002");
            Player.Click("CloseButton");
            Assert.Equal(("Salon", 0), (Scene, Count<PopupWindowControler>()));
            Player.Wait(0.4f);
            Player.Click("Button1002");
            Player.Click("ButtonOK");
            Assert.Equal(("Kuchnia", 0), (Scene, Count<PopupWindowControler>()));
        }

        [Fact]
        public void TheLogViewerShowsTheNewestMessages()
        {
            Start();
            for (int i = 1; i <= 6; i++) Debug.Log("wiadomosc " + i);
            Player.Wait(0.02f);
            string screen = Player.Show();
            Assert.Contains("log wiadomosc 6\n", screen);
            Assert.Contains("log wiadomosc 2\n", screen);
            Assert.DoesNotContain("log wiadomosc 1\n", screen);
        }

        [Fact]
        public void ImageTextWindowRunsItsCallbackThenGoes()
        {
            Start();
            bool ok = false;
            PopupWindowControler.PopUpBigImage("Brawo").ShowOKButton(() => ok = true);
            Player.Wait(0.02f);
            string screen = Player.Show();
            Assert.Contains("text PopUpWindow(Clone)/Bgr/BigImage/DialogTekst: Brawo\n", screen);
            Assert.Contains("popup PopUpWindow(Clone): ButtonOK\n", screen);
            Assert.DoesNotContain("BigText", screen);
            Player.Click("ButtonOK");
            Assert.True(ok);
            Assert.Equal(0, Count<PopupWindowControler>());
        }
    }
}
