/*
 * Holds a card's suit string and value, and ToStr maps them to a text key.
 */
namespace find5x4p
{
	[Preserve(AllMembers = true)]
	public class Kart4Multi
	{
		public string tip;
		public int deger;

		[Preserve(AllMembers = true)]
		public Kart4Multi(string tip, int deger)
		{
			this.tip = tip;
			this.deger = deger;
		}

		[Preserve(AllMembers = true)]
		public string ToStr()
		{
			// Values 1 to 9 use the digit, and 20, 30, 40, 50 and 100 use a name; 0 ignores the
			// suit, and any other value gives null. E.g. suit "x" with value 7 gives "x_7".
			switch (this.deger)
			{
				case 0:
					return "barLogo";
				case 1:
				case 2:
				case 3:
				case 4:
				case 5:
				case 6:
				case 7:
				case 8:
				case 9:
					return this.tip + "_" + this.deger;
				case 50:
					return this.tip + "_" + "joker";
				case 20:
					return this.tip + "_" + "vale";
				case 30:
					return this.tip + "_" + "kiz";
				case 40:
					return this.tip + "_" + "papaz";
				case 100:
					return this.tip + "_" + "baron10";
				default:
					return null;
			}
		}

		[Preserve(AllMembers = true)]
		public int GetDeger()
		{
			return this.deger;
		}

		[Preserve(AllMembers = true)]
		public string GetTip()
		{
			return this.tip;
		}

		[Preserve(AllMembers = true)]
		public void BosKart(Kart4Multi bosKart)
		{
			// Changes the card passed in, not this instance.
			bosKart.deger = 0;
			bosKart.tip = "bos";
		}
	}
}
