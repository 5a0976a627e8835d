using System;
using Facebook.Unity;
using UnityEngine;
using Xunit;

namespace Tests
{
    public class PetStateTests : Play
    {
        static (int, int, int, int) Stats { get { return (Gra.energia, Gra.najedzony, Gra.czysty, Gra.humor); } }

        /// <summary>A save that was left minutes ago, with the lamp in the given state.</summary>
        static void LeftAgo(double minutes, int lamp = 1)
        {
            Start();
            Player.Quit();
            foreach (string stat in new[] { "pEnergia", "pNajedzony", "pCzysty", "pHumor" }) PlayerPrefs.SetInt(stat, 100);
            PlayerPrefs.SetString("pCzaswyjscia", DateTime.Now.AddMinutes(-minutes).ToString("yyyy/MM/dd HH:mm:ss"));
            PlayerPrefs.SetInt("pstanLampka", lamp);
            PlayerPrefs.Save();
            Start();
        }

        [Fact]
        public void NewPetGetsTheDefaultsSavedAtOnce_AndTheNextStartLoadsThem()
        {
            Start();
            Assert.Equal((100, 100, 100, 100), Stats);
            Assert.Equal((1000, 1), (Gra.ilePieniedzy, Gra.jakiPoziom));
            Assert.Equal((1, 1000, 100), (PlayerPrefs.GetInt("pZapis"), PlayerPrefs.GetInt("pilePieniedzy"), PlayerPrefs.GetInt("pHumor")));

            Gra.ilePieniedzy = 700;
            Gra.humor = 40;
            Player.Quit();
            DateTime saved = DateTime.ParseExact(PlayerPrefs.GetString("pCzaswyjscia"), "yyyy/MM/dd HH:mm:ss", null);
            Assert.InRange((DateTime.Now - saved).TotalSeconds, 0, 5);
            Start();
            Assert.Equal((700, 40), (Gra.ilePieniedzy, Gra.humor));
        }

        [Fact]
        public void TimeAwayLowersTheStatsByTheirThresholds()
        {
            LeftAgo(60);
            Assert.Equal((90, 88, 98, 95), Stats);
        }

        [Fact]
        public void PauseSavesAndResumeCountsTheGap()
        {
            Start();
            Go("Button9");
            Player.Pause(true);
            PlayerPrefs.SetString("pCzaswyjscia", DateTime.Now.AddMinutes(-60).ToString("yyyy/MM/dd HH:mm:ss"));
            Player.Pause(false);
            Player.Wait(0.1f);
            Assert.Equal((90, 88, 98, 95), Stats);
        }

        [Fact]
        public void Rules_DayOrMoreEmptiesAll_LampOffGivesTheSleepBonus_NegativeGapChangesNothing_720MinutesGiveADropping()
        {
            LeftAgo(24 * 60 + 1);
            Assert.Equal((0, 0, 0, 0), Stats);
            LeftAgo(60, lamp: 0);
            Assert.Equal((100, 58, 83, 95), Stats);
            LeftAgo(-120);
            Assert.Equal((100, 100, 100, 100), Stats);
            LeftAgo(720);
            Assert.Equal(1, Gra.kup);
        }

        [Fact]
        public void TimePassingLowersEachStatByItsOwnStep()
        {
            Start();
            Go("Button9");
            Player.Wait(1805);
            Assert.Equal((95, 94, 99, 98), Stats);
        }

        [Fact]
        public void Rules_StatsStayInBounds_LowStatsShowOnThePet_DirtFollowsClean()
        {
            Start();
            Go("Button9");
            Animator pet = PetController.Instance.Pet.GetComponent<Animator>();
            Gra.energia = 130;
            Gra.humor = -4;
            Player.Wait(0.02f);
            Assert.Equal((100, 0), (Gra.energia, Gra.humor));
            Assert.True(pet.GetBool("sad"));
            Gra.energia = 3;
            Gra.czysty = 70;
            Player.Wait(0.02f);
            Assert.True(pet.GetBool("tired"));
            Assert.Equal(0.3f, The<SpriteRenderer>("Pet/dirt").color.a, 3);
            Gra.energia = Gra.humor = 80;
            Player.Wait(0.02f);
            Assert.False(pet.GetBool("sad"));
            Gra.humor = 40;
            Player.Wait(0.02f);
            Assert.False(pet.GetBool("tired"));
        }

        [Fact]
        public void WhileTheLampIsOffEnergyRisesInsteadOfFalling()
        {
            Start();
            Go("Button9");
            Gra.WlaczLampke(0);
            Gra.energia = 50;
            Player.Wait(361);
            Assert.Equal(51, Gra.energia);
        }

        [Fact]
        public void PlayButtonsChangeTheStats()
        {
            Start();
            Go("Button9");
            Gra.energia = Gra.najedzony = Gra.czysty = Gra.humor = 50;
            Player.Click("GraK");
            Assert.Equal((40, 40, 40, 80), Stats);
            Player.Click("GraD");
            Assert.Equal((10, 20, 10, 100), Stats);
            Go("Button778");
            Go("Button2");
            Gra.energia = Gra.najedzony = Gra.humor = 50;
            Player.Click("NakarmS");
            Assert.Equal((80, 80, 80), (Gra.energia, Gra.najedzony, Gra.humor));
            Assert.Equal(1, Gra.zjadlJuz);
        }

        [Fact]
        public void TheSdkStartsOnce_AndALevelUpIsReported()
        {
            Start();
            Go("Button9");
            Go("Button1002");
            Assert.True(FB.IsInitialized);
            Assert.Equal(1, FB.ActivateAppCount);

            Gra.ileWydalpieniedzy = 101;
            Player.Wait(0.02f);
            Assert.Equal(2, Gra.jakiPoziom);
            Assert.Contains(FB.AppEvents, e => e.name == "fb_mobile_level_achieved" && e.value == 2);
            Assert.Contains(UnityEngine.Analytics.Analytics.Events, e => e.name == "AchievedLevel" && (float)e.data["level"] == 2);
            Gra.ileWydalpieniedzy = 200;
            Player.Wait(0.1f);
            Assert.Equal(2, Gra.jakiPoziom);
        }
    }
}
