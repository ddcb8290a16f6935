using System;
using System.IO;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Types;
using ProductTypes = Mileria.GXW3.Entity.Managed.Base.Product.Types;

using Mileria.GXW3.Mainframe.GXWorks3Loader;

namespace Mileria.GXW3.Mainframe
{
    static class Program
    {
        /// <summary>
        /// Runs the main window, starting the preloader in the background once it shows, then stops the preloader
        /// and saves the lists it loaded to the user's local data folder.
        /// </summary>
        [STAThread]
        static void Main()
        {
            User32.User32Bridge.Install();
            Application.EnableVisualStyles();
            InnerPreloader preloader = InnerPreloader.Instance;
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
                // The product root: the suite's environment (installation folder and version).
                if (provider.FindRoot("Product") == null)
                {
                    IRoot product = provider.CreateRoot("", "", "Product");
                    provider.CreateElement(ProductTypes.SystemEnvironment, "SystemEnvironment", product);
                }
                // The system information root: the suite's state (its system status), which services
                // such as the auto-complete controller (147) listen to from their creation.
                if (provider.FindRoot("SystemInfo") == null)
                {
                    IRoot systemInfo = provider.CreateRoot("", "", "SystemInfo");
                    provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.SystemStatus, "SystemStatus", systemInfo);
                }
            }
            // The preloader starts once the main window shows, so that the services it provides
            // (some of them windows) are created on the main window's thread.
            MainFrame main = new MainFrame();
            main.Shown += (sender, e) => preloader.Start();
            Application.Run(main);
            preloader.CancelWait();
            preloader.SavePreloadList();
            preloader.Dispose();
        }
    }
}
