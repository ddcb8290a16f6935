// The PVD windows' plug-in window (240, 241, 242; the first commit holds only the native plug-in
// views of part 045): the suite's main window opens each through DialogProvider from
// ChildFrame.config. It starts its editor on the open project's element of its kind, from that
// element's navigation tree item, as the plug-in view does; with no project (or no such element)
// open, or when the editor can't start, the editor's frame stays empty.
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.ServiceBus.Managed.Dialog;
using TreeTypes = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.Types;

namespace Mileria.GXW3.WorkWindow.PVDParameter.Common
{
    public abstract class PVDEditorPluginWindow : Form, IDialogProviderProxy
    {
        /// <param name="find">The element whose tree item opens the window, found under the project root, or null.</param>
        /// <param name="dataOf">The element the editor edits, its top element too, for the one found (or null).</param>
        protected PVDEditorPluginWindow(PVDEditorControl editor, string text, Func<IElement, IElement> find, Func<IElement, IElement> dataOf)
        {
            Text = text;
            editor.Dock = DockStyle.Fill;
            Controls.Add(editor);

            IElement data = null;
            ulong item = 0;
            using (EntityProvider provider = new EntityProvider())
            {
                IElement project = provider.FindRoot("Project");
                IElement found = project == null ? null : find(project);
                data = found == null ? null : dataOf(found);
                IProjectAndTreeViewBridge bridge = project == null ? null : project.FindFirstDescendant(TreeTypes.ProjectAndTreeViewBridge) as IProjectAndTreeViewBridge;
                item = (data == null || bridge == null) ? 0 : bridge.GetTreeViewElementId(found.Id);
            }
            if (item != 0)
            {
                try
                {
                    Initialized = editor.Initialize(data.Id, item, item, data.Id);
                }
                catch (System.Exception)
                {
                    Initialized = false;
                }
            }
        }

        /// <summary>True when the editor started on the open project's element.</summary>
        public bool Initialized { get; private set; }
    }
}
