/*
 * Shows the rows returned by App.SQLiteDb4Multi.Son5Oyunlar in a list, reloading them each time
 * the page appears. Its buttons either open another page modally or ask before closing the app
 * through a platform service. On Android, leaving the page removes pages of this type from the
 * navigation stack whenever the stack held more than one page.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace find5x4p
{
    [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SonOyunPuanlar4Multi : ContentPage
    {
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        public SonOyunPuanlar4Multi()
        {
            InitializeComponent();
            NavigationPage.SetHasBackButton(this, true);
        }
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        protected async override void OnAppearing()
        {
            base.OnAppearing();
            // Set before ItemsSource is assigned, so each row can size to its own content.
            listView.HasUnevenRows = true;
            // Awaited on every appearance, so coming back to the page reloads the list; when the
            // query returns null the previous ItemsSource is kept.
            List<LiderlikTable4Multi> liste = await App.SQLiteDb4Multi.Son5Oyunlar();
            if (liste != null)
            {
                listView.ItemsSource = liste;
            }
        }

        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (Xamarin.Forms.Device.RuntimePlatform == Device.Android)
            {
                // ToList takes a snapshot so that RemovePage inside the loop does not change the
                // collection being enumerated.
                var existingPages = Navigation.NavigationStack.ToList();
                foreach (var page in existingPages)
                {
                    // Pages are matched by their type name, ignoring case, so every instance of
                    // this page in the stack qualifies.
                    if (string.Compare(page.GetType().Name, "SonOyunPuanlar4Multi", StringComparison.OrdinalIgnoreCase) == 0)
                    {
                        // The count comes from the snapshot taken before the loop and does not
                        // drop as pages are removed; a stack holding a single page is left
                        // untouched.
                        if (existingPages.Count > 1)
                        {
                            Navigation.RemovePage(page);
                        }
                    }
                }
            }
        }
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        public void Cikis_Clicked(object sender, EventArgs e)
        {
            // Resolved before the alert is shown; if no platform implementation is registered this
            // is null and a confirmed exit does nothing.
            var closer = DependencyService.Get<ICloseApplication>();
            Device.BeginInvokeOnMainThread(async () => {
                // Only "tr" gets Turkish text; "en" and every other language get the same English
                // prompt.
                string secilmisDil = System.Globalization.CultureInfo.CurrentUICulture.TwoLetterISOLanguageName;
                bool res = false;
                if (secilmisDil == "tr")
                {
                    res = await DisplayAlert("ÇIKIŞ!", "Çıkmak İstiyormusunuz?", "EVET", "HAYIR");
                }
                else if (secilmisDil == "en")
                {
                    res = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                else
                {
                    res = await DisplayAlert("EXIT!", "Do You Want To Exit?", "YES", "NO");
                }
                if (res && closer != null)
                {
                    closer.XCloseApplication();
                }
            });
        }
        #region YENI_SAYFA
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        public void MainPage_Clicked(object sender, EventArgs e)
        {
            // Each navigation handler builds a fresh page inside its own NavigationPage and pushes
            // it modally with animation off, without awaiting the returned task.
            Navigation.PushModalAsync(new NavigationPage(new MainPage()), false);
        }
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        public void Multiplayer4_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new Multiplayer4()), false);
        }
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        public void BilgiEdinme_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new BilgiEdinme()), false);
        }
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        public void PuanTablosu4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanTablosu4Multi()), false);
        }
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        public void PuanBilgi4Multi2_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi2()), false);
        }
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        public void PuanBilgi4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new PuanBilgi4Multi()), false);
        }
        [Xamarin.Forms.Internals.Preserve(AllMembers = true)]
        public void NasilOynanir4Multi_Clicked(object sender, EventArgs e)
        {
            Navigation.PushModalAsync(new NavigationPage(new NasilOynanir4Multi()), false);
        }
        #endregion YENI_SAYFA
    }
}
