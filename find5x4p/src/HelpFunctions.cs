/*
 * Shuffles a list in place by Fisher–Yates, using one shared Random.
 */
using System;
using System.Collections.Generic;

namespace find5x4p
{
	[Preserve(AllMembers = true)]
	public static class HelpFunctions
	{
		static readonly Random random = new Random();

		[Preserve(AllMembers = true)]
		public static void Shuffle<T>(IList<T> list)
		{
			for (int i = list.Count - 1; i > 0; i--)
			{
				// j may equal i, so an element can stay put.
				int j = random.Next(i + 1);
				T temp = list[i];
				list[i] = list[j];
				list[j] = temp;
			}
		}
	}
}
