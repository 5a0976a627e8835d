using UnityEngine;
using Xunit;

namespace Tests
{
    public class RulesTests : Play
    {
        [Fact]
        public void MultiKeyDictionary_FindsValuesByTwoKeys()
        {
            var d = new MultiKeyDictionary<string, int, string>();
            d["czapka"].Add(2, "uszy");
            Assert.Equal("uszy", d["czapka"][2]);
            Assert.True(d.ContainsKey("czapka", 2));
            Assert.False(d.ContainsKey("czapka", 3));
            Assert.False(d.ContainsKey("fryzura", 2));
            Assert.False(d.ContainsKey("fryzura"));
        }

        [Fact]
        public void FoodPriceAndLevel_ComeFromTheSlotAndTheTextureName()
        {
            Jedzenie jedzenie = new GameObject("Jedzenie").AddComponent<Jedzenie>();
            jedzenie.Txtrs = new Texture2D[13];
            for (int i = 0; i < 13; i++) jedzenie.Txtrs[i] = new Texture2D(1, 1) { name = "jedzenie_" + (i == 12 ? 47 : i + 1) };

            Assert.Equal(("77", 1), (jedzenie.GetPrice(0), jedzenie.GetMinLevel(0)));
            Assert.Equal(("2", 1), (jedzenie.GetPrice(1), jedzenie.GetMinLevel(1)));
            Assert.Equal(("5", 0), (jedzenie.GetPrice(2), jedzenie.GetMinLevel(2)));
            Assert.Equal(("1", 1), (jedzenie.GetPrice(9), jedzenie.GetMinLevel(9)));
            Assert.Equal(("11", 2), (jedzenie.GetPrice(12), jedzenie.GetMinLevel(12)));
        }
    }
}
