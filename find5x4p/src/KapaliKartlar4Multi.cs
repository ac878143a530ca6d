/*
 * Keeps face-down cards as a stack on a list: KartEkle pushes onto the end, UstKart reads the last
 * card without removing it, and KartGitti removes it.
 */
namespace find5x4p
{
	using System.Collections.Generic;

	[Preserve(AllMembers = true)]
	public class KapaliKartlar4Multi
	{
		public List<Kart4Multi> kapaliKartlar;

		[Preserve(AllMembers = true)]
		public KapaliKartlar4Multi()
		{
			this.kapaliKartlar = new List<Kart4Multi>();
		}

		[Preserve(AllMembers = true)]
		public void KartEkle(Kart4Multi kapaliKart)
		{
			this.kapaliKartlar.Add(kapaliKart);
		}

		[Preserve(AllMembers = true)]
		public void KartGitti()
		{
			// On an empty list the index is -1, so RemoveAt throws ArgumentOutOfRangeException;
			// UstKart returns null in that case instead.
			this.kapaliKartlar.RemoveAt(this.kapaliKartlar.Count - 1);
		}

		[Preserve(AllMembers = true)]
		public Kart4Multi UstKart()
		{
			if (this.kapaliKartlar == null || this.kapaliKartlar.Count == 0)
			{
				return null;
			}

			return this.kapaliKartlar[this.kapaliKartlar.Count - 1];
		}

		[Preserve(AllMembers = true)]
		public int CountOfKapaliKart()
		{
			return this.kapaliKartlar.Count;
		}
	}
}
