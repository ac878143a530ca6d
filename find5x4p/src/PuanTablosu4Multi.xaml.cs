/*
 * Shows the rows returned by App.SQLiteDb4Multi in a list, reloading them each time the page
 * appears, and offers buttons that open other pages modally or ask to close the app. On Android,
 * leaving the page removes instances of this page type from the navigation stack. The exit prompt
 * is in Turkish when the UI language is "tr" and in English otherwise.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;
using System.Collections.Generic;

namespace find5x4p
{
    [Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PuanTablosu4Multi : ContentPage
    {
        [Preserve(AllMembers = true)]
        public PuanTablosu4Multi()
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, true);
        }

        [Preserve(AllMembers = true)]
        protected override async void OnAppearing()

        {
            base.OnAppearing();
            // Uneven rows let each cell take the height of its content instead of one fixed row
            // height.
            listView.HasUnevenRows = true;
            // The query runs on every appearance, so returning to the page shows current database
            // contents.
            List<LiderlikTable4Multi> list = await App.SQLiteDb4Multi.GetItemsAsync();
            // A null result leaves whatever ItemsSource was set before in place.
            if (list != null)
            {
                listView.ItemsSource = list;
            }
        }

        [Preserve(AllMembers = true)]
        protected override void OnDisappearing()
        {
            base.OnDisappearing();

            if (Device.RuntimePlatform == "Android")
            {
                // ToList takes a snapshot, so the loop iterates a separate list while RemovePage
                // changes the real stack.
                List<Page> closeAllpages = Navigation.NavigationStack.ToList();

                foreach (var page in closeAllpages)
                {
                    // The count comes from the snapshot and does not drop as pages are removed
                    // inside the loop.
                    if (string.Compare(page.GetType().Name, "PuanTablosu4Multi", System.StringComparison.OrdinalIgnoreCase) == 0 && closeAllpages.Count > 1)
                    {
                        Navigation.RemovePage(page);
                    }
                }
            }
        }

        [Preserve(AllMembers = true)]
        public void Cikis_Clicked(object sender, System.EventArgs e)
        {
            // The platform service is resolved once per click, and the null checks below skip
            // closing when no implementation is registered.
            ICloseApplication closer = DependencyService.Get<ICloseApplication>();

            // The alert is awaited inside a lambda queued on the main thread, because DisplayAlert
            // is UI work.
            Device.BeginInvokeOnMainThread(async () =>
            {
                string twoLetterCulture = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;

                bool answer;

                // Only "tr" gets Turkish text, and "en" and every other language get the same
                // English prompt.
                if (twoLetterCulture == "tr")
                {
                    answer = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");

                    if (answer && closer != null)
                    {
                        closer.XCloseApplication();
                    }
                }
                else if (twoLetterCulture == "en")
                {
                    answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");

                    if (answer && closer != null)
                    {
                        closer.XCloseApplication();
                    }
                }
                else
                {
                    answer = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");

                    if (answer && closer != null)
                    {
                        closer.XCloseApplication();
                    }
                }
            });
        }

        [Preserve(AllMembers = true)]
        public void MainPage_Clicked(object sender, System.EventArgs e)
        {
            // Each navigation handler builds a fresh page wrapped in its own NavigationPage and
            // pushes it modally without animation, giving it a separate navigation stack.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);
        }

        [Preserve(AllMembers = true)]
        public void Multiplayer4_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);
        }

        [Preserve(AllMembers = true)]
        public void BilgiEdinme_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new BilgiEdinme()), false);
        }

        [Preserve(AllMembers = true)]
        public void SonOyunPuanlar4Multi_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new SonOyunPuanlar4Multi()), false);
        }

        [Preserve(AllMembers = true)]
        public void PuanBilgi4Multi2_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);
        }

        [Preserve(AllMembers = true)]
        public void PuanBilgi4Multi_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }

        [Preserve(AllMembers = true)]
        public void NasilOynanir4Multi_Clicked(object sender, System.EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }
    }
}
