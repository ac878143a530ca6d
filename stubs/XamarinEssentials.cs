// Stand-in for the parts of Xamarin.Essentials that the pages use: Launcher.OpenAsync(Uri) and the
// Permissions class that a page imports. The served Xamarin.Essentials throws
// NotImplementedInReferenceAssemblyException off a phone; this Launcher prints the address that
// the phone's browser would open.
using System;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(Uri uri)
        {
            Console.WriteLine("browser opens " + uri.AbsoluteUri);
            return Task.CompletedTask;
        }
    }

    public static class Permissions
    {
    }
}
