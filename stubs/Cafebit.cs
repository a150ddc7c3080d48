// Stand-in for the Cafebit Android toast plugin: the toast's text goes to the console, and the
// last one shown is kept for the host to read.
using System;

namespace Cafebit
{
    public class AndroidToast
    {
        public static AndroidToast Instance { get; } = new AndroidToast();

        public string LastText { get; set; }

        public void Toast(string text)
        {
            LastText = text;
            Console.WriteLine("[toast] " + text);
        }
    }
}
