// Stand-in for Syncfusion Essential Grid's drag-and-drop pieces (not served by NuGet) that the device
// comment editor (021) builds on: the mouse controllers a grid keeps by name, the OLE data source
// controller a derived controller overrides, the data object consumers a drop goes through and the
// model's drag/drop events. Only the members the callers use. The stand-in grid does its own cell
// selection; a controller in the dispatcher gets the mouse when its HitTest claims the point.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;

namespace Syncfusion.Windows.Forms
{
    /// <summary>A mouse controller of a grid: it claims a point by HitTest and then gets the mouse.</summary>
    public interface IMouseController
    {
        string Name { get; }
        Cursor Cursor { get; }
        int HitTest(MouseEventArgs e, IMouseController controller);
        void MouseDown(MouseEventArgs e);
        void MouseMove(MouseEventArgs e);
        void MouseUp(MouseEventArgs e);
        void CancelMode();
    }

    /// <summary>The grid's mouse controllers, found by name.</summary>
    public class MouseControllerDispatcher
    {
        private readonly List<IMouseController> m_controllers = new List<IMouseController>();

        public IMouseController Find(string name)
        {
            return m_controllers.Find(c => c.Name == name);
        }

        public void Add(IMouseController controller)
        {
            m_controllers.Add(controller);
        }

        public void Remove(IMouseController controller)
        {
            m_controllers.Remove(controller);
        }

        /// <summary>The controller that claims the point most strongly (HitTest above 0); null when none does.</summary>
        public IMouseController HitTest(MouseEventArgs e)
        {
            IMouseController best = null;
            int bestHit = 0;
            foreach (IMouseController controller in m_controllers)
            {
                int hit = controller.HitTest(e, best);
                if (hit > bestHit)
                {
                    best = controller;
                    bestHit = hit;
                }
            }
            return best;
        }
    }

    /// <summary>A borderless top-most window that marks a screen area (the range being dragged).</summary>
    public class DragWindow : Form
    {
        public DragWindow()
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
        }

        protected override bool ShowWithoutActivation => true;

        public void ShowWindowTopMost()
        {
            TopMost = true;
            if (!Visible)
            {
                Show();
            }
        }
    }
}

namespace Syncfusion.Windows.Forms.Grid
{
    public enum GridDataFormats { Text = 1 }

    [Flags] public enum GridDataObjectConsumerOptions { None = 0, Text = 1 }

    [Flags] public enum GridQueryAcceptDataOptions { None = 0 }

    public enum GridRangeOptions { None = 0 }

    /// <summary>Takes a dropped or pasted data object into the grid.</summary>
    public interface IGridDataObjectConsumer
    {
        string Name { get; }
        bool QueryAcceptData(IDataObject dataObject, IGridDataObjectConsumer consumer, GridQueryAcceptDataOptions options);
        Size DetermineRowColCount(IDataObject dataObject);
        bool DropAtRowCol(IDataObject dataObject, int rowIndex, int colIndex);
    }

    /// <summary>Text data (tab-separated columns, one line a row) into the grid's cells.</summary>
    public class GridTextDataObjectConsumer : IGridDataObjectConsumer
    {
        public GridTextDataObjectConsumer(GridControlBase grid)
        {
            Grid = (GridControl)grid;
        }

        public GridControl Grid { get; }

        public string Name => "Text";

        public bool QueryAcceptData(IDataObject dataObject, IGridDataObjectConsumer consumer, GridQueryAcceptDataOptions options)
        {
            return dataObject != null && (dataObject.GetDataPresent(DataFormats.UnicodeText) || dataObject.GetDataPresent(DataFormats.Text));
        }

        public Size DetermineRowColCount(IDataObject dataObject)
        {
            string text = (dataObject?.GetData(DataFormats.UnicodeText) ?? dataObject?.GetData(DataFormats.Text)) as string;
            if (string.IsNullOrEmpty(text))
            {
                return Size.Empty;
            }
            string[] lines = text.TrimEnd('\r', '\n').Split('\n');
            return new Size(lines[0].Split('\t').Length, lines.Length);
        }

        public bool DropAtRowCol(IDataObject dataObject, int rowIndex, int colIndex)
        {
            GridOleDropAtRowColEventArgs args = new GridOleDropAtRowColEventArgs(dataObject, rowIndex, colIndex, false);
            Grid.Model.RaiseOleDropAtRowCol(args);
            return args.Handled && args.Result;
        }
    }

    public class GridQueryOleDataSourceDataEventArgs : EventArgs
    {
        public GridQueryOleDataSourceDataEventArgs(IDataObject dataObject)
        {
            DataObject = dataObject;
        }

        public IDataObject DataObject { get; }
        public int RowCount { get; set; }
        public int ColCount { get; set; }
        public int DragDropFlags { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GridQueryOleDataSourceDataEventHandler(object sender, GridQueryOleDataSourceDataEventArgs e);

    public class GridOleDropAtRowColEventArgs : EventArgs
    {
        public GridOleDropAtRowColEventArgs(IDataObject dataObject, int rowIndex, int colIndex, bool result)
        {
            DataObject = dataObject;
            RowIndex = rowIndex;
            ColIndex = colIndex;
            Result = result;
        }

        public IDataObject DataObject { get; }
        public int RowIndex { get; set; }
        public int ColIndex { get; set; }
        public bool Result { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void GridOleDropAtRowColEventHandler(object sender, GridOleDropAtRowColEventArgs e);

    public partial class GridModel
    {
        public event CancelEventHandler QueryDragDropMoveClearCells;
        public event GridOleDropAtRowColEventHandler OleDropAtRowCol;
        public event GridQueryOleDataSourceDataEventHandler QueryOleDataSourceData;

        /// <summary>Writes into read-only cells when set (a paste the grid itself makes).</summary>
        public bool IgnoreReadOnly { get; set; }

        public void RaiseOleDropAtRowCol(GridOleDropAtRowColEventArgs e) { OleDropAtRowCol?.Invoke(this, e); }

        public void RaiseQueryOleDataSourceData(GridQueryOleDataSourceDataEventArgs e) { QueryOleDataSourceData?.Invoke(this, e); }

        /// <summary>False when a handler cancels the clearing of the cells a move drag leaves.</summary>
        public bool RaiseQueryDragDropMoveClearCells()
        {
            CancelEventArgs e = new CancelEventArgs();
            QueryDragDropMoveClearCells?.Invoke(this, e);
            return !e.Cancel;
        }
    }

    public partial class GridControlBase
    {
        private MouseControllerDispatcher m_mouseControllerDispatcher;
        private List<IGridDataObjectConsumer> m_dataObjectConsumers;

        public MouseControllerDispatcher MouseControllerDispatcher => m_mouseControllerDispatcher ?? (m_mouseControllerDispatcher = new MouseControllerDispatcher());

        public GridDataObjectConsumerOptions DataObjectConsumerOptions { get; set; } = GridDataObjectConsumerOptions.Text;

        /// <summary>The consumers a drop or paste is offered to, registered by InitializeDataObjectConsumerOptions on first use.</summary>
        public IList<IGridDataObjectConsumer> DataObjectConsumers
        {
            get
            {
                if (m_dataObjectConsumers == null)
                {
                    m_dataObjectConsumers = new List<IGridDataObjectConsumer>();
                    InitializeDataObjectConsumerOptions();
                }
                return m_dataObjectConsumers;
            }
        }

        protected virtual void InitializeDataObjectConsumerOptions()
        {
            if ((DataObjectConsumerOptions & GridDataObjectConsumerOptions.Text) != 0)
            {
                RegisterDataObjectConsumer(new GridTextDataObjectConsumer(this));
            }
        }

        public void RegisterDataObjectConsumer(IGridDataObjectConsumer consumer)
        {
            if (m_dataObjectConsumers == null)
            {
                m_dataObjectConsumers = new List<IGridDataObjectConsumer>();
            }
            m_dataObjectConsumers.Add(consumer);
        }

    }

    public partial class GridControl
    {
        public bool PointToRowCol(Point pt, out int rowIndex, out int colIndex, int allowOutside)
        {
            return PointToRowCol(pt, out rowIndex, out colIndex);
        }

        public Rectangle RangeInfoToRectangle(GridRangeInfo range, GridRangeOptions options)
        {
            return RangeInfoToRectangle(range);
        }
    }

    /// <summary>
    /// The mouse controller that drags a selected range out of the grid as data: a derived
    /// controller claims the point by HitTest and handles the mouse; this base claims nothing itself.
    /// </summary>
    public class GridOleDataSourceMouseController : IMouseController
    {
        public GridOleDataSourceMouseController(GridControlBase grid)
        {
            Grid = (GridControl)grid;
        }

        /// <summary>The grid (every grid of the stand-in is a GridControl).</summary>
        public GridControl Grid { get; }

        public GridDataFormats DataFormats { get; private set; }

        public virtual string Name => "OleDataSource";

        public virtual Cursor Cursor => Cursors.Default;

        public void EnableOleDataSource(GridDataFormats formats)
        {
            DataFormats = formats;
        }

        public virtual int HitTest(MouseEventArgs e, IMouseController controller) { return 0; }

        public virtual void MouseDown(MouseEventArgs e) { }

        public virtual void MouseMove(MouseEventArgs e) { }

        public virtual void MouseUp(MouseEventArgs e) { }

        public virtual void CancelMode() { }
    }
}
