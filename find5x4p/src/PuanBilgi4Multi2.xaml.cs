/*
 * Builds a score-info page whose buttons open other pages, exit the app, or are cleared from
 * navigation on leaving. On Android, when the page disappears it removes every PuanTablosu4Multi
 * page from the navigation stack. The exit button asks for confirmation in Turkish or English,
 * depending on the UI culture, and then calls a platform close service. Each other button pushes a
 * fresh instance of its target page, wrapped in a NavigationPage, as a modal without animation.
 */
using Toasts.Forms.Plugin.Abstractions;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PuanBilgi4Multi2 : ContentPage
    {
        [Preserve(AllMembers = true)]
        public PuanBilgi4Multi2()
        {
            // Loads the page's XAML layout, so it must run before any of its controls are used.
            InitializeComponent();
        }

        [Preserve(AllMembers = true)]
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (Device.RuntimePlatform == "Android")
            {
                //eğer geri butonuna tıklarsa puan tablosundan seçtiğin kişilerin verileri ile step6'ys açılıyordu sayfa tipleri aynı olduğu için
                //farklı şekil olarak bunu düzenledim

                var stackPage = Navigation.NavigationStack.ToList();

                #region MyRegion
                // The loop walks the ToList snapshot, so RemovePage does not change the collection
                // being enumerated.
                foreach (Page page in stackPage)
                {
                    // The type name is matched case-insensitively. Count comes from the snapshot
                    // and stays the same as pages are removed, so it only skips a stack holding a
                    // single page.
                    if (string.Compare(page.GetType().Name, "PuanTablosu4Multi", StringComparison.OrdinalIgnoreCase) == 0 && stackPage.Count > 1)
                    {
                        Navigation.RemovePage(page);
                    }
                }
                #endregion
            }
        }


        [Preserve(AllMembers = true)]
        public void Cikis_Clicked(object sender, EventArgs e)
        {
            // Resolved before dispatching. It can be null when no platform implementation is
            // registered, which is checked below.
            ICloseApplication closeAssistant = DependencyService.Get<ICloseApplication>();

            // DisplayAlert needs the UI thread. The handler returns at once without awaiting the
            // dialog.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // seçilen dile göre başlık yazileri buradan degiştirilecek
                var languageCode = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                bool secim = false;

                // Any culture other than Turkish gets the English text, since the en and fallback
                // branches are identical.
                if (languageCode == "tr")
                {
                    secim = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                }
                else if (languageCode == "en")
                {
                    secim = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                else
                {
                    secim = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }

                if (secim == true)
                {

                    // Without a close service, confirming the dialog does nothing.
                    if (closeAssistant != null)
                    {
                        closeAssistant.XCloseApplication();
                    }


                }
            });
        }

        [Preserve(AllMembers = true)]
        public void MainPage_Clicked(object sender, EventArgs e)
        {
            // The push is not awaited, and earlier pages stay beneath the new one on the modal
            // stack.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);
        }

        [Preserve(AllMembers = true)]
        public void Multiplayer4_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);
        }

        [Preserve(AllMembers = true)]
        public void BilgiEdinme_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new BilgiEdinme()), false);
        }

        [Preserve(AllMembers = true)]
        public void PuanTablosu4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanTablosu4Multi()), false);
        }

        [Preserve(AllMembers = true)]
        public void SonOyunPuanlar4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new SonOyunPuanlar4Multi()), false);
        }

        [Preserve(AllMembers = true)]
        public void PuanBilgi4Multi_Clicked(object sender, EventArgs e)
        {
            // Opens PuanBilgi4Multi, a different class from this page.
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }

        [Preserve(AllMembers = true)]
        public void NasilOynanir4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }
    }
}
