/*
 * Contract taking three Kart4Multi cards and returning an int.
 */
namespace find5x4p
{
	public interface ITipPuan4Multi
	{
		int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3);
	}
}
