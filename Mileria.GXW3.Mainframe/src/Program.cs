using System;
using System.IO;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Types;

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
            // The user settings root the work windows read their colours, fonts and culture from.
            using (EntityProvider provider = new EntityProvider())
            {
                if (provider.FindRoot("User") == null)
                {
                    string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MELVIRIX", "SWnDN-GPPW3");
                    IRoot user = provider.CreateRoot("", dir, "User");
                    provider.CreateElement(UserTypes.ColorFontInfo, "ColorFontInfo", user);
                    provider.CreateElement(UserTypes.CultureInfo, "CultureInfo", user);
                }
            }
            Application.Run(new MainFrame());
            preloader.CancelWait();
            preloader.SavePreloadList();
            preloader.Dispose();
        }
    }
}
