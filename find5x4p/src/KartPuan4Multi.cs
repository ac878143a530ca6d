/*
 * Scores the three cards given to the constructor: ToplamPuan picks a scoring rule by how many
 * suits match and passes the cards to it through Puan4Multi.
 */
namespace find5x4p
{
	[Preserve(AllMembers = true)]
	public class KartPuan4Multi
	{
		public Kart4Multi kart1;
		public Kart4Multi kart2;
		public Kart4Multi kart3;
		public KartOzelFonsiyonlar4Multi kof = new KartOzelFonsiyonlar4Multi();

		[Preserve(AllMembers = true)]
		public KartPuan4Multi(Kart4Multi kartOrta1, Kart4Multi kartOrta2, Kart4Multi kartOrta3)
		{
			this.kart1 = kartOrta1;
			this.kart2 = kartOrta2;
			this.kart3 = kartOrta3;
		}

		[Preserve(AllMembers = true)]
		public int ToplamPuan()
		{
			Puan4Multi eklenenPuan;
			// Three of one suit use UcuAyniCins4Multi, exactly two use IkisiAyniCins4Multi, and
			// three different suits go to HepsiFarkliCins4Multi.
			if (this.kof.UcuAyniCinsMI(this.kart1, this.kart2, this.kart3))
			{
				eklenenPuan = new Puan4Multi(new UcuAyniCins4Multi());
			}
			else if (this.kof.IkisiAyniCinsMi(this.kart1, this.kart2, this.kart3))
			{
				eklenenPuan = new Puan4Multi(new IkisiAyniCins4Multi());
			}
			else
			{
				eklenenPuan = new Puan4Multi(new HepsiFarkliCins4Multi());
			}

			return eklenenPuan.KtPuan4Multi(this.kart1, this.kart2, this.kart3);
		}
	}
}
