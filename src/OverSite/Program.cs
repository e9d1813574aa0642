using System;
using System.IO;
using System.Windows.Forms;

namespace OverSite
{
    static class Program
    {
        /// <summary>
        /// The settings file is the first argument, else settings.txt in the user's application
        /// data folder.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            string settingsPath = args.Length > 0 ? args[0] : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "OverSite", "settings.txt");
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(settingsPath)));
            Application.EnableVisualStyles();
            Application.Run(new MainForm(settingsPath));
        }
    }
}
