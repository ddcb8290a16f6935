/*
 * Shows stations as a single-row, read-only grid with a frozen header column followed by one
 * column per station, scrolling only horizontally. Each mouse press goes to two events first, so
 * subscribers can react and decide whether the grid's own mouse-down handling runs. Protocol setup
 * does nothing, and teardown disposes the columns and drops every subscriber.
 */
using Mileria.SOLNORIA.Common;
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Protocol.EIP
{
    public class MILALIAFigureView : SOLNORIAFigureView
    {
        public static readonly int FIGURE_COLUMN_WIDTHS = 90;
        public static readonly int FIGURE_ROW_HEIGHT    = 200;
        public MILALIAFigureView()
        {
            InitializeComponent();
        }
        public MILALIAFigureView(int iStationCnt) : base(iStationCnt)
        {
            InitializeComponent();
            // Using the cell back color makes the empty space right of the last column match the
            // cells.
            BackgroundColor = this.DefaultCellStyle.BackColor;
            BorderStyle = System.Windows.Forms.BorderStyle.None;
            CellBorderStyle = DataGridViewCellBorderStyle.None;
            ColumnHeadersVisible = false;
            MultiSelect = false;
            ReadOnly = true;
            RowHeadersVisible = false;
            ScrollBars = ScrollBars.Horizontal;
            SelectionMode = DataGridViewSelectionMode.CellSelect;
            TabStop = false;
            TabIndex = 0;
            DoubleBuffered = true;
            DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
            dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.BottomCenter;
            // Column 0 is the header, so with iStationCount at 4 there are five columns of 90
            // pixels, 450 in all.
            ColumnCount = iStationCount + 1;
            foreach (DataGridViewColumn c in Columns)
            {
                c.Width = FIGURE_COLUMN_WIDTHS;	// 列の幅
                // With NullValue null, empty cells draw nothing.
                c.DefaultCellStyle.NullValue = null;	// nullの代わりに表示する文字列
            }
            // Keeps the header column in view while the station columns scroll sideways.
            Columns[0].Frozen = true;	// ヘッダ列は固定表示
            RowTemplate.Height = FIGURE_ROW_HEIGHT;
            this.Rows.Add(1);
        }
        protected override uint InitializeForProtocol()
        {
            // No protocol setup is needed, so this reports success at once.
            return SOLNORIAReturnCode.SUCCESS;
        }
        protected override void TerminateForProtocol()
        {
            // Clearing both events releases the subscribers, so the torn-down view holds no
            // references to them.
            foreach (DataGridViewColumn c in Columns)
            { c.Dispose(); }
            m_OnMouseDownToStation = null;
            m_OnStationCellClicked = null;
        }
        /// <summary>
        /// マウスが押された
        /// </summary>
        /// <param name="e">マウスイベント情報</param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e)
        {
            // Station mouse-down subscribers run first, then cell-click subscribers, and only then
            // the grid's own handling.
            Action functionName = () =>
            {
                // Click時にステーション選択画面の入力内容チェックが反応するためのイベント
                if (m_OnMouseDownToStation != null)
                {
                    m_OnMouseDownToStation(e);
                }

                // Clickイベントに直接処理を記述せずに、Clickイベント内から各Protocol個別に準備してあるイベントを実行する
                if (m_OnStationCellClicked != null)
                {
                    // bExist starts false, and unless a cell-click subscriber sets it true, the
                    // base mouse-down is skipped; with no subscriber, the base always runs.
                    bool bExist = false;
                    m_OnStationCellClicked(e, ref bExist);
                    if (!bExist) { return; }
                }
                base.OnMouseDown(e);
            };

            // Any exception from a subscriber or the base handler is caught and dropped here, so a
            // press never throws out of this override.
            try
            {
                functionName();
            }
            catch
            {
            }
        }
        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // cFigureView
            // 
            this.Name = "cFigureView";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        protected override void Dispose(bool disposing)
        {
            // components is never assigned in this class, so only base.Dispose does work.
            if (disposing && (components != null))
            { components.Dispose(); }
            base.Dispose(disposing);
        }
        /***********************************
                イベント
         ************************************/
        private System.ComponentModel.IContainer components = null;
        private event Action<System.Windows.Forms.MouseEventArgs> m_OnMouseDownToStation;
        /// <summary>
        /// The public add and remove forward to a private event, so only this class can raise it.
        /// </summary>
        public event Action<System.Windows.Forms.MouseEventArgs> OnMouseDownToStation
        {
            add { m_OnMouseDownToStation += value; }
            remove { m_OnMouseDownToStation -= value; }
        }
        #region StationCellClickedEventHandler
        /// <summary>
        /// bExist is passed by reference so subscribers can report whether base handling should
        /// continue.
        /// </summary>
        public delegate void StationCellClickedEventHandler(System.Windows.Forms.MouseEventArgs e, ref bool bExist);	// デリゲート
        private event StationCellClickedEventHandler m_OnStationCellClicked;
        public event StationCellClickedEventHandler OnStationCellClicked
        {
            add{ m_OnStationCellClicked += value; }
            remove{ m_OnStationCellClicked -= value; }
        }
        #endregion
        #endregion
    }
}
