using System.Collections.Generic;
using System.Linq;
using Facebook.Unity;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class MemoTests : Play
    {
        static void Memo()
        {
            Start();
            Go("Button9");
            Go("Button1001");
            Player.Wait(1);
        }

        static List<Gra1_karta> Cards { get { return Host.Objects.Select(go => go.GetComponent<Gra1_karta>()).Where(k => k != null).ToList(); } }

        static void Flip(Gra1_karta card) { Player.Click(card.name); }

        /// <summary>Turns up the given number of unmatched pairs, then every pair; returns the coins won.</summary>
        static int Win(int misses)
        {
            int coins = Gra.ilePieniedzy;
            for (int i = 0; i < misses; i++)
            {
                Flip(Cards.First(k => k.jakakarta == 1 + i % 2 * 2));
                Flip(Cards.First(k => k.jakakarta == 2 + i % 2 * 2));
            }
            foreach (var pair in Cards.GroupBy(k => k.jakakarta).OrderByDescending(g => g.Key).ToList())
            {
                Flip(pair.First());
                Flip(pair.Last());
            }
            return Gra.ilePieniedzy - coins;
        }

        [Fact]
        public void AWonGameGivesCoinsAndABonusThenRestarts()
        {
            Memo();
            Assert.Equal(16, Count<Gra1_karta>());
            Assert.All(Cards, k => Assert.True(k.ukrytakarta));
            Assert.Equal(8 + 50, Win(0));
            Assert.Equal((92, 70, 70), (Gra.energia, Gra.czysty, Gra.najedzony));
            Assert.Equal(0.68f, The<UnityEngine.UI.Image>("PasekPostepu").fillAmount, 3);
            Assert.Equal("Your progress\n will be lost.\n Continue?", UstawieniaGry.Instance.ExitDialogText);
            Assert.Contains(FB.AppEvents, e => e.name == "fb_mobile_content_view");
            Assert.Contains(UnityEngine.Analytics.Analytics.Events, e => e.name == "MinigameDone" && (string)e.data["Nazwa"] == "Gra1 Memo");
            Assert.Equal(16 + 50, Count<Rigidbody2D>());
            string screen = Player.Show();
            Assert.Contains("text PopUpWindow(Clone)/Bgr/BigImage/DialogTekst: Congratulations!\\n Bonus 50 coins\n", screen);
            Assert.Contains("popup PopUpWindow(Clone): ButtonOK\n", screen);

            Player.Click("ButtonOK");
            Player.Wait(0.1f);
            Assert.Equal(("Gra1", 16, 1058), (Scene, Count<Gra1_karta>(), Gra.ilePieniedzy));
            Assert.Equal(string.Empty, UstawieniaGry.Instance.ExitDialogText);
        }
    
        [Fact]
        public void Rules_TheDealHasEachIdTwice()
        {
            Memo();
            Gra1 gra1 = The<Gra1>("Gra1");
            var ids = new List<int>();
            for (int x = 1; x <= 4; x++)
                for (int y = 1; y <= 4; y++) ids.Add(gra1.kwadraty[x, y]);
            Assert.Equal(Enumerable.Range(1, 8).SelectMany(id => new[] { id, id }), ids.OrderBy(id => id));
            Assert.Equal(ids.OrderBy(id => id), Cards.Select(k => k.jakakarta).OrderBy(id => id));
        }

        [Fact]
        public void Rules_AMissCostsEnergyAndTurnsBackWhenAThirdCardIsChosen()
        {
            Memo();
            Gra1_karta a = Cards.First(k => k.jakakarta == 1), b = Cards.First(k => k.jakakarta == 2), c = Cards.First(k => k.jakakarta == 3);
            Flip(a);
            Flip(b);
            Assert.Equal((97, false, false), (Gra.energia, a.ukrytakarta, b.ukrytakarta));
            Assert.Equal(0.96f, The<UnityEngine.UI.Image>("PasekPostepu").fillAmount, 3);
            Flip(c);
            Assert.Equal((true, true, false), (a.ukrytakarta, b.ukrytakarta, c.ukrytakarta));
        }

        [Fact]
        public void Rules_AMatchedPairStaysOutOfPlay()
        {
            Memo();
            Gra1_karta[] a = Cards.Where(k => k.jakakarta == 1).ToArray(), c = Cards.Where(k => k.jakakarta == 3).ToArray();
            foreach (Gra1_karta card in new[] { a[0], a[1], c[0], c[1], a[0], a[1] }) Flip(card);
            Assert.Equal((1002, false), (Gra.ilePieniedzy, a[0].ukrytakarta));
        }

        [Fact]
        public void Rules_TheBonusFallsWithTheTries()
        {
            Memo();
            foreach (var (misses, bonus) in new[] { (4, 50), (5, 20), (11, 10), (18, 0) })
            {
                Gra.energia = 100;
                Assert.Equal(8 + bonus, Win(misses));
                Player.Click("ButtonOK");
                Player.Wait(1.1f);
            }
        }
    }
}
