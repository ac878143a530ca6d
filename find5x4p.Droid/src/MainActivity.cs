using System;
using PhoneStandIn;

namespace find5x4p.Droid
{
    /// <summary>
    /// The Android head's start: sets up the platform (here the phone stand-in), then creates the
    /// app and runs it.
    /// </summary>
    public class MainActivity
    {
        public static void Main(string[] args)
        {
            Phone.Init();
            Phone.Run(new App(), Console.In, Console.Out);
        }
    }
}
