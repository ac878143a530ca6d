/*
 * Code-behind for a XAML page whose button handlers move the user elsewhere in the app. Each
 * navigation handler creates a fresh instance of the target page, wraps it in its own
 * NavigationPage and pushes it modally without animation, so the target page gets its own
 * navigation bar. The exit handler asks for confirmation in Turkish or English, based on the
 * current UI culture, and asks a platform service to close the app only when the user agrees.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;
using Toasts.Forms.Plugin.Abstractions;
using static Xamarin.Essentials.Permissions;
using System.Globalization;
using Xamarin.Essentials;
using SQLite;
using Plugin.Multilingual;

namespace find5x4p
{
    [Xamarin.Forms.Xaml.XamlCompilation(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    [Preserve(AllMembers = true)]

    public partial class NasilOynanir4Multi: ContentPage
    {

        [Preserve(AllMembers = true)]

        public NasilOynanir4Multi()
        {

            // Builds the controls declared in the XAML and hooks up their Clicked handlers.
            InitializeComponent();

            // Shows the back button when this page sits inside a NavigationPage.
            NavigationPage.SetHasBackButton(this, true);

        }

        [Preserve(AllMembers = true)]
        public void Cikis_Clicked(object sender, EventArgs e)
        {
            //my object that was received using dependency service 
            var closer = DependencyService.Get<ICloseApplication>();

            // The alert is awaited inside a main-thread callback, so the handler itself returns at
            // once and the prompt runs on the UI thread.
            Device.BeginInvokeOnMainThread(async () =>
            {


                // Two-letter ISO code, e.g. "tr" for a Turkish UI culture; every other code, "en"
                // included, ends up with the English prompt.
                string diliste = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

                bool answer = false;

                if (diliste == "tr")
                {
                    answer = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                }
                else if (diliste == "en")
                {
                    answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");

                }
                else
                {
                    answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");

                }



                // DisplayAlert gives true for the first button (EVET/YES); the close call is
                // skipped when no platform implementation was resolved.
                if (answer && closer != null)
                {
                    //Try to close app
                    closer.XCloseApplication();
                }
            });
        }

        [Preserve(AllMembers = true)]
        public void MainPage_Clicked(object sender, EventArgs e)
        {
            // The push is not awaited, so the handler returns before the new page appears; the
            // handlers below follow the same pattern.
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
        public void PuanBilgi4Multi2_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);
        }

        [Preserve(AllMembers = true)]
        public void PuanBilgi4Multi_Clicked(object sender, EventArgs e)
        {
            // Opens a different page type from the handler above, with the same modal,
            // non-animated push.
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }
    }
}
