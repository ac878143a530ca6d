/*
 * Scores three cards as the sum of their GetDeger values. The sum is multiplied by five when it is
 * above 10 and ends in 5, when ikisi.Sayi5VarMi holds, or when any pair fails
 * ikisi.SayilarToplami5tenVe15tenFarkliMi.
 */
using System;
using Xamarin.Forms;

#pragma warning disable

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    public class UcuAyniCins4Multi : ITipPuan4Multi
    {
        IkisiAyniCins4Multi ikisi = new IkisiAyniCins4Multi();
        [Preserve(AllMembers = true)]
        public int KtPuan4Multi(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            // The tests run in order, and every bonus case gives the same result. For example,
            // values 7, 9 and 9 sum to 25, which ends in 5, so the score is 125.
            if(UcDegerinTBirlerBasamagi5Mu(kart1, kart2, kart3))
            {
                return 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
            }
            else if(ikisi.Sayi5VarMi(kart1, kart2, kart3))
            {
                return 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
            }
            else if (!ikisi.SayilarToplami5tenVe15tenFarkliMi(kart1, kart2) || !ikisi.SayilarToplami5tenVe15tenFarkliMi(kart1, kart3) || !ikisi.SayilarToplami5tenVe15tenFarkliMi(kart2, kart3))
            {
                return 5 * (kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger());
            }
            else
            {
                return kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
            }
        }
        [Preserve(AllMembers = true)]
        public Boolean UcDegerinTBirlerBasamagi5Mu(Kart4Multi kart1, Kart4Multi kart2, Kart4Multi kart3)
        {
            // Sums of 10 or less leave basamak at 0 and give false, so a sum of exactly 5 does not
            // count here; a sum of 15 gives 15 % 10 = 5 and true.
            int basamak=0;
            int toplam=0;
            toplam = kart1.GetDeger() + kart2.GetDeger() + kart3.GetDeger();
            if(toplam > 10)
            {
                basamak = toplam % 10;
            }
            if(basamak == 5)
            {
                return true;
            }
            return false;
        }
        [Preserve(AllMembers = true)]
        public Boolean Sayi5Mu(Kart4Multi kart1)
        {
            if (kart1.GetDeger() == 5)
            {
                return true;
            }
            return false;
        }
    }
}
