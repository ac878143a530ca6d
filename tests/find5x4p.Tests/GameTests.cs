/*
 * Plays the four-player game through the text phone and also drives the Multiplayer4 page
 * directly. The first test taps a whole game, reads the final totals from the screen, checks the
 * standings alert and the fresh deal after BtnYeniOyun, then polls the store until the background
 * save lands. The second test fills the middle with three taps, checks the computers' middles and
 * the scoring button, then scores and checks the refill and the labels.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xunit;

namespace find5x4p.Tests
{
    public class GameTests
    {
        [Fact]
        public async Task AWholeGameEndsWithTheStandingsAndIsSaved()
        {
            // The count from before the run, so the new game is found by skipping rows that
            // earlier tests saved.
            int saved = (await App.SQLiteDb4Multi.GetItemsAsync()).Count;
            // Each hand taps every card: played ones are disabled and, once three are in the middle, taps change nothing.
            var hand = Enumerable.Range(1, 17).Select(i => "kart" + i).Append("ElHesaplaBtn");
            // The taps run in order on one screen, and BtnYeniOyun and BtnAnaMenu come last, after
            // the game has ended.
            string screen = Phone.Run(new[] { "multiplayer4Btn" }.Concat(Enumerable.Repeat(hand, 9).SelectMany(taps => taps)).Append("BtnYeniOyun").Append("BtnAnaMenu").ToArray());

            // The last match of each label, so these are the totals shown after the final hand and
            // not the earlier ones.
            string[] totals = new[] { "lblSizinToplamPuan", "lblP1ToplamPuan", "lblP2ToplamPuan", "lblP3ToplamPuan" }
                .Select(label => Regex.Matches(screen, label + " (\\d+)").Last().Groups[1].Value).ToArray();
            // The standings alert must appear exactly once, carry the same four totals, and be
            // followed directly by the GAME OVER alert.
            Assert.Single(Regex.Matches(screen, "\\*\\* End of game standings \\*\\* Your Score :  " + totals[0] + "\n  1.Player Score :  " + totals[1] +
                "\n  2.Player Score :  " + totals[2] + "\n  3.Player Score :  " + totals[3] + "\n\\[OK\\]\n\\*\\* GAME OVER \\*\\* "));
            // "New game" deals a fresh game on the main page; "main menu" opens the menu.
            string newGame = screen.Substring(screen.LastIndexOf("== Multiplayer4 =="));
            // From the last Multiplayer4 screen on, all 17 cards show an image and none is marked
            // disabled, so the hand was dealt anew.
            Assert.Equal(17, Regex.Matches(newGame, "kart\\d+ \\[\\w+\\.png\\](?! \\(disabled\\))").Count);
            // No ElPuan with a number shows yet on the fresh deal.
            Assert.DoesNotMatch("ElPuan \\d", newGame);
            // The last two screens are the new game, then the menu that BtnAnaMenu opens.
            Assert.Equal(new[] { "Multiplayer4", "MainPage" }, Phone.Pages(screen).TakeLast(2));

            // The save runs in the background.
            for (int wait = 0; wait < 100 && (await App.SQLiteDb4Multi.GetItemsAsync()).Count == saved; wait++)
                await Task.Delay(50);
            // The loop above polls up to 100 times at 50 ms (5 s in all); Single fails if no row
            // or more than one row was added.
            LiderlikTable4Multi game = (await App.SQLiteDb4Multi.GetItemsAsync()).Skip(saved).Single();
            // The saved row's four scores must equal the final on-screen totals, compared as text.
            Assert.Equal(totals, new[] { game.SizPuan, game.P1RakipPuan, game.P2RakipPuan, game.P3RakipPuan }.Select(total => total.ToString()));
        }

        [Fact]
        public void ThreeTapsFillTheMiddleAndScoringRefillsFromThePile()
        {
            // Built without the phone screen, so taps go through SendClicked and the page's state
            // is read from its fields.
            var page = new Multiplayer4();
            var middle = new[] { page.ortaInsanImage1, page.ortaInsanImage2, page.ortaInsanImage3, page.P1ortaBilgisayarImage1, page.P1ortaBilgisayarImage2,
                page.P1ortaBilgisayarImage3, page.P2ortaBilgisayarImage1, page.P2ortaBilgisayarImage2, page.P2ortaBilgisayarImage3,
                page.P3ortaBilgisayarImage1, page.P3ortaBilgisayarImage2, page.P3ortaBilgisayarImage3 };
            var scoring = page.FindByName<Button>("ElHesaplaBtn");
            // The card at position 4, read before the tap, is the one the first middle slot must
            // show.
            Kart4Multi played = page.insan.KartGetir(4);

            page.insanKartlar[4].SendClicked();
            // A second tap on the card already played must not fill another slot.
            page.insanKartlar[4].SendClicked();
            Assert.Equal(played.ToStr() + ".png", ((FileImageSource)page.ortaInsanImage1.Source).File);
            Assert.Null(page.ortaInsanImage2.Source);
            Assert.False(scoring.IsEnabled);
            page.insanKartlar[0].SendClicked();
            page.insanKartlar[16].SendClicked();
            // A fourth tap once three cards are in the middle is ignored, so card 1 stays enabled.
            page.insanKartlar[1].SendClicked();
            Assert.All(middle, image => Assert.NotNull(image.Source));
            Assert.True(page.insanKartlar[1].IsEnabled);
            Assert.True(scoring.IsEnabled);
            // Each card the first computer picked for the middle is hidden from its hand.
            Assert.Equal(new[] { page.P1bilIndexSecilen1, page.P1bilIndexSecilen2, page.P1bilIndexSecilen3 }.Select(i => page.bilgisayarP1Kartlar[i].IsVisible), new[] { false, false, false });

            scoring.SendClicked();
            // The pile holds 40 after the deal, as RuleTests shows, and must hold 36 after the
            // refill.
            Assert.Equal(36, page.kapaliKartlar.CountOfKapaliKart());
            Assert.All(middle, image => Assert.Null(image.Source));
            Assert.False(scoring.IsEnabled);
            // Slot 4, the first one played, is enabled again after the refill, while slot 0 stays
            // disabled.
            Assert.True(page.insanKartlar[4].IsEnabled);
            Assert.False(page.insanKartlar[0].IsEnabled);
            // The labels' text must mirror the page's running total and its hand score.
            Assert.Equal(page.insToplamPuan.ToString(), page.LblTxtInsTopPuan);
            Assert.Equal(page.insElPuan.ToString(), page.LblTxtSizFarkPuan1);
        }
    }
}
