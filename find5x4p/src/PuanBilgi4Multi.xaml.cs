/*
 * Shows a Xamarin.Forms page whose button handlers either offer to close the app or open other
 * pages. Each navigation handler wraps a new page instance in a NavigationPage and pushes it
 * modally without animation. The exit handler looks up a platform closing service through
 * DependencyService and shows a confirmation dialog on the main thread, in Turkish or English
 * depending on the UI culture. It calls that service only when the user confirms and a service was
 * found.
 */
namespace find5x4p {
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;
    using System;
    
    
    [Xamarin.Forms.Xaml.XamlCompilationAttribute(Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
    public partial class PuanBilgi4Multi : Xamarin.Forms.ContentPage {
        
        [global::Xamarin.Forms.Internals.Preserve(AllMembers=true)]
        public PuanBilgi4Multi() {
            // Loads the compiled XAML; named elements and their wired handlers are only usable
            // after this call.
            this.InitializeComponent();
        }
        
        [global::Xamarin.Forms.Internals.Preserve(AllMembers=true)]
        public void Cikis_Clicked(object sender, System.EventArgs e) {
            // Resolved before the dialog is shown; Get yields null when no platform implementation
            // is registered, which the check further down handles.
            var closer = DependencyService.Get<ICloseApplication>();

            Device.BeginInvokeOnMainThread(async () =>
            {
                bool result = false;
                // For a Turkish UI culture this gives "tr" and selects the Turkish dialog; every
                // other language, "en" included, gets the same English text.
                string language = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                if (language == "tr")
                {
                    result = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                }
                else if (language == "en")
                {
                    result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                else
                {
                    result = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                                
                // DisplayAlert returns true only when the accept button was tapped, so cancelling
                // leaves the app open.
                if (result && closer != null)
                {
                    closer.XCloseApplication();
                }
            });
        }
        
        [global::Xamarin.Forms.Internals.Preserve(AllMembers=true)]
        public void MainPage_Clicked(object sender, System.EventArgs e) {
            // PushModalAsync is not awaited, so the handler returns before the push finishes;
            // repeated taps stack further new instances on the modal stack.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);
        }

        [global::Xamarin.Forms.Internals.Preserve(AllMembers=true)]
        public void Multiplayer4_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);
        }

        [global::Xamarin.Forms.Internals.Preserve(AllMembers=true)]
        public void BilgiEdinme_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new BilgiEdinme()), false);
        }

        [global::Xamarin.Forms.Internals.Preserve(AllMembers=true)]
        public void PuanTablosu4Multi_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanTablosu4Multi()), false);
        }

        [global::Xamarin.Forms.Internals.Preserve(AllMembers=true)]
        public void SonOyunPuanlar4Multi_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new SonOyunPuanlar4Multi()), false);
        }

        [global::Xamarin.Forms.Internals.Preserve(AllMembers=true)]
        public void PuanBilgi4Multi2_Clicked(object sender, System.EventArgs e)
        {
            // Opens a second page of the same score-information kind as a separate modal, leaving
            // this page beneath it.
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);
        }

        [global::Xamarin.Forms.Internals.Preserve(AllMembers=true)]
        public void NasilOynanir4Multi_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }
    }
}
