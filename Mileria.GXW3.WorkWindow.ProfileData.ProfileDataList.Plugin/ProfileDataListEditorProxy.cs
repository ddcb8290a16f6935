// The profile data list's plug-in window (the first commit holds only its native plug-in view,
// part 045): the suite's main window opens it through DialogProvider from ChildFrame.config.
using System.Windows.Forms;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Editor;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileDataList.Plugin
{
    public class ProfileDataListEditorProxy : Form, IDialogProviderProxy
    {
        private readonly ProfileDataListControl m_Control = new ProfileDataListControl();

        /// <summary>
        /// Opened from the Window menu, with no navigation tree item selected: tree item 0, so each
        /// profile's parent folder in the tree counts as its user folder.
        /// </summary>
        public ProfileDataListEditorProxy()
        {
            Text = "ProfileDataList";
            m_Control.Dock = DockStyle.Fill;
            Controls.Add(m_Control);
            m_Control.Initialize(0);
        }
    }
}
