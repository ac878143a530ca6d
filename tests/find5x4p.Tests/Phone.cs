using System;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using find5x4p.Droid;
using Xunit;

// The tests share Xamarin.Forms' static state: Application.Current, DependencyService, MessagingCenter.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace find5x4p.Tests
{
    static class Phone
    {
        [ModuleInitializer]
        internal static void Init()
        {
            // The leaderboard goes to a data folder of the tests' own.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Path.GetTempPath(), "find5x4p.Tests", Guid.NewGuid().ToString()));
            // As on the phone, the Android head is loaded before DependencyService looks for its services.
            RuntimeHelpers.RunClassConstructor(typeof(MainActivity).TypeHandle);
            PhoneStandIn.Phone.Init();
        }

        /// <summary>Starts the program as a user does, types the commands and returns the screen.</summary>
        public static string Run(params string[] commands)
        {
            // As in a new process: the main menus of earlier runs listen for the welcome message until they are collected.
            Xamarin.Forms.Application.ClearCurrent();
            GC.Collect();
            GC.WaitForPendingFinalizers();
            TextReader input = Console.In;
            TextWriter output = Console.Out;
            var screen = new StringWriter();
            Console.SetIn(new StringReader(string.Concat(commands.Select(command => command + "\n"))));
            Console.SetOut(screen);
            try
            {
                MainActivity.Main(new string[0]);
            }
            finally
            {
                Console.SetIn(input);
                Console.SetOut(output);
            }
            return screen.ToString();
        }

        /// <summary>The pages that the screen showed, in turn.</summary>
        public static string[] Pages(string screen) => Regex.Matches(screen, "^== (\\w+) ==", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToArray();
    }
}
