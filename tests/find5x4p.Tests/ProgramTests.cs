/*
 * Runs the program through the text phone to check the welcome, menu and toolbar navigation, the
 * exit dialog, the privacy link and the Turkish texts, and checks that both resource sets hold the
 * same keys. Each Phone.Run starts the program fresh, so results are compared either as the list
 * of page headers or as raw screen text.
 */
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using Xunit;

namespace find5x4p.Tests
{
    public class ProgramTests
    {
        [Fact]
        public void StartShowsTheMainMenuAndTheWelcome()
        {
            string screen = Phone.Run();

            // The welcome alert comes before any page is printed, because the screen loop shows
            // waiting alerts before it prints.
            Assert.StartsWith("** Hoş Geldiniz ** Welcome! You play against three computer players.\n[OK]\n== MainPage ==", screen);
            // Exactly one welcome appears, so main menus left over from earlier runs must not
            // answer it as well.
            Assert.Single(Regex.Matches(screen, "Hoş Geldiniz"));
            Assert.Equal(new[] { "MainPage" }, Phone.Pages(screen));
            Assert.Contains("multiplayer4Btn [4 Players]", screen);
        }

        [Fact]
        public void EveryMenuButtonAndToolbarItemOpensItsPage()
        {
            // Pairs of command and expected page; the first item, mainpage, is skipped when the
            // run starts from MainPage.
            var toolbar = new[] { ("mainpage", "MainPage"), ("multiplayer4", "Multiplayer4"), ("puantablosur4", "PuanTablosu4Multi"),
                ("sonoyunpuanlar4", "SonOyunPuanlar4Multi"), ("puanbilgi1", "PuanBilgi4Multi"), ("puanbilgi2", "PuanBilgi4Multi2"),
                ("howtoplay", "NasilOynanir4Multi"), ("infoTable", "BilgiEdinme") };
            var menu = new[] { ("multiplayer4Btn", "Multiplayer4"), ("btnPuantablosu", "PuanTablosu4Multi"), ("btnSon10Oyun", "SonOyunPuanlar4Multi"),
                ("btnpuanBilgi1", "PuanBilgi4Multi"), ("btnpuanBilgi2", "PuanBilgi4Multi2"), ("btnHowToPlay", "NasilOynanir4Multi"),
                ("btnInfoTable", "BilgiEdinme") };

            // The main menu's toolbar and buttons, then each page's toolbar, back to that page each time.
            Assert.Equal(new[] { "MainPage" }.Concat(toolbar.Skip(1).SelectMany(item => new[] { item.Item2, "MainPage" })).Concat(menu.SelectMany(item => new[] { item.Item2, "MainPage" })),
                Phone.Pages(Phone.Run(toolbar.Skip(1).Concat(menu).SelectMany(item => new[] { item.Item1, "back" }).ToArray())));
            // Each page other than Multiplayer4 is opened, then every toolbar item except its own
            // is tapped and backed out of.
            foreach (var (button, page) in menu.Skip(1))
            {
                var items = toolbar.Where(item => item.Item2 != page).ToArray();
                // The expected headers are the menu, the page, then for each item that item's page
                // followed by a return to the page.
                Assert.Equal(new[] { "MainPage", page }.Concat(items.SelectMany(item => new[] { item.Item2, page })),
                    Phone.Pages(Phone.Run(new[] { button }.Concat(items.SelectMany(item => new[] { item.Item1, "back" })).ToArray())));
            }
        }

        [Fact]
        public void ExitAsksAndOnlyYesClosesTheApp()
        {
            // The page is printed before each exit tap; NO keeps the app running, and YES quits
            // it, so btnInfoTable is never read.
            string screen = Phone.Run("exit", "NO", "exit", "YES", "btnInfoTable");

            Assert.Equal(2, Regex.Matches(screen, "\\*\\* EXIT! \\*\\* Do You Want To Exit\\?\n\\[YES\\]  \\[NO\\]").Count);
            Assert.Equal(new[] { "MainPage", "MainPage" }, Phone.Pages(screen));
        }

        [Fact]
        public void ThePrivacyLinkOpensTheBrowser()
        {
            // videoSiteLink is tapped as well, yet exactly one browser line must appear.
            string screen = Phone.Run("btnInfoTable", "videoSiteLink", "webSiteLink");

            Assert.Contains("\nbrowser opens https://en.game-studio.example/privacy-policy\n", screen);
            Assert.Single(Regex.Matches(screen, "browser opens"));
        }

        [Fact]
        public void TextsAreTurkishWhenTheLanguageIsTurkish()
        {
            CultureInfo language = CultureInfo.CurrentUICulture;
            try
            {
                CultureInfo.CurrentUICulture = new CultureInfo("tr-TR");
                // EVET, the accept button's text here, answers the exit dialog and ends the run,
                // so the screen ends with the dialog's buttons.
                string screen = Phone.Run("btnInfoTable", "exit", "EVET");

                Assert.StartsWith("** Hoş Geldiniz ** Hoş geldiniz!", screen);
                Assert.Contains("multiplayer4Btn [4 Oyuncu]", screen);
                Assert.Contains("webSiteLink https://www.game-studio.example/\nBize e-posta ile yazın:", screen);
                Assert.Contains("** ÇIKIŞ! ** Çıkmak İstiyormusunuz?\n[EVET]  [HAYIR]", screen);
                Assert.EndsWith("[EVET]  [HAYIR]\n", screen);
            }
            finally
            {
                // Restored in finally, so a failed assert cannot leave the tests that follow in
                // Turkish.
                CultureInfo.CurrentUICulture = language;
            }
            // Once the culture is reset, the same page must show the English texts again.
            Assert.Contains("webSiteLink https://en.game-studio.example/\nWrite to us by e-mail:", Phone.Run("btnInfoTable"));
        }

        [Fact]
        public void EveryTextHasItsTurkish()
        {
            // With tryParents false, each set holds only the keys stored for that culture itself,
            // not ones the fallback would supply.
            var english = TranslateExtension.ResMgr.GetResourceSet(CultureInfo.InvariantCulture, true, false).Cast<System.Collections.DictionaryEntry>().Select(entry => (string)entry.Key);
            var turkish = TranslateExtension.ResMgr.GetResourceSet(new CultureInfo("tr"), true, false).Cast<System.Collections.DictionaryEntry>().Select(entry => (string)entry.Key);

            // Both lists are sorted, so only the key sets must match, not their order.
            Assert.Equal(english.OrderBy(key => key), turkish.OrderBy(key => key));
        }
    }
}
