// Stand-in for the K1EL WinKeyer, a serial CW keyer that this machine lacks.
// Send writes the time and the text to standard output and reports busy (WKStatus 1)
// for as long as the text takes to send at Speed words per minute, then idle (0).
using System;

namespace ZalleDor
{
    public static class Winkey
    {
        public static int Speed = 25;
        private static DateTime busyUntil = DateTime.MinValue;

        public static int WKStatus
        {
            get { return DateTime.Now < busyUntil ? 1 : 0; }
        }

        public static void Send(string text)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.f") + " " + text);
            // A word is five letters: a five-letter word takes 60 / Speed seconds
            busyUntil = DateTime.Now.AddSeconds(text.Length / 5.0 * 60.0 / Speed);
        }
    }
}
