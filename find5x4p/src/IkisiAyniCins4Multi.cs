/*
 * Scores three cards when exactly two share a suit, and supplies helper checks that
 * HepsiFarkliCins4Multi also uses. KtPuan4Multi first asks HangisiFarkliCins which position holds
 * the odd-suited card. It then runs one of three mirror-image blocks that handle jokers (value 50)
 * and fives. If no card is a joker, a second set of blocks recomputes the score and overwrites the
 * first result. The helpers only compare values or suits and keep no state, so a new instance can
 * be made for each call.
 */
namespace find5x4p
{
	using System;

	[Preserve(AllMembers = true)]
	public class IkisiAyniCins4Multi : ITipPuan4Multi
	{
		[Preserve(AllMembers = true)]
		public int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			int puan = 0;
			// 1, 2 or 3 names the odd card's position; 0 means no pair was found, and then the
			// score stays 0 unless all three cards are jokers.
			int hangisiFarkliCins = HangisiFarkliCins(kart1, kart2, kart3);
			if (hangisiFarkliCins == 1)
			{
				// When the odd card is a joker, the hand scores five times the total if a paired
				// card is 5 or the pair sums to 5 or 15, and the plain total otherwise; e.g.
				// joker, 7 and 8 gives 5 × 65 = 325.
				if (this.JokerMi(kart1))
				{
					if (this.Sayi5Mu(kart2) || this.Sayi5Mu(kart3))
					{
						puan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
					else if (!this.SayilarToplami5tenVe15tenFarkliMi(kart2, kart3))
					{
						puan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
					else
					{
						puan = kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
					}
				}
				else if (this.Sayi5Mu(kart1))
				{
					// When the odd card is a 5, a score is set here only if both paired cards are
					// jokers: five times the total.
					if (this.JokerMi(kart2) && this.JokerMi(kart3))
					{
						puan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
				}
				else
				{
					// When the odd card is neither a joker nor a 5, the three checks below run in
					// order, and a later matching check replaces an earlier result.
					if (this.JokerMi(kart2) && this.JokerMi(kart3))
					{
						puan = kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
					}

					if (this.Sayi5Mu(kart2) || this.Sayi5Mu(kart3))
					{
						// The larger of the odd card's value and five times the pair's sum wins;
						// e.g. an odd 40 with a 5 and a 2 gives 40 > 35, so 40.
						if (kart1.GetDeger() > 5 * (kart2.GetDeger() + kart3.GetDeger()))
						{
							puan = kart1.GetDeger();
						}
						else
						{
							puan = 5 * (kart2.GetDeger() + kart3.GetDeger());
						}
					}

					if (!this.SayilarToplami5tenVe15tenFarkliMi(kart2, kart3))
					{
						if (kart1.GetDeger() > 5 * (kart2.GetDeger() + kart3.GetDeger()))
						{
							puan = kart1.GetDeger();
						}
						else
						{
							puan = 5 * (kart2.GetDeger() + kart3.GetDeger());
						}
					}
				}
			}

			// Mirror of the block above, with the second card as the odd one.
			if (hangisiFarkliCins == 2)
			{
				if (this.JokerMi(kart2))
				{
					if (this.Sayi5Mu(kart1) || this.Sayi5Mu(kart3))
					{
						puan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
					else if (!this.SayilarToplami5tenVe15tenFarkliMi(kart1, kart3))
					{
						puan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
					else
					{
						puan = kart2.GetDeger() + kart1.GetDeger() + kart3.GetDeger();
					}
				}
				else if (this.Sayi5Mu(kart2))
				{
					if (this.JokerMi(kart1) && this.JokerMi(kart3))
					{
						puan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
				}
				else
				{
					if (this.JokerMi(kart1) && this.JokerMi(kart3))
					{
						puan = kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
					}

					if (this.Sayi5Mu(kart1) || this.Sayi5Mu(kart3))
					{
						if (kart2.GetDeger() > 5 * (kart1.GetDeger() + kart3.GetDeger()))
						{
							puan = kart2.GetDeger();
						}
						else
						{
							puan = 5 * (kart1.GetDeger() + kart3.GetDeger());
						}
					}

					if (!this.SayilarToplami5tenVe15tenFarkliMi(kart1, kart3))
					{
						if (kart2.GetDeger() > 5 * (kart1.GetDeger() + kart3.GetDeger()))
						{
							puan = kart2.GetDeger();
						}
						else
						{
							puan = 5 * (kart1.GetDeger() + kart3.GetDeger());
						}
					}
				}
			}

			// Same again, with the third card as the odd one.
			if (hangisiFarkliCins == 3)
			{
				if (this.JokerMi(kart3))
				{
					if (this.Sayi5Mu(kart1) || this.Sayi5Mu(kart2))
					{
						puan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
					else if (!this.SayilarToplami5tenVe15tenFarkliMi(kart1, kart2))
					{
						puan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
					else
					{
						puan = kart3.GetDeger() + kart1.GetDeger() + kart2.GetDeger();
					}
				}
				else if (this.Sayi5Mu(kart3))
				{
					if (this.JokerMi(kart1) && this.JokerMi(kart2))
					{
						puan = 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
					}
				}
				else
				{
					if (this.JokerMi(kart2) && this.JokerMi(kart1))
					{
						puan = kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
					}

					if (this.Sayi5Mu(kart2) || this.Sayi5Mu(kart1))
					{
						if (kart3.GetDeger() > 5 * (kart2.GetDeger() + kart1.GetDeger()))
						{
							puan = kart3.GetDeger();
						}
						else
						{
							puan = 5 * (kart2.GetDeger() + kart1.GetDeger());
						}
					}

					if (!this.SayilarToplami5tenVe15tenFarkliMi(kart2, kart1))
					{
						if (kart3.GetDeger() > 5 * (kart2.GetDeger() + kart1.GetDeger()))
						{
							puan = kart3.GetDeger();
						}
						else
						{
							puan = 5 * (kart2.GetDeger() + kart1.GetDeger());
						}
					}
				}
			}

			// With no jokers, this block replaces whatever the positional block set. The pair
			// counts five times its sum when it totals 5 or 15 or contains a 5, otherwise its
			// plain sum. The result is the larger of that and the odd card's value; e.g. an odd 9
			// with 3 and 2 gives max(9, 25) = 25, while an odd 9 with 3 and 4 gives max(9, 7) = 9.
			if (!this.JokerMi(kart1) && !this.JokerMi(kart2) && !this.JokerMi(kart3))
			{
				if (hangisiFarkliCins == 1)
				{
					if (!this.SayilarToplami5tenVe15tenFarkliMi(kart2, kart3))
					{
						if (kart1.GetDeger() > 5 * (kart2.GetDeger() + kart3.GetDeger()))
						{
							puan = kart1.GetDeger();
						}
						else
						{
							puan = 5 * (kart2.GetDeger() + kart3.GetDeger());
						}
					}
					else if (this.Sayi5Mu(kart2) || this.Sayi5Mu(kart3))
					{
						if (kart1.GetDeger() > 5 * (kart2.GetDeger() + kart3.GetDeger()))
						{
							puan = kart1.GetDeger();
						}
						else
						{
							puan = 5 * (kart2.GetDeger() + kart3.GetDeger());
						}
					}
					else if (kart1.GetDeger() > kart2.GetDeger() + kart3.GetDeger())
					{
						puan = kart1.GetDeger();
					}
					else
					{
						puan = kart2.GetDeger() + kart3.GetDeger();
					}
				}

				if (hangisiFarkliCins == 2)
				{
					if (!this.SayilarToplami5tenVe15tenFarkliMi(kart1, kart3))
					{
						if (kart2.GetDeger() > 5 * (kart1.GetDeger() + kart3.GetDeger()))
						{
							puan = kart2.GetDeger();
						}
						else
						{
							puan = 5 * (kart1.GetDeger() + kart3.GetDeger());
						}
					}
					else if (this.Sayi5Mu(kart1) || this.Sayi5Mu(kart3))
					{
						if (kart2.GetDeger() > 5 * (kart1.GetDeger() + kart3.GetDeger()))
						{
							puan = kart2.GetDeger();
						}
						else
						{
							puan = 5 * (kart1.GetDeger() + kart3.GetDeger());
						}
					}
					else if (kart2.GetDeger() > kart1.GetDeger() + kart3.GetDeger())
					{
						puan = kart2.GetDeger();
					}
					else
					{
						puan = kart1.GetDeger() + kart3.GetDeger();
					}
				}

				if (hangisiFarkliCins == 3)
				{
					if (!this.SayilarToplami5tenVe15tenFarkliMi(kart1, kart2))
					{
						if (kart3.GetDeger() > 5 * (kart1.GetDeger() + kart2.GetDeger()))
						{
							puan = kart3.GetDeger();
						}
						else
						{
							puan = 5 * (kart1.GetDeger() + kart2.GetDeger());
						}
					}
					else if (this.Sayi5Mu(kart1) || this.Sayi5Mu(kart2))
					{
						if (kart3.GetDeger() > 5 * (kart1.GetDeger() + kart2.GetDeger()))
						{
							puan = kart3.GetDeger();
						}
						else
						{
							puan = 5 * (kart1.GetDeger() + kart2.GetDeger());
						}
					}
					else if (kart3.GetDeger() > kart1.GetDeger() + kart2.GetDeger())
					{
						puan = kart3.GetDeger();
					}
					else
					{
						puan = kart1.GetDeger() + kart2.GetDeger();
					}
				}
			}
			else
			{
				// Three jokers score their plain total of 150; other joker hands keep the value
				// the positional block set.
				if (this.JokerMi(kart1))
				{
					if (this.JokerMi(kart2) && this.JokerMi(kart3))
					{
						puan = kart3.GetDeger() + kart1.GetDeger() + kart2.GetDeger();
					}
				}
			}

			return puan;
		}

		[Preserve(AllMembers = true)]
		public bool Sayi5VarMi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			// True if any of the three cards is a 5; HepsiFarkliCins4Multi calls it.
			if (kart1.GetDeger() == 5 || kart2.GetDeger() == 5 || kart3.GetDeger() == 5)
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
			// Returns false when the two values add to 5 or 15, e.g. 7 and 8, which is the case
			// where callers multiply by five.
			if (kart1.GetDeger() + kart2.GetDeger() != 5 && kart1.GetDeger() + kart2.GetDeger() != 15)
			{
				return true;
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public int HangisiFarkliCins(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			// Later checks overwrite earlier ones, so three cards of one suit return 1 and three
			// different suits leave 0; e.g. suits x, y, x match only kart1 and kart3, giving 2.
			int hangisiFarkliCins = 0;
			if (kart1.GetTip().Equals(kart2.GetTip()))
			{
				hangisiFarkliCins = 3;
			}

			if (kart1.GetTip().Equals(kart3.GetTip()))
			{
				hangisiFarkliCins = 2;
			}

			if (kart2.GetTip().Equals(kart3.GetTip()))
			{
				hangisiFarkliCins = 1;
			}

			return hangisiFarkliCins;
		}

		[Preserve(AllMembers = true)]
		public bool JokerMi(Kart4Multi kart)
		{
			// 50 is the joker value throughout the scoring.
			if (kart.GetDeger() == 50)
			{
				return true;
			}

			return false;
		}

		[Preserve(AllMembers = true)]
		public int BuyukOlanDeger(Kart4Multi kart1, Kart4Multi kart2)
		{
			// On a tie the second card's value is returned.
			int deger = 0;
			if (kart1.GetDeger() > kart2.GetDeger())
			{
				deger = kart1.GetDeger();
			}
			else
			{
				deger = kart2.GetDeger();
			}

			return deger;
		}

		[Preserve(AllMembers = true)]
		public int BuyukOlanDeger(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
		{
			// Returns the largest of the three values; e.g. with 3, 9, 4, kart1 is not above kart2
			// and kart3 is not above kart2, so en is kart2, and 3 > 4 fails, giving 9.
			// HepsiFarkliCins4Multi uses it for hands with no joker.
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
	}
}
