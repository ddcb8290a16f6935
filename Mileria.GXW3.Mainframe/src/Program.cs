using System;
using System.Windows.Forms;

using Mileria.GXW3.Mainframe.GXWorks3Loader;

namespace Mileria.GXW3.Mainframe
{
    static class Program
    {
        /// <summary>
        /// Starts the preloader in the background, runs the main window, then stops the preloader
        /// and saves the lists it loaded to the user's local data folder.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            InnerPreloader preloader = InnerPreloader.Instance;
            preloader.Start();
            Application.Run(new MainFrame());
            preloader.CancelWait();
            preloader.SavePreloadList();
            preloader.Dispose();
        }
    }
}
