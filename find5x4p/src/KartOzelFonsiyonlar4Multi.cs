/*
 * Stateless value and suit tests over three cards, several of them duplicating those in
 * IkisiAyniCins4Multi, plus two searches over a 17-card El4Multi hand that return a card index.
 * KartPuan4Multi uses the suit tests to pick a scoring class.
 */
namespace find5x4p
{
	[Preserve(AllMembers = true)]
	public class KartOzelFonsiyonlar4Multi
	{
		[Preserve(AllMembers = true)]
		public bool UcDegerinTBirlerBasamagi5Mu(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			int sayi = 0;
			int toplam = 0;
			sayi = kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
			// Sums of 10 or less and of 110 or more leave toplam at 0, so they return false even
			// when the sum is 5; e.g. 7 + 8 + 0 = 15 and 50 + 50 + 5 = 105 both return true.
			if (sayi > 10 && sayi < 110)
			{
				toplam = sayi % 10;
			}

			if (toplam == 5)
			{
				return true;
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public bool Sayi5Mu(Kart4Multi kart1)
		{
			if (kart1.GetDeger() == 5)
			{
				return true;
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public bool SayilarToplami5tenVe15tenFarkliMi(Kart4Multi kart1, Kart4Multi kart2)
		{
			if (kart1.GetDeger() + kart2.GetDeger() != 5 && kart1.GetDeger() + kart2.GetDeger() != 15)
			{
				return true;
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public bool SayilarToplami5tenVe15tenFarkliMi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			// Unlike the two-card overload, only a total of 15 returns false here.
			if (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger() != 15)
			{
				return true;
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public int UcDegerinEnBuyukToplamiKalan5se(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			// Returns the plain sum of the three values.
			return kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
		}

		[Preserve(AllMembers = true)]
		public int EnBuyukDegerliKart(El4Multi enBilKartLst, int i1, int j2, int x3)
		{
			// Starts with card x3 as the best so far and scans indices 0 to 16, skipping played
			// cards and positions i1 and j2. A card replaces the best only when it has card i1's
			// suit and a strictly higher value, so ties keep the earlier index. Returns the chosen
			// index, or x3 if nothing beats it.
			int y = enBilKartLst.KartGetir(x3).GetDeger();

			for (int i = 0; i < 17; i++)
			{
				if (!enBilKartLst.OynandiMi(i) && i != i1 && i != j2 && enBilKartLst.KartGetir(i).GetTip().Equals(enBilKartLst.KartGetir(i1).GetTip()) && y < enBilKartLst.KartGetir(i).GetDeger())
				{
					y = enBilKartLst.KartGetir(i).GetDeger();
					x3 = i;
				}
			}

			return x3;
		}

		[Preserve(AllMembers = true)]
		public int EnKucukDegerliKart(El4Multi enBilKartLst, int i1, int j2, int x3)
		{
			// Same scan for the lowest value, with no suit filter. The card currently chosen as x3
			// is skipped by reference, since Kart4Multi does not override Equals.
			int y = enBilKartLst.KartGetir(x3).GetDeger();

			for (int i = 0; i < 17; i++)
			{
				if (!enBilKartLst.OynandiMi(i) && i != i1 && i != j2 && !enBilKartLst.KartGetir(i).Equals(enBilKartLst.KartGetir(x3)) && y > enBilKartLst.KartGetir(i).GetDeger())
				{
					y = enBilKartLst.KartGetir(i).GetDeger();
					x3 = i;
				}
			}

			return x3;
		}

		[Preserve(AllMembers = true)]
		public bool UcuAyniCinsMI(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			if (kart1.GetTip().Equals(kart2.GetTip()))
			{
				if (kart2.GetTip().Equals(kart3.GetTip()))
				{
					return true;
				}
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public bool IkisiAyniCinsMi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			if (!this.UcuAyniCinsMI(kart1, kart2, kart3))
			{
				// True when exactly two cards share a suit, because the check above has already
				// ruled out three of one suit.
				if (kart1.GetTip().Equals(kart2.GetTip()) || kart1.GetTip().Equals(kart3.GetTip()) || kart2.GetTip().Equals(kart3.GetTip()))
				{
					return true;
				}
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public bool JokerMi(Kart4Multi kart)
		{
			if (kart.GetDeger() == 50)
			{
				return true;
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public bool BuyukOlanDegerIlkSe(Kart4Multi kart1, Kart4Multi kart2)
		{
			if (kart1.GetDeger() > kart2.GetDeger())
			{
				return true;
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public int BuyukOlanDeger(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			Kart4Multi en;
			if (kart1.GetDeger() > kart2.GetDeger())
			{
				if (kart2.GetDeger() > kart3.GetDeger())
				{
					en = kart1;
				}
				else if (kart3.GetDeger() > kart1.GetDeger())
				{
					en = kart3;
				}
				else
				{
					en = kart1;
				}
			}
			else
			{
				if (kart3.GetDeger() > kart2.GetDeger())
				{
					en = kart3;
				}
				else
				{
					en = kart2;
				}

				if (kart1.GetDeger() > kart3.GetDeger())
				{
					en = kart2;
				}
			}

			return en.GetDeger();
		}

		[Preserve(AllMembers = true)]
		public bool JokerVarmi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			if (kart1.GetDeger() == 50 || kart2.GetDeger() == 50 || kart3.GetDeger() == 50)
			{
				return true;
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public Kart4Multi FarkliCinsOlan(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			// Returns the card whose suit differs from the other two; returns null when all three
			// match or all differ.
			if (kart1.GetTip().Equals(kart2.GetTip()) && !kart1.GetTip().Equals(kart3.GetTip()))
			{
				return kart3;
			}

			if (kart1.GetTip().Equals(kart3.GetTip()) && !kart1.GetTip().Equals(kart2.GetTip()))
			{
				return kart2;
			}

			if (kart2.GetTip().Equals(kart3.GetTip()) && !kart1.GetTip().Equals(kart3.GetTip()))
			{
				return kart1;
			}

			return null;
		}

		[Preserve(AllMembers = true)]
		public bool AyniCins(Kart4Multi kart1, Kart4Multi kart2)
		{
			if (kart1.GetTip().Equals(kart2.GetTip()))
			{
				return true;
			}

			return false;
		}
	}
}
