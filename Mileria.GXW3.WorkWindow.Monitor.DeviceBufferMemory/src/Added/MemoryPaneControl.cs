using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// One pane of the device/buffer memory monitor: its memory grid (written from its callers, the
    /// controllers, after the binary watch's (010) pane of the same shape; the first commit holds
    /// no pane of this part). The grid's derived pane supplies the grid and its filter strip.
    /// </summary>
    public class MemoryPaneControl : UserControl
    {
        /// <summary>The controller, given by InitializeEditor.</summary>
        protected MemoryController Controller;

        /// <summary>The pane's memory grid.</summary>
        protected MemoryGridControl grid;

        /// <summary>Pane number (the controller's display type and filter are kept per pane).</summary>
        public int PaneNo { get; set; }

        public virtual bool InitializeEditor(MemoryController controller)
        {
            Controller = controller;
            return grid.InitializeEditor(controller);
        }

        public void RefreshMemoryData(bool reload = true)
        {
            grid.RefreshMemoryData(reload);
        }

        /// <summary>Ends an edit in progress in the current cell.</summary>
        public void EndEdit()
        {
            grid.CurrentCell.EndEdit();
        }

        /// <summary>
        /// The display format dialog (the device memory editor's, 245): shown with the pane's format,
        /// which is stored when it returns OK.
        /// </summary>
        public void ShowDisplayTypeDialog()
        {
            DisplayTypeData dispType;
            if (!Controller.DataAdapter.GetDisplayType(PaneNo, out dispType))
            {
                return;
            }
            using (DisplayTypeDialog dialog = new DisplayTypeDialog())
            {
                dialog.InitializeSetting(new System.Func<GXW3StringID, string>(Controller.DataAdapter.GetString), GetDeviceInfo());
                dialog.DisplayType = dispType;
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    Controller.DataAdapter.SetDisplayType(PaneNo, dialog.DisplayType);
                }
            }
        }

        public DeviceInfo GetDeviceInfo()
        {
            return grid.DeviceInfo;
        }

        public int GetCurrentCol()
        {
            return grid.CurrentCell.ColIndex;
        }

        public DeviceMemoryData CreateMemoryData(int rowIndex, int colIndex)
        {
            return grid.CreateMemoryData(rowIndex, colIndex);
        }

        public DeviceSet CreateDevie(int rowIndex, int colIndex)
        {
            return grid.CreateDevice(rowIndex, colIndex);
        }

        public bool EditSelectAll()
        {
            return grid.EditSelectAll();
        }

        /// <summary>Copying reads the grid's selection only, so it is allowed on any pane.</summary>
        public bool CanEditCopy()
        {
            return true;
        }

        public bool EditCopy()
        {
            return grid.CutPaste.Copy();
        }

        // The monitor's grid holds values read from the controller: they change only through the
        // value input dialog, so clear, cut, paste, undo and redo have nothing to act on.
        public bool CanEditClear() { return false; }
        public bool EditClear() { return false; }
        public bool CanEditCut() { return false; }
        public bool EditCut() { return false; }
        public bool CanEditPaste() { return false; }
        public bool EditPaste() { return false; }
        public bool CanEditUndo() { return false; }
        public bool EditUndo() { return false; }
        public bool CanEditRedo() { return false; }
        public bool EditRedo() { return false; }
    }
}
