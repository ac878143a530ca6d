/*
 * Runs one game page with four hands: a deck deals hidden cards and then four 17-card hands, the
 * insan hand onto tappable ImageButtons and the three bilgisayar hands onto plain Images. The
 * constructor fixes the order: InitializeComponent, then Init gathers the XAML controls into lists
 * and alias fields, ImgBtnClicked wires the taps, and OyunaBasla deals through TuraBasla, which
 * ends by asking BilgisayarKartSec4Multi for each bilgisayar hand's three picks. Each tap on an
 * insan card fills the next empty middle slot with that card and with the matching pick from every
 * bilgisayar hand, recording all four cards in the Kart4Multi fields. Filling the third slot
 * enables ElHesaplaBtn. Label text reaches the XAML through the bindable string properties,
 * because the page is its own BindingContext.
 */
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SQLite;
using Toasts.Forms.Plugin.Abstractions;

namespace find5x4p
{
    public partial class Multiplayer4 : ContentPage
    {
        /// <summary>
        /// Backing fields for the bindable label texts below, one per P1, P2, P3 and the Ins or Siz
        /// side. They are read only through the properties, which raise change notification.
        /// </summary>
        string lblTxtP1ElPuan, lblTxtP2ElPuan, lblTxtP3ElPuan, lblTxtInsElPuan;
        string lblTxtP1TopPuan, lblTxtP2TopPuan, lblTxtP3TopPuan, lblTxtInsTopPuan;
        string lblTxtP1FarkPuan1, lblTxtP2FarkPuan1, lblTxtP3FarkPuan1, lblTxtSizFarkPuan1;
        string lblTxtP1FarkPuan2, lblTxtP2FarkPuan2, lblTxtP3FarkPuan2, lblTxtSizFarkPuan2;

        /// <summary>
        /// Aliases to the XAML score labels, assigned in Init. They are not filled before Init
        /// runs.
        /// </summary>
        public Label lblInsElPuan, P1lblBilElPuan, P2lblBilElPuan, P3lblBilElPuan;
        public Label lblInsTopPuan, P1lblBilTopPuan, P2lblBilTopPuan, P3lblBilTopPuan;

        /// <summary>
        /// Created anew in OyunaBasla. The hidden cards and all four hands are dealt from this one
        /// deste.
        /// </summary>
        public Deste4Multi deste;
        public KapaliKartlar4Multi kapaliKartlar;
        /// <summary>
        /// The four hands set in TuraBasla. insan comes from deste.ElSiralama and the other three
        /// from deste.ElDagit.
        /// </summary>
        public El4Multi insan, bilgisayarP1, bilgisayarP2, bilgisayarP3;

        public BilgisayarKartSec4Multi bilgisayarkartSecP1, bilgisayarkartSecP2, bilgisayarkartSecP3;
        /// <summary>
        /// The raw pick arrays returned by BilgisayarDusunSec, one per bilgisayar hand. Only their
        /// first three entries are copied into the fields below.
        /// </summary>
        public int[] indexSecilenBilgisayarKartP1, indexSecilenBilgisayarKartP2, indexSecilenBilgisayarKartP3;
        /// <summary>
        /// Hand indexes of each bilgisayar hand's first, second and third pick, used for middle
        /// slots 1, 2 and 3 in Kart_Clicked. They keep their previous value, 0 on a fresh page,
        /// when the selector returns a null or empty array.
        /// </summary>
        public int P1bilIndexSecilen1, P1bilIndexSecilen2, P1bilIndexSecilen3;
        public int P2bilIndexSecilen1, P2bilIndexSecilen2, P2bilIndexSecilen3;
        public int P3bilIndexSecilen1, P3bilIndexSecilen2, P3bilIndexSecilen3;
        /// <summary>
        /// Indexes of the insan cards tapped into middle slots 1 to 3, taken from the tapped
        /// button's CommandParameter.
        /// </summary>
        public int insIndexSecilen1, insIndexSecilen2, insIndexSecilen3;

        /// <summary>
        /// The card each hand placed in each middle slot, read back through KartGetir at the moment
        /// of the tap. Suffix 1 to 3 matches the slot number.
        /// </summary>
        public Kart4Multi elinsKartPuan1, elinsKartPuan2, elinsKartPuan3;
        public Kart4Multi P1elbilKartPuan1, P1elbilKartPuan2, P1elbilKartPuan3;
        public Kart4Multi P2elbilKartPuan1, P2elbilKartPuan2, P2elbilKartPuan3;
        public Kart4Multi P3elbilKartPuan1, P3elbilKartPuan2, P3elbilKartPuan3;
        public KartPuan4Multi insKartPuan, P1bilKartPuan, P2bilKartPuan, P3bilKartPuan;

        public int insElPuan, P1bilElPuan, P2bilElPuan, P3bilElPuan;
        public int insToplamPuan, P1bilToplamPuan, P2bilToplamPuan, P3bilToplamPuan;
        public int lbSizPuan, P1lbRakipPuan, P2lbRakipPuan, P3lbRakipPuan;
        /// <summary>
        /// Cleared in the constructor after the first deal.
        /// </summary>
        public bool SonElMi;
        public LiderlikTable4Multi lBoard;

        /// <summary>
        /// Each property setter stores the value and then raises OnPropertyChanged under the
        /// property's own name. Without that call, a binding on BindingContext = this would keep
        /// showing the old text.
        /// </summary>
        public string LblTxtP1ElPuan
        {
            get => lblTxtP1ElPuan;
            set
            {
                lblTxtP1ElPuan = value;
                OnPropertyChanged(nameof(LblTxtP1ElPuan));
            }
        }
        public string LblTxtP2ElPuan
        {
            get => lblTxtP2ElPuan;
            set
            {
                lblTxtP2ElPuan = value;
                OnPropertyChanged(nameof(LblTxtP2ElPuan));
            }
        }
        public string LblTxtP3ElPuan
        {
            get => lblTxtP3ElPuan;
            set
            {
                lblTxtP3ElPuan = value;
                OnPropertyChanged(nameof(LblTxtP3ElPuan));
            }
        }
        public string LblTxtInsElPuan
        {
            get => lblTxtInsElPuan;
            set
            {
                lblTxtInsElPuan = value;
                OnPropertyChanged(nameof(LblTxtInsElPuan));
            }
        }
        public string LblTxtP1TopPuan
        {
            get => lblTxtP1TopPuan;
            set
            {
                lblTxtP1TopPuan = value;
                OnPropertyChanged(nameof(LblTxtP1TopPuan));
            }
        }
        public string LblTxtP2TopPuan
        {
            get => lblTxtP2TopPuan;
            set
            {
                lblTxtP2TopPuan = value;
                OnPropertyChanged(nameof(LblTxtP2TopPuan));
            }
        }
        public string LblTxtP3TopPuan
        {
            get => lblTxtP3TopPuan;
            set
            {
                lblTxtP3TopPuan = value;
                OnPropertyChanged(nameof(LblTxtP3TopPuan));
            }
        }
        public string LblTxtInsTopPuan
        {
            get => lblTxtInsTopPuan;
            set
            {
                lblTxtInsTopPuan = value;
                OnPropertyChanged(nameof(LblTxtInsTopPuan));
            }
        }
        public string LblTxtP1FarkPuan1
        {
            get => lblTxtP1FarkPuan1;
            set
            {
                lblTxtP1FarkPuan1 = value;
                OnPropertyChanged(nameof(LblTxtP1FarkPuan1));
            }
        }
        public string LblTxtP2FarkPuan1
        {
            get => lblTxtP2FarkPuan1;
            set
            {
                lblTxtP2FarkPuan1 = value;
                OnPropertyChanged(nameof(LblTxtP2FarkPuan1));
            }
        }
        public string LblTxtP3FarkPuan1
        {
            get => lblTxtP3FarkPuan1;
            set
            {
                lblTxtP3FarkPuan1 = value;
                OnPropertyChanged(nameof(LblTxtP3FarkPuan1));
            }
        }
        public string LblTxtSizFarkPuan1
        {
            get => lblTxtSizFarkPuan1;
            set
            {
                lblTxtSizFarkPuan1 = value;
                OnPropertyChanged(nameof(LblTxtSizFarkPuan1));
            }
        }
        public string LblTxtP1FarkPuan2
        {
            get => lblTxtP1FarkPuan2;
            set
            {
                lblTxtP1FarkPuan2 = value;
                OnPropertyChanged(nameof(LblTxtP1FarkPuan2));
            }
        }
        public string LblTxtP2FarkPuan2
        {
            get => lblTxtP2FarkPuan2;
            set
            {
                lblTxtP2FarkPuan2 = value;
                OnPropertyChanged(nameof(LblTxtP2FarkPuan2));
            }
        }
        public string LblTxtP3FarkPuan2
        {
            get => lblTxtP3FarkPuan2;
            set
            {
                lblTxtP3FarkPuan2 = value;
                OnPropertyChanged(nameof(LblTxtP3FarkPuan2));
            }
        }
        public string LblTxtSizFarkPuan2
        {
            get => lblTxtSizFarkPuan2;
            set
            {
                lblTxtSizFarkPuan2 = value;
                OnPropertyChanged(nameof(LblTxtSizFarkPuan2));
            }
        }

        /// <summary>
        /// Filled in Init with kart1..kart17 in order, so list index i is button kart(i+1).
        /// TuraBasla and ResimEkleOrtaKart index into it with the hand position 0..16.
        /// </summary>
        public List<ImageButton> insanKartlar = new List<ImageButton>();
        public List<Image> kapaliKart = new List<Image>();
        public List<ImageButton> kart = new List<ImageButton>();

        public ImageButton resimYok = new ImageButton();

        /// <summary>
        /// Images for the three bilgisayar hands, 17 each and in XAML order, so entry i shows that
        /// hand's card i.
        /// </summary>
        public List<Image> bilgisayarP1Kartlar = new List<Image>();
        public List<Image> bilgisayarP2Kartlar = new List<Image>();
        public List<Image> bilgisayarP3Kartlar = new List<Image>();

        public List<Image> kapaliKartImage = new List<Image>();

        /// <summary>
        /// Replaced in Init by the XAML middle-slot images. Until then they are detached
        /// placeholder Images.
        /// </summary>
        public Image P1ortaBilgisayarImage1 = new Image();
        public Image P1ortaBilgisayarImage2 = new Image();
        public Image P1ortaBilgisayarImage3 = new Image();
        public Image P2ortaBilgisayarImage1 = new Image();
        public Image P2ortaBilgisayarImage2 = new Image();
        public Image P2ortaBilgisayarImage3 = new Image();
        public Image P3ortaBilgisayarImage1 = new Image();
        public Image P3ortaBilgisayarImage2 = new Image();
        public Image P3ortaBilgisayarImage3 = new Image();

        /// <summary>
        /// Init points both fields at the same kapaliKartResimYok control, so writes through either
        /// one change a single image.
        /// </summary>
        public Image kapaliKartElSonrasi = new Image();
        public Image kapaliBilgisayarElSonrasi = new Image();

        /// <summary>
        /// After Init these are the same controls as ortaSizKart1..3. WhichImageButtonOrtaKart
        /// mixes both names for the same three slots.
        /// </summary>
        public Image ortaInsanImage1 = new Image();
        public Image ortaInsanImage2 = new Image();
        public Image ortaInsanImage3 = new Image();

        public ImageButton insanAnimasyonKart = new ImageButton();

        /// <summary>
        /// Receives the 17 insan cards on each TuraBasla call. Nothing shown clears it, so a second
        /// TuraBasla on the same page would add 17 more.
        /// </summary>
        public List<Kart4Multi> insanElKartlar = new List<Kart4Multi>();


        [Preserve(AllMembers = true)]
        public Multiplayer4()
        {
            // Must run first, because Init and ImgBtnClicked use the named controls that
            // InitializeComponent creates.
            InitializeComponent();
            // Lets the XAML bind directly to the LblTxt properties of this page.
            BindingContext = this;
            // Init must come before OyunaBasla. TuraBasla indexes insanKartlar and the bilgisayar
            // lists 0..16, and those lists are empty until Init fills them.
            Init();
            ImgBtnClicked();
            OyunaBasla();
            SonElMi = false;
            // Stays disabled until Kart_Clicked fills middle slot 3.
            ElHesaplaBtn.IsEnabled = false;

            BtnYeniOyun.Clicked += (sender, e) =>
            {
                // Builds a whole new page through this constructor, with a new deste, new hands
                // and fresh fields. Nothing from the current instance carries over to the new
                // game.
                App.Current.MainPage = new Multiplayer4();
                SonElMi = false;
            };

            BtnAnaMenu.Clicked += (sender, e) =>
            {
                // Shows MainPage modally, wrapped in a NavigationPage, on top of this page.
                Navigation.PushModalAsync(new NavigationPage(new MainPage()));
            };
        }

        [Preserve(AllMembers = true)]
        public void Init()
        {
            // The order matters: position i in the list must match insan card i, because TuraBasla
            // draws card i onto insanKartlar[i].
            insanKartlar.Add(kart1);
            insanKartlar.Add(kart2);
            insanKartlar.Add(kart3);
            insanKartlar.Add(kart4);
            insanKartlar.Add(kart5);
            insanKartlar.Add(kart6);
            insanKartlar.Add(kart7);
            insanKartlar.Add(kart8);
            insanKartlar.Add(kart9);
            insanKartlar.Add(kart10);
            insanKartlar.Add(kart11);
            insanKartlar.Add(kart12);
            insanKartlar.Add(kart13);
            insanKartlar.Add(kart14);
            insanKartlar.Add(kart15);
            insanKartlar.Add(kart16);
            insanKartlar.Add(kart17);

            // Same ordered mapping for bilgisayarP1. Index i here is also the index that
            // BilgisayarDusunSec returns, and Kart_Clicked hides the matching image.
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar1);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar2);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar3);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar4);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar5);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar6);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar7);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar8);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar9);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar10);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar11);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar12);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar13);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar14);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar15);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar16);
            bilgisayarP1Kartlar.Add(bilgisayarP1Kartlar17);

            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar1);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar2);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar3);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar4);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar5);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar6);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar7);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar8);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar9);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar10);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar11);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar12);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar13);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar14);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar15);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar16);
            bilgisayarP2Kartlar.Add(bilgisayarP2Kartlar17);

            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar1);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar2);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar3);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar4);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar5);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar6);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar7);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar8);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar9);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar10);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar11);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar12);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar13);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar14);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar15);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar16);
            bilgisayarP3Kartlar.Add(bilgisayarP3Kartlar17);

            // Collects the 40 kapaliKart images in XAML order.
            kapaliKart.Add(kapaliKart1);
            kapaliKart.Add(kapaliKart2);
            kapaliKart.Add(kapaliKart3);
            kapaliKart.Add(kapaliKart4);
            kapaliKart.Add(kapaliKart5);
            kapaliKart.Add(kapaliKart6);
            kapaliKart.Add(kapaliKart7);
            kapaliKart.Add(kapaliKart8);
            kapaliKart.Add(kapaliKart9);
            kapaliKart.Add(kapaliKart10);
            kapaliKart.Add(kapaliKart11);
            kapaliKart.Add(kapaliKart12);
            kapaliKart.Add(kapaliKart13);
            kapaliKart.Add(kapaliKart14);
            kapaliKart.Add(kapaliKart15);
            kapaliKart.Add(kapaliKart16);
            kapaliKart.Add(kapaliKart17);
            kapaliKart.Add(kapaliKart18);
            kapaliKart.Add(kapaliKart19);
            kapaliKart.Add(kapaliKart20);
            kapaliKart.Add(kapaliKart21);
            kapaliKart.Add(kapaliKart22);
            kapaliKart.Add(kapaliKart23);
            kapaliKart.Add(kapaliKart24);
            kapaliKart.Add(kapaliKart25);
            kapaliKart.Add(kapaliKart26);
            kapaliKart.Add(kapaliKart27);
            kapaliKart.Add(kapaliKart28);
            kapaliKart.Add(kapaliKart29);
            kapaliKart.Add(kapaliKart30);
            kapaliKart.Add(kapaliKart31);
            kapaliKart.Add(kapaliKart32);
            kapaliKart.Add(kapaliKart33);
            kapaliKart.Add(kapaliKart34);
            kapaliKart.Add(kapaliKart35);
            kapaliKart.Add(kapaliKart36);
            kapaliKart.Add(kapaliKart37);
            kapaliKart.Add(kapaliKart38);
            kapaliKart.Add(kapaliKart39);
            kapaliKart.Add(kapaliKart40);

            // Points the alias fields at the XAML middle slots, so OrtaKartImgSrcRemove clears the
            // same images that Kart_Clicked fills.
            P1ortaBilgisayarImage1 = ortaP1Kart1;
            P1ortaBilgisayarImage2 = ortaP1Kart2;
            P1ortaBilgisayarImage3 = ortaP1Kart3;
            P2ortaBilgisayarImage1 = ortaP2Kart1;
            P2ortaBilgisayarImage2 = ortaP2Kart2;
            P2ortaBilgisayarImage3 = ortaP2Kart3;
            P3ortaBilgisayarImage1 = ortaP3Kart1;
            P3ortaBilgisayarImage2 = ortaP3Kart2;
            P3ortaBilgisayarImage3 = ortaP3Kart3;

            ortaInsanImage1 = ortaSizKart1;
            ortaInsanImage2 = ortaSizKart2;
            ortaInsanImage3 = ortaSizKart3;

            // Both aliases refer to one control, kapaliKartResimYok.
            kapaliKartElSonrasi = kapaliKartResimYok;
            kapaliBilgisayarElSonrasi = kapaliKartResimYok;

            lblInsElPuan = lblSizinElPuan;
            P1lblBilElPuan = lblP1ElPuan;
            P2lblBilElPuan = lblP2ElPuan;
            P3lblBilElPuan = lblP3ElPuan;

            lblInsTopPuan = lblSizinToplamPuan;
            P1lblBilTopPuan = lblP1ToplamPuan;
            P2lblBilTopPuan = lblP2ToplamPuan;
            P3lblBilTopPuan = lblP3ToplamPuan;
        }

        [Preserve(AllMembers = true)]
        public void ImgBtnClicked()
        {
            // All 17 buttons share one handler. Kart_Clicked tells them apart only by their
            // CommandParameter.
            kart1.Clicked += Kart_Clicked;
            kart2.Clicked += Kart_Clicked;
            kart3.Clicked += Kart_Clicked;
            kart4.Clicked += Kart_Clicked;
            kart5.Clicked += Kart_Clicked;
            kart6.Clicked += Kart_Clicked;
            kart7.Clicked += Kart_Clicked;
            kart8.Clicked += Kart_Clicked;
            kart9.Clicked += Kart_Clicked;
            kart10.Clicked += Kart_Clicked;
            kart11.Clicked += Kart_Clicked;
            kart12.Clicked += Kart_Clicked;
            kart13.Clicked += Kart_Clicked;
            kart14.Clicked += Kart_Clicked;
            kart15.Clicked += Kart_Clicked;
            kart16.Clicked += Kart_Clicked;
            kart17.Clicked += Kart_Clicked;
        }

        [Preserve(AllMembers = true)]
        public void OyunaBasla()
        {
            // Each call starts from a new deste and a new kapaliKartlar, so the previous deal is
            // dropped.
            deste = new Deste4Multi();
            kapaliKartlar = new KapaliKartlar4Multi();
            // Runs before TuraBasla, so the hands are dealt from deste only after kapaliKartlar
            // has been filled from it.
            deste.TekTekKapaliKartDagit(kapaliKartlar);

            // Deals the hands and picks the bilgisayar cards at once, so the first tap already has
            // pick indexes ready.
            TuraBasla();
        }

        [Preserve(AllMembers = true)]
        public void BilgisayarinSectigiKartlar()
        {
            // A new selector is created for each hand, and each selector sees only its own hand.
            bilgisayarkartSecP1 = new BilgisayarKartSec4Multi();
            indexSecilenBilgisayarKartP1 = bilgisayarkartSecP1.BilgisayarDusunSec(bilgisayarP1);

            // A non-empty result must hold at least three entries, or the reads of [1] or [2]
            // below throw IndexOutOfRangeException. On a null or empty result, the
            // P1bilIndexSecilen fields keep their old values.
            if (!bilgisayarkartSecP1.IsNullOrEmpty(indexSecilenBilgisayarKartP1))
            {
                P1bilIndexSecilen1 = indexSecilenBilgisayarKartP1[0];
                P1bilIndexSecilen2 = indexSecilenBilgisayarKartP1[1];
                P1bilIndexSecilen3 = indexSecilenBilgisayarKartP1[2];
            }

            bilgisayarkartSecP2 = new BilgisayarKartSec4Multi();
            indexSecilenBilgisayarKartP2 = bilgisayarkartSecP2.BilgisayarDusunSec(bilgisayarP2);

            if (!bilgisayarkartSecP2.IsNullOrEmpty(indexSecilenBilgisayarKartP2))
            {
                P2bilIndexSecilen1 = indexSecilenBilgisayarKartP2[0];
                P2bilIndexSecilen2 = indexSecilenBilgisayarKartP2[1];
                P2bilIndexSecilen3 = indexSecilenBilgisayarKartP2[2];
            }

            bilgisayarkartSecP3 = new BilgisayarKartSec4Multi();
            indexSecilenBilgisayarKartP3 = bilgisayarkartSecP3.BilgisayarDusunSec(bilgisayarP3);

            if (!bilgisayarkartSecP3.IsNullOrEmpty(indexSecilenBilgisayarKartP3))
            {
                P3bilIndexSecilen1 = indexSecilenBilgisayarKartP3[0];
                P3bilIndexSecilen2 = indexSecilenBilgisayarKartP3[1];
                P3bilIndexSecilen3 = indexSecilenBilgisayarKartP3[2];
            }
        }

        [Preserve(AllMembers = true)]
        public void TuraBasla()
        {
            // insan comes from ElSiralama and the bilgisayar hands come from ElDagit. All four are
            // drawn from the same deste in this order.
            insan = deste.ElSiralama();

            bilgisayarP1 = deste.ElDagit();
            bilgisayarP2 = deste.ElDagit();
            bilgisayarP3 = deste.ElDagit();


            // Each hand is assumed to hold at least 17 cards. KartGetir is called for indexes
            // 0..16, and every list from Init has exactly 17 entries.
            for (int i = 0; i < 17; i++)
            {
                insanElKartlar.Add(insan.KartGetir(i));
                KartGosterImageButton(insan.KartGetir(i), insanKartlar[i]);
            }

            for (int i = 0; i < 17; i++)
            {
                // Made visible again because BilgisayarKartImgSrcRemove hides played cards.
                bilgisayarP1Kartlar[i].IsVisible = true;
                KartGoster(bilgisayarP1.KartGetir(i), bilgisayarP1Kartlar[i]);
            }

            for (int i = 0; i < 17; i++)
            {
                bilgisayarP2Kartlar[i].IsVisible = true;
                KartGoster(bilgisayarP2.KartGetir(i), bilgisayarP2Kartlar[i]);
            }

            for (int i = 0; i < 17; i++)
            {
                bilgisayarP3Kartlar[i].IsVisible = true;
                KartGoster(bilgisayarP3.KartGetir(i), bilgisayarP3Kartlar[i]);
            }

            // Resets the shared kapaliKartResimYok image before the picks are made.
            BaslamadanOnceKartDurumu();
            // Must come after the hands are dealt, since the selector reads bilgisayarP1..P3 as
            // they are now.
            BilgisayarinSectigiKartlar();
        }

        [Preserve(AllMembers = true)]
        public void BaslamadanOnceKartDurumu()
        {
            // Both fields point at the same control, so the two blocks set the same image twice.
            kapaliKartElSonrasi.IsVisible = true;
            kapaliKartElSonrasi.Source = "resimYok.png";

            kapaliBilgisayarElSonrasi.IsVisible = true;
            kapaliBilgisayarElSonrasi.Source = "resimYok.png";
        }

        [Preserve(AllMembers = true)]
        public void KartGoster(Kart4Multi kart, Image kartResim)
        {
            // The image file name is the card's ToStr text plus ".png". If ToStr gave "X", the
            // Source would be "X.png".
            kartResim.Source = kart.ToStr() + ".png";
        }

        [Preserve(AllMembers = true)]
        public void KartGosterImageButton(Kart4Multi kart, ImageButton kartResimButton)
        {
            kartResimButton.Source = kart.ToStr() + ".png";
        }

        [Preserve(AllMembers = true)]
        public int WhichImageButtonOrtaKart()
        {
            int resimIndex;

            // A slot counts as free while its Source is null. Checking slots in order 1, 2, 3
            // returns the first free one. When all three are filled the result is 0, and
            // Kart_Clicked then places nothing until OrtaKartImgSrcRemove nulls the Sources again.
            // Example: after two taps, slots 1 and 2 hold images, so the result is 3.
            if (ortaInsanImage1.Source is null) resimIndex = 1;
            else if (ortaSizKart2.Source is null) resimIndex = 2;
            else if (ortaSizKart3.Source is null) resimIndex = 3;
            else resimIndex = 0;

            return resimIndex;
        }

        [Preserve(AllMembers = true)]
        public string InsanKartResimStr(int i)
        {
            return insan.KartGetir(i).ToStr() + ".png";
        }

        [Preserve(AllMembers = true)]
        public void Kart_Clicked(object sender, EventArgs e)
        {
            // Only one tap is processed at a time. The handler returns unless S.AllowTap is true
            // and clears it before doing any work. S.ResumeTap is called at the end.
            if (!S.AllowTap) return;
            S.AllowTap = false;

            // The button's CommandParameter must be a number string. The index parsed from it
            // selects both insanKartlar[index] and insan card index, so it must lie in 0..16.
            string indexStr = ((ImageButton)sender).CommandParameter.ToString();
            ImageButton tiklananKart = (ImageButton)sender;

            int index = Convert.ToInt32(indexStr);

            // The slot number decides which of the three pick indexes each bilgisayar hand plays.
            // The insan tap into slot n pairs with pick n of every bilgisayar hand. Result 0 has
            // no case, so the tap is ignored.
            switch (WhichImageButtonOrtaKart())
            {
                // Shows the tapped insan card in middle slot 1 and disables its button. Then it
                // records the card for scoring and replaces the button image.
                case 1:

                    ResimEkleOrtaKart(ortaSizKart1, index);
                    insIndexSecilen1 = index;
                    elinsKartPuan1 = insan.KartGetir(insIndexSecilen1);
                    InsanKartImgSrcRemove(tiklananKart);

                    // Plays the first pick of each bilgisayar hand into the middle and hides that
                    // card in the hand row. Each recorded card is read with KartGetir after
                    // Oynandi has run inside ResimEkleBilgisayarOrtaKartP1..P3.
                    ResimEkleBilgisayarOrtaKartP1(ortaP1Kart1, P1bilIndexSecilen1);
                    P1elbilKartPuan1 = bilgisayarP1.KartGetir(P1bilIndexSecilen1);
                    BilgisayarKartImgSrcRemove(bilgisayarP1Kartlar[P1bilIndexSecilen1]);

                    ResimEkleBilgisayarOrtaKartP2(ortaP2Kart1, P2bilIndexSecilen1);
                    P2elbilKartPuan1 = bilgisayarP2.KartGetir(P2bilIndexSecilen1);
                    BilgisayarKartImgSrcRemove(bilgisayarP2Kartlar[P2bilIndexSecilen1]);

                    ResimEkleBilgisayarOrtaKartP3(ortaP3Kart1, P3bilIndexSecilen1);
                    P3elbilKartPuan1 = bilgisayarP3.KartGetir(P3bilIndexSecilen1);
                    BilgisayarKartImgSrcRemove(bilgisayarP3Kartlar[P3bilIndexSecilen1]);

                    break;

                // Same steps as slot 1, using the second pick of every hand.
                case 2:

                    ResimEkleOrtaKart(ortaSizKart2, index);
                    insIndexSecilen2 = index;
                    elinsKartPuan2 = insan.KartGetir(insIndexSecilen2);
                    InsanKartImgSrcRemove(tiklananKart);

                    ResimEkleBilgisayarOrtaKartP1(ortaP1Kart2, P1bilIndexSecilen2);
                    P1elbilKartPuan2 = bilgisayarP1.KartGetir(P1bilIndexSecilen2);
                    BilgisayarKartImgSrcRemove(bilgisayarP1Kartlar[P1bilIndexSecilen2]);

                    ResimEkleBilgisayarOrtaKartP2(ortaP2Kart2, P2bilIndexSecilen2);
                    P2elbilKartPuan2 = bilgisayarP2.KartGetir(P2bilIndexSecilen2);
                    BilgisayarKartImgSrcRemove(bilgisayarP2Kartlar[P2bilIndexSecilen2]);

                    ResimEkleBilgisayarOrtaKartP3(ortaP3Kart2, P3bilIndexSecilen2);
                    P3elbilKartPuan2 = bilgisayarP3.KartGetir(P3bilIndexSecilen2);
                    BilgisayarKartImgSrcRemove(bilgisayarP3Kartlar[P3bilIndexSecilen2]);

                    break;

                // Same steps for the third and last slot, which also enables ElHesaplaBtn.
                case 3:

                    ResimEkleOrtaKart(ortaSizKart3, index);
                    insIndexSecilen3 = index;
                    elinsKartPuan3 = insan.KartGetir(insIndexSecilen3);
                    InsanKartImgSrcRemove(tiklananKart);

                    ResimEkleBilgisayarOrtaKartP1(ortaP1Kart3, P1bilIndexSecilen3);
                    P1elbilKartPuan3 = bilgisayarP1.KartGetir(P1bilIndexSecilen3);
                    BilgisayarKartImgSrcRemove(bilgisayarP1Kartlar[P1bilIndexSecilen3]);

                    ResimEkleBilgisayarOrtaKartP2(ortaP2Kart3, P2bilIndexSecilen3);
                    P2elbilKartPuan3 = bilgisayarP2.KartGetir(P2bilIndexSecilen3);
                    BilgisayarKartImgSrcRemove(bilgisayarP2Kartlar[P2bilIndexSecilen3]);

                    ResimEkleBilgisayarOrtaKartP3(ortaP3Kart3, P3bilIndexSecilen3);
                    P3elbilKartPuan3 = bilgisayarP3.KartGetir(P3bilIndexSecilen3);
                    BilgisayarKartImgSrcRemove(bilgisayarP3Kartlar[P3bilIndexSecilen3]);

                    ElHesaplaBtn.IsEnabled = true;
                    break;
            }

            // Reached on every path past the gate, including the case-0 path, so a tap on a full
            // middle row does not lock further taps.
            S.ResumeTap();

        }

        [Preserve(AllMembers = true)]
        public void ResimEkleOrtaKart(Image orta1, int indexImageBtn)
        {
            // Clearing and disabling the button at this index keeps the same insan card from being
            // tapped into a second slot.
            orta1.Source = insan.KartGetir(indexImageBtn).ToStr() + ".png";
            insanKartlar[indexImageBtn].Source = null;
            insanKartlar[indexImageBtn].IsEnabled = false;
        }

        [Preserve(AllMembers = true)]
        public void ResimEkleBilgisayarOrtaKartP1(Image ortaBilgisayarP1, int indexImageBtnP1)
        {
            // Sets the image from the card at that index before Oynandi is called on the hand.
            ortaBilgisayarP1.Source = bilgisayarP1.KartGetir(indexImageBtnP1).ToStr() + ".png";
            bilgisayarP1.Oynandi(indexImageBtnP1);
        }

        [Preserve(AllMembers = true)]
        public void ResimEkleBilgisayarOrtaKartP2(Image ortaBilgisayarP2, int indexImageBtnP2)
        {
            ortaBilgisayarP2.Source = bilgisayarP2.KartGetir(indexImageBtnP2).ToStr() + ".png";
            bilgisayarP2.Oynandi(indexImageBtnP2);
        }

        [Preserve(AllMembers = true)]
        public void ResimEkleBilgisayarOrtaKartP3(Image ortaBilgisayarP3, int indexImageBtnP3)
        {
            ortaBilgisayarP3.Source = bilgisayarP3.KartGetir(indexImageBtnP3).ToStr() + ".png";
            bilgisayarP3.Oynandi(indexImageBtnP3);
        }

        [Preserve(AllMembers = true)]
        public void OrtaKartImgSrcRemove()
        {
            // Nulling every middle Source makes WhichImageButtonOrtaKart return 1 again on the
            // next tap. The same fields were aliased to the XAML slots in Init.
            ortaInsanImage1.Source = null;
            ortaInsanImage2.Source = null;
            ortaInsanImage3.Source = null;

            P1ortaBilgisayarImage1.Source = null;
            P1ortaBilgisayarImage2.Source = null;
            P1ortaBilgisayarImage3.Source = null;
            P2ortaBilgisayarImage1.Source = null;
            P2ortaBilgisayarImage2.Source = null;
            P2ortaBilgisayarImage3.Source = null;
            P3ortaBilgisayarImage1.Source = null;
            P3ortaBilgisayarImage2.Source = null;
            P3ortaBilgisayarImage3.Source = null;
        }

        [Preserve(AllMembers = true)]
        public void InsanKartImgSrcRemove(ImageButton tiklananKart)
        {
            // The button keeps showing barLogo.png but stays disabled, so the spot in the hand is
            // still visible and cannot be tapped again.
            tiklananKart.Source = null;
            tiklananKart.Source = "barLogo.png";
            tiklananKart.IsEnabled = false;
        }

        [Preserve(AllMembers = true)]
        public void BilgisayarKartImgSrcRemove(Image tiklananBilgisayarKart)
        {
            // Hides the bilgisayar card image. TuraBasla makes all 17 visible again on the next
            // deal.
            tiklananBilgisayarKart.Source = null;
            tiklananBilgisayarKart.IsVisible = false;
        }

    }

}
