/*
 * Code-behind for the main menu page. The constructor loads the XAML, attaches a view model and
 * subscribes to a "Merhaba" message that shows a welcome alert. Each menu button opens its target
 * page as a modal, without animation, inside a new NavigationPage. The exit button asks for
 * confirmation in the UI language before calling a platform close service.
 */
using System;
using System.Globalization;

using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;
using System.ComponentModel;
using Toasts.Forms.Plugin.Abstractions;

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    [DesignTimeVisible(false)]
    public partial class MainPage : ContentPage
    {
        [Preserve(AllMembers = true)]
        public MainPage()
        {
            this.InitializeComponent();
            NavigationPage.SetHasBackButton(this, true);

            // Set after InitializeComponent, so the XAML bindings resolve against this view model.
            BindingContext = new MainPageViewModel();

            // Only messages sent with a MainPage as sender reach this handler; a null message text
            // shows an alert with an empty body.
            MessagingCenter.Subscribe<MainPage, string>(this, "Merhaba", async (sender, arg) =>
            {
                await DisplayAlert("Hoş Geldiniz", arg ?? "", "OK");
            });

            
        }//MainPageStop

        [Preserve(AllMembers = true)]
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
        }

        #region Methods
        [Preserve(AllMembers = true)]
        public void Cikis_Clicked(object sender, EventArgs e)
        {
            // Resolved before switching to the main thread. If no platform implementation is
            // registered, this is null: the dialog still appears, but nothing closes.
            var closer = DependencyService.Get<ICloseApplication>();

            // DisplayAlert must run on the UI thread. The click handler returns at once while the
            // dialog is awaited here.
            Device.BeginInvokeOnMainThread(async () =>
            {
                // For example, a Turkish UI gives "tr" and Turkish texts; "en" or any other code
                // gets the English dialog.
                var c = CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                bool answer = false;

                if (c == "tr")
                {
                    answer = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                }
                else if (c == "en")
                {
                    answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                else
                {
                    answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }

                // Closes only when the user picks the accept button and a close service was found.
                if (answer && closer != null)
                {
                    closer.XCloseApplication();
                }

            });

        }//Cikis_Clicked_stop

        [Preserve(AllMembers = true)]
        public void MainPage_Clicked(object sender, EventArgs e)
        {

            // Builds a fresh MainPage, which gets its own view model and its own message
            // subscription.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);

        }//Clicked_stop


        [Preserve(AllMembers = true)]
        public void Multiplayer4_Clicked(object sender, EventArgs e)
        {
            // The push is not awaited, so the handler returns before the page appears; the same
            // holds for the handlers below.
            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);

        }//Clicked_stop

        [Preserve(AllMembers = true)]
        public void BilgiEdinme_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new BilgiEdinme()), false);

        }//Clicked_stop

        [Preserve(AllMembers = true)]
        public void PuanTablosu4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanTablosu4Multi()), false);

        }//Clicked_stop

        [Preserve(AllMembers = true)]
        public void SonOyunPuanlar4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new SonOyunPuanlar4Multi()), false);

        }//Clicked_stop

        [Preserve(AllMembers = true)]
        public void PuanBilgi4Multi2_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);

        }//Clicked_stop

        [Preserve(AllMembers = true)]
        public void PuanBilgi4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);

        }//Clicked_stop

        [Preserve(AllMembers = true)]
        public void NasilOynanir4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);

        }//NasilOynanirStop


        #endregion

    }//SistemStop
}//AppStop
