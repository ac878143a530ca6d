/*
 * Wraps a sqlite-net async connection to one file: the constructor makes sure the table exists,
 * then inserts and two ordered reads run as tasks.
 */
namespace find5x4p
{
	using System.Collections.Generic;
	using System.Threading.Tasks;
	using SQLite;

	/// <summary>
	/// The leaderboard store: one row of LiderlikTable4Multi for each finished game.
	/// </summary>
	[Preserve(AllMembers = true)]
	public class LiderlikVeritabani4Multi
	{
		readonly SQLiteAsyncConnection database;

		[Preserve(AllMembers = true)]
		public LiderlikVeritabani4Multi(string dbPath)
		{
			this.database = new SQLiteAsyncConnection(dbPath);
			// Wait blocks, so no later insert or read can reach a missing table.
			this.database.CreateTableAsync<LiderlikTable4Multi>().Wait();
		}

		[Preserve(AllMembers = true)]
		public Task<int> SaveItemAsync(LiderlikTable4Multi oyun)
		{
			return this.database.InsertAsync(oyun);
		}

		[Preserve(AllMembers = true)]
		public Task<List<LiderlikTable4Multi>> GetItemsAsync()
		{
			// Ascending by Bar4MultiPuanID, the order the leaderboard page is expected to list.
			return this.database.Table<LiderlikTable4Multi>().OrderBy(oyun => oyun.Bar4MultiPuanID).ToListAsync();
		}

		[Preserve(AllMembers = true)]
		public Task<List<LiderlikTable4Multi>> Son5Oyunlar()
		{
			// Highest Bar4MultiPuanID first; with fewer than five rows, all of them come back.
			return this.database.Table<LiderlikTable4Multi>().OrderByDescending(oyun => oyun.Bar4MultiPuanID).Take(5).ToListAsync();
		}
	}
}
