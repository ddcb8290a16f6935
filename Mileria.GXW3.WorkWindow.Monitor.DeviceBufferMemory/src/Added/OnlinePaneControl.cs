using System.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// The monitor's pane: the online filter strip on top and the online grid below (written from
    /// its caller, the online controller, after the binary watch's (010) online pane).
    /// </summary>
    public class OnlinePaneControl : MemoryPaneControl
    {
        /// <summary>The filter strip (device name, radix, monitor status).</summary>
        protected OnlineFilterControl filter;

        private OnlineGridControl OnlineGrid { get { return (OnlineGridControl)grid; } }

        public OnlinePaneControl()
        {
            SuspendLayout();
            grid = new OnlineGridControl();
            grid.Dock = DockStyle.Fill;
            grid.Name = "grid";
            // No rows until the controller's device gives them (as 010's pane designer sets it).
            grid.RowCount = 0;
            filter = new OnlineFilterControl();
            filter.Dock = DockStyle.Top;
            filter.Name = "filter";
            // The filter is added after the grid, so it takes the top strip and the grid the rest.
            Controls.Add(grid);
            Controls.Add(filter);
            ResumeLayout(true);
        }

        public override bool InitializeEditor(MemoryController controller)
        {
            // The grid maps its cells by this pane's display type, set before the grid starts (as
            // the device memory editor's (245) pane does): the one saved in the project's monitor
            // data, which the filter copies to the window's pass (CopyDisplayType), taken first.
            OnlineDataAdapter online = controller.DataAdapter as OnlineDataAdapter;
            if (online != null)
            {
                online.CopyDisplayType(PaneNo);
            }
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData dispType;
            controller.DataAdapter.GetDisplayType(PaneNo, out dispType);
            grid.Mapper = new OnlineCellDeviceMapper(dispType, grid.Mapper);
            if (!base.InitializeEditor(controller))
            {
                return false;
            }
            filter.PaneNo = PaneNo;
            filter.grid = OnlineGrid;
            return filter.InitializeEditor(controller);
        }

        public bool IsTCDevice
        {
            get { return GetDeviceInfo().IsTCDevice; }
        }

        public bool IsMemoryCol2(int colIndex)
        {
            return grid.IsMemoryCol(colIndex);
        }

        /// <summary>Row 0 is the header whatever the grid holds.</summary>
        public bool IsHeaderRow(int rowIndex)
        {
            return rowIndex == 0;
        }

        public int GetMonitorSize()
        {
            return OnlineGrid.GetMonitorSize();
        }

        public string CreateTopDeviceName()
        {
            return OnlineGrid.CreateTopDeviceName();
        }

        public void StartMonitor()
        {
            filter.StartMonitor();
        }

        public void StopMonitor()
        {
            filter.StopMonitor();
        }

        /// <summary>Updates the filter's monitor status display.</summary>
        public void ApplyMonitorButtion()
        {
            filter.ApplyMonitorButton();
        }

        public void UpdateWindow()
        {
            OnlineGrid.UpdateWindow();
        }
    }
}
