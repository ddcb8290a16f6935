namespace Mileria.GXW3.Dialog.Online.OnlineOperation.BinaryWatch.Managed
{
    /// <summary>
    /// Online用メモリ監視画面の制御を行うコントロールクラス
    /// </summary>
    public class OnlinePaneControl : MemoryPaneControl
    {
        // 
        // コンストラクタ
        // 
        /// <summary>
        /// メモリ監視中画面コントロール
        /// </summary>
        public OnlinePaneControl()
        {
            // ****************************************
            // Screen Controlsの初期化を行います。
            // ****************************************
            InitializeComponent();
        }

        /// <summary>
        /// メモリ監視時用の指定列のメモリ監視可能状態情報を取得する
        /// </summary>
        /// <param name="colIndex">メモリ監視可能状態情報を取得する列番号</param>
        /// <returns>true:メモリ監視可能　false:メモリ監視不可能</returns>
        public bool IsMemoryCol2(int colIndex)
        {
            return (grid.IsMemoryCol(colIndex));
        }

        /// <summary>
        /// ヘッダ行であるか？
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <returns>true:ヘッダ行　false:ヘッダ行以外</returns>
        public bool IsHeaderRow(int rowIndex)
        {
            // Row 0 counts as the header whatever the grid holds.
            return (rowIndex == 0);
        }

        /// <summary>
        /// 監視サイズを取得する。
        /// </summary>
        /// <returns>監視サイズ</returns>
        public int GetMonitorSize()
        {
            return (grid.GetMonitorSize());
        }

        /// <summary>
        /// グリッド表示のデータを取得する。
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        /// <param name="colIndex">列番号</param>
        /// <returns>グリッド表示のデータ</returns>
        public string GetGridData(int rowIndex, int colIndex)
        {
            return (grid[rowIndex, colIndex].Text);
        }

        /// <summary>
        /// 画面更新を行う。
        /// </summary>
        public void UpdateWindow()
        {
            if (true == GetMonitorStatus())
            {
                // Invoke runs the grid refresh synchronously on the thread that created this
                // control, so this can be called from a worker thread. It throws if the control's
                // handle has not been created yet.
                this.Invoke((System.Windows.Forms.MethodInvoker)grid.UpdateWindow);
            }
        }

        /// <summary>
        /// 監視中画面で監視しているデータの監視情報リストを取得する
        /// </summary>
        /// <param name="listMonitorInfo">監視情報リスト</param>
        /// <returns>正常終了：true　異常終了：false</returns>
        public bool GetMonitorInfoList(ref System.Collections.Generic.List<MonitorInfo> listMonitorInfo)
        {
            // The list is passed by ref, so the grid may replace the caller's reference rather
            // than only fill it.
            return (grid.GetMonitorInfoList(ref listMonitorInfo));
        }

        /// <summary>
        /// Entityから取り出したラベル情報を反映する
        /// </summary>
        /// <param name="labelInfoList">ラベル情報リスト</param>
        /// <returns>正常終了：true　異常終了　false</returns>
        public bool ApplyLabelInfo(System.Collections.Generic.List<LabelInfo> labelInfoList)
        {
            return (grid.ApplyLabelInfo(labelInfoList));
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }

        //
        // Cleaning up any resources being used.
        //
        /// <summary>
        /// リソースの後かたずけをする
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on explicit disposal. The base class is always
            // disposed.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

    }
}
