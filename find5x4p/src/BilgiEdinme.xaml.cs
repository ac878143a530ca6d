/*
 * Shows a website link chosen by the UI language and a privacy-policy link that opens in the
 * system browser when tapped. Menu handlers either ask for confirmation and then close the app
 * through a platform service, or open another page modally, each wrapped in its own new
 * NavigationPage so the opened page has a navigation bar. On Android, leaving this page removes
 * its instances from the navigation stack.
 */
using System.Linq;
using Xamarin.Forms;
using System;
using System.Net.Http;
using Xamarin.Essentials;
using System.Globalization;
using System.Resources;
using Xamarin.Forms.Xaml;

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BilgiEdinme : ContentPage
    {
        [Preserve(AllMembers = true)]
        public BilgiEdinme()
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, true);
            // The two-letter code, such as "tr" for any Turkish culture, picks the site. Every
            // language other than Turkish, including "en", gets the English address.
            string systemlang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;  //iOS ve Android de localization
            switch (systemlang)
            {
                case "tr":
                    webSiteLink.Text = "https://www.game-studio.example/";
                    break;
                case "en":
                    webSiteLink.Text = "https://en.game-studio.example/";
                    break;
                default:
                    webSiteLink.Text = "https://en.game-studio.example/";
                    break;
            }
            videoSiteLink.Text = "https://en.game-studio.example/privacy-policy";
            // Only videoSiteLink gets a tap recognizer. webSiteLink's text is shown but not made
            // tappable here.
            var tapGestureRecognizer = new TapGestureRecognizer();
            tapGestureRecognizer.Tapped += (s, e) =>
            { Launcher.OpenAsync(new System.Uri((s as Label).Text)); };
            videoSiteLink.GestureRecognizers.Add(tapGestureRecognizer);
        }
        [Preserve(AllMembers = true)]
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (Device.RuntimePlatform == "Android")
            {
                // The stack is copied with ToList so that RemovePage inside the loop does not
                // change the collection being enumerated.
                var stack = Navigation.NavigationStack.ToList();
                foreach (var p in stack)
                    if (String.Compare(p.GetType().Name, "BilgiEdinme", StringComparison.OrdinalIgnoreCase) == 0 && stack.Count > 1)
                    {
                        Navigation.RemovePage(p);
                    }
            }
        }
        #region "Sayfa Menü Butonları"
        [Preserve(AllMembers = true)]
        public void Cikis_Clicked(object sender, EventArgs e)
        {
            ICloseApplication closer;
            // DependencyService.Get returns null when no platform registered an implementation. In
            // that case the null check below makes a confirmed exit do nothing.
            closer = DependencyService.Get<ICloseApplication>();
            // The alert runs on the main thread because DisplayAlert shows UI and is awaited for
            // the user's choice.
            Device.BeginInvokeOnMainThread(async () =>
            {
                string systemlang = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;  //iOS ve Android de localization
                bool result = false;
                switch (systemlang)
                {
                    case "tr":
                        result = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                        break;
                    case "en":
                        result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                        break;
                    default:
                        result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                        break;
                }
                if (result == true)
                {
                    if (closer != null)
                    {
                        closer.XCloseApplication();
                    }
                }
            });



        }
        [Preserve(AllMembers = true)]
        public void MainPage_Clicked(object sender, EventArgs e)
        {
            // Each tap builds a fresh page instance and shows it modally without animation,
            // leaving this page underneath.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);
        }
        [Preserve(AllMembers = true)]
        public void Multiplayer4_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);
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
        public void PuanBilgi4Multi2_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);
        }
        [Preserve(AllMembers = true)]
        public void PuanBilgi4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }
        [Preserve(AllMembers = true)]
        public void NasilOynanir4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }
        #endregion
    }
}
