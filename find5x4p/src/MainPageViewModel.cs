/*
 * Declares an empty view model type with no members.
 */
namespace find5x4p
{
	[Preserve(AllMembers = true)]
	public class MainPageViewModel
	{
	}
}
