/*
 * Scores each hand for four seats (the player's own "ins" seat and the P1, P2 and P3 seats), keeps
 * their running totals, and deals new cards until the face-down pile runs out. ElHesapla_Clicked
 * drives it: it checks the face-down count, calls PuanHesapla to score the hand, and then calls
 * KapaliKartDagit or SonElKapaliKartDagit to refill hands. PuanHesapla takes each seat's raw hand
 * score from KartPuan4Multi, adds a placing bonus from PuanElSiralama, adds the sum to the
 * *ToplamPuan totals and writes four rows of text properties. When the pile is empty, SonElMi is
 * set so the final hand counts double, SonElPuanGoster shows the standings in two alerts, and
 * InsertLeaderBoardAsync saves the totals through App.SQLiteDb4Multi.
 */
using System;
using System.Threading.Tasks;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Essentials;
using Plugin.Multilingual;
using System.Globalization;


namespace find5x4p
{
    public partial class Multiplayer4 : ContentPage
    {

		/// <summary>
		/// Scores the final hand through PuanHesapla and builds the end-of-game alerts. It must run
		/// with SonElMi already true, as ElHesapla_Clicked sets it, so that the final hand is
		/// doubled. It also copies the totals into the lb* fields that InsertLeaderBoardAsync reads
		/// later. Every UI language other than Turkish gets the English text, because the "en"
		/// branch and the default branch build identical strings. The Preserve attribute keeps
		/// these members from being removed by the Xamarin linker.
		/// </summary>
		[Preserve(AllMembers = true)]
        public void SonElPuanGoster()
        {
            // TwoLetterISOLanguageName gives codes such as "tr" or "en"; only "tr" selects Turkish
            // text below.
            string cultureInfo = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

            // This adds the final, doubled hand to every total, so the totals read below already
            // include it.
            PuanHesapla();

            // These copies are what InsertLeaderBoardAsync stores in the leaderboard row, so they
            // must be taken after PuanHesapla has added the final hand.
            lbSizPuan = insToplamPuan;    
            P1lbRakipPuan = P1bilToplamPuan;
            P2lbRakipPuan = P2bilToplamPuan;
            P3lbRakipPuan = P3bilToplamPuan;

            string toastMessage;

            // One line per seat, with the player's own total first; the numbers are the same in
            // both languages and only the labels change.
            if(cultureInfo == "tr")
            {
               toastMessage = "Sizin Puanınız : " + insToplamPuan.ToString() +
                               "\n  1.Oyuncu Puanı :  " + P1bilToplamPuan.ToString() +
                               "\n  2.Oyuncu Puanı :  " + P2bilToplamPuan.ToString() +
                               "\n  3.Oyuncu Puanı :  " + P3bilToplamPuan.ToString();
            }
            else if(cultureInfo == "en")
            {
               toastMessage = "Your Score :  " + insToplamPuan.ToString() +
                               "\n  1.Player Score :  " + P1bilToplamPuan.ToString() +
                               "\n  2.Player Score :  " + P2bilToplamPuan.ToString() +
                               "\n  3.Player Score :  " + P3bilToplamPuan.ToString();
            }
            else
            {
                toastMessage = "Your Score :  " + insToplamPuan.ToString() +
                               "\n  1.Player Score :  " + P1bilToplamPuan.ToString() +
                               "\n  2.Player Score :  " + P2bilToplamPuan.ToString() +
                               "\n  3.Player Score :  " + P3bilToplamPuan.ToString();

            }
            
            string toastTitleMessage;

            // The player's total is compared with each of the other three using strict
            // comparisons. Lower than all three gives the losing title, and higher than all three
            // gives the winning title. Any tie at the top or bottom, or any middle place, falls to
            // the third title: with totals 900, 900, 500 and 400, the player holding the first 900
            // ties for highest and gets that third title.
            if(insToplamPuan < P1bilToplamPuan && insToplamPuan < P2bilToplamPuan  && 
               insToplamPuan < P3bilToplamPuan)
            {
                if( cultureInfo == "tr")
                {
                     toastTitleMessage = "  ÜZGÜNÜZ! BİLGİSAYAR  KAZANDI";
                }
                else if(cultureInfo == "en")
                {
                     toastTitleMessage = "SORRY YOUR COMPUTER WON";
                }
                else
                {
                    toastTitleMessage = "SORRY YOUR COMPUTER WON";
                }

            }
            else if(insToplamPuan > P1bilToplamPuan && insToplamPuan > P2bilToplamPuan  && 
                    insToplamPuan > P3bilToplamPuan)
            {
                if( cultureInfo == "tr")
                {
                    toastTitleMessage = "  TEBRİKLER! OYUNU  SİZ KAZANDINIZ.";
                 
                }
                else if(cultureInfo == "en")
                {
                     toastTitleMessage = "CONGRATULATIONS! YOU WON THE GAME";
                }
                else
                {
                    toastTitleMessage = "CONGRATULATIONS! YOU WON THE GAME";
                }
            }
            else
            {
                if( cultureInfo == "tr")
                {
                     toastTitleMessage = "  OYUNU NE KAZANDINIZ NEDE KAYBETTİNİZ!";
                }
                else if(cultureInfo == "en")
                {
                     toastTitleMessage = "YOU WON'T WIN AND LOSE THE GAME";
                }
                else
                {
                    toastTitleMessage = "YOU WON'T WIN AND LOSE THE GAME";
                }
            }

            // Both strings go to InfoGameOver, which wraps them in alert captions for the current
            // language.
            InfoGameOver(toastMessage,toastTitleMessage);

        }

        /// <summary>
        /// Shows two alerts, the standings first and then the result title, with captions and
        /// button text chosen by UI language. DisplayAlert returns a Task that is not awaited here,
        /// so this method returns before either alert is dismissed.
        /// </summary>
        [Preserve(AllMembers = true)]
        public void InfoGameOver(string toastMessage, string toastTitleMessage)
        {   
            string cultureInfo = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

            if(cultureInfo == "tr")
            {
                // Turkish captions and button label; the English ones below are used for every
                // other language.
                this.DisplayAlert("Oyun Sonu Puan Durumu", toastMessage, "Tamam");
                this.DisplayAlert("OYUN BİTTİ", toastTitleMessage, "Tamam");
            }
            else if(cultureInfo == "en")
            {
                this.DisplayAlert("End of game standings", toastMessage, "OK");
                this.DisplayAlert("GAME OVER", toastTitleMessage, "OK");
            }
            else
			{
                this.DisplayAlert("End of game standings", toastMessage, "OK");
                this.DisplayAlert("GAME OVER", toastTitleMessage, "OK");
            }

        }

        /// <summary>
        /// Returns a copy of the four hand scores with a placing bonus added to each. The only
        /// identity it uses is slot position: the local names label indexes 0 to 3, but the caller
        /// decides which seat each index holds. Distinct placings get 600, 400, 200 and 0. Tied
        /// seats share the average of the placings they span: two tied on top get 500 each, two
        /// tied in the middle 300 each, two tied at the bottom 100 each, three tied on top 400
        /// each, three tied at the bottom 200 each, and all four tied 300 each. For example, 50,
        /// 40, 30, 20 becomes 650, 440, 230, 20.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int[] PuanElSiralama(int[] arrElPuanlari)
        {

            // Results go into this new array, so the caller's array is not modified.
            int[] temp = new int[4];

            // The input needs at least four elements; a shorter array throws
            // IndexOutOfRangeException, and only the first four are read.
            int insTestPuan = arrElPuanlari[0];

            int P1bilTestPuan = arrElPuanlari[1];

            int P2bilTestPuan = arrElPuanlari[2];

            int P3bilTestPuan = arrElPuanlari[3];


            // The blocks below are independent ifs, not an else-if chain, so each one sees values
            // already raised by earlier blocks. Every bonus rises with placing, and tied seats get
            // equal amounts, so the order and the ties among the four are unchanged after any
            // block fires. All four equal: 70 each becomes 370 each, and the three-way tests that
            // follow then find no seat strictly above or below.
            if (insTestPuan == P1bilTestPuan && insTestPuan == P2bilTestPuan && insTestPuan == P3bilTestPuan)
            {

                insTestPuan += 300;

                P1bilTestPuan += 300;

                P2bilTestPuan += 300;

                P3bilTestPuan += 300;
                
            }

            // Three seats tie and the fourth differs. With 100, 100, 100, 60, the three tied seats
            // get 400 each and become 500. With 100, 100, 100, 160, they get 200 each and the odd
            // seat gets 600. When the fourth seat also ties, neither inner test is true, which is
            // how the all-equal case above passes through unchanged.
            if (insTestPuan == P1bilTestPuan && insTestPuan == P2bilTestPuan)
            {
                if (insTestPuan > P3bilTestPuan)
                {
                    insTestPuan += 400;
                    P1bilTestPuan += 400;
                    P2bilTestPuan += 400;
                }

                // With the fourth seat strictly higher, the three tied seats share the lower three
                // placings: (400 + 200 + 0) / 3 = 200 each.
                if (insTestPuan < P3bilTestPuan)
                {
                    insTestPuan += 200;
                    P1bilTestPuan += 200;
                    P2bilTestPuan += 200;
                    P3bilTestPuan += 600;
                }

            }

            // Same three-way tie rule, with index 1 as the odd seat.
            if (insTestPuan == P3bilTestPuan && insTestPuan == P2bilTestPuan)
            {
                if (insTestPuan > P1bilTestPuan)
                {
                    insTestPuan += 400;
                    P2bilTestPuan += 400;
                    P3bilTestPuan += 400;
                }

                if (P1bilTestPuan > insTestPuan)
                {
                    insTestPuan += 200;
                    P2bilTestPuan += 200;
                    P3bilTestPuan += 200;
                    P1bilTestPuan += 600;
                }

            }

            // Same three-way tie rule, with index 2 as the odd seat.
            if (insTestPuan == P3bilTestPuan && insTestPuan == P1bilTestPuan)
            {
                if (insTestPuan > P2bilTestPuan)
                {
                    insTestPuan += 400;
                    P1bilTestPuan += 400;
                    P3bilTestPuan += 400;
                }

                if (P2bilTestPuan > insTestPuan)
                {
                    insTestPuan += 200;
                    P1bilTestPuan += 200;
                    P3bilTestPuan += 200;
                    P2bilTestPuan += 600;
                }

            }

            // Same three-way tie rule, with index 0 as the odd seat; here the odd seat takes 600
            // when it is higher.
            if (P2bilTestPuan == P3bilTestPuan && P2bilTestPuan == P1bilTestPuan)
            {
                if (insTestPuan < P2bilTestPuan)
                {
                    P2bilTestPuan += 400;
                    P1bilTestPuan += 400;
                    P3bilTestPuan += 400;
                }

                if (P2bilTestPuan < insTestPuan)
                {
                    P2bilTestPuan += 200;
                    P1bilTestPuan += 200;
                    P3bilTestPuan += 200;
                    insTestPuan += 600;
                }

            }

            // Two separate pairs: the higher pair shares 600 and 400 as 500 each, and the lower
            // pair shares 200 and 0 as 100 each, so 80, 80, 30, 30 becomes 580, 580, 130, 130. The
            // pairs must differ, because equal pairs are the all-equal case handled first.
            if (insTestPuan == P1bilTestPuan && P2bilTestPuan == P3bilTestPuan && insTestPuan > P2bilTestPuan)
            {

                insTestPuan += 500;

                P1bilTestPuan += 500;

                P2bilTestPuan += 100;

                P3bilTestPuan += 100;
                
            }

            // Mirror of the block above, with the pair at indexes 2 and 3 on top.
            if (insTestPuan == P1bilTestPuan && P2bilTestPuan == P3bilTestPuan && insTestPuan < P2bilTestPuan)
            {

                insTestPuan += 100;

                P1bilTestPuan += 100;

                P2bilTestPuan += 500;

                P3bilTestPuan += 500;
                
            }

            if (insTestPuan == P2bilTestPuan && P1bilTestPuan == P3bilTestPuan && insTestPuan < P1bilTestPuan)
            {

                insTestPuan += 100;

                P1bilTestPuan += 500;

                P2bilTestPuan += 100;

                P3bilTestPuan += 500;                
            }

            if (insTestPuan == P2bilTestPuan && P1bilTestPuan == P3bilTestPuan && insTestPuan > P1bilTestPuan)
            {

                insTestPuan += 500;

                P1bilTestPuan += 100;

                P2bilTestPuan += 500;

                P3bilTestPuan += 100;                
            }

            if (insTestPuan == P3bilTestPuan && P2bilTestPuan == P1bilTestPuan && insTestPuan > P2bilTestPuan)
            {

                insTestPuan += 500;

                P1bilTestPuan += 100;

                P2bilTestPuan += 100;

                P3bilTestPuan += 500;
                
            }

            if (insTestPuan == P3bilTestPuan && P2bilTestPuan == P1bilTestPuan && insTestPuan < P2bilTestPuan)
            {

                insTestPuan += 100;

                P1bilTestPuan += 500;

                P2bilTestPuan += 500;

                P3bilTestPuan += 100;
                
            }

            // From here on, a single pair ties and the other two seats are distinct; the pair
            // shares the two placings it spans. Here indexes 2 and 3 tie at the bottom, so 90, 70,
            // 40, 40 becomes 690, 470, 140, 140.
            if (insTestPuan > P1bilTestPuan && P1bilTestPuan > P2bilTestPuan && P2bilTestPuan == P3bilTestPuan)
            {

                insTestPuan += 600;

                P1bilTestPuan += 400;

                P2bilTestPuan += 100;

                P3bilTestPuan += 100;
            }

            // A pair on top shares 600 and 400 as 500 each; the higher of the other two gets 200
            // and the lowest gets nothing, so it has no line.
            if (insTestPuan == P1bilTestPuan && P1bilTestPuan > P3bilTestPuan && P3bilTestPuan > P2bilTestPuan)
            {

                insTestPuan += 500;

                P1bilTestPuan += 500;

                P3bilTestPuan += 200;
            }

            if (insTestPuan == P1bilTestPuan && P1bilTestPuan > P2bilTestPuan && P2bilTestPuan > P3bilTestPuan)
            {

                insTestPuan += 500;

                P1bilTestPuan += 500;

                P2bilTestPuan += 200;
            }

            if (insTestPuan > P2bilTestPuan && P2bilTestPuan > P1bilTestPuan && P1bilTestPuan == P3bilTestPuan)
            {

                insTestPuan += 600;

                P1bilTestPuan += 100;

                P2bilTestPuan += 400;

                P3bilTestPuan += 100;
            }

            // A pair in second and third place shares 400 and 200 as 300 each; the last seat gets
            // nothing.
            if (insTestPuan > P2bilTestPuan && P2bilTestPuan == P1bilTestPuan && P1bilTestPuan > P3bilTestPuan)
            {

                insTestPuan += 600;

                P1bilTestPuan += 300;

                P2bilTestPuan += 300;
            }

            if (insTestPuan == P2bilTestPuan && P2bilTestPuan > P1bilTestPuan && P1bilTestPuan > P3bilTestPuan)
            {

                insTestPuan += 500;

                P1bilTestPuan += 200;

                P2bilTestPuan += 500;
            }

            if (insTestPuan == P2bilTestPuan && P2bilTestPuan > P3bilTestPuan && P3bilTestPuan > P1bilTestPuan)
            {

                insTestPuan += 500;

                P2bilTestPuan += 500;

                P3bilTestPuan += 200;
            }

            if (insTestPuan > P3bilTestPuan && P3bilTestPuan > P1bilTestPuan && P1bilTestPuan == P2bilTestPuan)
            {

                insTestPuan += 600;

                P1bilTestPuan += 100;

                P2bilTestPuan += 100;

                P3bilTestPuan += 400;
            }

            if (insTestPuan > P3bilTestPuan && P3bilTestPuan == P1bilTestPuan && P1bilTestPuan > P2bilTestPuan)
            {
                insTestPuan += 600;
                P1bilTestPuan += 300;
                P3bilTestPuan += 300;
            }

            if (insTestPuan > P3bilTestPuan && P3bilTestPuan == P2bilTestPuan && P2bilTestPuan > P1bilTestPuan)
            {
                insTestPuan += 600;
                P2bilTestPuan += 300;
                P3bilTestPuan += 300;
            }

            if (insTestPuan == P3bilTestPuan && P3bilTestPuan > P1bilTestPuan && P1bilTestPuan > P2bilTestPuan)
            {
                insTestPuan += 500;
                P1bilTestPuan += 200;
                P3bilTestPuan += 500;
            }

            if (insTestPuan == P3bilTestPuan && P3bilTestPuan > P2bilTestPuan && P2bilTestPuan > P1bilTestPuan)
            {
                insTestPuan += 500;
                P2bilTestPuan += 200;
                P3bilTestPuan += 500;
            }

            // These cases are led by index 1 and use the same placing values; only the seat
            // holding each place changes.
            if (P1bilTestPuan > insTestPuan && insTestPuan > P2bilTestPuan && P2bilTestPuan == P3bilTestPuan)
            {
                insTestPuan += 400;
                P1bilTestPuan += 600;
                P2bilTestPuan += 100;
                P3bilTestPuan += 100;
            }

            if (P1bilTestPuan > insTestPuan && insTestPuan == P2bilTestPuan && P2bilTestPuan > P3bilTestPuan)
            {
                insTestPuan += 300;
                P1bilTestPuan += 600;
                P2bilTestPuan += 300;
            }

            if (P1bilTestPuan > insTestPuan && insTestPuan == P3bilTestPuan && P3bilTestPuan > P2bilTestPuan)
            {
                insTestPuan += 300;
                P1bilTestPuan += 600;
                P3bilTestPuan += 300;
            }

            if (P1bilTestPuan > P2bilTestPuan && P2bilTestPuan > insTestPuan && insTestPuan == P3bilTestPuan)
            {
                insTestPuan += 100;
                P1bilTestPuan += 600;
                P2bilTestPuan += 400;
                P3bilTestPuan += 100;
            }

            if (P1bilTestPuan == P2bilTestPuan && P2bilTestPuan > insTestPuan && insTestPuan > P3bilTestPuan)
            {
                insTestPuan += 200;
                P1bilTestPuan += 500;
                P2bilTestPuan += 500;
            }

            // The lowest seat, index 0 here, gets no bonus, so it has no line in this block.
            if (P1bilTestPuan == P2bilTestPuan && P2bilTestPuan > P3bilTestPuan && P3bilTestPuan > insTestPuan)
            {
                P1bilTestPuan += 500;
                P2bilTestPuan += 500;
                P3bilTestPuan += 200;
            }

            if (P1bilTestPuan > P3bilTestPuan && P3bilTestPuan > insTestPuan && insTestPuan == P2bilTestPuan)
            {
                insTestPuan += 100;
                P1bilTestPuan += 600;
                P2bilTestPuan += 100;
                P3bilTestPuan += 400;
            }

            if (P1bilTestPuan > P3bilTestPuan && P3bilTestPuan == P2bilTestPuan && P2bilTestPuan > insTestPuan)
            {
                P1bilTestPuan += 600;
                P2bilTestPuan += 300;
                P3bilTestPuan += 300;
            }

            if (P1bilTestPuan == P3bilTestPuan && P3bilTestPuan > insTestPuan && insTestPuan > P2bilTestPuan)
            {
                P1bilTestPuan += 500;
                insTestPuan += 200;
                P3bilTestPuan += 500;
            }

            if (P1bilTestPuan == P3bilTestPuan && P3bilTestPuan > P2bilTestPuan && P2bilTestPuan > insTestPuan)
            {
                P1bilTestPuan += 500;
                P2bilTestPuan += 200;
                P3bilTestPuan += 500;
            }

            if (P2bilTestPuan > insTestPuan && insTestPuan > P1bilTestPuan && P1bilTestPuan == P3bilTestPuan)
            {
                P2bilTestPuan += 600;
                insTestPuan += 400;
                P1bilTestPuan += 100;
                P3bilTestPuan += 100;
            }

            if (P2bilTestPuan > insTestPuan && insTestPuan == P1bilTestPuan && P1bilTestPuan > P3bilTestPuan)
            {
                P2bilTestPuan += 600;
                insTestPuan += 300;
                P1bilTestPuan += 300;
            }

            if (P2bilTestPuan > insTestPuan && insTestPuan == P3bilTestPuan && P3bilTestPuan > P1bilTestPuan)
            {
                P2bilTestPuan += 600;
                insTestPuan += 300;
                P3bilTestPuan += 300;
            }

            if (P2bilTestPuan > P1bilTestPuan && P1bilTestPuan > insTestPuan && insTestPuan == P3bilTestPuan)
            {
                P2bilTestPuan += 600;
                P1bilTestPuan += 400;
                insTestPuan += 100;
                P3bilTestPuan += 100;
            }

            if (P2bilTestPuan > P1bilTestPuan && P1bilTestPuan == P3bilTestPuan && P3bilTestPuan > insTestPuan)
            {
                P2bilTestPuan += 600;
                P1bilTestPuan += 300;
                P3bilTestPuan += 300;
            }

            if (P2bilTestPuan > P3bilTestPuan && P3bilTestPuan > insTestPuan && insTestPuan == P1bilTestPuan)
            {
                insTestPuan += 100;
                P1bilTestPuan += 100;
                P2bilTestPuan += 600;
                P3bilTestPuan += 400;
            }

            if (P2bilTestPuan == P3bilTestPuan && P3bilTestPuan > insTestPuan && insTestPuan > P1bilTestPuan)
            {
                P2bilTestPuan += 500;
                insTestPuan += 200;
                P3bilTestPuan += 500;
            }

            if (P2bilTestPuan == P3bilTestPuan && P3bilTestPuan > P1bilTestPuan && P1bilTestPuan > insTestPuan)
            {
                P2bilTestPuan += 500;
                P1bilTestPuan += 200;
                P3bilTestPuan += 500;
            }

            if (P3bilTestPuan > insTestPuan && insTestPuan > P1bilTestPuan && P1bilTestPuan == P2bilTestPuan)
            {
                P2bilTestPuan += 100;
                insTestPuan += 400;
                P1bilTestPuan += 100;
                P3bilTestPuan += 600;
            }

            if (P3bilTestPuan > P1bilTestPuan && P1bilTestPuan > insTestPuan && insTestPuan == P2bilTestPuan)
            {
                P2bilTestPuan += 100;
                P1bilTestPuan += 400;
                insTestPuan += 100;
                P3bilTestPuan += 600;
            }

            if (P3bilTestPuan > P1bilTestPuan && P1bilTestPuan == insTestPuan && insTestPuan > P2bilTestPuan)
            {
                P3bilTestPuan += 600;
                P1bilTestPuan += 300;
                insTestPuan += 300;
            }

            if (P3bilTestPuan > P2bilTestPuan && P2bilTestPuan > insTestPuan && insTestPuan == P1bilTestPuan)
            {
                insTestPuan += 100;
                P1bilTestPuan += 100;
                P2bilTestPuan += 400;
                P3bilTestPuan += 600;
            }

            if (P3bilTestPuan > P2bilTestPuan && P2bilTestPuan == insTestPuan && insTestPuan > P1bilTestPuan)
            {
                insTestPuan += 300;
                P3bilTestPuan += 600;
                P2bilTestPuan += 300;
            }

            if (P3bilTestPuan > P2bilTestPuan && P2bilTestPuan == P1bilTestPuan && P1bilTestPuan > insTestPuan)
            {
                P3bilTestPuan += 600;
                P1bilTestPuan += 300;
                P2bilTestPuan += 300;
            }

            // All four distinct: 600, 400 and 200 go to the first three places and the last place
            // gets nothing, so each of these blocks touches only three seats. The 24 blocks from
            // here each test one of the 24 orderings.
            if (insTestPuan > P1bilTestPuan && P1bilTestPuan > P2bilTestPuan && P2bilTestPuan > P3bilTestPuan)
            {
                insTestPuan += 600;
                P1bilTestPuan += 400;
                P2bilTestPuan += 200;
            }

            if (insTestPuan > P1bilTestPuan && P1bilTestPuan > P3bilTestPuan && P3bilTestPuan > P2bilTestPuan)
            {
                insTestPuan += 600;
                P1bilTestPuan += 400;
                P3bilTestPuan += 200;
            }

            if (insTestPuan > P2bilTestPuan && P2bilTestPuan > P1bilTestPuan && P1bilTestPuan > P3bilTestPuan)
            {
                insTestPuan += 600;
                P2bilTestPuan += 400;
                P1bilTestPuan += 200;
            }

            if (insTestPuan > P2bilTestPuan && P2bilTestPuan > P3bilTestPuan && P3bilTestPuan > P1bilTestPuan)
            {
                insTestPuan += 600;
                P2bilTestPuan += 400;
                P3bilTestPuan += 200;
            }

            if (insTestPuan > P3bilTestPuan && P3bilTestPuan > P1bilTestPuan && P1bilTestPuan > P2bilTestPuan)
            {
                insTestPuan += 600;
                P3bilTestPuan += 400;
                P1bilTestPuan += 200;
            }

            if (insTestPuan > P3bilTestPuan && P3bilTestPuan > P2bilTestPuan && P2bilTestPuan > P1bilTestPuan)
            {
                insTestPuan += 600;
                P3bilTestPuan += 400;
                P2bilTestPuan += 200;
            }

            if (P1bilTestPuan > insTestPuan && insTestPuan > P2bilTestPuan && P2bilTestPuan > P3bilTestPuan)
            {
                P1bilTestPuan += 600;
                insTestPuan += 400;
                P2bilTestPuan += 200;
            }

            if (P1bilTestPuan > insTestPuan && insTestPuan > P3bilTestPuan && P3bilTestPuan > P2bilTestPuan)
            {
                P1bilTestPuan += 600;
                insTestPuan += 400;
                P3bilTestPuan += 200;
            }

            if (P1bilTestPuan > P2bilTestPuan && P2bilTestPuan > insTestPuan && insTestPuan > P3bilTestPuan)
            {
                P1bilTestPuan += 600;
                P2bilTestPuan += 400;
                insTestPuan += 200;
            }

            if (P1bilTestPuan > P2bilTestPuan && P2bilTestPuan > P3bilTestPuan && P3bilTestPuan > insTestPuan)
            {
                P1bilTestPuan += 600;
                P2bilTestPuan += 400;
                P3bilTestPuan += 200;
            }

            if (P1bilTestPuan > P3bilTestPuan && P3bilTestPuan > insTestPuan && insTestPuan > P2bilTestPuan)
            {
                P1bilTestPuan += 600;
                P3bilTestPuan += 400;
                insTestPuan += 200;
            }

            if (P1bilTestPuan > P3bilTestPuan && P3bilTestPuan > P2bilTestPuan && P2bilTestPuan > insTestPuan)
            {
                P1bilTestPuan += 600;
                P3bilTestPuan += 400;
                P2bilTestPuan += 200;
            }

            if (P2bilTestPuan > insTestPuan && insTestPuan > P1bilTestPuan && P1bilTestPuan > P3bilTestPuan)
            {
                P2bilTestPuan += 600;
                insTestPuan += 400;
                P1bilTestPuan += 200;
            }

            if (P2bilTestPuan > insTestPuan && insTestPuan > P3bilTestPuan && P3bilTestPuan > P1bilTestPuan)
            {
                P2bilTestPuan += 600;
                insTestPuan += 400;
                P3bilTestPuan += 200;
            }

            if (P2bilTestPuan > P1bilTestPuan && P1bilTestPuan > insTestPuan && insTestPuan > P3bilTestPuan)
            {
                P2bilTestPuan += 600;
                P1bilTestPuan += 400;
                insTestPuan += 200;
            }

            if (P2bilTestPuan > P1bilTestPuan && P1bilTestPuan > P3bilTestPuan && P3bilTestPuan > insTestPuan)
            {
                P2bilTestPuan += 600;
                P1bilTestPuan += 400;
                P3bilTestPuan += 200;
            }

            if (P2bilTestPuan > P3bilTestPuan && P3bilTestPuan > insTestPuan && insTestPuan > P1bilTestPuan)
            {
                P2bilTestPuan += 600;
                P3bilTestPuan += 400;
                insTestPuan += 200;
            }

            if (P2bilTestPuan > P3bilTestPuan && P3bilTestPuan > P1bilTestPuan && P1bilTestPuan > insTestPuan)
            {
                P2bilTestPuan += 600;
                P3bilTestPuan += 400;
                P1bilTestPuan += 200;
            }

            if (P3bilTestPuan > insTestPuan && insTestPuan > P1bilTestPuan && P1bilTestPuan > P2bilTestPuan)
            {
                P3bilTestPuan += 600;
                insTestPuan += 400;
                P1bilTestPuan += 200;
            }

            if (P3bilTestPuan > insTestPuan && insTestPuan > P2bilTestPuan && P2bilTestPuan > P1bilTestPuan)
            {
                P3bilTestPuan += 600;
                insTestPuan += 400;
                P2bilTestPuan += 200;
            }

            if (P3bilTestPuan > P1bilTestPuan && P1bilTestPuan > insTestPuan && insTestPuan > P2bilTestPuan)
            {
                P3bilTestPuan += 600;
                P1bilTestPuan += 400;
                insTestPuan += 200;
            }

            if (P3bilTestPuan > P1bilTestPuan && P1bilTestPuan > P2bilTestPuan && P2bilTestPuan > insTestPuan)
            {
                P3bilTestPuan += 600;
                P1bilTestPuan += 400;
                P2bilTestPuan += 200;
            }

            if (P3bilTestPuan > P2bilTestPuan && P2bilTestPuan > insTestPuan && insTestPuan > P1bilTestPuan)
            {
                P3bilTestPuan += 600;
                P2bilTestPuan += 400;
                insTestPuan += 200;
            }

            if (P3bilTestPuan > P2bilTestPuan && P2bilTestPuan > P1bilTestPuan && P1bilTestPuan > insTestPuan)
            {
                P3bilTestPuan += 600;
                P2bilTestPuan += 400;
                P1bilTestPuan += 200;
            }

            // Slots are written back in the order they were read, so index i of the result is
            // index i of the input plus its bonus.
            temp[0] = insTestPuan;

            temp[1] = P1bilTestPuan;

            temp[2] = P2bilTestPuan;

            temp[3] = P3bilTestPuan;

            return temp;
        }

        /// <summary>
        /// Scores the current hand for all four seats and updates the totals and the display. The
        /// raw score comes from the four Go*PuanTable calls and the bonus from PuanElSiralama; the
        /// hand total is raw plus bonus. When SonElMi is true, every displayed hand value and the
        /// amount added to each total are doubled. Example for a normal hand: raw 120, bonus 400
        /// and a previous total of 900 give 520 added and 1420 shown.
        /// </summary>
        [Preserve(AllMembers = true)]
         public void PuanHesapla()
         {

            int[] arrElPuanlari = new int[4];

            P1bilElPuan = this.P1GoBilPuanTable();

            P2bilElPuan = this.P2GoBilPuanTable();

            P3bilElPuan = this.P3GoBilPuanTable();

            insElPuan = this.GoInsPuanTable();

            // The array order here is P1, P2, P3, ins, which is not the order PuanElSiralama's
            // local names suggest. Each value is read back below from the same index it was
            // written to, so every seat gets its own slot's result.
            arrElPuanlari[0] = P1bilElPuan;
            
            arrElPuanlari[1] = P2bilElPuan;
            
            arrElPuanlari[2] = P3bilElPuan;
            
            arrElPuanlari[3] = insElPuan;

            // Returns a new array; arrElPuanlari still holds the raw scores, but the fields
            // P*bilElPuan and insElPuan are used below instead.
            int[] arrTogetherPuanlari = this.PuanElSiralama(arrElPuanlari); 

            // Index 3 holds ins because ins was written to index 3 above.
            int insTestPuan = arrTogetherPuanlari[3];

            int P1bilTestPuan = arrTogetherPuanlari[0];
            
            int P2bilTestPuan = arrTogetherPuanlari[1];

            int P3bilTestPuan = arrTogetherPuanlari[2];

            int yaziFarkP1 = 0;

            int yaziFarkP2 = 0;
            
            int yaziFarkP3 = 0;

            int yaziFarkIns = 0;

            // Each difference is exactly the bonus PuanElSiralama added to that seat, for example
            // 520 - 120 = 400.
            yaziFarkP1 = P1bilTestPuan - P1bilElPuan;
            
            yaziFarkP2 = P2bilTestPuan - P2bilElPuan;

            yaziFarkP3 = P3bilTestPuan - P3bilElPuan;

            yaziFarkIns = insTestPuan - insElPuan;

            // Four text rows are written in both branches: raw hand scores, bonuses, hand totals
            // (raw plus bonus) and running totals.
            if(SonElMi == false)
            {
            
                P1bilToplamPuan = P1bilToplamPuan +  P1bilTestPuan;

                P2bilToplamPuan = P2bilToplamPuan +  P2bilTestPuan;

                P3bilToplamPuan = P3bilToplamPuan +  P3bilTestPuan;

                insToplamPuan = insToplamPuan + insTestPuan;

                this.YazEntryPuanFark1(insElPuan,P1bilElPuan,P2bilElPuan,P3bilElPuan);

                this.YazEntryPuanFark2(yaziFarkIns,yaziFarkP1,yaziFarkP2,yaziFarkP3);                       

                this.YazEntryElPuan(insTestPuan,P1bilTestPuan,P2bilTestPuan,P3bilTestPuan);

                this.YazEntryPuanDurumu(insToplamPuan,P1bilToplamPuan,P2bilToplamPuan,P3bilToplamPuan);
            }
            else
            {
                

                // Final hand: raw 120 with bonus 400 adds 1040 instead of 520.
                P1bilToplamPuan = P1bilToplamPuan + (P1bilTestPuan * 2);

                P2bilToplamPuan = P2bilToplamPuan + (P2bilTestPuan * 2);

                P3bilToplamPuan = P3bilToplamPuan + (P3bilTestPuan * 2);

                insToplamPuan = insToplamPuan  + (insTestPuan * 2);


                // The raw row and the bonus row are doubled the same way, so raw plus bonus still
                // equals the displayed hand total: 240 + 800 = 1040.
                this.YazEntryPuanFark1(insElPuan * 2,P1bilElPuan * 2,P2bilElPuan * 2,P3bilElPuan * 2);

                this.YazEntryPuanFark2(yaziFarkIns * 2,yaziFarkP1 * 2,yaziFarkP2 * 2,yaziFarkP3 * 2);

                this.YazEntryElPuan(insTestPuan * 2,P1bilTestPuan * 2,P2bilTestPuan * 2,P3bilTestPuan * 2);

                // Totals are passed undoubled here because they were already raised by the doubled
                // amounts above.
                this.YazEntryPuanDurumu(insToplamPuan,P1bilToplamPuan,P2bilToplamPuan,P3bilToplamPuan);
                
             }
        }

        /// <summary>
        /// Writes the four running totals as plain decimal text into the LblTxt*TopPuan properties,
        /// with ins first.
        /// </summary>
        [Preserve(AllMembers = true)]
        public void YazEntryPuanDurumu(int insTPuan, int P1bilTPuan, int P2bilTPuan, int P3bilTPuan)
        {

            LblTxtInsTopPuan = string.Format("{0}",insTPuan);
            LblTxtP1TopPuan = string.Format("{0}",P1bilTPuan);
            LblTxtP2TopPuan = string.Format("{0}",P2bilTPuan);
            LblTxtP3TopPuan = string.Format("{0}",P3bilTPuan);
        }

        /// <summary>
        /// Writes the per-seat bonus row; PuanHesapla passes the difference between each hand total
        /// and its raw score.
        /// </summary>
        public void YazEntryPuanFark2(int insFPuan, int P1bilFPuan, int P2bilFPuan, int P3bilFPuan)
        {

            LblTxtSizFarkPuan2 = string.Format("{0}",insFPuan);
            LblTxtP1FarkPuan2 = string.Format("{0}",P1bilFPuan);
            LblTxtP2FarkPuan2 = string.Format("{0}",P2bilFPuan);
            LblTxtP3FarkPuan2 = string.Format("{0}",P3bilFPuan);

        }

        /// <summary>
        /// Writes the raw hand-score row; in the final hand, PuanHesapla passes doubled values.
        /// </summary>
        public void YazEntryPuanFark1(int insFPuan, int P1bilFPuan, int P2bilFPuan, int P3bilFPuan)
        {

            LblTxtSizFarkPuan1 = string.Format("{0}",insFPuan);
            LblTxtP1FarkPuan1 = string.Format("{0}",P1bilFPuan);
            LblTxtP2FarkPuan1 = string.Format("{0}",P2bilFPuan);
            LblTxtP3FarkPuan1 = string.Format("{0}",P3bilFPuan);

        }

         /// <summary>
         /// Sets red text and one shared background on the four hand-total labels, then writes
         /// their text.
         /// </summary>
         [Preserve(AllMembers = true)]
        public void YazEntryElPuan(int insElPuan, int P1bilElPuan, int P2bilElPuan, int P3bilElPuan)
        {
			lblSizinElPuan.TextColor = Color.Red;
            lblSizinElPuan.BackgroundColor = Color.FromHex("#D6F3F3");

            lblP1ElPuan.TextColor = Color.Red;
            lblP1ElPuan.BackgroundColor = Color.FromHex("#D6F3F3");

            lblP2ElPuan.TextColor = Color.Red;
            lblP2ElPuan.BackgroundColor = Color.FromHex("#D6F3F3");

            lblP3ElPuan.TextColor = Color.Red;
            lblP3ElPuan.BackgroundColor = Color.FromHex("#D6F3F3");
                    
            // The parameters shadow the fields insElPuan and P*bilElPuan of the same names. These
            // lines use the arguments, which PuanHesapla fills with hand totals, not raw scores.
            LblTxtInsElPuan = string.Format("{0}",insElPuan);
            LblTxtP1ElPuan = string.Format("{0}",P1bilElPuan);
            LblTxtP2ElPuan = string.Format("{0}",P2bilElPuan);
            LblTxtP3ElPuan = string.Format("{0}",P3bilElPuan);
        }

        /// <summary>
        /// Click handler for the hand-scoring button, which branches on the face-down pile. More
        /// than 12 cards left means a normal hand: it is scored, then refilled with one card per
        /// seat. Exactly 12 means the final deal, which draws 12 cards to replace three for each of
        /// the four seats. A count of 0 means the final hand is over. For any count from 1 to 11,
        /// only the button is disabled. CountOfKapaliKart is called again for each test.
        /// </summary>
        [Preserve(AllMembers = true)]
        public void ElHesapla_Clicked(object sender, EventArgs e)
        {
			
			// Disabled before any work; nothing in this handler enables it again.
			ElHesaplaBtn.IsEnabled = false;

            
			// Scoring comes before the deal in each branch, so PuanHesapla reads the card-score
			// fields as they are before any new card is drawn.
			if(kapaliKartlar.CountOfKapaliKart() > 12)
			{
				this.OrtaKartImgSrcRemove();
				this.PuanHesapla();
				this.KapaliKartDagit();
				this.BilgisayarinSectigiKartlar();

			}
			else if(kapaliKartlar.CountOfKapaliKart() == 12)
			{
				// Same order as above; a later click that finds an empty pile reaches the final
				// branch.
				this.OrtaKartImgSrcRemove();
				this.PuanHesapla();
				this.SonElKapaliKartDagit();
				this.BilgisayarinSectigiKartlar();

            }
			else if(kapaliKartlar.CountOfKapaliKart() == 0)
			{

                // Must be set before SonElPuanGoster, whose PuanHesapla call reads it to double
                // the final hand.
                SonElMi = true;
                this.OrtaKartImgSrcRemove();
                this.SonElPuanGoster();
                // The save runs on a thread-pool task that the handler does not await, so the
                // handler returns at once. It starts after SonElPuanGoster has filled the lb*
                // fields that InsertLeaderBoardAsync reads.
                Task.Run(async() => 
                {
                    
                    // An exception from the save stays inside this unawaited task and does not
                    // reach the click handler.
                    await this.InsertLeaderBoardAsync();
                });
                 
            }
			
		}

        /// <summary>
        /// Builds one LiderlikTable4Multi row from the lb* totals, keeps it in the lBoard field,
        /// and saves it with App.SQLiteDb4Multi.SaveItemAsync. Values are read when this method
        /// runs, so lb* must already hold the final totals.
        /// </summary>
        [Preserve(AllMembers = true)]
        public async Task InsertLeaderBoardAsync()
        {
            this.lBoard = new LiderlikTable4Multi() {
                                              SizPuan = lbSizPuan,
                                              P1RakipPuan = P1lbRakipPuan,
                                              P2RakipPuan = P2lbRakipPuan,
                                              P3RakipPuan = P3lbRakipPuan};    
                                         
            // SaveItemAsync is awaited, so this method's task completes only after the save call's
            // task does.
            await App.SQLiteDb4Multi.SaveItemAsync(lBoard);
        
         }

        /// <summary>
        /// Builds a KartPuan4Multi from the three elinsKartPuan fields, keeps it in insKartPuan,
        /// and returns its ToplamPuan as the raw hand score for ins. A new object is built on every
        /// call from the fields' values at that moment.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int GoInsPuanTable()
        {

            this.insKartPuan = new KartPuan4Multi(this.elinsKartPuan1,this.elinsKartPuan2,this.elinsKartPuan3);

            return this.insKartPuan.ToplamPuan();

        }
        
        /// <summary>
        /// Same as GoInsPuanTable for P1, using the P1elbilKartPuan fields and keeping the object
        /// in P1bilKartPuan.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int P1GoBilPuanTable()
        {

            this.P1bilKartPuan = new KartPuan4Multi(this.P1elbilKartPuan1,this.P1elbilKartPuan2,this.P1elbilKartPuan3);

            return this.P1bilKartPuan.ToplamPuan();

        }

        /// <summary>
        /// Same as GoInsPuanTable for P2, using the P2elbilKartPuan fields and keeping the object
        /// in P2bilKartPuan.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int P2GoBilPuanTable()
        {

            this.P2bilKartPuan = new KartPuan4Multi(this.P2elbilKartPuan1,this.P2elbilKartPuan2,this.P2elbilKartPuan3);

            return this.P2bilKartPuan.ToplamPuan();

        }

        /// <summary>
        /// Same as GoInsPuanTable for P3, using the P3elbilKartPuan fields and keeping the object
        /// in P3bilKartPuan.
        /// </summary>
        [Preserve(AllMembers = true)]
        public int P3GoBilPuanTable()
        {

            this.P3bilKartPuan = new KartPuan4Multi(this.P3elbilKartPuan1,this.P3elbilKartPuan2,this.P3elbilKartPuan3);

            return this.P3bilKartPuan.ToplamPuan();

        }

        /// <summary>
        /// Normal deal after a scored hand. Four cards come off the face-down pile, one each for
        /// ins, P1, P2 and P3 in that order. Each replaces the card at that seat's IndexSecilen1
        /// position, so only the first selected index is refilled. The ins card is shown on an
        /// image button through KartGosterImageButton, and the others use KartGoster.
        /// </summary>
        [Preserve(AllMembers = true)]
        public void KapaliKartDagit()
        {
            //First insan
            Kart4Multi cekilip0 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.insanKartlar[this.insIndexSecilen1].IsEnabled = true;
            this.insan.YerineKagitGeldi(this.insIndexSecilen1, cekilip0);
			this.KartGosterImageButton(cekilip0, this.insanKartlar[this.insIndexSecilen1]);

            //First P1bil
            Kart4Multi cekilip1 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP1.YerineKagitGeldi(this.P1bilIndexSecilen1, cekilip1);
			this.KartGoster(cekilip1, this.bilgisayarP1Kartlar[this.P1bilIndexSecilen1]);
			
            //First P2bil
            Kart4Multi cekilip2 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP2.YerineKagitGeldi(this.P2bilIndexSecilen1, cekilip2);
			this.KartGoster(cekilip2, this.bilgisayarP2Kartlar[this.P2bilIndexSecilen1]);
						
			//First P3bil
			Kart4Multi cekilip3 = this.kapaliKartlar.UstKart();
			this.kapaliKartlar.KartGitti();
			this.bilgisayarP3.YerineKagitGeldi(this.P3bilIndexSecilen1, cekilip3);
			this.KartGoster(cekilip3, this.bilgisayarP3Kartlar[this.P3bilIndexSecilen1]);
			

        }

        /// <summary>
        /// Final deal, used when exactly 12 face-down cards are left. Three cards each go to P1,
        /// P2, P3 and then ins, in that order, replacing the cards at IndexSecilen1, 2 and 3 of
        /// each seat. Before each draw, that slot's image Source is cleared, and the three ins
        /// buttons are enabled again.
        /// </summary>
        [Preserve(AllMembers = true)]
        public void SonElKapaliKartDagit()
        {
		
			this.bilgisayarP1Kartlar[this.P1bilIndexSecilen1].Source = null;
            Kart4Multi son0 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP1.YerineKagitGeldi(this.P1bilIndexSecilen1, son0);
			this.KartGoster(son0, this.bilgisayarP1Kartlar[this.P1bilIndexSecilen1]);
			
			this.bilgisayarP1Kartlar[this.P1bilIndexSecilen2].Source = null;
            Kart4Multi son1 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP1.YerineKagitGeldi(this.P1bilIndexSecilen2, son1);
			this.KartGoster(son1, this.bilgisayarP1Kartlar[this.P1bilIndexSecilen2]);
			
			this.bilgisayarP1Kartlar[this.P1bilIndexSecilen3].Source = null;
            Kart4Multi son2 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP1.YerineKagitGeldi(this.P1bilIndexSecilen3, son2);
			this.KartGoster(son2, this.bilgisayarP1Kartlar[this.P1bilIndexSecilen3]);
			
			this.bilgisayarP2Kartlar[this.P2bilIndexSecilen1].Source = null;
            Kart4Multi son3 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP2.YerineKagitGeldi(this.P2bilIndexSecilen1, son3);
			this.KartGoster(son3, this.bilgisayarP2Kartlar[this.P2bilIndexSecilen1]);
			
			this.bilgisayarP2Kartlar[this.P2bilIndexSecilen2].Source = null;
            Kart4Multi son4 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP2.YerineKagitGeldi(this.P2bilIndexSecilen2, son4);
			this.KartGoster(son4, this.bilgisayarP2Kartlar[this.P2bilIndexSecilen2]);
			
			this.bilgisayarP2Kartlar[this.P2bilIndexSecilen3].Source = null;
            Kart4Multi son5 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP2.YerineKagitGeldi(this.P2bilIndexSecilen3, son5);
			this.KartGoster(son5, this.bilgisayarP2Kartlar[this.P2bilIndexSecilen3]);
			
			this.bilgisayarP3Kartlar[this.P3bilIndexSecilen1].Source = null;
            Kart4Multi son6 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP3.YerineKagitGeldi(this.P3bilIndexSecilen1, son6);
			this.KartGoster(son6, this.bilgisayarP3Kartlar[this.P3bilIndexSecilen1]);
			
			this.bilgisayarP3Kartlar[this.P3bilIndexSecilen2].Source = null;
            Kart4Multi son7 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP3.YerineKagitGeldi(this.P3bilIndexSecilen2, son7);
			this.KartGoster(son7, this.bilgisayarP3Kartlar[this.P3bilIndexSecilen2]);
			
			this.bilgisayarP3Kartlar[this.P3bilIndexSecilen3].Source = null;
            Kart4Multi son8 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.bilgisayarP3.YerineKagitGeldi(this.P3bilIndexSecilen3, son8);
			this.KartGoster(son8, this.bilgisayarP3Kartlar[this.P3bilIndexSecilen3]);

			// Here ins draws last, after the nine P1 to P3 cards, whereas KapaliKartDagit deals
			// ins first.
			this.insanKartlar[this.insIndexSecilen1].IsEnabled = true;
			this.insanKartlar[this.insIndexSecilen1].Source = null;
            Kart4Multi son9 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.insan.YerineKagitGeldi(this.insIndexSecilen1, son9);
			this.KartGosterImageButton(son9, this.insanKartlar[this.insIndexSecilen1]);
			
			this.insanKartlar[this.insIndexSecilen2].IsEnabled = true;
			this.insanKartlar[this.insIndexSecilen2].Source = null;
            Kart4Multi son10 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.insan.YerineKagitGeldi(this.insIndexSecilen2, son10);
			this.KartGosterImageButton(son10, this.insanKartlar[this.insIndexSecilen2]);
			
			this.insanKartlar[this.insIndexSecilen3].IsEnabled = true;
			this.insanKartlar[this.insIndexSecilen3].Source = null;
            Kart4Multi son11 = this.kapaliKartlar.UstKart();
            this.kapaliKartlar.KartGitti();
            this.insan.YerineKagitGeldi(this.insIndexSecilen3, son11);
			this.KartGosterImageButton(son11, this.insanKartlar[this.insIndexSecilen3]);
			
        }

    }
}
