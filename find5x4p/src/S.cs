namespace find5x4p
{
	/// <summary>
	/// The tap gate: Kart_Clicked clears AllowTap while it handles a tap and ResumeTap opens it again.
	/// </summary>
	[Preserve(AllMembers = true)]
	public static class S
	{
		public static bool AllowTap = true;

		[Preserve(AllMembers = true)]
		public static void ResumeTap()
		{
			AllowTap = true;
		}
	}
}
