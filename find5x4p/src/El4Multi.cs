/*
 * Holds one 17-card hand with a played flag for each position. The constructor stores the cards in
 * argument order and clears every flag. Oynandi marks a position as played, and YerineKagitGeldi
 * puts a new card in a position and makes it playable again. Positions must be 0 to 16.
 */
using System;
using Xamarin.Forms;

#pragma warning disable

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    public class El4Multi
    {
        public Kart4Multi[] kartlar = new Kart4Multi[17];
        /// <summary>
        /// oynandiMi[k] belongs to kartlar[k]; the two arrays are indexed together everywhere.
        /// </summary>
        public bool[] oynandiMi = new bool[17];

        [Preserve(AllMembers = true)]
        public El4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3, Kart4Multi kart4,
                        Kart4Multi kart5, Kart4Multi kart6, Kart4Multi kart7, Kart4Multi kart8, Kart4Multi kart9,
                        Kart4Multi kart10, Kart4Multi kart11, Kart4Multi kart12, Kart4Multi kart13, Kart4Multi kart14,
                        Kart4Multi kart15, Kart4Multi kart16, Kart4Multi kart17)
        {
            kartlar[0] = kart1;
            kartlar[1] = kart2;
            kartlar[2] = kart3;
            kartlar[3] = kart4;
            kartlar[4] = kart5;
            kartlar[5] = kart6;
            kartlar[6] = kart7;
            kartlar[7] = kart8;
            kartlar[8] = kart9;
            kartlar[9] = kart10;
            kartlar[10] = kart11;
            kartlar[11] = kart12;
            kartlar[12] = kart13;
            kartlar[13] = kart14;
            kartlar[14] = kart15;
            kartlar[15] = kart16;
            kartlar[16] = kart17;
            for(var i=0;i<17; i++)
            {
                oynandiMi[i] = false;
            }
        }
        [Preserve(AllMembers = true)]
        public Kart4Multi KartGetir(int pozisyon)
        {
            return kartlar[pozisyon];
        }

        [Preserve(AllMembers = true)]
        public Boolean OynandiMi(int pozisyon)
        {
            return oynandiMi[pozisyon];
        }

        [Preserve(AllMembers = true)]
        public void Oynandi(int pozisyon)
        {
            oynandiMi[pozisyon] = true;
        }

        /// <summary>
        /// Replacing a card also clears its flag, so OynandiMi reports the new card as unplayed.
        /// </summary>
        [Preserve(AllMembers = true)]
        public void YerineKagitGeldi(int pozisyon, Kart4Multi yerineKart)
        {
            kartlar[pozisyon] = yerineKart;
            oynandiMi[pozisyon] = false;
        }


    }
}
