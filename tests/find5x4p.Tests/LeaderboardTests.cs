/*
 * Saves six games directly through the store. It then checks that the leaderboard page lists every
 * row in id order, and that the last-games page lists the five with the highest ids.
 */
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xunit;

namespace find5x4p.Tests
{
    public class LeaderboardTests
    {
        /// <summary>
        /// A row is the id and four scores, two spaces apart and allowing a minus sign, matching a
        /// whole line.
        /// </summary>
        static string[] Rows(string screen) => Regex.Matches(screen, "^\\d+  -?\\d+  -?\\d+  -?\\d+  -?\\d+$", RegexOptions.Multiline).Select(m => m.Value).ToArray();

        [Fact]
        public async Task TheLeaderboardListsEveryGameAndTheLastGamesTheNewestFive()
        {
            for (int game = 1; game <= 6; game++)
                await App.SQLiteDb4Multi.SaveItemAsync(new LiderlikTable4Multi { SizPuan = game, P1RakipPuan = 10 * game, P2RakipPuan = 100 * game, P3RakipPuan = -game });
            var saved = (await App.SQLiteDb4Multi.GetItemsAsync()).Select(game => $"{game.Bar4MultiPuanID}  {game.SizPuan}  {game.P1RakipPuan}  {game.P2RakipPuan}  {game.P3RakipPuan}").ToArray();

            Assert.Equal(saved, Rows(Phone.Run("btnPuantablosu")));
            Assert.EndsWith("  6  60  600  -6", saved.Last());
            Assert.Equal(saved.Reverse().Take(5), Rows(Phone.Run("btnSon10Oyun")));
        }
    }
}
