/*
 * Builds, shuffles and deals a 108-card deck. The constructor fills kartlarArray through
 * KartlariDagit and then passes it to HelpFunctions.Shuffle. ElDagit and TekTekKapaliKartDagit
 * both read from the end of that one shared list and remove what they take, so every deal shrinks
 * the list and later deals see only what is left. ElSiralama deals a hand through ElDagit and
 * rebuilds it grouped by card type.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using System.Linq;

#pragma warning disable

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    public class Deste4Multi
    {
        /// <summary>
        /// The deck; its last index acts as the top, since all dealing reads and removes from
        /// there.
        /// </summary>
        public List<Kart4Multi> kartlarArray;
        /// <summary>
        /// Working list for ElSiralama, rebuilt on each call.
        /// </summary>
        public List<Kart4Multi> kartlarSort;
        /// <summary>
        /// Unsorted hand from the latest ElSiralama call; elSort holds the grouped result.
        /// </summary>
        public El4Multi elSirala;
        public El4Multi elSort;

        [Preserve(AllMembers = true)]
        public Deste4Multi()
        {
            KartlariDagit();
            HelpFunctions.Shuffle<Kart4Multi>(kartlarArray);
        }

        /// <summary>
        /// Adds 54 cards: values 1 to 9 for each of the four types, two value-50 cards typed siyah
        /// and kirmizi, and one card each of 20, 30, 40 and 100 for each of the four types.
        /// </summary>
        [Preserve(AllMembers = true)]
        public void KartlariDagit()
        {
            kartlarArray = new List<Kart4Multi>();
            string kartTipAyarla;
            for(var i =0; i<4;i++)
            {
                switch(i)
                {
                    case 0:
                        kartTipAyarla = "kupa";
                        break;
                    case 1:
                        kartTipAyarla = "maca";
                        break;
                    case 2:
                        kartTipAyarla = "karo";
                        break;
                    case 3:
                        kartTipAyarla = "sinek";
                        break;
                    default:
                        kartTipAyarla = "";
                        break;
                }
                for(var j=1; j< 10; j++)
                {
                    kartlarArray.Add(new Kart4Multi(kartTipAyarla, j));
                }
            }
            kartlarArray.Add(new Kart4Multi("siyah", 50));
            kartlarArray.Add(new Kart4Multi("kirmizi", 50));

            kartlarArray.Add(new Kart4Multi("kupa", 20));
            kartlarArray.Add(new Kart4Multi("maca", 20));
            kartlarArray.Add(new Kart4Multi("karo", 20));
            kartlarArray.Add(new Kart4Multi("sinek", 20));

            kartlarArray.Add(new Kart4Multi("kupa", 30));
            kartlarArray.Add(new Kart4Multi("maca", 30));
            kartlarArray.Add(new Kart4Multi("karo", 30));
            kartlarArray.Add(new Kart4Multi("sinek", 30));

            kartlarArray.Add(new Kart4Multi("kupa", 40));
            kartlarArray.Add(new Kart4Multi("maca", 40));
            kartlarArray.Add(new Kart4Multi("karo", 40));
            kartlarArray.Add(new Kart4Multi("sinek", 40));

            kartlarArray.Add(new Kart4Multi("kupa", 100));
            kartlarArray.Add(new Kart4Multi("maca", 100));
            kartlarArray.Add(new Kart4Multi("karo", 100));
            kartlarArray.Add(new Kart4Multi("sinek", 100));

            // Appending the list to itself doubles it: 54 entries become 108, enough for four
            // 17-card hands plus 40 face-down cards (4 × 17 + 40 = 108).
            kartlarArray.AddRange(kartlarArray);
        }

        /// <summary>
        /// Deals 17 cards from the end: the last card becomes hand position 0, the one before it
        /// position 1, and so on. The removals that follow take those same 17 out of the deck. With
        /// fewer than 17 cards left, the indexing throws.
        /// </summary>
        [Preserve(AllMembers = true)]
        public El4Multi ElDagit()
        {
            El4Multi el = new El4Multi(kartlarArray[kartlarArray.Count - 1],  kartlarArray[kartlarArray.Count - 2],
                                    kartlarArray[kartlarArray.Count - 3],  kartlarArray[kartlarArray.Count - 4],
                                    kartlarArray[kartlarArray.Count - 5],  kartlarArray[kartlarArray.Count - 6],
                                    kartlarArray[kartlarArray.Count - 7],  kartlarArray[kartlarArray.Count - 8],
                                    kartlarArray[kartlarArray.Count - 9],  kartlarArray[kartlarArray.Count - 10],
                                    kartlarArray[kartlarArray.Count - 11],  kartlarArray[kartlarArray.Count - 12],
                                    kartlarArray[kartlarArray.Count - 13],  kartlarArray[kartlarArray.Count - 14],
                                    kartlarArray[kartlarArray.Count - 15],  kartlarArray[kartlarArray.Count - 16],
                                    kartlarArray[kartlarArray.Count - 17]);
            for(var i =0; i<17; i++)
            {
                kartlarArray.RemoveAt(kartlarArray.Count - 1);
            }
            return el;
        }

        /// <summary>
        /// Moves 40 cards one at a time from the end of the deck into kapaliKartlar, last card
        /// first. After four 17-card hands from a full deck, exactly 40 remain.
        /// </summary>
        [Preserve(AllMembers = true)]
        public void TekTekKapaliKartDagit(KapaliKartlar4Multi kapaliKartlar)
        {
            for(var i =0; i<40; i++)
            {
                kapaliKartlar.KartEkle(kartlarArray[kartlarArray.Count - 1]);
                kartlarArray.RemoveAt(kartlarArray.Count - 1);
            }
        }

        /// <summary>
        /// Deals through ElDagit, so it also removes 17 cards from the deck. It then collects them
        /// by type in the order kupa, maca, karo, sinek, kirmizi, siyah, keeping deal order inside
        /// each type.
        /// </summary>
        [Preserve(AllMembers = true)]
        public El4Multi ElSiralama()
        {
            kartlarSort = new List<Kart4Multi>();
            elSirala = ElDagit();
            for (var i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("kupa"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }
            for (var i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("maca"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }
            for (var i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("karo"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }
            for (var i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("sinek"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }
            for (var i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("kirmizi"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }
            for (var i = 0; i < 17; i++)
            {
                if (elSirala.kartlar[i].GetTip().Equals("siyah"))
                {
                    kartlarSort.Add(elSirala.kartlar[i]);
                }
            }

            // kartlarSort is read from its end, so the returned hand reverses it: siyah cards take
            // the first positions and kupa cards the last. A card whose GetTip matches none of the
            // six strings would leave kartlarSort short of 17, and this indexing would throw.
            elSort = new El4Multi(kartlarSort[kartlarSort.Count - 1], kartlarSort[kartlarSort.Count - 2],
                                  kartlarSort[kartlarSort.Count - 3], kartlarSort[kartlarSort.Count - 4],
                                  kartlarSort[kartlarSort.Count - 5], kartlarSort[kartlarSort.Count - 6],
                                  kartlarSort[kartlarSort.Count - 7], kartlarSort[kartlarSort.Count - 8],
                                  kartlarSort[kartlarSort.Count - 9], kartlarSort[kartlarSort.Count - 10],
                                  kartlarSort[kartlarSort.Count - 11], kartlarSort[kartlarSort.Count - 12],
                                  kartlarSort[kartlarSort.Count - 13], kartlarSort[kartlarSort.Count - 14],
                                  kartlarSort[kartlarSort.Count - 15], kartlarSort[kartlarSort.Count - 16],
                                  kartlarSort[kartlarSort.Count - 17]);
            return elSort;
        }
    }
}
