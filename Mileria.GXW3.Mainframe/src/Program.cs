using System;
using System.IO;
using System.Windows.Forms;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using UserTypes = Mileria.GXW3.Entity.Managed.Base.User.Types;
using ProductTypes = Mileria.GXW3.Entity.Managed.Base.Product.Types;
using FunctionTypes = Mileria.GXW3.Entity.Managed.Base.User.Functions.Types;
using SystemInfoTypes = Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types;

using Mileria.GXW3.Mainframe.GXWorks3Loader;

namespace Mileria.GXW3.Mainframe
{
    static class Program
    {
        /// <summary>
        /// Opens the project file (the argument, else the one in the user's local data folder; a
        /// new project when it does not exist yet) and runs the main window, starting the preloader
        /// in the background once it shows; when it closes, saves the project back to its file,
        /// stops the preloader and saves the lists it loaded to the user's local data folder.
        /// </summary>
        [STAThread]
        static void Main(string[] args)
        {
            User32.User32Bridge.Install();
            Application.EnableVisualStyles();
            // Opened first, so that its elements keep their saved ids.
            string file = args.Length > 0 ? Path.GetFullPath(args[0]) : ProjectStart.DefaultFile;
            ProjectStart.Open(file);
            InnerPreloader preloader = InnerPreloader.Instance;
            // The user settings root the work windows read their colours, fonts and culture from.
            using (EntityProvider provider = new EntityProvider())
            {
                if (provider.FindRoot("User") == null)
                {
                    string dir = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MELVIRIX", "SWnDN-GPPW3");
                    IRoot user = provider.CreateRoot("", dir, "User");
                    var colorFont = (Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo)provider.CreateElement(UserTypes.ColorFontInfo, "ColorFontInfo", user);
                    // The colours the ST editor (4) and the comparison (8) read by their keys, as Win32
                    // COLORREFs (0x00BBGGRR): dark text on white, keywords blue, comments green, errors red.
                    var colors = new System.Collections.Generic.Dictionary<uint, System.Collections.Generic.Dictionary<string, uint>>
                    {
                        { 4, new System.Collections.Generic.Dictionary<string, uint> { { "NormalText", 0x000000 }, { "NormalBack", 0xFFFFFF }, { "Keyword", 0xFF0000 }, { "Operator", 0x000000 },
                            { "Comment", 0x008000 }, { "Constant", 0x000080 }, { "StringConstant", 0x000080 }, { "ErrorBack", 0x0000FF }, { "MonitorText", 0x808000 },
                            { "JumpDestination", 0x0080FF }, { "DeviceText", 0x800080 }, { "GlobalVariable", 0x800000 }, { "LocalVariable", 0x000000 }, { "StandardSafetyVariable", 0x004080 },
                            { "LineNumberText", 0x808080 }, { "CollapseText", 0x808080 }, { "Outline", 0x808080 }, { "CurrentLineHighlight", 0xF0F0F0 }, { "BracketHighlightText", 0x000000 },
                            { "BracketHighlightBack", 0xC0C0C0 }, { "LineModificationMarkingUnsaved", 0x00FFFF }, { "IncrementalSearchHighlight", 0x00FFFF } } },
                        { 8, new System.Collections.Generic.Dictionary<string, uint> { { "NormalText", 0x000000 }, { "NormalBack", 0xFFFFFF }, { "DiffText", 0x0000FF }, { "DiffBack", 0xCCFFFF },
                            { "DiffSrc", 0xFF0000 }, { "SrcBack", 0xFFEEDD }, { "DiffDes", 0x008000 }, { "DestBack", 0xDDFFDD }, { "InvalidBack", 0xC0C0C0 } } },
                    };
                    // The fonts of the ladder editor (1), the ST editor (4), the device comment editor (6), the device memory windows (7), the comparison (8) and the binary watch (9);
                    // the ST editor's is fixed-width (Courier New, or the face fontconfig gives for it), as it sets its text in columns.
                    foreach (uint function in new uint[] { 1, 4, 6, 7, 8, 9 })
                    {
                        var data = new Mileria.GXW3.Entity.Managed.Base.User.ColorFontData { dwFunctionID = function, font = new Mileria.GXW3.Entity.Managed.Base.User.LOGFONT { lfHeight = -13, lfWeight = 400, lfFaceName = function == 4 ? "Courier New" : "DejaVu Sans" } };
                        if (colors.ContainsKey(function))
                        {
                            foreach (var color in colors[function]) data.colorItemList.Add(new Mileria.GXW3.Entity.Managed.Base.User.ColorItem { szKey = color.Key, color = color.Value });
                        }
                        colorFont.SetColorFontData(data);
                    }
                    provider.CreateElement(UserTypes.CultureInfo, "CultureInfo", user);
                    // The mainframe and undefined-label dialog settings the editors read, the PLC
                    // data operation settings the ST resident (214) listens to, and the binary watch's
                    // registered labels (010).
                    provider.CreateElement(FunctionTypes.Mainframe, "Mainframe", user);
                    provider.CreateElement(FunctionTypes.UnDefineLabelSetDlg, "UnDefineLabelSetDlg", user);
                    provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationPLCDataOperation, "PLCDataOperation", user);
                    provider.CreateElement(Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.BinaryWatch, "BinaryWatch", user);
                }
                // The product root: the suite's environment (installation folder and version).
                if (provider.FindRoot("Product") == null)
                {
                    IRoot product = provider.CreateRoot("", "", "Product");
                    provider.CreateElement(ProductTypes.SystemEnvironment, "SystemEnvironment", product);
                }
                // The system information root: the suite's state (its system status), which services
                // such as the auto-complete controller (147) listen to from their creation, and the
                // monitor status, zoom, window control and status bar the editors read.
                if (provider.FindRoot("SystemInfo") == null)
                {
                    IRoot systemInfo = provider.CreateRoot("", "", "SystemInfo");
                    provider.CreateElement(SystemInfoTypes.SystemStatus, "SystemStatus", systemInfo);
                    provider.CreateElement(SystemInfoTypes.MonitorStatus, "MonitorStatus", systemInfo);
                    provider.CreateElement(SystemInfoTypes.ZoomInfo, "ZoomInfo", systemInfo);
                    provider.CreateElement(SystemInfoTypes.WindowControl, "WindowControl", systemInfo);
                    provider.CreateElement(SystemInfoTypes.StatusBarInfo, "StatusBarInfo", systemInfo);
                }
            }
            ProjectStart.StartResidents();
            // The preloader starts once the main window shows, so that the services it provides
            // (some of them windows) are created on the main window's thread.
            MainFrame main = new MainFrame();
            main.Shown += (sender, e) => preloader.Start();
            main.FormClosed += (sender, e) => ProjectStart.Save(file);
            Application.Run(main);
            preloader.CancelWait();
            preloader.SavePreloadList();
            preloader.Dispose();
        }
    }
}
