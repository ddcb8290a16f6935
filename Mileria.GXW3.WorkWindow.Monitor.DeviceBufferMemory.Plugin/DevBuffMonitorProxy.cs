// The device/buffer memory monitor's plug-in window (the first commit holds its panes' parts, part
// 031, but no window that hosts them): the suite's main window opens it through DialogProvider from
// ChildFrame.config. It monitors through the open project's first monitor window pass (its pane
// settings and the values read); with no project (or no such pass) open, the frame stays empty.
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory;
using WindowControlTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.Types;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory.Plugin
{
    public class DevBuffMonitorProxy : Form, IDialogProviderProxy
    {
        private OnlineController m_Controller;

        /// <summary>The monitor's pane (null while no pass is open or it can't start).</summary>
        public OnlinePaneControl Pane { get; private set; }

        public DevBuffMonitorProxy()
        {
            Text = "DeviceBufferMemory";
            ClientSize = new System.Drawing.Size(900, 560);

            IElement pass;
            using (EntityProvider provider = new EntityProvider())
            {
                pass = provider.FindFirstElement(WindowControlTypes.DevBuffMonitor, "Project");
            }
            if (pass == null)
            {
                return;
            }
            m_Controller = new OnlineController(pass.Id);
            OnlinePaneControl pane = new OnlinePaneControl { Dock = DockStyle.Fill, PaneNo = 0 };
            m_Controller.MemoryPaneControlList = new List<MemoryPaneControl> { pane };
            // A pane that can't start (no grid font in the user's colour/font settings) is not shown.
            if (pane.InitializeEditor(m_Controller))
            {
                Pane = pane;
                Controls.Add(Pane);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && m_Controller != null)
            {
                m_Controller.Dispose();
                m_Controller = null;
            }
            base.Dispose(disposing);
        }
    }
}
