// Stand-in for the platform services that Xamarin.Forms' Android platform gives Xamarin.Forms:
// the platform's name, the screen's main thread, the assemblies that DependencyService searches,
// named font sizes, quitting, and the system resources. Members that nothing reaches throw.
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneStandIn
{
    class PhonePlatformServices : IPlatformServices
    {
        public string RuntimePlatform => Device.Android;

        // With no screen running, the caller is the main thread.
        public bool IsInvokeRequired => PhoneScreen.Current != null && SynchronizationContext.Current != PhoneScreen.Current.Context;

        public void BeginInvokeOnMainThread(Action action) => PhoneScreen.Current.Context.Post(_ => action(), null);

        public Assembly[] GetAssemblies() => AppDomain.CurrentDomain.GetAssemblies();

        public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) =>
            size == NamedSize.Micro ? 10 : size == NamedSize.Small ? 14 : size == NamedSize.Medium ? 17 : size == NamedSize.Large ? 22 : 14;

        public OSAppTheme RequestedTheme => OSAppTheme.Unspecified;

        public void QuitApplication() => PhoneScreen.Current.Quit = true;

        public Ticker CreateTicker() => throw new NotSupportedException();

        public string GetHash(string input) => throw new NotSupportedException();

        public string GetMD5Hash(string input) => throw new NotSupportedException();

        public Color GetNamedColor(string name) => throw new NotSupportedException();

        public Task<Stream> GetStreamAsync(Uri uri, CancellationToken cancellationToken) => throw new NotSupportedException();

        public IIsolatedStorageFile GetUserStoreForApplication() => throw new NotSupportedException();

        public void OpenUriAction(Uri uri) => throw new NotSupportedException();

        public void StartTimer(TimeSpan interval, Func<bool> callback) => throw new NotSupportedException();

        public SizeRequest GetNativeSize(VisualElement view, double widthConstraint, double heightConstraint) => throw new NotSupportedException();
    }

    class PhoneSystemResources : ISystemResourcesProvider
    {
        public IResourceDictionary GetSystemResources() => new ResourceDictionary();
    }
}
