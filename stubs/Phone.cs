// Stand-in for the phone: what Android and Xamarin.Forms' Android platform do for the app, on a
// text screen. Phone.Init sets the platform services; Phone.Run starts the app and shows its top
// page, each visible element on a line with its x:Name, and reads commands: an x:Name taps that
// element, "back" is the phone's back button. Alerts are printed and, when they have two buttons,
// answered from the input. It ends when the app quits or the input ends.
using System;
using System.CodeDom.Compiler;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneStandIn
{
    public static class Phone
    {
        public static void Init()
        {
            Device.PlatformServices = new PhonePlatformServices();
            DependencyService.Register<ISystemResourcesProvider, PhoneSystemResources>();
        }

        public static void Run(Application app, TextReader input, TextWriter output)
        {
            new PhoneScreen(app, input, output).Run();
        }
    }

    class PhoneScreen
    {
        internal static PhoneScreen Current;
        internal readonly PhoneContext Context = new PhoneContext();
        internal bool Quit;
        readonly Application app;
        readonly TextReader input;
        readonly TextWriter output;
        readonly Queue<AlertArguments> alerts = new Queue<AlertArguments>();
        Page mainPage, shown;

        public PhoneScreen(Application app, TextReader input, TextWriter output)
        {
            this.app = app;
            this.input = input;
            this.output = output;
        }

        public void Run()
        {
            Current = this;
            SynchronizationContext previous = SynchronizationContext.Current;
            SynchronizationContext.SetSynchronizationContext(Context);
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (page, alert) => alerts.Enqueue(alert));
            try
            {
                app.SendStart();
                while (!Quit)
                {
                    Page top = TopPage();
                    if (top != shown)
                    {
                        shown?.SendDisappearing();
                        // As a renderer does: a page's alerts reach MessagingCenter once its platform is enabled.
                        top.IsPlatformEnabled = true;
                        Shown(top).IsPlatformEnabled = true;
                        shown = top;
                        top.SendAppearing();
                    }
                    Context.RunUntilIdle(() => Quit || alerts.Count > 0);
                    if (Quit || TopPage() != shown)
                        continue;
                    if (alerts.Count > 0)
                    {
                        ShowAlert(alerts.Dequeue());
                        continue;
                    }
                    Print(Shown(top));
                    string command = input.ReadLine();
                    if (command == null)
                        break;
                    Tap(Shown(top), command.Trim());
                }
            }
            finally
            {
                MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
                SynchronizationContext.SetSynchronizationContext(previous);
                Current = null;
            }
        }

        // The last modal page, else MainPage. A new MainPage starts the screen over without the
        // modal pages, as the Android platform does.
        Page TopPage()
        {
            if (app.MainPage != mainPage)
            {
                while (app.MainPage.Navigation.ModalStack.Count > 0)
                    app.MainPage.Navigation.PopModalAsync(false);
                mainPage = app.MainPage;
            }
            return app.MainPage.Navigation.ModalStack.LastOrDefault() ?? app.MainPage;
        }

        static Page Shown(Page top) => top is NavigationPage navigation ? navigation.CurrentPage : top;

        // The page's fields that its XAML fills, by x:Name.
        static Dictionary<string, object> Named(Page page) => page.GetType()
            .GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
            .Where(field => field.IsDefined(typeof(GeneratedCodeAttribute)) && field.GetValue(page) != null)
            .ToDictionary(field => field.Name, field => field.GetValue(page));

        void Print(Page page)
        {
            Dictionary<object, string> names = Named(page).ToDictionary(named => named.Value, named => named.Key);
            string Name(object element, string text) => (names.TryGetValue(element, out string name) ? name + " " : "") + text;
            output.WriteLine("== " + page.GetType().Name + " ==");
            if (page.ToolbarItems.Count > 0)
                output.WriteLine("toolbar: " + string.Join("  ", page.ToolbarItems.Select(item => Name(item, "[" + item.Text + "]"))));

            IEnumerable<string> Lines(Element element)
            {
                if (element is VisualElement visual && !visual.IsVisible)
                    return Enumerable.Empty<string>();
                string disabled = element is VisualElement { IsEnabled: false } ? " (disabled)" : "";
                switch (element)
                {
                    case Label label:
                        return new[] { Name(label, label.Text ?? "") };
                    case Button button:
                        return new[] { Name(button, "[" + button.Text + "]" + disabled) };
                    case ImageButton imageButton:
                        return new[] { Name(imageButton, "[" + File(imageButton.Source) + "]" + disabled) };
                    case Image image:
                        return new[] { Name(image, File(image.Source)) };
                    case ListView list:
                        return (list.ItemsSource ?? new object[0]).Cast<object>().Select(item =>
                        {
                            var cell = (ViewCell)list.ItemTemplate.CreateContent();
                            cell.BindingContext = item;
                            return string.Join("  ", Lines(cell.View));
                        }).ToList();
                    case Layout<View> row when row is FlexLayout || row is StackLayout { Orientation: StackOrientation.Horizontal }:
                        return new[] { string.Join("  ", row.Children.SelectMany(Lines)) };
                    default:
                        return ((IElementController)element).LogicalChildren.SelectMany(Lines);
                }
            }
            foreach (string line in Lines(page))
                output.WriteLine(line);
        }

        static string File(ImageSource source) => (source as FileImageSource)?.File ?? "";

        void Tap(Page page, string command)
        {
            Named(page).TryGetValue(command, out object element);
            switch (element)
            {
                case Button button:
                    button.SendClicked();
                    break;
                case ImageButton imageButton:
                    imageButton.SendClicked();
                    break;
                case ToolbarItem item:
                    ((IMenuItemController)item).Activate();
                    break;
                case Label label:
                    foreach (TapGestureRecognizer tap in label.GestureRecognizers.OfType<TapGestureRecognizer>())
                        tap.SendTapped(label);
                    break;
                default:
                    if (command == "back")
                        Back();
                    else
                        output.WriteLine("nothing here is named " + command);
                    break;
            }
        }

        // The phone's back button: the page may take it (a modal page closes itself), else the app ends.
        void Back()
        {
            if (!TopPage().SendBackButtonPressed())
                Quit = true;
        }

        void ShowAlert(AlertArguments alert)
        {
            output.WriteLine("** " + alert.Title + " ** " + alert.Message);
            if (alert.Accept == null)
            {
                output.WriteLine("[" + alert.Cancel + "]");
                alert.SetResult(false);
                return;
            }
            output.WriteLine("[" + alert.Accept + "]  [" + alert.Cancel + "]");
            string answer = input.ReadLine();
            alert.SetResult(string.Equals(answer?.Trim(), alert.Accept, StringComparison.OrdinalIgnoreCase));
        }
    }

    // The screen's thread: runs the work posted to it and counts the async-void handlers still running.
    class PhoneContext : SynchronizationContext
    {
        readonly BlockingCollection<Action> queue = new BlockingCollection<Action>();
        int operations;

        public override void Post(SendOrPostCallback callback, object state) => queue.Add(() => callback(state));

        public override void OperationStarted() => Interlocked.Increment(ref operations);

        public override void OperationCompleted()
        {
            Interlocked.Decrement(ref operations);
            queue.Add(() => { });
        }

        // Runs posted work until none is queued and no handler is running, or until the screen
        // must act (an alert waits for its answer, or the app quit).
        public void RunUntilIdle(Func<bool> screenMustAct)
        {
            while (queue.TryTake(out Action work) || (operations > 0 && !screenMustAct() && queue.TryTake(out work, Timeout.Infinite)))
                work();
        }
    }
}
