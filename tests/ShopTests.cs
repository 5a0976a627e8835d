using Facebook.Unity;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

namespace Tests
{
    public class ShopTests : Play
    {
        static string Buy(int i) { return "Kup/Przycisk#" + i; }

        static Transform FindRow(int i) { return Player.Find("Pozycja(Clone)#" + i).transform; }

        static float Dim(int i) { return FindRow(i).Find("Kup/Przycisk").GetComponent<Image>().color.a; }

        [Fact]
        public void ABuyTakesThePriceAndAddsToTheStock()
        {
            Start();
            Go("Button2");
            string screen = Player.Show();
            Assert.Equal(15, Count<KupJedzenieController>());
            Assert.Contains("sprite Lista/Content/Pozycja(Clone)/Jedzenie/Image: jedzenie_15\n", screen);
            Assert.Contains("text Lista/Content/Pozycja(Clone)/Cena/Kwota: 6\n", screen);

            Player.Click(Buy(2));
            Player.Click(Buy(2));
            Assert.Equal((990, 10), (Gra.ilePieniedzy, Gra.ileWydalpieniedzy));
            Assert.Equal("2", FindRow(2).Find("Jedzenie/IloscTlo/Ilosc").GetComponent<Text>().text);
            Assert.True(FindRow(2).Find("Jedzenie/IloscTlo/Ilosc/ChangePuf").GetComponent<ParticleSystem>().isPlaying);
            Assert.StartsWith("0;0;2;0", PlayerPrefs.GetString("pjedzenieKupione"));
            Assert.Equal(990, PlayerPrefs.GetInt("pilePieniedzy"));
        }

        [Fact]
        public void ALockedBuyExplainsTheLevel()
        {
            Start();
            Go("Button2");
            Assert.True(FindRow(10).Find("Kup/Blokada").gameObject.activeSelf);
            Assert.False(FindRow(9).Find("Kup/Blokada").gameObject.activeSelf);
            Player.Click(Buy(10));
            string screen = Player.Show();
            Assert.Contains("text PopUpWindow(Clone)/Bgr/BigText: Your per must be at 2 level to buy this item.\n", screen);
            Assert.Contains("popup PopUpWindow(Clone): CloseButton ButtonOK\n", screen);
            Assert.Equal(1000, Gra.ilePieniedzy);
            Player.Click("ButtonOK");
            Assert.Equal(0, Count<PopupWindowControler>());
        }

        [Fact]
        public void Rules_ShortCoinsBuyNothing_TheLevelIsCheckedFirst_LocksAndDimmingFollowALevelUp()
        {
            Start();
            Go("Button2");
            Gra.ilePieniedzy = 80;
            Gra.ileWydalpieniedzy = 95;
            Player.Click(Buy(2));
            Assert.Equal((75, 100, 1), (Gra.ilePieniedzy, Gra.ileWydalpieniedzy, Gra.jakiPoziom));
            Assert.Equal(0.2f, Dim(0), 3);
            Assert.Equal(1f, Dim(2));

            Gra.ilePieniedzy = 1;
            Player.Click(Buy(10));
            Assert.Equal(1, Count<PopupWindowControler>());
            Player.Click("ButtonOK");
            Player.Click(Buy(2));
            Assert.Equal((1, 0), (Gra.ilePieniedzy, Count<PopupWindowControler>()));

            Gra.ilePieniedzy = 50;
            Player.Click(Buy(9));
            Assert.Equal((49, 101, 2), (Gra.ilePieniedzy, Gra.ileWydalpieniedzy, Gra.jakiPoziom));
            Assert.Contains(FB.AppEvents, e => e.name == "fb_mobile_level_achieved" && e.value == 2);
            Player.Click(Buy(2));
            Assert.False(FindRow(10).Find("Kup/Blokada").gameObject.activeSelf);
            Assert.Equal(0.2f, Dim(0), 3);
            Assert.Equal(1f, Dim(10));
        }

        [Fact]
        public void TheOlderStandSellsFiveFoodsUntilNineOfAKind()
        {
            Start();
            Player.Load("Sklep");
            Player.Wait(0.1f);
            string screen = Player.Show();
            for (int i = 1; i <= 5; i++)
            {
                Assert.Contains("text c" + i + ": " + (4 + i) + "\n", screen);
                Assert.Contains("sprite jedzenie(Clone): jedzenie_" + i + "\n", screen);
            }
            for (int i = 0; i < 9; i++) Player.Click("KupJedzenie3");
            Assert.Equal((1000 - 63, 63), (Gra.ilePieniedzy, Gra.ileWydalpieniedzy));
            Assert.Equal(937, PlayerPrefs.GetInt("pilePieniedzy"));
            Assert.Equal(9, The<KupJedzenie>("KupJedzenie3").tabjedzenie[3]);
            Assert.DoesNotContain("KupJedzenie3", Player.Show());
            Player.Click("WczytajJedznie");
            Assert.Equal(1, The<WczytajJedznie>("WczytajJedznie").wynikPrzycisk);

            Gra.ilePieniedzy = 4;
            Player.Click("KupJedzenie1");
            Assert.Equal((4, 0), (Gra.ilePieniedzy, The<KupJedzenie>("KupJedzenie1").tabjedzenie[1]));
        }
    }
}
