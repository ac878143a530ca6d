using Xamarin.Forms;

[assembly: Dependency(typeof(find5x4p.Droid.CloseApplication))]

namespace find5x4p.Droid
{
    /// <summary>
    /// The platform's ICloseApplication: "yes" in the pages' exit dialog closes the app.
    /// </summary>
    public class CloseApplication : ICloseApplication
    {
        public void XCloseApplication()
        {
            Application.Current.Quit();
        }
    }
}
