using System;

namespace find5x4p
{
	/// <summary>
	/// Preserve attribute.
	/// </summary>
	public sealed class PreserveAttribute : System.Attribute
	{
		/// <summary>
		/// All members.
		/// </summary>
		public bool AllMembers;
		/// <summary>
		/// Conditional.
		/// </summary>
		public bool Conditional;
	}
}
