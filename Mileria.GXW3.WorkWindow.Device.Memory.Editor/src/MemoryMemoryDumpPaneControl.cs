/*
 * Pane for the memory dump view that pairs a MemoryDumpGridControl with a MemoryDumpFilterControl,
 * both created in SetGridAndFilterInstance. InitializeEditor stores the controller and builds the
 * cell mapper from this pane's display type. It then initializes the grid and the filter in turn,
 * stopping at the first failure. Edit commands try the filter first and fall back to the grid.
 * IsReadonlyDevice always returns true, so the grid can serve copy but never cut, paste or
 * select-all. Undo and redo are always unavailable.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    public class MemoryMemoryDumpPaneControl : MemoryPaneControl
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MemoryMemoryDumpPaneControl()
        {
        }

        /// <summary>
        /// 編集画面の初期化
        /// </summary>
        /// <param name="controller"></param>
        /// <returns></returns>
        public override bool InitializeEditor(MemoryController controller)
        {
            bool ret = false;

            this.Controller = controller;
            
            DisplayTypeData paneData;
            // The pane's display type is read from the data adapter by PaneNo and shapes the new
            // cell mapper.
            Controller.DataAdapter.GetDisplayType(PaneNo, out paneData);

            // CreateCellDeviceMapper hands the grid's current Mapper to the new mapper before this
            // assignment replaces it.
            grid.Mapper = CreateCellDeviceMapper(paneData);

            // The grid is initialized first, and a failure returns false before the filter is
            // linked to the grid or initialized.
            ret = grid.InitializeEditor(controller);
            if (!ret)
            {
                return ret;
            }

            filter.PaneNo = PaneNo;
            // The filter gets this pane's number and grid before its own initialization.
            filter.grid = (MemoryDumpGridControl)(object)grid;
            ret = filter.InitializeEditor(controller);
            if (!ret)
            {
                return ret;
            }

            if (Enabled)
            {
                // Only an enabled pane subscribes to display-type updates.
                Controller.UpdateDispTypeEventHandler += new EventHandler<PaneEventArgs>(OnUpdateDispType);
            }
            return ret;
        }

        /// <summary>
        /// ほかのコントロールからコピーしてきます。
        /// </summary>
        /// <param name="src"></param>
        public override void Copy(MemoryPaneControl src)
        {
            // Layout is suspended while the filter and display type are copied, and
            // ResumeLayout(true) applies the pending layout at the end.
            this.SuspendLayout();

            // src must be a MemoryMemoryDumpPaneControl; any other pane type throws
            // InvalidCastException.
            filter.Copy(((MemoryMemoryDumpPaneControl)(object)src).filter);
            
            DisplayTypeData srcDisplayType;
            Controller.DataAdapter.GetDisplayType(src.PaneNo, out srcDisplayType);
            // The display type is copied through the data adapter from the source pane's number to
            // this pane's number.
            Controller.DataAdapter.SetDisplayType(PaneNo, srcDisplayType); 

            this.ResumeLayout(true);
        }

        /// <summary>
        /// 消去操作の有無を取得する。
        /// </summary>
        /// <returns></returns>
        public override bool CanEditClear()
        {
            return filter.CanEditClear();
        }

        /// <summary>
        /// 消去操作実行
        /// </summary>
        /// <returns></returns>
        public override bool EditClear()
        {
            // Availability is checked first, so false is returned without calling EditClear when
            // the filter cannot clear.
            return (filter.CanEditClear() && filter.EditClear());
        }

        /// <summary>
        /// コピー操作の有無を取得する。
        /// </summary>
        /// <returns></returns>
        public override bool CanEditCopy()
        {
            return (filter.CanEditCopy() || grid.CanEditCopy());
        }

        /// <summary>
        /// コピー操作実行
        /// </summary>
        /// <returns></returns>
        public override bool EditCopy()
        {
            // The filter takes precedence, and the grid copies only when the filter has nothing to
            // copy.
            if (filter.CanEditCopy())
            {
                return filter.EditCopy();
            }
            else
            {
                return (grid.CanEditCopy() && grid.EditCopy());
            }
        }

        /// <summary>
        /// 切り取り操作の有無を取得する。
        /// </summary>
        /// <returns></returns>
        public override bool CanEditCut()
        {
            // Because IsReadonlyDevice returns true, the grid branch is always false and cut
            // depends only on the filter.
            return (filter.CanEditCut() || (!IsReadonlyDevice() && grid.CanEditCut()));
        }

        /// <summary>
        /// 切り取り操作実行
        /// </summary>
        /// <returns></returns>
        public override bool EditCut()
        {
            if (filter.CanEditCut())
            {
                return filter.EditCut();
            }
            else
            {
                return (!IsReadonlyDevice() && grid.CanEditCut() && grid.EditCut());
            }
        }

        /// <summary>
        /// 貼り付け操作の有無を取得する。
        /// </summary>
        /// <returns></returns>
        public override bool CanEditPaste()
        {
            // As with cut, paste is available here only through the filter.
            return (filter.CanEditPaste() || (!IsReadonlyDevice() && grid.CanEditPaste()));
        }

        /// <summary>
        /// 貼り付け操作実行
        /// </summary>
        /// <returns></returns>
        public override bool EditPaste()
        {
            if (filter.CanEditPaste())
            {
                return filter.EditPaste();
            }
            else
            {
                return (!IsReadonlyDevice() && grid.CanEditPaste() && grid.EditPaste());
            }
        }

        /// <summary>
        /// ユーザーが編集できないデバイスであるか。
        /// true : 編集できない
        /// false: 編集できる
        /// </summary>
        /// <returns></returns>
        protected override bool IsReadonlyDevice()
        {
            // Marks the dump pane as not editable, which blocks grid cut, paste and select-all.
            return true;
        }

        /// <summary>
        /// セルデバイスマップを生成します。
        /// </summary>
        /// <param name="displayType"></param>
        /// <returns></returns>
        protected override CellDeviceMapper CreateCellDeviceMapper(DisplayTypeData displayType)
        {
            return new MemoryDumpCellDeviceMapper(displayType, grid.Mapper);
        }

        /// <summary>
        /// すべて選択する前に実行できる操作はあるか。
        /// </summary>
        /// <returns></returns>
        public override bool EditSelectAll()
        {
            // If the filter does not handle select-all, the read-only check below returns false
            // and the grid is never reached.
            if (filter.EditSelectAll())
            {
                return true;
            }

            if (IsReadonlyDevice())
            {
                return false;
            }

            return grid.EditSelectAll();
        }

        public override bool CanEditUndo()
        {
            return false;
        }
        public override bool EditUndo()
        {
            return false;
        }

        /// <summary>
        /// 再実行
        /// </summary>
        /// <returns></returns>
        public override bool CanEditRedo()
        {
            return false;
        }
        public override bool EditRedo()
        {
            return false;
        }

        /// <summary>
        /// コントロールのインスタンス生成
        /// </summary>
        protected override void SetGridAndFilterInstance()
        {
            // The grid is constructed with the pane's components container.
            this.grid = new MemoryDumpGridControl(this.components);
            this.filter = new MemoryDumpFilterControl();
        }

        /// <summary>
        /// フィルターコントロールの初期化
        /// </summary>
        protected override void InitializeComponentFilter()
        {
            this.filter.Dock = System.Windows.Forms.DockStyle.Top;
            this.filter.Location = new System.Drawing.Point(0, 0);
            this.filter.Name = "filter";
            // PaneNo starts at 0 and InitializeEditor later overwrites it with the pane's own
            // number.
            this.filter.PaneNo = 0;
            this.filter.Size = new System.Drawing.Size(834, 42);
            this.filter.TabIndex = 0;
            this.Controls.Add(filter);
        }
    }
}
