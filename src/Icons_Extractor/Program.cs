using System;
using System.Windows.Forms;

namespace Icons_Extractor
{
    static class Program
    {
        /// <summary>
        /// Searches IconFinder for QUERY [CATEGORY [PAGE]], prints the icon urls and the result
        /// count (or the error of a failed search), then opens the message box.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            IconFinder finder = new IconFinder();
            try
            {
                foreach (string icon in finder.GetIcons(args.Length > 0 ? args[0] : "", args.Length > 1 ? args[1] : "", args.Length > 2 ? args[2] : "1"))
                    Console.WriteLine(icon);
                Console.WriteLine(finder.PageCount());
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Search failed: " + e.Message);
                Environment.ExitCode = 1;
            }

            Application.EnableVisualStyles();
            Application.Run(new Frmmsg());
        }
    }
}
