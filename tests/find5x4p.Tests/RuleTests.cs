using System;
using System.Linq;
using Xunit;

namespace find5x4p.Tests
{
    public class RuleTests
    {
        [Theory]
        // Three of a suit: the total ends in 5, a 5, two that add up to 15, none of these.
        [InlineData("karo", 9, "karo", 8, "karo", 8, 125)]
        [InlineData("maca", 20, "maca", 5, "maca", 30, 275)]
        [InlineData("sinek", 7, "sinek", 20, "sinek", 8, 175)]
        [InlineData("kupa", 1, "kupa", 2, "kupa", 9, 12)]
        // A pair of a suit: the pair adds up to 15, the pair holds a 5 but the odd card is higher,
        // the odd card or the pair's sum is higher.
        [InlineData("kupa", 7, "maca", 9, "kupa", 8, 75)]
        [InlineData("maca", 100, "kupa", 5, "kupa", 1, 100)]
        [InlineData("kupa", 1, "kupa", 2, "maca", 9, 9)]
        [InlineData("kupa", 20, "kupa", 30, "maca", 9, 50)]
        // A joker as the odd card, with and without a pair adding up to 5; two black jokers and a 5.
        [InlineData("siyah", 50, "kupa", 30, "kupa", 8, 88)]
        [InlineData("kupa", 2, "kirmizi", 50, "kupa", 3, 275)]
        [InlineData("siyah", 50, "siyah", 50, "kupa", 5, 525)]
        // All different: no joker, one joker with and without a 5, two jokers.
        [InlineData("kupa", 3, "maca", 9, "karo", 4, 9)]
        [InlineData("maca", 5, "kirmizi", 50, "karo", 2, 275)]
        [InlineData("kupa", 9, "maca", 20, "siyah", 50, 70)]
        [InlineData("siyah", 50, "kirmizi", 50, "kupa", 3, 103)]
        public void AHandIsScoredByItsSuitsJokersFivesAndFifteens(string tip1, int deger1, string tip2, int deger2, string tip3, int deger3, int puan)
        {
            Assert.Equal(puan, new KartPuan4Multi(new Kart4Multi(tip1, deger1), new Kart4Multi(tip2, deger2), new Kart4Multi(tip3, deger3)).ToplamPuan());
        }

        [Theory]
        [InlineData(new[] { 5, 30, 10, 20 }, new[] { 5, 630, 210, 420 })]
        [InlineData(new[] { 7, 7, 7, 7 }, new[] { 307, 307, 307, 307 })]
        [InlineData(new[] { 20, 20, 10, 20 }, new[] { 420, 420, 10, 420 })]
        [InlineData(new[] { 10, 10, 30, 10 }, new[] { 210, 210, 630, 210 })]
        [InlineData(new[] { 30, 10, 30, 10 }, new[] { 530, 110, 530, 110 })]
        [InlineData(new[] { 30, 30, 20, 10 }, new[] { 530, 530, 220, 10 })]
        [InlineData(new[] { 40, 20, 20, 10 }, new[] { 640, 320, 320, 10 })]
        [InlineData(new[] { 10, 30, 10, 40 }, new[] { 110, 430, 110, 640 })]
        public void EachHandScoreGetsItsRankBonusAndTiesShare(int[] elPuanlari, int[] sirali)
        {
            Assert.Equal(sirali, new Multiplayer4().PuanElSiralama(elPuanlari));
        }

        [Fact]
        public void TheShuffledDeckOf108IsDealtAsFourHandsOf17AndAPileOf40()
        {
            var deste = new Deste4Multi();
            var kartlar = deste.kartlarArray.ToList();
            var sirali = new Deste4Multi();
            sirali.KartlariDagit();
            var kapali = new KapaliKartlar4Multi();

            deste.TekTekKapaliKartDagit(kapali);
            El4Multi insan = deste.ElSiralama();
            var eller = new[] { insan, deste.ElDagit(), deste.ElDagit(), deste.ElDagit() };

            Assert.Equal(108, kartlar.Count);
            Assert.All(kartlar.GroupBy(kart => kart), ayni => Assert.Equal(2, ayni.Count()));
            Assert.NotEqual(sirali.kartlarArray.Select(kart => kart.ToStr()), kartlar.Select(kart => kart.ToStr()));
            Assert.Empty(deste.kartlarArray);
            Assert.Equal(40, kapali.CountOfKapaliKart());
            Assert.Equal(kartlar.OrderBy(kart => kart.ToStr()), kapali.kapaliKartlar.Concat(eller.SelectMany(el => el.kartlar)).OrderBy(kart => kart.ToStr()));
            var renkler = new[] { "siyah", "kirmizi", "sinek", "karo", "maca", "kupa" };
            Assert.Equal(insan.kartlar.OrderBy(kart => Array.IndexOf(renkler, kart.GetTip())).Select(kart => kart.GetTip()), insan.kartlar.Select(kart => kart.GetTip()));
        }

        [Fact]
        public void TheComputerPicksThreeDifferentUnplayedCards()
        {
            var random = new Random(5);
            for (int el = 0; el < 300; el++)
            {
                El4Multi bilgisayar = new Deste4Multi().ElDagit();
                foreach (int oynanan in Enumerable.Range(0, 17).OrderBy(_ => random.Next()).Take(el % 15))
                    bilgisayar.Oynandi(oynanan);

                int[] secilen = new BilgisayarKartSec4Multi().BilgisayarDusunSec(bilgisayar);

                Assert.Equal(3, secilen.Distinct().Count());
                Assert.All(secilen, pozisyon => Assert.False(bilgisayar.OynandiMi(pozisyon)));
            }
        }

        [Theory]
        // Unplayed cards, the rest played: a five whose partners add up to 5 gives way to the pair;
        // a five takes its suit's two highest cards; a pair adding up to 5 takes the lowest other card.
        [InlineData(new[] { "kupa", "kupa", "kupa", "kupa" }, new[] { 2, 3, 5, 9 }, new[] { 0, 1, 3 })]
        [InlineData(new[] { "kupa", "kupa", "kupa", "kupa", "kupa", "kupa" }, new[] { 5, 1, 2, 7, 9, 8 }, new[] { 0, 4, 5 })]
        [InlineData(new[] { "kupa", "kupa", "maca", "sinek", "karo" }, new[] { 2, 3, 9, 6, 4 }, new[] { 0, 1, 4 })]
        public void TheComputerPicksByItsRules(string[] tipler, int[] degerler, int[] secilen)
        {
            El4Multi bilgisayar = new Deste4Multi().ElDagit();
            for (int pozisyon = 0; pozisyon < 17; pozisyon++)
            {
                if (pozisyon < tipler.Length)
                    bilgisayar.YerineKagitGeldi(pozisyon, new Kart4Multi(tipler[pozisyon], degerler[pozisyon]));
                else
                    bilgisayar.Oynandi(pozisyon);
            }

            Assert.Equal(secilen, new BilgisayarKartSec4Multi().BilgisayarDusunSec(bilgisayar));
        }
    }
}
