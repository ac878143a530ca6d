/*
 * Wraps one ITipPuan4Multi scoring rule and passes each three-card scoring call to it unchanged.
 */
namespace find5x4p
{
	[Preserve(AllMembers = true)]
	internal class Puan4Multi
	{
		public ITipPuan4Multi _toplamPuan;

		public Puan4Multi(ITipPuan4Multi _toplamPuan)
		{
			this._toplamPuan = _toplamPuan;
		}

		public int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			return this._toplamPuan.KtPuan4Multi(kart1, kart2, kart3);
		}
	}
}
