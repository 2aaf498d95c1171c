using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Obsalin.Core
{
    public static class App
    {
        public const string CmpName = "Pistonheads.com";

        /// <summary>
        /// Forms whose texts follow CT; each form adds itself when it opens.
        /// </summary>
        public static List<Form> TranslateForms = new List<Form>();

        public static void Debug(string message, string source)
        {
            Console.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss} [{source}] {message}");
        }
    }
}
