/*
 * Scores three cards of three different suits, treating value 50 as a joker and value 5 as
 * special. Each joker check handles one position and overwrites earlier results, but with two or
 * more jokers every check computes the same formula, so order does not matter. Hands without a
 * joker take the largest value.
 */
namespace find5x4p
{
	[Preserve(AllMembers = true)]
	public class HepsiFarkliCins4Multi : ITipPuan4Multi
	{
		[Preserve(AllMembers = true)]
		public int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			IkisiAyniCins4Multi iki = new IkisiAyniCins4Multi();
			int ktPuan = 0;
			// One joker with two plain cards scores 275 if any card is 5, otherwise 50 plus the
			// larger plain value; e.g. joker, 7, 3 gives 57.
			if (iki.JokerMi(kart1))
			{
				if (!iki.JokerMi(kart2) && !iki.JokerMi(kart3))
				{
					if (iki.Sayi5VarMi(kart1, kart2, kart3))
					{
						ktPuan = 275;
					}
					else if (kart2.GetDeger() > kart3.GetDeger())
					{
						ktPuan = 50 + kart2.GetDeger();
					}
					else
					{
						ktPuan = 50 + kart3.GetDeger();
					}
				}
				else
				{
					// Two or three jokers score five times the total when a 5 is present,
					// otherwise the plain total.
					if (iki.Sayi5VarMi(kart1, kart2, kart3))
					{
						ktPuan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
					else
					{
						ktPuan = kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
					}
				}
			}

			if (iki.JokerMi(kart2))
			{
				if (!iki.JokerMi(kart1) && !iki.JokerMi(kart3))
				{
					if (iki.Sayi5VarMi(kart1, kart2, kart3))
					{
						ktPuan = 275;
					}
					else if (kart1.GetDeger() > kart3.GetDeger())
					{
						ktPuan = 50 + kart1.GetDeger();
					}
					else
					{
						ktPuan = 50 + kart3.GetDeger();
					}
				}
				else
				{
					if (iki.Sayi5VarMi(kart1, kart2, kart3))
					{
						ktPuan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
					else
					{
						ktPuan = kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
					}
				}
			}

			if (iki.JokerMi(kart3))
			{
				if (!iki.JokerMi(kart1) && !iki.JokerMi(kart2))
				{
					if (iki.Sayi5VarMi(kart1, kart2, kart3))
					{
						ktPuan = 275;
					}
					else if (kart1.GetDeger() > kart2.GetDeger())
					{
						ktPuan = 50 + kart1.GetDeger();
					}
					else
					{
						ktPuan = 50 + kart2.GetDeger();
					}
				}
				else
				{
					if (iki.Sayi5VarMi(kart1, kart2, kart3))
					{
						ktPuan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
					else
					{
						ktPuan = kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
					}
				}
			}

			// Runs last, so a hand with no joker gets its highest single value; e.g. 9, 4, 2 gives
			// 9.
			if (!this.JokerVarmi(kart1, kart2, kart3))
			{
				ktPuan = iki.BuyukOlanDeger(kart1, kart2, kart3);
			}

			return ktPuan;
		}

		[Preserve(AllMembers = true)]
		public bool JokerVarmi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			// 50 is the joker value, as in JokerMi.
			if (kart1.GetDeger() == 50 || kart2.GetDeger() == 50 || kart3.GetDeger() == 50)
			{
				return true;
			}

			return false;
		}
	}
}
