/*
 * SQLite row holding the player's score and three opponents' scores, with an auto-increment key.
 */
namespace find5x4p
{
	using SQLite;

	[Preserve(AllMembers = true)]
	public class LiderlikTable4Multi
	{
		[PrimaryKey, AutoIncrement]
		public int Bar4MultiPuanID { get; set; }

		public int SizPuan { get; set; }

		public int P1RakipPuan { get; set; }

		public int P2RakipPuan { get; set; }

		public int P3RakipPuan { get; set; }
	}
}
