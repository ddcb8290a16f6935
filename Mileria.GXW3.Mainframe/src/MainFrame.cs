using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml;

using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.ServiceBus.Managed.Dialog;

namespace Mileria.GXW3.Mainframe
{
    /// <summary>
    /// The main window: an MDI frame whose menus offer the screens the component lists name, the
    /// child frames (dialog plug-ins) and the services, each opened through its provider.
    /// </summary>
    class MainFrame : Form
    {
        readonly ServiceProvider _services = new ServiceProvider();
        readonly DialogProvider _dialogs = new DialogProvider();

        public MainFrame()
        {
            Text = "Mileria GXW3";
            IsMdiContainer = true;
            Width = 1024;
            Height = 768;

            var window = new ToolStripMenuItem("&Window");
            foreach (string line in File.ReadAllLines(ListPath("ChildFrame", "ChildFrame.config")))
            {
                string[] parts = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length >= 2)
                {
                    window.DropDownItems.Add(parts[1], null, (s, e) => OpenDialog(_dialogs.ProvideDialog<IDialogProviderProxy>(parts[0], parts[1]), line));
                }
            }

            var service = new ToolStripMenuItem("&Service");
            var doc = new XmlDocument();
            doc.Load(ListPath("Service", "Service.config"));
            foreach (XmlElement e in doc.SelectNodes("/Services/Service"))
            {
                string key = e.GetAttribute("Key");
                service.DropDownItems.Add(key, null, (s, a) =>
                {
                    IService provided;
                    _services.ProvideService(out provided, key);
                    Open(provided as Form, key);
                });
            }

            var menu = new MenuStrip();
            menu.Items.Add(window);
            menu.Items.Add(service);
            MainMenuStrip = menu;
            Controls.Add(menu);
        }

        /// <summary>The list as the preloader reads it: the saved one first, else the installed one.</summary>
        static string ListPath(string folder, string name)
        {
            string saved = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\MELVIRIX\\SWnDN-GPPW3\\" + name;
            return File.Exists(saved) ? saved : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder, name);
        }

        void Open(Form screen, string name)
        {
            if (screen == null)
            {
                MessageBox.Show(this, name, Text);
                return;
            }
            screen.MdiParent = this;
            screen.Show();
        }

        /// <summary>
        /// A plug-in's proxy as its callers open it: a proxy that is itself a window is shown as a
        /// child window; one that wraps its dialog (IDialog) is opened modeless over the main
        /// window, or modally when it takes no modeless open, then released.
        /// </summary>
        void OpenDialog(IDialogProviderProxy proxy, string name)
        {
            IDialog dialog = proxy as IDialog;
            if (proxy is Form || dialog == null)
            {
                Open(proxy as Form, name);
                return;
            }
            if (dialog.DoModeless(Handle))
            {
                _modeless.Add(proxy);
                return;
            }
            // A dialog that finds its owner window itself (the binary watch) opens through its
            // own parameterless DoModeless.
            var own = proxy.GetType().GetMethod("DoModeless", Type.EmptyTypes);
            if (own != null && (bool)own.Invoke(proxy, null))
            {
                _modeless.Add(proxy);
                return;
            }
            using (proxy)
            {
                dialog.DoModal();
            }
        }

        readonly List<IDialogProviderProxy> _modeless = new List<IDialogProviderProxy>();

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                _modeless.ForEach(p => p.Dispose());
                _dialogs.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
