/*
 * Picks three hand positions for the computer to play from an El4Multi hand. BilgisayarDusunSec
 * runs five searches, AraKart1 to AraKart5, in a fixed order and keeps the first one that returns
 * a non-empty array. Each search scans ordered triples of distinct, not yet played positions among
 * the 17 and asks the shared kof helper whether those cards fit its pattern. The last search takes
 * any three unplayed positions, so a null result comes back only when fewer than three positions
 * are unplayed.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;

#pragma warning disable

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    public class BilgisayarKartSec4Multi
    {
        public List<Kart4Multi> bilKartlarSec = new List<Kart4Multi>();
        /// <summary>
        /// Shared helper for every card test and every position choice in the five searches; one
        /// instance serves all calls.
        /// </summary>
        public KartOzelFonsiyonlar4Multi kof = new KartOzelFonsiyonlar4Multi();
        /// <summary>
        /// Holds the result of the latest BilgisayarDusunSec call; each call replaces it, with null
        /// when no search succeeds.
        /// </summary>
        public int[] secilenKartlarDizisi;

        /// <summary>
        /// Returns three positions into the given hand. The search order sets priority: a triple
        /// found by AraKart1 wins even when a later search would also match, and the loop stops as
        /// soon as a search returns a non-empty array.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int[] BilgisayarDusunSec(El4Multi bilgisayarKartSec)
        {
            // This placeholder is replaced by the first search's result before anything is
            // returned, so it never reaches the caller as is.
            secilenKartlarDizisi = new int[3];
            bool devam = true;
            // sayac selects the search to run; it goes from 1 to 5, and the loop ends after the
            // fifth try even if every search returned null.
            int sayac = 1;
            do
            {
                switch (sayac)
                {
                    case 1:
                        secilenKartlarDizisi = AraKart1(bilgisayarKartSec);
                        if(!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            devam = false;
                        }
                        break;
                    case 2:
                        secilenKartlarDizisi = AraKart2(bilgisayarKartSec);
                        if (!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            devam = false;
                        }
                        break;
                    case 3:
                        secilenKartlarDizisi = AraKart3(bilgisayarKartSec);
                        if (!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            devam = false;
                        }
                        break;
                    case 4:
                        secilenKartlarDizisi = AraKart4(bilgisayarKartSec);
                        if (!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            devam = false;
                        }
                        break;
                    case 5:
                        secilenKartlarDizisi = AraKart5(bilgisayarKartSec);
                        if (!IsNullOrEmpty(secilenKartlarDizisi))
                        {
                            devam = false;
                        }
                        break;
                }
                sayac++;
                if(sayac > 5)
                {
                    devam = false;
                }
            } while (devam);
            return secilenKartlarDizisi;
        }

        /// <summary>
        /// AraKart1 to AraKart5 return either null or a three-element array, so for them the null
        /// test decides; a zero-length array would also count as no result.
        /// </summary>
        [Preserve(AllMembers = true)]
        public Boolean IsNullOrEmpty(int[] array)
        {
            return (array == null || array.Length==0);
        }

        #region kart secme
        /// <summary>
        /// Looks for a triple that passes kof.UcuAyniCinsMI, then for a card that passes
        /// kof.Sayi5Mu or a pair that fails kof.SayilarToplami5tenVe15tenFarkliMi. The loops run
        /// over ordered triples, so each set of three positions is seen up to six times in
        /// different orders, and the first match in (i, j, a) order wins: with positions 0, 1 and 2
        /// unplayed, (0, 1, 2) is tested first. At most 17 × 17 × 17 = 4913 combinations are
        /// visited, and null is returned when none matches.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int[] AraKart1(El4Multi ilkBilKartLst)
        {
            int[] kartSec = new int[3];
            for (var i = 0; i < 17; i++)
            {
                if (!ilkBilKartLst.OynandiMi(i))
                {
                    for (var j = 0; j < 17; j++)
                    {
                        if (!ilkBilKartLst.OynandiMi(j))
                        {
                            for (var a = 0; a < 17; a++)
                            {
                                // The distinctness test sits only in the innermost condition, so
                                // the outer loops still run when i equals j; such triples are
                                // skipped here.
                                if (!ilkBilKartLst.OynandiMi(a) && i != j && i != a && j != a)
                                {
                                    if (kof.UcuAyniCinsMI(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(j), ilkBilKartLst.KartGetir(a)))
                                    {
                                        // First three cases: the card that passes Sayi5Mu keeps
                                        // its own slot (i in 0, j in 1, a in 2) when the other two
                                        // pass SayilarToplami5tenVe15tenFarkliMi. The other two
                                        // slots come from kof.EnBuyukDegerliKart.
                                        if (kof.Sayi5Mu(ilkBilKartLst.KartGetir(i)) && kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(j), ilkBilKartLst.KartGetir(a)))
                                        {
                                            kartSec[0] = i;
                                            kartSec[1] = kof.EnBuyukDegerliKart(ilkBilKartLst, i, a, j);
                                            // This call reads kartSec[1], so these two assignments
                                            // must stay in this order.
                                            kartSec[2] = kof.EnBuyukDegerliKart(ilkBilKartLst, i, kartSec[1], a);
                                            return kartSec;
                                        }
                                        else if (kof.Sayi5Mu(ilkBilKartLst.KartGetir(j)) && kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(a)))
                                        {

                                            kartSec[0] = kof.EnBuyukDegerliKart(ilkBilKartLst, j, a, i);
                                            kartSec[1] = j;
                                            // Reads kartSec[0], which the first assignment in this
                                            // case sets.
                                            kartSec[2] = kof.EnBuyukDegerliKart(ilkBilKartLst, j, kartSec[0], a);
                                            return kartSec;
                                        }
                                        else if (kof.Sayi5Mu(ilkBilKartLst.KartGetir(a)) && kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(j)))
                                        {
                                            kartSec[0] = kof.EnBuyukDegerliKart(ilkBilKartLst, a, j, i);
                                            // Reads kartSec[0] from the line above.
                                            kartSec[1] = kof.EnBuyukDegerliKart(ilkBilKartLst, a, kartSec[0], j);
                                            kartSec[2] = a;
                                            return kartSec;
                                        }
                                        else if (!kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(j)))
                                        {
                                            kartSec[0] = i;
                                            kartSec[1] = j;
                                            kartSec[2] = kof.EnBuyukDegerliKart(ilkBilKartLst, i, j, a);
                                            return kartSec;
                                        }
                                        else if (!kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(a)))
                                        {
                                            kartSec[0] = i;
                                            kartSec[1] = kof.EnBuyukDegerliKart(ilkBilKartLst, i, a, j);
                                            kartSec[2] = a;
                                            return kartSec;
                                        }
                                        else if (!kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(j), ilkBilKartLst.KartGetir(a)))
                                        {
                                            kartSec[0] = kof.EnBuyukDegerliKart(ilkBilKartLst, j, a, i);
                                            kartSec[1] = j;
                                            kartSec[2] = a;
                                            return kartSec;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Looks for a triple that passes kof.IkisiAyniCinsMi where one card passes kof.JokerMi and
        /// the other two fail kof.SayilarToplami5tenVe15tenFarkliMi. Every case returns the
        /// positions in loop order {i, j, a}, so which card passed JokerMi does not change the
        /// result. Null comes back when no triple fits.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int[] AraKart2(El4Multi ilkBilKartLst)
        {
            int[] kartSec = new int[3];
            for (var i = 0; i < 17; i++)
            {
                if (!ilkBilKartLst.OynandiMi(i))
                {
                    for (var j = 0; j < 17; j++)
                    {
                        if (!ilkBilKartLst.OynandiMi(j))
                        {
                            for (var a = 0; a < 17; a++)
                            {
                                if (!ilkBilKartLst.OynandiMi(a) && i != j && i != a && j != a && kof.IkisiAyniCinsMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(j), ilkBilKartLst.KartGetir(a)))
                                {
                                     if (kof.JokerMi(ilkBilKartLst.KartGetir(i)) && !kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(j), ilkBilKartLst.KartGetir(a)))
                                    {
                                        kartSec[0] = i;
                                        kartSec[1] = j;
                                        kartSec[2] = a;
                                        return kartSec;
                                    }
                                    else if (kof.JokerMi(ilkBilKartLst.KartGetir(j)) && !kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(a)))
                                    {

                                        kartSec[0] = i;
                                        kartSec[1] = j;
                                        kartSec[2] = a;
                                        return kartSec;
                                    }
                                    else if (kof.JokerMi(ilkBilKartLst.KartGetir(a)) && !kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(j)))
                                    {
                                        kartSec[0] = i;
                                        kartSec[1] = j;
                                        kartSec[2] = a;
                                        return kartSec;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the first triple in (i, j, a) order that passes kof.UcuAyniCinsMI, with no
        /// further value test. The slots are filled by chained kof.EnBuyukDegerliKart calls: the
        /// second call takes kartSec[0], and the third takes kartSec[0] and kartSec[1], so the
        /// assignments must run top to bottom. Null means no unplayed triple passes.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int[] AraKart3(El4Multi ilkBilKartLst)
        {
            int[] kartSec = new int[3];
            for (var i = 0; i < 17; i++)
            {
                if (!ilkBilKartLst.OynandiMi(i))
                {
                    for (var j = 0; j < 17; j++)
                    {
                        if (!ilkBilKartLst.OynandiMi(j))
                        {
                            for (var a = 0; a < 17; a++)
                            {
                                if (!ilkBilKartLst.OynandiMi(a) && i != j && i != a && j != a && kof.UcuAyniCinsMI(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(j), ilkBilKartLst.KartGetir(a)))
                                {
                                    kartSec[0] = kof.EnBuyukDegerliKart(ilkBilKartLst, j, a, i);
                                    kartSec[1] = kof.EnBuyukDegerliKart(ilkBilKartLst, kartSec[0], a, j);
                                    kartSec[2] = kof.EnBuyukDegerliKart(ilkBilKartLst, kartSec[0], kartSec[1], a);
                                    return kartSec;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Scans triples that pass kof.IkisiAyniCinsMi for a pair that passes kof.AyniCins and
        /// fails kof.SayilarToplami5tenVe15tenFarkliMi. The matching pair keeps its loop slots, and
        /// the third slot comes from kof.EnKucukDegerliKart over all three positions. Pairs are
        /// tried as (i, j), then (i, a), then (j, a). A triple with no such pair is passed over,
        /// and null is returned when none qualifies.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int[] AraKart4(El4Multi ilkBilKartLst)
        {
            int[] kartSec = new int[3];
            for (var i = 0; i < 17; i++)
            {
                if (!ilkBilKartLst.OynandiMi(i))
                {
                    for (var j = 0; j < 17; j++)
                    {
                        if (!ilkBilKartLst.OynandiMi(j))
                        {
                            for (var a = 0; a < 17; a++)
                            {
                                if (!ilkBilKartLst.OynandiMi(a) && i != j && i != a && j != a && kof.IkisiAyniCinsMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(j), ilkBilKartLst.KartGetir(a)))
                                {

                                    if (kof.AyniCins(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(j))  && !kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(j)))
                                    {
                                        kartSec[0] = i;
                                        kartSec[1] = j;
                                        kartSec[2] = kof.EnKucukDegerliKart(ilkBilKartLst, i, j, a);
                                        return kartSec;
                                    }
                                    else if (kof.AyniCins(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(a))  && !kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(i), ilkBilKartLst.KartGetir(a)))
                                    {
                                        kartSec[0] = i;
                                        kartSec[1] = kof.EnKucukDegerliKart(ilkBilKartLst, i, a, j);
                                        kartSec[2] = a;
                                        return kartSec;
                                    }
                                    else if (kof.AyniCins(ilkBilKartLst.KartGetir(j), ilkBilKartLst.KartGetir(a))  && !kof.SayilarToplami5tenVe15tenFarkliMi(ilkBilKartLst.KartGetir(j), ilkBilKartLst.KartGetir(a)))
                                    {
                                        kartSec[0] = kof.EnKucukDegerliKart(ilkBilKartLst, j, a, i);
                                        kartSec[1] = j;
                                        kartSec[2] = a;
                                        return kartSec;
                                    }
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Fallback search that returns the first three distinct unplayed positions in index order,
        /// with no card test. For example, if positions 0 and 2 are played, the first match is {1,
        /// 3, 4}. It returns null only when fewer than three positions are unplayed.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int[] AraKart5(El4Multi ilkBilKartLst)
        {
            int[] kartSec = new int[3];
            for (var i = 0; i < 17; i++)
            {
                if (!ilkBilKartLst.OynandiMi(i))
                {
                    for (var j = 0; j < 17; j++)
                    {
                        if (!ilkBilKartLst.OynandiMi(j))
                        {
                            for (var a = 0; a < 17; a++)
                            {
                                if (!ilkBilKartLst.OynandiMi(a) && i != j && i != a && j != a)
                                {
                                    kartSec[0] = i;
                                    kartSec[1] = j;
                                    kartSec[2] = a;
                                    return kartSec;
                                }
                            }
                        }
                    }
                }
            }
            return null;
        }
        #endregion

    }
}
