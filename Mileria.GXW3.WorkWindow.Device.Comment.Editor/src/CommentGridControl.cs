/*
 * Shows the comments of one device code set in a virtual grid: a frozen toggle column and
 * device-name column, then one column per editable comment number. Rows are computed on every
 * query from m_deviceInfo, from the registered list, or from the two sorted lists m_usedDeviceDic
 * and m_visibleBitDic, whose values are row positions. Cell text is read through m_dataAdapter.
 * Edits, paste, clear and drag fills go back to it as CommentData batches. Initialize must run
 * before InitializeEditor and ApplyDeviceInfo, and every change to the lists or display modes must
 * end in ClearRowCache.
 */
#pragma warning disable 1591

using System.Collections.Generic;
using System.Linq;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor {
    /// <summary>
    /// コメントエディターのメイングリッド
    /// </summary>
    public class CommentGridControl : BaseGridControl {

        #region [ フィールド ]

        /// <summary>読み取り専用かどうか</summary>
        private bool m_isReadOnly = false;
        /// <summary>ラベル入力最大文字長</summary>
        protected int m_cmtLength = 0;
        /// <summary>メインコメントの設定</summary>
        protected Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentInfo m_multicommentSetting = null;
        /// <summary>デバイスコードの情報</summary>
        private DeviceInfo m_deviceInfo = null;
        /// <summary>複数行コメントの現在の表示・編集状態情報</summary>
        private System.Collections.Generic.Dictionary<string, MultiLineCellValue> m_multiLineCellDictionary = null;
        /// <summary>複数行コメントのデフォルト表示・編集状態情報</summary>
        private MultiLineCellValue.MultiLineType m_defaulMultiLineType;
        /// <summary>データのあるデバイス情報</summary>
        private System.Collections.Generic.SortedList<ulong, long> m_usedDeviceDic = null;
        /// <summary>ビットのあるデバイス情報</summary>
        private System.Collections.Generic.SortedList<ulong, long> m_visibleBitDic = null;
        /// <summary>先頭のデータ行</summary>
        const int DeviceNoZeroRowCnt = 1;
        /// <summary>行数 (登録済みの場合は登録済みの数)</summary>
        private int m_rowCount;
        
        /// <summary>登録済みデバイスの一覧</summary>
        private System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet> m_registerdDeviceList = null;

        /// <summary>表示デバイス状態</summary>
        private VisibleStatus m_visibleDeviceStatus = VisibleStatus.All;

        /// <summary>登録済みかどうか</summary>
        private bool m_isRegisterdComment = false;

        /// <summary>ビットコメントを表示するかどうか</summary>
        private bool m_isShowBitComment = false;

        /// <summary>編集途中のコメントかどうか</summary>
        private bool m_isIncompleteComment = false;

        /// <summary>ドラッグオーバー／ドラッグドロップ結果</summary>
        private System.Windows.Forms.DragDropEffects m_dropEffect = System.Windows.Forms.DragDropEffects.None;
        /// <summary>ドラッグオーバー判定</summary>
        private bool m_bDragOver = false;

        /// <summary>上方向/下方向スクロール時、セル全てをサイズオーバー設定した時に参照するフラグ</summary>
        private bool m_bAllSetRowCellSizeOverDone = false;

        /// <summary>FXサーボデバイス情報(U0用)</summary>
        private DeviceInfo DeviceInfoU = null;

        /// <summary>保存した選択デバイスの一覧</summary>
        private System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> m_selectedDeviceList = null;

        /// <summary>デバイス/ビット行数計算用のキャッシュ</summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet devNoSetCache = null;

        /// <summary>必要なデザイナー変数です。</summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>行番号の展開状態画像リスト</summary>
        protected System.Windows.Forms.ImageList imageList1;

        #endregion

        #region [ プロパティ ]

        /// <summary>
        /// 複数行コメントの現在の表示・編集状態情報を取得または設定します。
        /// </summary>
        /// <value>複数行コメントの現在の表示・編集状態情報</value>
        public System.Collections.IDictionary MultiLineCellDictionary {
            // Returns the live dictionary, not a copy. A caller that edits it changes the grid's
            // line modes directly; only the setter makes a copy.
            get { return m_multiLineCellDictionary; }
            set {
                // Each entry is copied with only its line mode, so later changes to the grid do
                // not reach the caller's dictionary. The forced resize makes every copied row
                // re-measure on its next layout.
                System.Collections.Generic.Dictionary<string, MultiLineCellValue> dictionary = value as System.Collections.Generic.Dictionary<string, MultiLineCellValue>;
                // A value that is not exactly a Dictionary<string, MultiLineCellValue>, including
                // null, is ignored, and the current line modes stay as they are.
                if (dictionary != null) {
                    m_multiLineCellDictionary = new System.Collections.Generic.Dictionary<string, MultiLineCellValue>();
                    foreach (System.Collections.Generic.KeyValuePair<string, MultiLineCellValue> kvp in dictionary) {
                        MultiLineCellValue cellValue = new MultiLineCellValue(kvp.Value.multiLine);
                        m_multiLineCellDictionary.Add(kvp.Key, cellValue);
                    }
                    SetAllForceResizeFlag(m_multiLineCellDictionary);
                }
            }
        }

        /// <summary>
        /// 複数行コメントのデフォルト表示・編集状態が複数行の場合はtrue
        /// </summary>
        /// <value>複数行コメント(複数行表示・編集)のデフォルト状態情報</value>
        public bool IsMultiLineType {
            get {
                // The default decides the mode a row gets when it first overflows in
                // SetRowCellSizeForOver. Rows already in the dictionary keep their own mode.
                if (MultiLineCellValue.MultiLineType.Multi == m_defaulMultiLineType) {
                    return true;
                }
                return false;
            }

            set {
                // The setter changes only the default. Unlike DisplayCommentMulti and
                // DisplayCommentSingle, it neither clears the per-row states nor re-measures
                // anything.
                m_defaulMultiLineType = MultiLineCellValue.MultiLineType.Single;
                if (value) {
                    m_defaulMultiLineType = MultiLineCellValue.MultiLineType.Multi;
                }
            }
        }

        /// <summary>
        /// ビットのあるデバイス情報を取得または設定します。
        /// </summary>
        /// <value>ビットのあるデバイス情報</value>
        public System.Collections.Generic.SortedList<ulong, long> VisibleBitDic {
            get { return m_visibleBitDic; }
            set {
                // Replacing the list clears neither the row cache nor the stored positions. The
                // values in the new list are used as row positions as they stand.
                if (value != m_visibleBitDic) {
                    m_visibleBitDic = value;
                }
            }
        }

        /// <summary>
        /// 編集中かどうかを取得します。
        /// </summary>
        /// <value>編集中かどうかを示す値</value>
        public bool IsEditing {
            get {
                // With no current cell, as before the grid has any rows, the grid counts as not
                // editing.
                if (null == CurrentCell) {
                    return false;
                }
                return CurrentCell.IsEditing;
            }
        }

        /// <summary>
        /// コメントエディターで表示しているデバイスBITかどうかを取得します。
        /// </summary>
        /// <value>デバイスBITかどうかを示す値</value>
        public bool IsBitIndex {
            get {
                // Until ApplyDeviceInfo sets a device, the grid reports a non-bit device.
                if (null == m_deviceInfo) {
                    return false;
                }
                return m_deviceInfo.IsBitIndex;
            }
        }

        public string DeviceType {
            get {
                // m_deviceInfo is read without a null test, so this property is only valid once
                // ApplyDeviceInfo has set a device.
                return m_dataAdapter.GetDeviceType(m_deviceInfo.Device.CodeSet);
            }
        }

        /// <summary>
        /// カラムの幅一覧（フォントサイズ100%時）を取得または設定します。
        /// </summary>
        /// <value>カラムの幅一覧</value>
        /// <remarks>
        /// フォントサイズ変更時にカラム幅の調整を行う際、改めてカラム幅をフォントサイズ100%に戻したサイズに変更するために使用します。
        /// </remarks>
        public System.Collections.Generic.List<int> ColumnWidthList { get; set; }

        /// <summary>
        /// 表示デバイス状態を取得または設定します。
        /// </summary>
        /// <value>表示デバイス状態</value>
        public VisibleStatus VisibleDeviceStatus {
            get { return m_visibleDeviceStatus; }
            set {
                bool changed = false;
                try {
                    // Changing the filter rebuilds the used-device list. Under All it stays empty
                    // because every device is shown, and the row positions are then recomputed.
                    if (value != m_visibleDeviceStatus) {
                        // The field is written first because ResetUsedDeviceDicAndVisibleBitDic
                        // and the row conversions read VisibleDeviceStatus. The designer assigns
                        // All, which equals the initial value, so this block does not run before
                        // Initialize creates the lists.
                        m_visibleDeviceStatus = value;
                        changed = true;

                        // Under All the list stays empty. Every filter test elsewhere then falls
                        // through to the plain device arithmetic.
                        m_usedDeviceDic.Clear();
                        if (VisibleStatus.All != value) {
                            // Each used device is added with position 0 as a placeholder, and
                            // ResetUsedDeviceDicAndVisibleBitDic below writes the real rows. A
                            // filter other than All therefore needs m_deviceInfo to be set.
                            System.Collections.Generic.HashSet<ulong> useDevList = m_dataAdapter.GenerateUsedDeviceList(m_deviceInfo.Device.CodeSet);
                            foreach (ulong useDev in useDevList) {
                                m_usedDeviceDic.Add(useDev, 0);
                            }
                        }

                        ResetUsedDeviceDicAndVisibleBitDic();
                    }
                } finally {
                    if (changed) {
                        // Clearing in finally drops the row cache even when the adapter call
                        // throws after the status has changed, so no stale row mapping survives.
                        ClearRowCache();
                    }
                }
            }
        }

        /// <summary>
        /// 登録済みかどうかを取得または設定します。
        /// </summary>
        /// <value>登録済みかどうかを示す値</value>
        public bool IsRegisterdComment {
            get { return m_isRegisterdComment; }
            set {
                bool changed = false;
                try {
                    if (m_isRegisterdComment != value) {
                        // Only the flag changes. The registered list and m_rowCount are rebuilt by
                        // the next RefreshCommentData with reload, and until then GetRowCount uses
                        // the old m_rowCount.
                        m_isRegisterdComment = value;
                        changed = true;
                    }
                } finally {
                    if (changed) {
                        ClearRowCache();
                    }
                }
            }
        }

        /// <summary>
        /// ビットコメントを表示するかどうかを取得または設定します。
        /// </summary>
        /// <value>ビットコメントを表示するかどうかを示す値</value>
        public bool IsShowBitComment {
            get { return m_isShowBitComment; }
            set {
                bool changed = false;
                try {
                    if (m_isShowBitComment != value) {
                        m_isShowBitComment = value;
                        changed = true;
                    }
                    // Any change to the bit mode also drops every expand entry, because the
                    // meaning of an entry flips with IsShowBitComment. The row cache is then
                    // cleared even when the value did not change.
                    if (null != m_visibleBitDic) {
                        // Clearing returns every device to the new default: all expanded when bit
                        // comments are shown, all collapsed when they are hidden.
                        m_visibleBitDic.Clear();
                        changed = true;
                    }
                } finally {
                    if (changed) {
                        ClearRowCache();
                    }
                }
            }
        }

        /// <summary>
        /// 編集途中のコメントかどうかを取得または設定します。
        /// </summary>
        /// <value>編集途中のコメントかどうかを示す値</value>
        public bool IsIncompleteComment {
            get { return m_isIncompleteComment; }
            set {
                bool changed = false;
                try {
                    if (m_isIncompleteComment != value) {
                        // Like IsRegisterdComment, this only marks the mode. When both flags are
                        // set, RefreshCommentData builds the registered list and ignores the
                        // incomplete one.
                        m_isIncompleteComment = value;
                        changed = true;
                    }
                } finally {
                    if (changed) {
                        ClearRowCache();
                    }
                }
            }
        }
        #endregion

        /// <summary>デバイス/ビット行数計算用のキャッシュをクリアする。</summary>
        private void ClearRowCache() {
            // long.MaxValue cannot be a row, so neither the same-row nor the next-row test in
            // CreateDeviceNoSetFromCache can match until a lookup stores a new row.
            rowIndexCache = long.MaxValue;
            // With the cached DeviceNoSet gone, CreateDeviceNoSet falls back to CnvToDeviceNo and
            // CnvToDeviceBitNo, which read the current lists.
            devNoSetCache = null;
        }

        #region [ イベント ]

        /// <summary>
        /// 右クリックの完了時に発生するイベント
        /// </summary>
        public event System.EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler = delegate { };

        #endregion

        #region [ コンストラクタ ]

        /// <summary>デバイス/ビット行数計算用のキャッシュ</summary>
        private long rowIndexCache = long.MaxValue;

        /// <summary>
        ///  初期化/コンストラクタ
        /// </summary>
        public CommentGridControl()
            : base() {
            this.InitializeComponent();
            // The designer code fills ColWidthEntries, so the width list can only be built after
            // InitializeComponent.
            this.InitializeColumnWidthList();
        }

        /// <summary>
        ///  初期化/コンストラクタ
        /// </summary>
        /// <param name="container">コンテナオブジェクト</param>
        public CommentGridControl(System.ComponentModel.IContainer container)
            : base(container) {
            // The control joins the container before the designer code runs, so disposing the
            // container also disposes this control.
            container.Add(this);
            this.InitializeComponent();
            this.InitializeColumnWidthList();
        }

        /// <summary>
        /// カラム幅一覧の初期化
        /// </summary>
        private void InitializeColumnWidthList() {
            // Index means the grid column for the header columns and the virtual column, Comment
            // plus the comment number, for comments. Widths are stored as at 100% font size and
            // rescaled by ReloadMulticommentSettings and SetColSize.
            this.ColumnWidthList = new System.Collections.Generic.List<int>();
            foreach (Syncfusion.Windows.Forms.Grid.GridColWidth width in this.ColWidthEntries) {
                // Missing indexes are padded with 0. With designer entries for columns 1 to 19 the
                // list has 20 items, and item 0 stays 0.
                while (this.ColumnWidthList.Count <= width.ColIndex) {
                    this.ColumnWidthList.Add(0);
                }
                this.ColumnWidthList[width.ColIndex] = width.Width;
            }
        }

        #endregion

        #region [ 初期化 ]

        /// <summary>
        /// グリッドを初期化します。
        /// </summary>
        public override void Initialize() {

            // The first data cell is the first comment column in row 1, right of the frozen header
            // columns.
            DataStartCell = new System.Drawing.Point(3, 1);
            // Starts with a single comment column. ReloadMulticommentSettings widens the grid once
            // the adapter's comment settings are known.
            ColCount = (int)ColTypeIndex.Comment;

            // These names are the CellType strings the Query*CellInfo handlers assign, so renaming
            // one needs both places changed.
            CellModels["RowHeaderMultiline"] = new RowHeaderMultilineModel(Model);
            CellModels["RowHeaderDeviceName"] = new RowHeaderDeviceNameModel(Model);
            CellModels["RowEditComment"] = new RowEditCommentModel(Model);
            CellModels["ColHeaderEditComment"] = new ColHeaderEditCommentModel(Model);

            // One header row. The columns up to the device name are frozen, so the toggle and the
            // device name stay visible during horizontal scrolling.
            Model.Cols.HeaderCount = 1;
            Model.Cols.FrozenCount = (int)ColTypeIndex.HeaderDeviceName;

            // A new dictionary drops any line modes set before initialization.
            m_multiLineCellDictionary = new System.Collections.Generic.Dictionary<string, MultiLineCellValue>();
            bool changed = false;
            try {
                // Both dictionaries are created here, so property setters called from the designer
                // code before this point must tolerate a null m_visibleBitDic.
                m_visibleBitDic = new System.Collections.Generic.SortedList<ulong, long>();
                changed = true;
                m_usedDeviceDic = new System.Collections.Generic.SortedList<ulong, long>();
            } finally {
                if (changed) {
                    ClearRowCache();
                }
            }

            base.Initialize();

            // ドロップ/ドラッグ対応受け入れ準備
            this.AllowDrop = true;
            // OleDataSourceがあるとドラグ開始不可なので念のため外しておく
            Syncfusion.Windows.Forms.IMouseController cntl = this.MouseControllerDispatcher.Find("OleDataSource");
            if (null != cntl) {
                this.MouseControllerDispatcher.Remove(cntl);
            }
            cntl = new CommentGridMouseController(this);
            this.MouseControllerDispatcher.Add(cntl);
            // Dropped and pasted data is consumed as text only, matching the text that EditCopy
            // and Model_QueryOleDataSourceData produce.
            DataObjectConsumerOptions = Syncfusion.Windows.Forms.Grid.GridDataObjectConsumerOptions.Text;

            // ツールチップにセル内容が全て表示されているときはツールチップを表示しない
            this.ActivateToolTip += new Syncfusion.Windows.Forms.Grid.GridActivateToolTipEventHandler(CommentGridControl_ActivateToolTip);

            // ドラッグ＆ドロップでセル値を移動した時に移動元クリア操作を省略
            Model.Options.DragDropDropTargetFlags |= (Syncfusion.Windows.Forms.Grid.GridDragDropTargetFlags.ReplaceCells | Syncfusion.Windows.Forms.Grid.GridDragDropTargetFlags.IncludeCutOptions);
            // After a drag move the grid's own clear of the source is replaced by EditClear
            // through the adapter; see Model_QueryDragDropMoveClearCells.
            Model.QueryDragDropMoveClearCells += new System.ComponentModel.CancelEventHandler(this.Model_QueryDragDropMoveClearCells);
            // Drops go to Model_OleDropAtRowCol, which pastes through EditPasteSelectingCell.
            // Outgoing drag data is built by the same copy code as the clipboard.
            Model.OleDropAtRowCol += new Syncfusion.Windows.Forms.Grid.GridOleDropAtRowColEventHandler(this.Model_OleDropAtRowCol);
            Model.QueryOleDataSourceData += new Syncfusion.Windows.Forms.Grid.GridQueryOleDataSourceDataEventHandler(this.Model_QueryOleDataSourceData);

            // クリップボード操作抑止
            Model.ClipboardCanCopy += new Syncfusion.Windows.Forms.Grid.GridCutPasteEventHandler(this.Model_DisableClipboardCopyCutPaste);
            Model.ClipboardCanCut += new Syncfusion.Windows.Forms.Grid.GridCutPasteEventHandler(this.Model_DisableClipboardCopyCutPaste);
            Model.ClipboardCanPaste += new Syncfusion.Windows.Forms.Grid.GridCutPasteEventHandler(this.Model_DisableClipboardCopyCutPaste);

        }

        /// <summary>
        /// グリッドの初期化処理
        /// </summary>
        /// <param name="dataAdapter">データアダプタ</param>
        /// <returns>処理結果はtrue、失敗した場合はfalse</returns>
        public override bool InitializeEditor(IDataAdapter dataAdapter) {
            bool ret = false;
            // The base call is checked first, and m_dataAdapter is used only after it succeeds.
            ret = base.InitializeEditor(dataAdapter);
            if (!ret) {
                return ret;
            }

            // Fonts load before the comment settings because ReloadMulticommentSettings scales the
            // column widths by m_gridFontInfo.
            ret = this.ReloadFontInfo();
            if (!ret) {
                return ret;
            }

            m_isReadOnly = m_dataAdapter.IsReadOnly();

            // The limit is read before any cell query, because QueryCommentCellInfo, TrimPasteData
            // and the editor paste all cut text to m_cmtLength.
            m_cmtLength = m_dataAdapter.GetCmtLength();
            ret = this.ReloadMulticommentSettings();
            if (!ret) {
                return ret;
            }
            
            // The handlers are attached only after every load step succeeded. A false return
            // earlier leaves the grid without adapter notifications.
            m_dataAdapter.UpdateCmtLengthEventHandler += this.OnUpdateCmtLength;
            m_dataAdapter.UpdateCommentMultitSettingsEventHandler += this.OnUpdateCommentMultitSettings;
            m_dataAdapter.UpdateCommentDataEventHandler += this.OnUpdateCommentData;
            m_dataAdapter.UpdateFontInfoEventHandler += this.OnUpdateFontInfo;

            // U0用デバイス情報の取得
            if (!m_dataAdapter.GetDeviceInfo("U0", out DeviceInfoU, true)) {
                DeviceInfoU = null;
            }

            return ret;
        }

        #endregion

        #region [ 初期化イベントハンドラ ]

        /// <summary>
        /// コメント文字数が変更された
        /// </summary>
        private void OnUpdateCmtLength(object sender, System.EventArgs e) {

            // The new limit reaches later cells through MaxLength and pasted text through
            // TrimPasteData.
            m_cmtLength = m_dataAdapter.GetCmtLength();
            // A shorter limit also cuts the text that is being edited, so the editor cannot hold
            // more than can be saved.
            if (this.IsEditing && this.CurrentCell.Renderer.Control.Text.ToString().Length > m_cmtLength) {
                // For example, lowering the limit to 10 while the editor holds 14 characters keeps
                // the first 10.
                this.CurrentCell.Renderer.Control.Text = this.CurrentCell.Renderer.Control.Text.Substring(0, m_cmtLength);
            }

            // No reload. The visible cells are queried again, so stored comments show cut to the
            // new limit, and multi-line rows are re-measured.
            RefreshCommentData(false, true);
        }

        /// <summary>
        /// メインコメント設定が変更された
        /// </summary>
        private void OnUpdateCommentMultitSettings(object sender, System.EventArgs e) {
            // Column count and widths are rebuilt between BeginUpdate and EndUpdate, so the grid
            // repaints only once.
            BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);
            this.ReloadMulticommentSettings();
            this.EndUpdate(true);
        }

        /// <summary>
        /// コメントデータが変更された
        /// </summary>
        /// <param name="sender">送信元</param>
        /// <param name="e">UpdateCommentDataEventArgs</param>
        private void OnUpdateCommentData(object sender, UpdateCommentDataEventArgs e) {
            // The whole handler runs in one update block, so the refreshed cells and the new
            // selection paint together.
            BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);
            try {
                // 取り込んだデータの反映
                RefreshCommentData(false, true);

                // A selection is only made for a non-empty device list and while the grid is
                // enabled.
                if (!string.IsNullOrEmpty(e.Devices) && Enabled) {
                    Syncfusion.Windows.Forms.Grid.GridRangeInfoList selectList = new Syncfusion.Windows.Forms.Grid.GridRangeInfoList();
                    // Set once the first entry has passed the device check. Later entries skip
                    // that check.
                    bool checkTarget = false;

                    // Each entry has the form "begin-end" with dot-separated numbers, and field 2
                    // is the comment number. A fifth field, when present, gives the range end
                    // device. Parse errors are swallowed by the catch below.
                    foreach (string devRange in e.Devices.Split(new char[] { ',' })) {
                        // The dash-separated fields of one entry. Fields 0 and 1 build the begin
                        // device, field 2 is the comment number, and field 4, when present, is the
                        // end device.
                        string[] rangeStr = devRange.Split(new char[] { '-' });
                        string[] beginSeg = rangeStr[0].Split(new char[] { '.' });
                        string[] endSeg = rangeStr[1].Split(new char[] { '.' });
                        // The begin device takes the three dot-separated numbers of field 0 and
                        // then the three of field 1, in that order, as its six constructor
                        // arguments.
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet targetBeginDevice = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet(
                            byte.Parse(beginSeg[0]), byte.Parse(beginSeg[1]), uint.Parse(beginSeg[2]), uint.Parse(endSeg[0]), uint.Parse(endSeg[1]), byte.Parse(endSeg[2]));

                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet targetEndDevice = null;
                        if (4 < rangeStr.Length) {
                            targetEndDevice = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet(targetBeginDevice.CodeSet,
                                new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(rangeStr[4]), targetBeginDevice.BitWidth);
                        }

                        DeviceInfo devInfo;
                        // Only the first entry is checked against the displayed device. If it
                        // belongs to another device nothing is selected, and later entries are
                        // trusted without a check.
                        if (!checkTarget && (!m_dataAdapter.GetDeviceInfo(DeviceName, out devInfo, true) ||
                            !targetBeginDevice.CodeSet.Equals(devInfo.Device.CodeSet))) {
                            break; // 表示デバイスではない場合は終了
                        }
                        checkTarget = true;

                        // The comment number plus Comment goes through the column mapping. -1
                        // means no shown column, and the entry then selects nothing.
                        int virtualColIdx = CnvToVirtualColIndex(int.Parse(rangeStr[2]) + (int)ColTypeIndex.Comment);
                        if (-1 != virtualColIdx) {
                            // A result of -1, a hidden bit row, matches neither branch below, so
                            // such an entry adds nothing.
                            int targetRow = CnvToRowIndex(targetBeginDevice);
                            // Row 0 means the whole column, so the column is selected.
                            if (0 == targetRow) {
                                selectList.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(virtualColIdx));
                            } else if (0 < targetRow) {
                                // An entry without an end device, or with a cleared one, selects a
                                // single cell. That cell is merged with touching cells, so
                                // consecutive entries form one range.
                                if (null == targetEndDevice || targetEndDevice.NoSet.IsCleared()) {
                                    UnionSelectRange(targetRow, virtualColIdx, selectList);
                                } else {
                                    // With an end device, the cells from the begin row to the end
                                    // row of this column form one range.
                                    int endRow = CnvToRowIndex(targetEndDevice);
                                    selectList.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(targetRow, virtualColIdx, endRow, virtualColIdx));
                                }
                            }
                        }
                    }

                    // The current cell moves to the first range before the list is copied into the
                    // selection, so the selection is not reset by the move.
                    if (0 < selectList.Count) {
                        // The old selection is dropped, so only the ranges from this event remain
                        // selected.
                        Model.SelectedRanges.Clear();
                        CurrentCell.MoveTo(selectList[0]);
                        selectList.CopyTo(Model.SelectedRanges, 0);
                        // Invalidate repaints the new selection. EndUpdate below then closes the
                        // update block.
                        Invalidate();
                    }
                }
            } catch (System.Exception) {
            }
            // EndUpdate sits outside the try, so it still runs after an exception is swallowed.
            EndUpdate(true);
        }

        /// <summary>指定範囲を結合した選択範囲を作成する。</summary>
        /// <param name="row">結合行</param>
        /// <param name="col">結合列</param>
        /// <param name="selList">選択結合する選択リスト</param>
        private void UnionSelectRange(int row, int col, Syncfusion.Windows.Forms.Grid.GridRangeInfoList selList) {
            // The first cell always starts a range of its own.
            if (0 == selList.Count) {
                selList.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(row, col));
            } else {
                bool fixedRange = false;
                for (int i = 0; i < selList.Count; i++) {
                    // A new cell joins an existing range when the cell directly above or below it
                    // is already in that range. The bounds tests keep row - 1 at least 1 and row +
                    // 1 within int. Otherwise the cell starts a new range.
                    if ((1 < row && selList[i].Contains(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(row - 1, col))) ||
                        (row < int.MaxValue - 1 && selList[i].Contains(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(row + 1, col)))) {
                        // Only the first touching range grows, and ranges the new cell would
                        // bridge stay separate. For ranges at rows 3 and 5, adding row 4 gives 3
                        // to 4 plus a separate 5.
                        selList[i] = selList[i].UnionRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(row, col));
                        fixedRange = true;
                        break;
                    }
                }
                if (false == fixedRange) {
                    // A cell that touches no existing range becomes a new single-cell range.
                    selList.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(row, col));
                }
            }
        }

        /// <summary>
        /// フォント情報が変更された
        /// </summary>
        private void OnUpdateFontInfo(object sender, System.EventArgs e) {
            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);

            // The old size is kept so a size change can be told apart from a change of another
            // font attribute.
            float beforeSize = m_gridFontInfo.GdipFont.Size;
            this.ReloadFontInfo();

            if (beforeSize != m_gridFontInfo.GdipFont.Size) {
                // Only a size change rescales the columns from ColumnWidthList. Any font change
                // re-measures the rows.
                this.SetColSize();
            }

            // Every known multi-line row is flagged for a forced resize, and the rows in view are
            // measured now. Rows out of view are measured when they scroll in.
            this.SetAllForceResizeFlag(m_multiLineCellDictionary);
            this.AllSetRowCellSizeOver(TopRowIndex, GetBottomRowIndex(TopRowIndex), true);
            this.EndUpdate(true);
        }


        #endregion

        #region [ ユーザイベントハンドラ ]

        /// <summary>
        /// セルがダブルクリックされたときに発生するイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        /// <remarks>ヘッダセルをダブルクリックすると複数行表示と単一行表示が切り替わる</remarks>
        protected override void OnCellDoubleClick(Syncfusion.Windows.Forms.Grid.GridCellClickEventArgs e) {
            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);

            // Double-click on column 1 toggles one row between single-line and multi-line. Editing
            // is ended first so the row can be resized. Only rows already in the dictionary can be
            // toggled.
            if (1 == e.ColIndex) {
                System.Collections.Generic.Dictionary<string, MultiLineCellValue> dictionary = m_multiLineCellDictionary;
                // Rows are keyed by the text of their device-name cell, which this read fetches
                // through OnQueryCellInfo.
                string rowKey = Model[e.RowIndex, (int)ColTypeIndex.HeaderDeviceName].Text;
                if (dictionary.ContainsKey(rowKey)) {
                    this.Focus();
                    // Editing ends before the toggle, so the row's height is free to change.
                    CurrentCell.EndEdit();

                    if (MultiLineCellValue.MultiLineType.Single == dictionary[rowKey].MultiLine) {
                        dictionary[rowKey].MultiLine = MultiLineCellValue.MultiLineType.Multi;
                    } else {
                        dictionary[rowKey].MultiLine = MultiLineCellValue.MultiLineType.Single;
                    }

                    // resize true re-measures this row in its new mode, fitting the wrapped height
                    // or going back to the default height.
                    this.SetRowCellSizeOver(e.RowIndex, true);
                    this.Refresh();
                }
            } else if ((int)ColTypeIndex.HeaderDeviceName == e.ColIndex) {
                // A double click on the device name toggles the bit rows, the same as its button.
                this.ExpandCollapseTree(e.RowIndex, e.ColIndex);
            }

            this.EndUpdate(true);
            // The base handler runs only after the update block has ended.
            base.OnCellDoubleClick(e);
        }

        /// <summary>
        /// コントロールの大きさが変更されたときに発生するイベントハンドラです。
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnResize(System.EventArgs e) {
            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);
            // Measuring rows needs a device. Before ApplyDeviceInfo a resize only repaints.
            if (null != m_deviceInfo && null != m_deviceInfo.Device) {
                this.AllSetRowCellSizeOver(TopRowIndex, GetBottomRowIndex(TopRowIndex), true);
            }
            this.EndUpdate(true);
            base.OnResize(e);
        }

        /// <summary>
        /// ボタンがクリックされたときに発生するイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnCellButtonClicked(Syncfusion.Windows.Forms.Grid.GridCellButtonClickedEventArgs e) {
            if (this.IsEditing) {
                this.Focus(); // コンテキストメニュー動作時にgridに一度もフォーカスを移していない状態があるので回避
                this.EndEdit();
            }
            // The selection is dropped because toggling moves every row below the device.
            Selections.Clear();
            // The button sits in the device-name cell. ExpandCollapseTree ignores bit rows and
            // word devices.
            this.ExpandCollapseTree(e.RowIndex, e.ColIndex);
            base.OnCellButtonClicked(e);
        }

        /// <summary>
        /// マウスボタンが押されたときに発生するイベントハンドラです。
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnMouseDown(System.Windows.Forms.MouseEventArgs e) {
            if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                // Called on press for its side effect: a right click outside the selection moves
                // the current cell and selection before the menu shows. The result only matters on
                // release.
                IsShowContextMenu(e.Location);
            }
            base.OnMouseDown(e);
        }

        /// <summary>
        /// マウスボタンが上げられたときに発生するイベントハンドラです。
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e) {
            // A right-button release on a valid cell raises the event. The empty default delegate
            // means the raise needs no null check.
            if ((e.Button == System.Windows.Forms.MouseButtons.Right) && IsShowContextMenu(e.Location)) {
                ContextMenuEventArgs args = new ContextMenuEventArgs();
                // The event carries screen coordinates converted from the client point of the
                // release.
                args.Point = PointToScreen(new System.Drawing.Point(e.X, e.Y));
                ShowContextMenuEventHandler(this, args);
            }
            base.OnMouseUp(e);
        }

        #endregion

        #region [ Syncfusionイベント ]

        protected override void OnColWidthsChanged(Syncfusion.Windows.Forms.Grid.GridRowColSizeChangedEventArgs e) {

            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);

            // Width changes alter wrapping, so every multi-line row is flagged and the visible
            // rows are re-measured.
            this.SetAllForceResizeFlag(m_multiLineCellDictionary);
            this.AllSetRowCellSizeOver(this.TopRowIndex, this.GetBottomRowIndex(this.TopRowIndex), true);

            // 変更前のフォント倍率
            double rate = this.Font.Size / m_gridFontInfo.GdipFont.Size * 100;

            // Comment columns are stored under their virtual index, that is the comment number
            // plus Comment. The width then follows the comment even when the visible columns
            // change.
            for (int colIndex = e.From; colIndex <= e.To; colIndex++) {
                // Only the device-name column and the comment columns are stored. Columns 0 and 1
                // cannot be resized by the user; see OnResizingColumns.
                if ((int)ColTypeIndex.HeaderDeviceName == colIndex) {
                    // The rate is the inverse of the one in ReloadMulticommentSettings, so widths
                    // are stored at 100% size. Control font 9 with grid font 12 gives 75, and a
                    // 200 pixel column is stored as 150. Reloading multiplies by 133.33 and gives
                    // 200 again.
                    ColumnWidthList[colIndex] = System.Convert.ToInt32(System.Math.Round(this.ColWidths[colIndex] * rate / 100, 0, System.MidpointRounding.AwayFromZero));
                } else if ((int)ColTypeIndex.Comment <= colIndex) {
                    int virtualColIndex = this.CnvToVirtualColIndex(colIndex);
                    ColumnWidthList[virtualColIndex] = System.Convert.ToInt32(System.Math.Round(this.ColWidths[colIndex] * rate / 100, 0, System.MidpointRounding.AwayFromZero));
                }
            }

            this.EndUpdate(true);
            // The base handler runs after the stored widths are updated.
            base.OnColWidthsChanged(e);
        }

        /// <summary>
        /// カレントセルの変更が確定されたときに発生するイベントハンドラです。
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnCurrentCellAcceptedChanges(System.ComponentModel.CancelEventArgs e) {
            // The base runs first. If it cancels, nothing is written.
            base.OnCurrentCellAcceptedChanges(e);

            if (!e.Cancel) {
                // A pending IME composition is committed first, so the saved text includes it.
                // Rejecting the value cancels the edit and keeps the cell in edit mode.
                RowEditCommentRenderer renderer = this.CurrentCell.Renderer as RowEditCommentRenderer;
                if (null != renderer) {
                    renderer.ConfirmCompositionString();
                }
                // コメント入力

                if (!SetValue(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex, this.CurrentCell.Renderer.Control.Text)) {
                    // A failed write cancels the acceptance, so the typed text stays in the cell
                    // for correction.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 表示する行数を要求されたときに発生するイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnQueryRowCount(Syncfusion.Windows.Forms.Grid.GridRowColCountEventArgs e) {

            // The grid is virtual, so the row count is recomputed on every query from the mode,
            // filter and bit expansion and is never stored.
            e.Count = GetRowCount();

            // Handled stops the grid from using its own row count.
            e.Handled = true;
        }

        /// <summary>
        /// 表示する行数を算出します。
        /// </summary>
        /// <returns>行数</returns>
        private int GetRowCount() {
            int rowCnt = 0;
            if (null != m_deviceInfo) {
                // Registered and incomplete modes show one row per list entry. RefreshCommentData
                // has already narrowed m_rowCount to the filter.
                if (m_isRegisterdComment || m_isIncompleteComment) {
                    rowCnt = m_rowCount;
                } else if (m_deviceInfo.IsBitIndex) {
                    int visibleRowCount = 0;
                    int addBitCommentCount = 0;

                    switch (this.VisibleDeviceStatus) {
                        case VisibleStatus.Used:
                            // Used filter: one row per used device, and only the dictionary
                            // entries of used devices change the number of bit rows.
                            visibleRowCount = m_usedDeviceDic.Count;
                            addBitCommentCount = m_visibleBitDic.Where(x => m_usedDeviceDic.ContainsKey(x.Key)).Count();
                            break;
                        case VisibleStatus.Unused:
                            // Unused filter: in normal mode m_rowCount is the device count, so the
                            // unused devices are all devices minus the used ones.
                            visibleRowCount = m_rowCount - m_usedDeviceDic.Count;
                            addBitCommentCount = m_visibleBitDic.Where(x => !m_usedDeviceDic.ContainsKey(x.Key)).Count();
                            break;
                        default:
                            visibleRowCount = m_rowCount;
                            addBitCommentCount = m_visibleBitDic.Count;
                            break;
                    }

                    // With bit comments shown, every visible device adds BitCount rows except the
                    // ones in m_visibleBitDic, which are collapsed. With them hidden, only the
                    // devices in the dictionary add rows. The sum is done in long and capped at
                    // int.MaxValue - 1 because the grid row count is an int. Example: 100 devices,
                    // BitCount 16, 3 dictionary entries: shown gives 100 + 97 * 16 = 1652, hidden
                    // gives 100 + 3 * 16 = 148.
                    rowCnt = (int)System.Math.Min((this.IsShowBitComment)
                        ? visibleRowCount + ((long)visibleRowCount - addBitCommentCount) * m_deviceInfo.BitCount
                        : visibleRowCount + (long)addBitCommentCount * m_deviceInfo.BitCount, int.MaxValue - 1);
                } else {
                    // Word devices and single-bit devices have no bit rows, so there is one row
                    // per device that passes the filter.
                    switch (this.VisibleDeviceStatus) {
                        case VisibleStatus.Used:
                            rowCnt = m_usedDeviceDic.Count;
                            break;
                        case VisibleStatus.Unused:
                            rowCnt = m_rowCount - m_usedDeviceDic.Count;
                            break;
                        default:
                            rowCnt = m_rowCount;
                            break;
                    }
                }
            }
            // Without a device the grid has 0 rows.
            return rowCnt;
        }

        /// <summary>
        /// 列幅を要求されたときに発生するイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnQueryColWidth(Syncfusion.Windows.Forms.Grid.GridRowColSizeEventArgs e) {
            if ((int)ColTypeIndex.Header == e.Index) {
                // Column 0, the row-number header, is kept hidden at width 0.
                e.Size = 0;
                e.Handled = true;
            } else {
                base.OnQueryColWidth(e);
            }
        }

        /// <summary>
        /// 列がリサイズされているときに発生するイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnResizingColumns(Syncfusion.Windows.Forms.Grid.GridResizingColumnsEventArgs e) {
            // Dragging a border of column 0 or 1 is cancelled, so those widths stay fixed. All
            // other columns resize normally.
            if (e.Columns.IntersectsWith(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols((int)ColTypeIndex.Header, (int)ColTypeIndex.HeaderMultiline))) {
                e.Cancel = true;
            } else {
                base.OnResizingColumns(e);
            }
        }

        /// <summary>
        /// セルの情報が要求されたときに発生するイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnQueryCellInfo(Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e) {
            // Queries beyond the last row are ignored.
            if (this.RowCount < e.RowIndex) {
                return;
            }

            if (0 < e.RowIndex) {
                // Data rows are dispatched by column. Column 0 has no handler here and gets only
                // the base style.
                if ((int)ColTypeIndex.HeaderMultiline == e.ColIndex) {
                    QueryHeaderMultilineCellInfo(e);
                } else if ((int)ColTypeIndex.HeaderDeviceName == e.ColIndex) {
                    QueryHeaderDeviceNameCellInfo(e);
                } else if ((int)ColTypeIndex.Comment <= e.ColIndex) {
                    QueryCommentCellInfo(e);
                }
            } else if (0 == e.RowIndex) {
                // Row 0 is the column header row.
                QueryHeaderCellInfo(e);
            }

            // The base handler runs after every query, including the ones marked handled.
            base.OnQueryCellInfo(e);
        }

        /// <summary>行表示切り替えセルの情報問い合わせのイベントハンドラ</summary>
        protected virtual void QueryHeaderMultilineCellInfo(Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e) {
            e.Style.CellType = "RowHeaderMultiline"; // コメントエディターグリッドでしか使わない
            // The key is the formatted device name in column 2, and reading it runs that cell's
            // query.
            string rowKey = Model[e.RowIndex, (int)ColTypeIndex.HeaderDeviceName].Text;
            if (m_multiLineCellDictionary.ContainsKey(rowKey)) {
                if (MultiLineCellValue.MultiLineType.Single == m_multiLineCellDictionary[rowKey].MultiLine) {
                    // "+" marks a single-line row that can be opened, and "-" marks a multi-line
                    // row. Rows not in the dictionary do not overflow and get no marker.
                    e.Style.CellValue = "+";
                } else {
                    e.Style.CellValue = "-";
                }
            }
            e.Handled = true;
        }

        /// <summary>ヘッダデバイス機器名の情報問い合わせのイベントハンドラ</summary>
        protected virtual void QueryHeaderDeviceNameCellInfo(Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e) {
            e.Style.CellType = "RowHeaderDeviceName"; // コメントエディターグリッドでしか使わない
            e.Style.Font = m_gridFontInfo;
            // Buttons are always shown, so clicking the cell raises OnCellButtonClicked and
            // toggles the bit rows.
            e.Style.ShowButtons = Syncfusion.Windows.Forms.Grid.GridShowButtons.Show;

            e.Style.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left; // Syncfusionのデフォルトは中央なので即指定
            e.Style.ImageList = this.imageList1; // 行番号▼演出画像リスト
            // -1 means no image. Only bit devices in normal list mode get one below.
            e.Style.ImageIndex = -1; // 行番号▼演出画像リスト

            // Rows are usually queried in order, so the row cache in CreateDeviceNoSet turns most
            // lookups into a one-row step.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet device = CreateDevice(e.RowIndex);
            // The expand image is shown only for bit devices in the normal list mode. Which image
            // applies depends on whether the dictionary entry means expanded or collapsed.
            if (!m_isRegisterdComment && !m_isIncompleteComment) {
                if (this.IsBitIndex) {
                    if (m_visibleBitDic.ContainsKey(device.NoSet.DevNo)) {
                        // In imageList1, index 0 is Collapsed and 1 is Expanded. Bit rows show
                        // their device's image as well, since only DevNo is looked up.
                        e.Style.ImageIndex = (IsShowBitComment) ? 0 : 1;
                    } else {
                        e.Style.ImageIndex = (IsShowBitComment) ? 1 : 0;
                    }
                }
            }
            // The cell value carries the bit count, the device string and the device number for
            // the device-name cell model to draw.
            e.Style.CellValue = new DeviceNameCellValue(m_deviceInfo.BitCount, m_dataAdapter.GetDeviceString(device), device.NoSet);
            e.Handled = true;
        }

        /// <summary>コメントセルの情報問い合わせのイベントハンドラ</summary>
        protected virtual void QueryCommentCellInfo(Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e) {
            Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider provider;
            // The hardware info provider is fetched anew on every comment cell query.
            new Mileria.GXW3.ServiceBus.Managed.ServiceProvider().ProvideService(out provider);
            // コメント更新サポートタイプビットマスク値(TypeNo:1,BitNo.0〜1)を参照
            int dulSuppMask = provider.GetSupportInfo(1, 23000);

            e.Style.CellType = "RowEditComment"; // コメントエディターグリッドでしか使わない
            // MaxLength stops the editor from accepting more than m_cmtLength characters.
            e.Style.MaxLength = m_cmtLength; // 入力最大文字長
            e.Style.Font = m_gridFontInfo;

            // デバイス名列(e.RowIndex, 2で取得)のセルの値からキーを作成している
            System.Collections.Generic.Dictionary<string, MultiLineCellValue> dictionary = m_multiLineCellDictionary;
            string rowKey = Model[e.RowIndex, (int)ColTypeIndex.HeaderDeviceName].Text;
            // Wrapping follows the row's entry in the multi-line dictionary. Rows without an entry
            // stay single-line.
            if (dictionary.ContainsKey(rowKey) && dictionary[rowKey].IsMultiLine) {
                e.Style.WrapText = true;
            } else {
                e.Style.WrapText = false;
            }

            // The grid column is mapped to its comment number, and the row to its device and bit.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = CreateCommentData(e.RowIndex, e.ColIndex);
            if (null != commentData) {
                // A failed read leaves the cell value unset, so the cell shows empty.
                if (m_dataAdapter.GetValue(commentData)) {
                    string comment = commentData.CmtData;
                    // Stored comments longer than the current limit are cut for display only.
                    if (m_cmtLength < comment.Length) {
                        comment = comment.Remove(m_cmtLength);
                    }
                    e.Style.CellValue = comment;
                }

                // モデル有りU0のコード設定を不可
                if (null != this.DeviceInfoU) {
                        // Cells whose code set matches the U0 device info and that meet both other
                        // conditions only get a gray background. Nothing here makes them
                        // read-only.
                        if (this.DeviceInfoU.Device.CodeSet.Equals(commentData.Device.CodeSet) &&
                            1 != dulSuppMask &&
                            ( 512 <= commentData.Device.NoSet.DevNo && commentData.Device.NoSet.DevNo <= 991)) {
                              e.Style.BackColor = System.Drawing.Color.LightGray;
                        }
                }
            }
            e.Handled = true;
        }

        /// <summary>ヘッダセルの情報問い合わせのイベントハンドラ</summary>
        protected virtual void QueryHeaderCellInfo(Syncfusion.Windows.Forms.Grid.GridQueryCellInfoEventArgs e) {

            e.Style.Font = m_gridFontInfo;
            // The device-name header shows a fixed label, with the same text as its tooltip.
            if ((int)ColTypeIndex.HeaderDeviceName == e.ColIndex) {
                e.Style.CellType = "ColHeaderEditComment";
                e.Style.CellValue = m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Dev_Commnt_00_0030248);
                e.Style.CellTipText = m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Dev_Commnt_00_0030248);
                e.Handled = true;
            } else if ((int)ColTypeIndex.Comment <= e.ColIndex) {
                e.Style.CellType = "ColHeaderEditComment"; // コメントエディターグリッドでしか使わない
                int virtualColIndex = this.CnvToVirtualColIndex(e.ColIndex);
                // Comment headers show the adapter's title for the comment behind the column, and
                // the same text as tooltip. Columns 0 and 1 of the header row keep the base style.
                e.Style.CellValue = m_dataAdapter.GetCommentTitle(CnvToCommentNo(virtualColIndex), true);
                e.Style.CellTipText = m_dataAdapter.GetCommentTitle(CnvToCommentNo(virtualColIndex), true);
                e.Handled = true;
            }
        }

        /// <summary>
        /// 先頭行を表示するように上下にスクロールします。(Syncfusion用)
        /// </summary>
        /// <param name="rowIndex">先頭行を表示する行</param>
        public override void SetTopRow(int rowIndex) {
            // Asking for the current top row does nothing, so repeated calls cost nothing.
            if (this.TopRowIndex == rowIndex) {
                return;
            }

            BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);
            // OnWindowScrolled sets this flag after it has measured the rows a scroll exposed, so
            // those rows are not measured twice.
            m_bAllSetRowCellSizeOverDone = false; // スクロール時、セル全てをサイズオーバー設定を行ったかを示すフラグ

            base.SetTopRow(rowIndex);

            // 一度でスクロールされない場合があるので再度呼び出す
            if (this.TopRowIndex != rowIndex) {
                base.SetTopRow(rowIndex);
            }

            // 全体のスクロールを行っていないと処理されないのでスクロールを行っていない場合に処理する
            if (!m_bAllSetRowCellSizeOverDone) {
                // With resize false, rows already in the dictionary are skipped unless flagged for
                // a forced resize, so mostly newly shown rows are measured.
                this.AllSetRowCellSizeOver(this.TopRowIndex, this.GetBottomRowIndex(this.TopRowIndex), false);
                Invalidate(); // これを呼び出さないと前画面データが残されたまま
            }
            EndUpdate();
        }

        #endregion

        #region [ ユーザーメソッド ]

        /// <summary>
        /// メインコメントの設定を読み込みます。
        /// </summary>
        /// <returns>処理結果はtrue、失敗した場合はfalse</returns>
        private bool ReloadMulticommentSettings() {
            // A failed read leaves the columns as they were and makes InitializeEditor return
            // false.
            if (!m_dataAdapter.GetMultiCommentInfo(out m_multicommentSetting)) {
                return false;
            }

            // ColCount is the last column index: Comment plus the number of visible comments minus
            // 1. With 3 editable comments ColCount is 5.
            ColCount = (int)ColTypeIndex.Comment + GetVisibleMultiCommentCount() - 1;
            // カラム全ての幅に対して修正をかける
            double rate = m_gridFontInfo.GdipFont.Size / Font.Size * 100; // 小数点対応
            // The rate is grid font over control font, in percent. Grid font 12 over control font
            // 9 gives 133.33, so a stored 150 becomes 200, with halves rounded away from zero.
            // Columns 0 to 2 use their own index.
            for (int i = (int)ColTypeIndex.Header; i < (int)ColTypeIndex.Comment; i++) {
                this.ColWidths[i] = System.Convert.ToInt32(System.Math.Round(ColumnWidthList[i] * rate / 100, 0, System.MidpointRounding.AwayFromZero));
            }
            for (int i = (int)ColTypeIndex.Comment; i <= ColCount; i++) {
                // Comment columns read the width stored under their virtual column, the same index
                // OnColWidthsChanged writes to.
                int virtualColIdx = this.CnvToVirtualColIndex(i);
                this.ColWidths[i] = System.Convert.ToInt32(System.Math.Round(ColumnWidthList[virtualColIdx] * rate / 100, 0, System.MidpointRounding.AwayFromZero));
            }
            return true;
        }

        /// <summary>
        /// デバイス情報を適用します。
        /// </summary>
        /// <param name="deviceInfo">適用するデバイス情報</param>
        /// <param name="jump">表示中のパネル内容を変更し、且つ適用後の先頭行まで移動する場合はtrue</param>
        /// <returns>処理結果はtrue、デバイス情報がnullの場合はfalse</returns>
        public bool ApplyDeviceInfo(DeviceInfo deviceInfo, bool jump = true , bool bSplitterApplyFilter = true) {
            // A running edit is ended while its rows still show the old device.
            if (this.IsEditing) {
                this.Focus(); // コンテキストメニュー動作時にgridに一度もフォーカスを移していない状態があるので回避
                this.EndEdit();
            }
            // The selection is dropped because its rows are about to show other devices.
            Selections.Clear();

            // When bSplitterApplyFilter is false (a pane copied from another) the device counts as
            // unchanged; the copying pane then takes the expand and multi-line state from its source.
            bool device_Changed = bSplitterApplyFilter;
            if (bSplitterApplyFilter) {
                // The device counts as changed when none was shown or the code set differs. A new
                // start number in the same code set keeps the expand and multi-line state.
                device_Changed = (null == m_deviceInfo || !m_deviceInfo.Device.CodeSet.Equals(deviceInfo.Device.CodeSet));
            }

            bool changed = false;
            try {
                if (device_Changed) { // デバイス変更時は現在のビット展開情報のクリア
                    // Only a new code set drops the expand state, because its device numbers refer
                    // to the old code set.
                    m_visibleBitDic.Clear();
                }
                m_deviceInfo = deviceInfo;
                changed = true;

                // The used list is rebuilt for the new device in every case, with placeholder
                // positions that RefreshCommentData or ExpandDataSetBitDevice then recompute.
                m_usedDeviceDic.Clear();
                if (VisibleStatus.All != this.VisibleDeviceStatus) {
                    System.Collections.Generic.HashSet<ulong> useDevList = m_dataAdapter.GenerateUsedDeviceList(m_deviceInfo.Device.CodeSet);
                    foreach (ulong useDev in useDevList) {
                        m_usedDeviceDic.Add(useDev, 0);
                    }
                }
            } finally {
                if (changed) {
                    ClearRowCache();
                }
            }

            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);

            try {
                // On a device change, the bit expansion is done by ExpandDataSetBitDevice below.
                // RefreshCommentData therefore skips recomputing the dictionary positions.
                if (!RefreshCommentData(true, false, device_Changed && m_deviceInfo.IsBitIndex, device_Changed)) {
                    // The finally block still ends the update on this early return.
                    return false;
                }
                
                if (device_Changed && m_deviceInfo.IsBitIndex) {
                    // With bits hidden, every device that has bit comments is expanded. With bits
                    // shown, the list stays cleared and every device shows its bits.
                    this.ExpandDataSetBitDevice(true);
                    this.Invalidate();
                }

                if (jump) {
                    // RefreshCommentData ran with jump false, so the jump to the device happens
                    // only once, after the expansion has fixed the rows.
                    BringCurrentDeviceToTop();
                }
            }
            finally
            {
                this.EndUpdate(true);       // End
            }

            return true;
        }

        /// <summary>ビットコメントのあるデバイスを全展開する。</summary>
        /// <param name="bClear">ビット展開情報をクリアしてから展開する場合はtrue</param>
        public void ExpandDataSetBitDevice(bool bClear) {

            // Word devices have no bit rows, so there is nothing to expand.
            if (!m_deviceInfo.IsBitIndex) { // ビットデバイスのみ
                return;
            }

            // 現在のレイアウト情報を保存
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet currentNoSet = null;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet topNoSet = null;
            // When the state is not being reset, the top and current rows are saved as devices so
            // that they can be restored after expansion shifts the rows.
            if (!bClear && 1 <= this.CurrentCell.RowIndex && 1 <= TopRowIndex) {
                // The rows are saved as devices because expansion shifts row numbers. They are
                // converted back to rows at the end.
                currentNoSet = CreateDeviceNoSet(this.CurrentCell.RowIndex);
                topNoSet = CreateDeviceNoSet(TopRowIndex);
            }

            bool changed = false;
            try {
                if (!IsShowBitComment) { // [±] 相当を全部出す
                    if (bClear) {
                        // With bClear, expansion starts from all collapsed before the devices with
                        // bit comments are added.
                        m_visibleBitDic.Clear();
                        changed = true;
                    }

                    System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet> devList;
                    // The same adapter list that registered mode shows as rows.
                    m_dataAdapter.GetDeviceList(m_deviceInfo.Device, 0, 0, out devList);

                    foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet noSet in devList) {
                        // Only entries with a bit number above 0 mark a device that has bit
                        // comments.
                        if (0 == noSet.BitNo) {
                            continue; // ビットコメントのあるデバイスのみ
                        }
                        // Devices that the current filter hides are not expanded.
                        switch (this.VisibleDeviceStatus) {
                            case VisibleStatus.Used:
                                if (!m_usedDeviceDic.ContainsKey(noSet.DevNo)) {
                                    continue;
                                }
                                break;
                            case VisibleStatus.Unused:
                                if (m_usedDeviceDic.ContainsKey(noSet.DevNo)) {
                                    continue;
                                }
                                break;
                        }

                        if (!m_visibleBitDic.ContainsKey(noSet.DevNo)) {
                            // Added with position 0. ResetUsedDeviceDicAndVisibleBitDic below
                            // writes the real row.
                            m_visibleBitDic.Add(noSet.DevNo, 0);
                            changed = true;
                        }
                    }
                }

                // Positions are recomputed in every case, including when bits are shown and
                // nothing was added.
                ResetUsedDeviceDicAndVisibleBitDic();
            } finally {
                if (changed) {
                    ClearRowCache();
                }
            }

            // The caller in ApplyDeviceInfo positions the view itself after a reset. Only an
            // incremental expansion restores the saved positions here.
            if (!bClear) {
                ResetVolatileData();

                if (null != topNoSet) {
                    // The saved devices are converted back to rows in the new layout.
                    TopRowIndex = CnvToRowIndex(topNoSet);
                }
                if (null != currentNoSet) {
                    this.CurrentCell.MoveTo(CnvToRowIndex(currentNoSet), this.CurrentCell.ColIndex);
                }
            }
        }

        /// <summary>
        /// コメントデータを取得するために使用するデバイス名(文字列)を取得します。
        /// </summary>
        /// <value>デバイス名(文字列)</value>
        public string DeviceName {
            get {
                if (null != m_deviceInfo) {
                    return m_deviceInfo.DeviceString;
                }
                return "";
            }
        }

        /// <summary>
        /// コメントデータをリフレッシュします。
        /// </summary>
        /// <param name="reload">リロードする場合はtrue</param>
        /// <param name="jump">表示中のパネル内容を変更し、且つ適用後の先頭行まで移動する場合はtrue</param>
        /// <returns>処理結果はtrue、失敗した場合はfalse</returns>
        public bool RefreshCommentData(bool reload, bool jump = true, bool bExpand = false, bool resetMultiLineExpand = false) {
            // Nothing is shown yet, so there is nothing to refresh, and the call counts as
            // success.
            if (null == m_deviceInfo) {
                return true;
            }

            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);

            if (reload) {
                if (resetMultiLineExpand) { // 表示対象デバイス変更の際は展開情報のリセットを行う
                    m_multiLineCellDictionary.Clear();
                    // The default also returns to single-line, the value DisplayCommentSingle
                    // sets.
                    m_defaulMultiLineType = MultiLineCellValue.MultiLineType.Single;
                }
                // All custom row heights are dropped, and the rows are measured again below.
                this.RowHeightEntries.Clear();

                bool register_Dev_Range_Changed = false;
                try {
                    // The registered or incomplete list is rebuilt on every reload and then
                    // filtered by the used and unused setting. m_rowCount always follows the
                    // filtered count.
                    if (null != m_registerdDeviceList) {
                        // The old list is discarded before the mode branch. In normal mode the
                        // list stays null, and the row conversions use arithmetic instead.
                        m_registerdDeviceList.Clear();
                        m_registerdDeviceList = null;
                        register_Dev_Range_Changed = true;
                    }
                    if (m_isRegisterdComment) {
                        // A failed or null lookup becomes an empty list, so the row conversions
                        // never see null while one of these modes is active.
                        if (!m_dataAdapter.GetDeviceList(m_deviceInfo.Device, 0, 0, out m_registerdDeviceList) || null == m_registerdDeviceList) {
                            m_registerdDeviceList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet>();
                        }
                        register_Dev_Range_Changed = true;
                        // m_rowCount is the unfiltered list length here. The filter below narrows
                        // it.
                        m_rowCount = m_registerdDeviceList.Count;
                    } else if (m_isIncompleteComment) {
                        if (!m_dataAdapter.GetIncompleteList(m_deviceInfo.Device, out m_registerdDeviceList) || null == m_registerdDeviceList) {
                            m_registerdDeviceList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet>();
                        }
                        register_Dev_Range_Changed = true;
                        m_rowCount = m_registerdDeviceList.Count;
                    } else {
                        // Normal mode: one row per device. GetRowCount adds the filter and the bit
                        // rows on top.
                        m_rowCount = m_deviceInfo.Count;
                    }
                    if (null != m_registerdDeviceList) {
                        switch (this.VisibleDeviceStatus) {
                            case VisibleStatus.Used:
                                // Keeps list order and only the entries whose device is used. The
                                // Unused case keeps the rest.
                                m_registerdDeviceList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet>(m_registerdDeviceList.Where(x => m_usedDeviceDic.ContainsKey(x.DevNo)));
                                register_Dev_Range_Changed = true;
                                m_rowCount = m_registerdDeviceList.Count;
                                break;
                            case VisibleStatus.Unused:
                                m_registerdDeviceList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet>(m_registerdDeviceList.Where(x => !m_usedDeviceDic.ContainsKey(x.DevNo)));
                                register_Dev_Range_Changed = true;
                                m_rowCount = m_registerdDeviceList.Count;
                                break;
                        }
                    }

                    if (!bExpand) {
                        // The stored positions depend on the mode and filter just applied, so they
                        // are recomputed unless the caller expands afterwards.
                        ResetUsedDeviceDicAndVisibleBitDic();
                    }
                } finally {
                    if (register_Dev_Range_Changed) {
                        ClearRowCache();
                    }
                }
                // Refresh repaints with the new rows before the jump moves to one of them.
                Refresh();
                if (jump) {
                    BringCurrentDeviceToTop();
                }
            } else {
                Refresh();
            }

            // ちらつき抑制 高確率で発生するセルのサイズオーバー処理は共通化しておく
            SetAllForceResizeFlag(m_multiLineCellDictionary);
            // Only rows from the top row to the estimated bottom row are measured here.
            AllSetRowCellSizeOver(TopRowIndex, GetBottomRowIndex(TopRowIndex), true);

            EndUpdate(true);

            return true;
        }

        /// <summary>
        /// 表示中のデバイスを先頭行に移動させます。
        /// </summary>
        private void BringCurrentDeviceToTop() {
            // The row of the displayed device becomes the top row, and the current cell moves to
            // its first comment column.
            int rowIndex = CnvToRowIndex(m_deviceInfo.Device);

            ResetVolatileData();
            this.TopRowIndex = rowIndex;
            // The cell moves to the first comment column, whatever column was current before.
            this.CurrentCell.MoveTo(rowIndex, (int)ColTypeIndex.Comment);
        }

        /// <summary>
        /// コピーの有効判定を行います。
        /// </summary>
        /// <returns>コピー有効の場合はtrue</returns>
        public bool CanEditCopy(bool IsVisibleOnly) {
            // Copying hidden bit rows needs a bit device. When IsVisibleOnly is false for a word
            // device, copy is disabled.
            if (!IsVisibleOnly && !m_deviceInfo.IsBitIndex) {
                return false;
            }

            // With the grid focused, copying is allowed whenever there is a current cell.
            if (this.Focused) {
                return (null != base.CurrentCellInfo);
            } else if ((null != this.CurrentCell.Renderer) &&
                       (null != this.CurrentCell.Renderer.Control) &&
                       (this.CurrentCell.Renderer.Control.Focused) &&
                       this.CurrentCell.IsEditing) {
                // 編集中の文字列選択時の判定
                string s;
                // While the editor has focus, copying needs selected text in it.
                this.CurrentCell.Renderer.GetSelectedText(out s);
                if (!string.IsNullOrEmpty(s)) {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 対象範囲のセルが同じ行数かどうかを判定する。
        /// </summary>
        /// <param name="rangeList">変更可能デバイス情報</param>
        private bool IsSameHeight(System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>> rangeList) {
            // rangeList holds one group per left column, each sorted by top row by AddToList.
            // IsSameBlocks runs first, so every group has the first group's count. Groups covering
            // rows 1 to 2 and 5 to 6 pass; if one covers 5 to 7 instead, the check fails.
            if (0 < rangeList.Count) {
                for (int i = 0; i < rangeList[0].Count; i++) {
                    for (int j = 1; j < rangeList.Count; j++) {
                        // Blocks in the same position of every column group must cover the same
                        // rows, so the copied text forms a rectangle.
                        if (rangeList[0][i].Top != rangeList[j][i].Top || rangeList[0][i].Bottom != rangeList[j][i].Bottom) {
                            return false;
                        }
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// 対象範囲のセルが同じ列数かどうかを判定する。
        /// </summary>
        /// <param name="rangeList">変更可能デバイス情報</param>
        private bool IsSameRight(System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>> rangeList) {
            // Inside each group every block must end in the same column, so a group has one fixed
            // width. Groups are only compared with themselves.
            for (int i = 0; i < rangeList.Count; i++) {
                int count = 0;
                int right = 0;
                foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo range in rangeList[i]) {
                    if (0 == count) {
                        right = range.Right;
                    } else {
                        if (right != range.Right) {
                            return false;
                        }
                    }
                    count++;
                }
            }
            return true;
        }

        /// <summary>
        /// 対象範囲のセルが同じ配列数かどうかを判定する。
        /// </summary>
        /// <param name="rangeList">変更可能デバイス情報</param>
        private bool IsSameBlocks(System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>> rangeList) {
            // Every group must hold the same number of blocks. An empty list passes.
            int block = 0;
            for (int i = 0; i < rangeList.Count; i++) {
                if (0 == i) {
                    block = rangeList[i].Count;
                } else {
                    if (block != rangeList[i].Count) {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>対象範囲のセルのチェックを行う。</summary>
        /// <param name="rangeList">変更可能デバイス情報</param>
        private bool IsValidSelection(System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>> rangeList) {
            // Block counts are checked first, because IsSameHeight indexes every group by the
            // first group's count.
            if (false == IsSameBlocks(rangeList))  {
                return false;
            }

            if (false == IsSameRight(rangeList)) {
                return false;
            }
            if (false == IsSameHeight(rangeList)) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// rangeListのTopでソートしてInsertする。
        /// </summary>
        /// <param name="rangeBlockList">変更可能デバイスList</param>
        /// <param name="rangeInfo">変更可能デバイスInfo</param>
        private void InsertList(System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo> rangeBlockList, Syncfusion.Windows.Forms.Grid.GridRangeInfo rangeInfo) {
            bool set = false;
            for (int i = 0; i < rangeBlockList.Count; i++) {
                // Ranges are kept sorted by row. A range goes before the first block whose bottom
                // lies below its top.
                if (rangeInfo.Top < rangeBlockList[i].Bottom) {
                    // For blocks at rows 1 to 2 and 5 to 6, a block at row 3 is not above the
                    // first block's bottom, but it is above 6, so it goes between them.
                    rangeBlockList.Insert(i, rangeInfo);
                    set = true;
                    break;
                }
            }
            if (!set) {
                // A block below all others goes last.
                rangeBlockList.Add(rangeInfo);
            }
        }

        /// <summary>
        /// クリップボードに入れられるかどうかを判定する。
        /// </summary>
        /// <param name="rangeList">変更可能デバイスリスト</param>
        /// <returns>クリップボードに入れられるかどうか判定結果</returns>
        private bool IsMultiCellSelectedEnableCopy(System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>> rangeList) {
            // A single selected range needs no shape check.
            if( 1 < Selections.Count ) {
                if( false == IsValidSelection( rangeList ) ) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// カットの有効判定を行います。
        /// </summary>
        /// <returns>カット有効の場合はtrue</returns>
        public bool CanEditCut() {
            Syncfusion.Windows.Forms.Grid.GridRangeInfoList rangeInfoList = new Syncfusion.Windows.Forms.Grid.GridRangeInfoList();
            Selections.GetSelectedRanges( out rangeInfoList, true );
            // Cut is limited to a single range.
            if( 1 < rangeInfoList.Count ) {
                return false;
            }

            foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo rangeInfo in rangeInfoList) {
                // A range reaching into the header or device-name columns cannot be cut.
                if ((int)ColTypeIndex.Comment > rangeInfo.Left) {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// ペーストの有効判定を行います。
        /// </summary>
        /// <returns>ペースト有効の場合はtrue</returns>
        public bool CanEditPaste(bool IsVisibleOnly) {
            // Pasting with hidden bit rows, IsVisibleOnly false, needs a bit device, as copying
            // does.
            if (!IsVisibleOnly && !m_deviceInfo.IsBitIndex) {
                return false;
            }

            // ペースト先が変更不可能な場合にロックされるのを避けるためここで判定しておく
            bool hasData = false;
            try {
                // データ無しは処理せず
                hasData = Mileria.GXW3.Standard.Managed.ClipBoard.ContainsText();
            } catch (System.Runtime.InteropServices.ExternalException) {
                return false; // クリップボードにアクセスできない場合の対策
            }
            if (!hasData) {
                return false;
            }

            if (Focused) {
                Syncfusion.Windows.Forms.Grid.GridRangeInfoList rangeInfoList = new Syncfusion.Windows.Forms.Grid.GridRangeInfoList();
                Selections.GetSelectedRanges(out rangeInfoList, true);
                // The grid takes a paste only into a single range that starts in a comment column.
                if (1 == rangeInfoList.Count && (int)ColTypeIndex.Comment <= rangeInfoList[0].Left) {
                    return true;
                }
            } else if ((null != this.CurrentCell.Renderer) &&
                       (null != this.CurrentCell.Renderer.Control) &&
                       (this.CurrentCell.Renderer.Control.Focused) &&
                       this.CurrentCell.IsEditing) {
                // The editor takes a paste whenever it has focus and is editing.
                return true;
            }
            return false;
        }

        /// <summary>
        /// クリアの有効判定を行います。
        /// </summary>
        /// <returns>クリア有効の場合はtrue</returns>
        public bool CanEditClear() {
            if (Focused) {
                // Without a current cell there is nothing to clear.
                if (null == base.CurrentCellInfo) {
                    return false;
                }
                Syncfusion.Windows.Forms.Grid.GridRangeInfoList rangeInfoList = new Syncfusion.Windows.Forms.Grid.GridRangeInfoList();
                Selections.GetSelectedRanges(out rangeInfoList, true);
                foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo rangeInfo in rangeInfoList) {
                    if ((int)ColTypeIndex.Comment > rangeInfo.Left) { // 一行が帯状で選択される可能性
                        return false;
                    }
                }
                // Every range lies in the comment columns.
                return true;
            } else if ((null != this.CurrentCell.Renderer) &&
                       (null != this.CurrentCell.Renderer.Control) &&
                       (this.CurrentCell.Renderer.Control.Focused) &&
                       this.CurrentCell.IsEditing) { // 編集中の文字列選択時の判定
                return true;
            }
            return false;
        }

        /// <summary>
        /// undoの有効判定を行います。
        /// </summary>
        /// <returns>undo有効の場合はtrue</returns>
        public bool CanEditUndo() {
            if (Focused) {
                // Only the grid's focus counts. While the editor has focus this returns false,
                // even though EditUndo would undo inside the editor.
                return (0 < m_dataAdapter.GetUndoCount());
            }
            return false;
        }

        /// <summary>
        /// redoの有効判定を行います。
        /// </summary>
        /// <returns>redo有効の場合はtrue</returns>
        public bool CanEditRedo() {
            if (Focused) {
                return (0 < m_dataAdapter.GetRedoCount());
            }
            return false;
        }

        /// <summary>
        /// コピー処理を行います。
        /// </summary>
        /// <returns>コピー処理結果</returns>
        public bool EditCopy(bool IsVisibleOnly) {
            bool result = false;
            // The check repeats here, so a direct call cannot copy in a disabled state.
            if (!CanEditCopy(IsVisibleOnly)) {
                return result;
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            System.Text.StringBuilder clipText = new System.Text.StringBuilder();
            System.Collections.Generic.List<string> deviceList = new System.Collections.Generic.List<string>();

            if (IsVisibleOnly) {
                // IsVisibleOnly copies the cells as shown. Otherwise the hidden bit rows of the
                // selected devices are written too.
                result = EditCopy(clipText, deviceList);
            } else {
                result = EditCopyHiddenBit(clipText, deviceList);
            }

            // A failed or empty copy leaves the clipboard as it was.
            if (result && 0 < clipText.Length) {
                System.Windows.Forms.DataObject dataObject = new System.Windows.Forms.DataObject(System.Windows.Forms.DataFormats.UnicodeText, clipText);
                // The adapter adds its own format, built from the collected device names, to the
                // same data object as the text.
                m_dataAdapter.CreateCommonClipboardFormat(deviceList, dataObject);
                try {
                    // An ExternalException, raised when the clipboard cannot be opened, turns into
                    // a false result.
                    Mileria.GXW3.Standard.Managed.ClipBoard.Clear();
                    Mileria.GXW3.Standard.Managed.ClipBoard.SetDataObject(dataObject);
                } catch (System.Runtime.InteropServices.ExternalException) {
                    result = false;
                }
            }

            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            return result;
        }

        /// <summary>
        /// コピー処理を行います。
        /// </summary>
        /// <param name="clipText">コピー結果文字</param>
        /// <returns>コピー処理結果</returns>
        bool EditCopy(System.Text.StringBuilder clipText, System.Collections.Generic.List<string> deviceList) {
            clipText.Clear();

            // ①範囲チェック
            System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>> rangeList;
            // bufferSize is the number of selected cells, 1 when nothing is selected, or
            // int.MaxValue on overflow.
            int bufferSize = CreateCopyRangeList(out rangeList);
            // LimitCopyRange is 327,680 cells. Larger selections show a message instead of
            // copying.
            if (LimitCopyRange < bufferSize) {
                System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Err_Ope_00_0010020),
                    m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            } else if (0 == bufferSize) {
                // 0 means the registered list is missing or a column selection has no rows.
                return false;
            }

            // Several ranges must form a grid of equal blocks. Otherwise the text would not paste
            // back as a rectangle.
            if (!IsMultiCellSelectedEnableCopy(rangeList)) {
                System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Err_Ope_00_0010013),
                    m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            // クリップボード格納
            if (0 < rangeList.Count) {
                if (!EditCopySelectingCell(rangeList, clipText, deviceList)) {
                    System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Err_Ope_00_0010020),
                        m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
            } else {
                // With no selection rangeList is empty, and the current cell is copied on its own.
                EditCopyCurrentCell(clipText, deviceList);
            }

            if (clipText.Length <= 0) {
                return false;
            }

            return true;
        }

        /// <summary>
        /// クリップボードに登録する範囲を作成する。
        /// </summary>
        /// <param name="rangeList">変更可能デバイス情報</param>
        /// <returns>クリップボード登録用セル数(1セルでもあればCopy可能)</returns>
        private int CreateCopyRangeList(out System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>> rangeList) {

            rangeList = new System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>>();

            // In registered and incomplete mode the rows come from the list, so without a list
            // there is nothing to copy.
            if (m_isRegisterdComment || m_isIncompleteComment) {
                if (null == m_registerdDeviceList) {
                    return 0;
                }
            }

            int copyDataLength = 0;
            if (0 < Selections.Count) {
                Syncfusion.Windows.Forms.Grid.GridRangeInfo range = new Syncfusion.Windows.Forms.Grid.GridRangeInfo();
                foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo SelectedRange in this.Selections) {
                    if (Selections.Ranges.ActiveRange.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cells) {
                        range = SelectedRange;
                    } else if (Selections.Ranges.ActiveRange.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cols) {
                        // A column selection covers only real rows: the registered list length, or
                        // every device in normal mode. With no rows there is nothing to copy.
                        int regDevCount = (m_isRegisterdComment || m_isIncompleteComment) ? m_registerdDeviceList.Count : m_deviceInfo.Count;
                        if ( 0 < regDevCount ) {
                            // The rows run from 1 to the row count of the list or the device. The
                            // columns come from the active range.
                            range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(DeviceNoZeroRowCnt, Selections.Ranges.ActiveRange.Left, regDevCount, 
                                Selections.Ranges.ActiveRange.Right);
                        } else {
                            range = null;
                        }
                    }

                    if ( null != range ) {
                        // Ranges are grouped by left column and sorted by top row for the shape
                        // checks.
                        AddToList(rangeList, range);

                        try {
                            // checked turns an overflowing cell count into int.MaxValue, which
                            // fails the range limit above.
                            copyDataLength = checked(copyDataLength + range.Width * range.Height);
                        } catch (System.OverflowException) {
                            return int.MaxValue;
                        }
                    }
                }
            } else {
                // With no selection the current cell alone is copied, which counts as 1.
                copyDataLength = 1;
            }

            return copyDataLength;
        }

        /// <summary>
        /// 選択中のセルをクリップボード登録用文字列に変換します。
        /// </summary>
        /// <param name="rangeList">変更可能デバイス情報</param>
        /// <returns>クリップボード格納成功</returns>
        private bool EditCopySelectingCell(System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>> rangeList, System.Text.StringBuilder clipText, System.Collections.Generic.List<string> deviceList) {
            // 格納
            int copyDataLength = 0;
            // Rows build up in a separate builder and reach clipText only when every block
            // succeeded, so a failed copy leaves clipText empty.
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            // The block index runs over the first group. IsSameBlocks made sure the other groups
            // hold as many blocks.
            for (int rangeIndex = 0; rangeIndex < rangeList[0].Count; rangeIndex++) {
                int rowIndex = 0;
                // Rows are written block by block. Each output row joins the same row of every
                // column group with tabs, and every row ends with CRLF.
                for ( ; rowIndex < rangeList[0][rangeIndex].Height; ) {
                    for (int blockIndex = 0; blockIndex < rangeList.Count; blockIndex++) {
                        for( int colIndex = 0; colIndex < rangeList[blockIndex][rangeIndex].Width; colIndex++) { // rangeList[blockIndex][rangeIndex].Widthは可変
                            int targetRow = rangeList[blockIndex][rangeIndex].Top + rowIndex;
                            int targetCol = rangeList[blockIndex][rangeIndex].Left + colIndex;
                            if (0 < blockIndex || 0 < colIndex) {
                                stringBuilder.Append("\t");
                            }
                            // Reading through Model runs OnQueryCellInfo, so the copied text is
                            // the text as shown, already cut to the comment limit.
                            string cellString = Model[targetRow, targetCol].CellValue.ToString();
                            string convertedCellString = CnvTextForClipText(cellString);
                            stringBuilder.Append(convertedCellString);
                            // The running length is measured on the converted text, quotes
                            // included.
                            copyDataLength += convertedCellString.Length;
                            // Device name cells (column 2) are also collected for the common
                            // clipboard format.
                            if (2 == Model[targetRow, targetCol].CellIdentity.ColIndex) {
                                deviceList.Add(convertedCellString);
                            }
                        }
                    }
                    stringBuilder.Append("\r\n");
                    rowIndex++;

                    // MaxCopyLength is LimitCopyRange * 32 = 10,485,760 characters. The copy fails
                    // as soon as the total length exceeds it.
                    if (MaxCopyLength < copyDataLength) {
                        return false;
                    }
                }
            }

            // クリップボード格納
            clipText.Append(stringBuilder.ToString());
            return true;
        }

        private void EditCopyCurrentCell(System.Text.StringBuilder clipText, System.Collections.Generic.List<string> deviceList) {
            // While editing, only the selected editor text is copied, without a line break and
            // without a device name.
            if (this.CurrentCell.IsEditing) {
                // 編集中かつ文字列が選択状態であれば文字列を取得
                string editSelect;
                this.CurrentCell.Renderer.GetSelectedText(out editSelect);
                if (!string.IsNullOrEmpty(editSelect)) {
                    clipText.Append(CnvTextForClipText(editSelect));
                }
            } else {
                // Otherwise the cell's displayed value is copied as one line.
                string cellString = this.CurrentCell.Renderer.StyleInfo.CellValue.ToString();
                clipText.Append(CnvTextForClipText(cellString));
                clipText.Append("\r\n");
                // Column 2 is the device-name column, so its text also goes to the device list.
                if (2 == this.CurrentCell.ColIndex) {
                    deviceList.Add(cellString);
                }
            }
        }

        /// <summary>
        /// コピー処理を行います。
        /// </summary>
        /// <param name="clipText">コピー結果文字</param>
        /// <returns>コピー処理結果</returns>
        bool EditCopyHiddenBit(System.Text.StringBuilder clipText, System.Collections.Generic.List<string> deviceList) {
            clipText.Clear();
            bool result = true;

            // ①範囲チェック
            System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo> rangeList;
            // Without a selection there are no hidden rows to add, so the visible copy handles it.
            if (0 < Selections.Count) {
                // The count includes the hidden bit rows, so a small visible selection can still
                // exceed LimitCopyRange.
                int copyTotalLength = GetEditCopyHiddenBitRange(out rangeList);
                if (copyTotalLength > LimitCopyRange) {
                    System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Err_Ope_00_0010020),
                        m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
            } else {
                return EditCopy(clipText, deviceList);
            }

            // ソートする。
            if (1 < rangeList.Count) {
                // Ranges are sorted by top row, so the text follows the grid order.
                this.GridRangeSort(ref rangeList);
            }

            int copyDataLength = 0;
            for (int i = 0; i < rangeList.Count; i++) {
                Syncfusion.Windows.Forms.Grid.GridRangeInfo rangeInfo = rangeList[i];
                // A range spanning several rows walks its devices. A one-row range goes through
                // EditCopyHiddenBitCurrentCell.
                if (rangeInfo.Top != rangeInfo.Bottom) {
                    result = EditCopyHiddenBitSelectingCell(rangeInfo, clipText, deviceList, ref copyDataLength);
                } else {
                    result = EditCopyHiddenBitCurrentCell(rangeInfo, clipText, deviceList, ref copyDataLength);
                }

                // Checked after each range, so the copy stops as soon as the running length passes
                // MaxCopyLength.
                if (MaxCopyLength < copyDataLength) {
                    System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Err_Ope_00_0010020),
                        m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
            }

            // When a read fails, the result is an empty clipboard text rather than a failure. The
            // caller skips setting the clipboard for empty text.
            if (!result) {
                clipText.Clear();
            }

            return true;
        }

        /// <summary>
        /// 全展開として扱われる状態でコピーされるセル数を取得する。
        /// </summary>
        /// <returns>全展開として扱われる状態でコピーされるセル数</returns>
        private int GetEditCopyHiddenBitRange(out System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo> rangeList) {

            rangeList = new System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>();

            // HiddenBitを含んだセル数
            int hiddenRowCount = 0;

            foreach( Syncfusion.Windows.Forms.Grid.GridRangeInfo range in Selections ){
                Syncfusion.Windows.Forms.Grid.GridRangeInfo tmpRange = new Syncfusion.Windows.Forms.Grid.GridRangeInfo();
                if (range.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cells) {
                    tmpRange = range;
                }
                if (range.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cols) {
                    // A column selection covers rows 1 to the device count, with the active
                    // range's columns.
                    tmpRange = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(1, Selections.Ranges.ActiveRange.Left, m_deviceInfo.Count, Selections.Ranges.ActiveRange.Right);
                }
                rangeList.Add(tmpRange);

                int rowCount = tmpRange.Height;
                int rowIndex = tmpRange.Top;
                // The walk starts at the top row's device and moves one row at a time with
                // CreateNextRowDeviceNoSet.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet devNoSet = CreateDeviceNoSet(rowIndex);
                // Each device row whose bits are hidden adds BitCount rows to the count, because
                // the hidden bits are copied as well. 10 device rows with 2 collapsed 16-bit
                // devices count as 10 + 32.
                for (; tmpRange.Bottom > rowIndex; ++rowIndex ) {
                    if (!m_isRegisterdComment && !m_isIncompleteComment && 
                        0 == devNoSet.BitNo && IsShowBitComment == m_visibleBitDic.ContainsKey(devNoSet.DevNo)) {
                        rowCount += (int)m_deviceInfo.BitCount;
                    }
                    devNoSet = CreateNextRowDeviceNoSet(rowIndex, devNoSet);
                    if( null == devNoSet ) { // 次デバイスが取得できない場合は終了
                        // No next device ends the walk early.
                        break;
                    }
                }

                try {
                    // Columns times rows, hidden bits included. Overflow returns int.MaxValue,
                    // which always fails the range limit.
                    hiddenRowCount = checked(hiddenRowCount + tmpRange.Width * rowCount);
                } catch (System.OverflowException) {
                    return int.MaxValue;
                }
            }
            // At least 1 is returned, so an empty selection still counts as copyable.
            return System.Math.Max(1, hiddenRowCount);
        }

        /// <summary>
        /// 選択中のセルをクリップボード登録用文字列に変換します。
        /// </summary>
        /// <param name="range">Rangeリスト</param>
        /// <returns>クリップボード格納成功</returns>
        private bool EditCopyHiddenBitSelectingCell(Syncfusion.Windows.Forms.Grid.GridRangeInfo range, System.Text.StringBuilder clipText, System.Collections.Generic.List<string> deviceList, ref int copyDataLength) {

            // Rows are walked from the active range's top to just before its bottom. The bottom
            // row is written after the loop.
            int rowIndex = Selections.Ranges.ActiveRange.Top;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet rowDeviceNoSet = CreateDeviceNoSet(rowIndex);
            for (; Selections.Ranges.ActiveRange.Bottom > rowIndex; ++rowIndex) {

                // The shown row is written first.
                if (!EditCopySelectingDevice(rowDeviceNoSet, range.Left, range.Right, clipText, deviceList, ref copyDataLength)) {
                    return false;
                }

                if (!m_isRegisterdComment && !m_isIncompleteComment && 
                    0 == rowDeviceNoSet.BitNo &&
                    IsShowBitComment == m_visibleBitDic.ContainsKey(rowDeviceNoSet.DevNo)) { // 非表示のビット行を持つデバイス

                    // Hidden bit rows of a device are written right after its device row, one CRLF
                    // line per bit.
                    for (byte i = 1, iMax = (byte)m_deviceInfo.BitCount; i <= iMax; ++i) {
                        // The bit rows are built directly as bit numbers 1 to BitCount, so their
                        // comments are read even though the grid hides them.
                        rowDeviceNoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(rowDeviceNoSet.DevNo, i);
                        if (!EditCopySelectingDevice(rowDeviceNoSet, range.Left, range.Right, clipText, deviceList, ref copyDataLength)) {
                            return false;
                        }
                    }
                }
                // Moves to the row after rowIndex. A missing next device ends the copy with false.
                rowDeviceNoSet = CreateNextRowDeviceNoSet(rowIndex, rowDeviceNoSet);
                if( null == rowDeviceNoSet ) { // そのラインでの文字列取得終了
                    return false;
                }
            }
            // The bottom row of the range, which the loop stops before.
            if (!EditCopySelectingDevice(rowDeviceNoSet, range.Left, range.Right, clipText, deviceList, ref copyDataLength)) {
                return false;
            }
            return true;
        }

        private bool EditCopySelectingDevice(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet noSet, int targetLeft, int targetRight
                                            , System.Text.StringBuilder clipText, System.Collections.Generic.List<string> deviceList, ref int copyDataLength) {

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData;

            bool retVal = true;
            // Columns run from targetLeft to targetRight inclusive, as grid column indexes.
            for (int i = targetLeft; i <= targetRight; ++i) {
                // Columns with width 0 are hidden and are left out of the copy.
                if (0 < ColWidths[i]) {
                    // The comment is addressed by the displayed code set, the given device and
                    // bit, and the comment number behind the column.
                    commentData = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet(m_deviceInfo.Device.CodeSet, noSet, m_deviceInfo.Device.BitWidth)
                                                                                                     , CnvToCommentNo(CnvToVirtualColIndex(i)), string.Empty);

                    string cmt = string.Empty;
                    if ((int)ColTypeIndex.HeaderDeviceName == i) {
                        try {
                            // The device name cell becomes part of the row text and is also added
                            // to the device list.
                            cmt = new DeviceNameCellValue(m_deviceInfo.BitCount, m_dataAdapter.GetDeviceString(commentData.Device), commentData.Device.NoSet).ToString();
                            deviceList.Add(cmt);
                        } catch (System.OutOfMemoryException) {
                            retVal = false;
                            break;
                        }
                    } else {
                        // A failed read stops the line. What was written so far stays, and the
                        // line still ends with CRLF below.
                        retVal = m_dataAdapter.GetValue(commentData);
                        if (!retVal) {
                            break;
                        }
                        cmt = commentData.CmtData;
                    }

                    // Here the length is counted before conversion.
                    copyDataLength += cmt.Length;
                    if (MaxCopyLength < copyDataLength) {
                        return false;
                    }

                    clipText.Append(CnvTextForClipText(cmt));
                    // Tabs go between columns only, never after the last column.
                    if (targetRight > i) {
                        clipText.Append("\t");
                    }
                }
            }
            clipText.Append("\r\n");

            return retVal;
        }

        private bool EditCopyHiddenBitCurrentCell(Syncfusion.Windows.Forms.Grid.GridRangeInfo range, System.Text.StringBuilder clipText, System.Collections.Generic.List<string> deviceList, ref int copyDataLength) {

            bool resultRetVal = true;
            bool retVal = false;
            for (int i = range.Left; i <= range.Right; i++) {
                if (0 < ColWidths[i]) {
                    // The row is the current cell's top row. The range supplies only the columns.
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = CreateCommentData(this.CurrentCell.RangeInfo.Top, i);

                    string cmt;
                    if((int)ColTypeIndex.HeaderDeviceName == i) {
                        // The device name is built rather than read, so it always succeeds.
                        retVal = true;
                        cmt = new DeviceNameCellValue(m_deviceInfo.BitCount, m_dataAdapter.GetDeviceString(commentData.Device), commentData.Device.NoSet).ToString();
                        deviceList.Add(cmt);
                    } else {
                        retVal = m_dataAdapter.GetValue(commentData);
                        cmt = commentData.CmtData;
                    }

                    copyDataLength += cmt.Length;
                    if (MaxCopyLength < copyDataLength) {
                        return false;
                    }

                    // A failed read is left out of the text, but the remaining columns are still
                    // read. The false result is returned at the end.
                    if (retVal) {
                        clipText.Append(CnvTextForClipText(cmt));
                        if (range.Right > i) {
                            clipText.Append("\t");
                        }
                    } else {
                        resultRetVal = retVal;
                    }
                }
            }
            clipText.Append("\r\n");

            return resultRetVal;
        }

        /// <summary>
        /// カット処理を行います。
        /// </summary>
        /// <returns>カット処理結果</returns>
        public bool EditCut(bool IsVisibleOnly) {
            // A cut is a copy followed by a clear. If the copy fails nothing is cleared.
            bool result = EditCopy(IsVisibleOnly);
            if (!result) {
                return result;
            }
            // The clear uses the same IsVisibleOnly mode as the copy, so hidden bit rows are
            // cleared only when they were also copied.
            result = EditClear(IsVisibleOnly); // 切取ならクリア
            return result;
        }

        /// <summary>
        /// ペースト処理を行います。
        /// </summary>
        /// <returns>ペースト処理結果</returns>
        public bool EditPaste(bool IsVisibleOnly) {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);

            bool result = false;
            // While a cell is being edited, the paste goes into the editor text instead of into
            // the cells.
            if (this.CurrentCell.IsEditing) { // エディットモードの場合はShift+Insertのペースト処理

                // The editor paste cuts the clipboard text to the comment limit and refuses text
                // containing tabs.
                result = EditPasteEdittingCell();

            } else {

                string clipData = null;
                try {
                    clipData = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
                } catch (System.Runtime.InteropServices.ExternalException) {
                    // When the clipboard cannot be read, clipData stays null, nothing is pasted
                    // and false is returned.
                    result = false; // クリップボードにアクセスできない場合の対策
                }

                if (!string.IsNullOrEmpty(clipData)) {
                    // Only non-empty text goes on to the cell paste.
                    result = EditPasteSelectingCell(clipData, IsVisibleOnly);
                }
            }

            this.EndUpdate(true);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            return result;
        }


        private bool EditPasteSelectingCell(string clipData, bool IsVisibleOnly) {

            // ①範囲チェック
            int rowCount;
            int colCount;
            // rowCount and colCount describe the clipboard table after a trailing line break is
            // dropped.
            System.Collections.Generic.List<string[]> dataList = ClipTextToStringList(clipData, out rowCount, out colCount);

            int totalRowNum = int.MaxValue;
            try {
                // The number of data cells. Overflow becomes int.MaxValue, so the limit check
                // below fails.
                totalRowNum = checked(rowCount * colCount);
            } catch (System.OverflowException) {
                totalRowNum = int.MaxValue;
            }
            // The data itself may hold at most LimitCopyRange cells, 327,680.
            if (LimitCopyRange < totalRowNum) {
                System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Err_Ope_00_0010021),
                   m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            System.Collections.Generic.List<int> pasteColumnList;
            // This can also widen the selection and expand bit rows, so the target rows are read
            // from Selections only after it returns.
            totalRowNum = ResetPasteSelectionsRange(rowCount, colCount, out pasteColumnList, IsVisibleOnly);
            // 0 means the target rectangle came out empty.
            if (0 == totalRowNum) {
                return false;
            } else if (totalRowNum > LimitCopyRange) {
                System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Err_Ope_00_0010021),
                   m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                   System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                return false;
            }

            int top = 0;
            int bottom = 0;
            if (0 < Selections.Count) {
                // The target rows are read from the selection that ResetPasteSelectionsRange has
                // just set.
                top = Selections.Ranges.ActiveRange.Top;
                bottom = Selections.Ranges.ActiveRange.Bottom;

                int width = int.MaxValue;
                try {
                    // The target's cell count must also stay within LimitCopyRange.
                    width = checked(Selections.Ranges.ActiveRange.Width * Selections.Ranges.ActiveRange.Height);
                } catch (System.OverflowException) {
                    width = int.MaxValue;
                }
                if (LimitCopyRange < width) {
                    System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Err_Ope_00_0010021),
                        m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                        System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
                    return false;
                }
            } else {
                // Without a selection, the current cell's rows are the target.
                top = this.CurrentCell.RangeInfo.Top;
                bottom = this.CurrentCell.RangeInfo.Bottom;
            }

            bool abortSkippedSheet = false;
            // Paste data is tiled over the target. Each target row and column reuses the data
            // modulo its row and column count. Two data rows pasted into six target rows repeat
            // the data three times.
            int pasteDataLength = CalcPasteDataLength(top, bottom, rowCount, colCount, pasteColumnList, dataList);
            // Target rows times data columns, compared with LimitOnePasteRange, which is 10,240.
            int pasteDataRows = ((bottom - top) + 1) * colCount;
                
            long currentMemorySize = System.Diagnostics.Process.GetCurrentProcess().WorkingSet64;
            // The limits are in KB: 819,200 for a 32-bit and 2,355,200 for a 64-bit operating
            // system. The choice follows the operating system's bitness, not the process's.
            long limitedMemorySize = ( System.Environment.Is64BitOperatingSystem ) ? MEMORY_CHECK_SIZE_64BIT : MEMORY_CHECK_SIZE_32BIT;
            // クリップボードにあるデータ＋m_dataAdapter.ExportData()のデータ＋m_dataAdapter.ImportValue()の帰って来るデータで最大3倍分を推測
            if ( (currentMemorySize + (pasteDataLength*2) * 3)/1024 > limitedMemorySize ) {
                if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Msg_Exe_00_0010025),
                    m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2)) {
                    // Declining returns true, so the caller treats it as a handled paste and does
                    // not report a failure.
                    return true;
                 }
                // A confirmed large paste runs in import mode.
                abortSkippedSheet = true;
            } else if (LimitOnePasteDataLength < pasteDataLength || LimitOnePasteRange < pasteDataRows) {
                if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Msg_Exe_00_0010025),
                    m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2)) {
                    // Declining here also returns true.
                    return true;
                }
                abortSkippedSheet = true;
            }

            try {
                // In import mode each cell is imported directly between BeginImport and EndImport
                // instead of being collected for a single SetValue call. The finally block makes
                // sure EndImport always pairs with BeginImport.
                if (abortSkippedSheet) {
                    m_dataAdapter.BeginImport();
                }

                System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> tempResultCommentDataList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData>();
                int rowIndex = 0;
                for (int i = top; i <= bottom; i++) {
                    // Wrap the data row index so that a target taller than the data repeats the
                    // data.
                    if (rowCount <= rowIndex) { // 貼り付けるデータがセル選択された範囲よりも数が少ないならば、貼り付けるデータ数の先頭行に戻って繰り返し行う
                        rowIndex = 0;
                    }
                    int colIndex = 0;
                    foreach (int pasteCol in pasteColumnList) {
                        // Columns wrap the same way over pasteColumnList, which has one entry per
                        // target column.
                        if (colCount <= colIndex) { // 貼り付けるデータがセル選択された範囲よりも数が少ないならば、貼り付けるデータ数の先頭列に戻って繰り返し行う
                            colIndex = 0;
                        }
                        // Each target cell gets its own CommentData. pasteCol is a grid column,
                        // mapped there to its comment number.
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = CreateCommentData(i, pasteCol);
                        commentData.CmtData = dataList[rowIndex][colIndex];
                        if (abortSkippedSheet) {
                            // Import mode writes each cell at once instead of collecting the
                            // cells.
                            m_dataAdapter.ImportValue(commentData);
                        } else {
                            tempResultCommentDataList.Add(commentData);
                        }
                        colIndex++;
                    }
                    rowIndex++;
                }

                if (0 < tempResultCommentDataList.Count) {
                    // Normal mode writes the whole paste in one call, so a single undo entry
                    // reverts it.
                    m_dataAdapter.SetValue(tempResultCommentDataList, Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Undo_00_0010016);
                    // ペースト中メモリ不足で止まることがあるのでここにも再描画を加える
                    this.Refresh();
                }
            } finally {
                if (abortSkippedSheet) {
                    m_dataAdapter.EndImport();
                }
            }
            return true;
        }

        /// <summary>ペーストデータ容量を計算する。</summary>
        /// <param name="rangeTop">貼り付け開始番地</param>
        /// <param name="rangeBottom">貼り付け終了番地</param>
        /// <param name="dataRowCount">貼り付けデータ行数</param>
        /// <param name="dataColCount">貼り付けデータ列数</param>
        /// <param name="pasteColList">貼り付け列リスト</param>
        /// <param name="pasteDataList">貼り付けデータリスト</param>
        /// <returns>ペーストデータ容量</returns>
        private int CalcPasteDataLength(int rangeTop, int rangeBottom, int dataRowCount, int dataColCount, System.Collections.Generic.List<int> pasteColList, System.Collections.Generic.List<string[]> pasteDataList) {
            // Walks the target exactly as the paste loop does, so the result is the total number
            // of characters written. Rows 10 to 13 with data rows of 3 and 5 characters in one
            // column give 3 + 5 + 3 + 5 = 16.
            int pasteDataLength = 0;
            int pasteRow = 0;
            for (int rowIndex = rangeTop; rowIndex <= rangeBottom; rowIndex++) { // 行数ループ
                if (dataRowCount <= pasteRow) { // 貼り付けるデータがセル選択された範囲よりも数が少ないならば、貼り付けるデータ数の先頭行に戻って繰り返し行う
                    pasteRow = 0;
                }
                int pasteCol = 0;
                foreach (int colIndex in pasteColList) { // 列数ループ
                    if (dataColCount <= pasteCol) { // 貼り付けるデータがセル選択された範囲よりも数が少ないならば、貼り付けるデータ数の先頭列に戻って繰り返し行う
                        pasteCol = 0;
                    }
                    pasteDataLength += pasteDataList[pasteRow][pasteCol].Length; // コメント文字列容量
                    pasteCol++;
                }
                pasteRow++;
            }
            return pasteDataLength;
        }

        /// <summary>クリップボードからペースト可能な文字列にする。</summary>
        /// <param name="clipData">クリップボードからペースト可能な文字列</param>
        /// <param name="rowCount">貼り付ける行数</param>
        /// <param name="colCount">貼り付ける列数</param>
        /// <returns>クリップボードからペースト可能な文字列</returns>
        private System.Collections.Generic.List<string[]> ClipTextToStringList(string clipData, out int rowCount, out int colCount) {

            rowCount = 0;
            colCount = 0;

            System.Collections.Generic.List<string[]> dataList = new System.Collections.Generic.List<string[]>();

            string[] rowDatas = null;
            // Rows are split on CRLF. A trailing empty element from the final line break is
            // dropped, so "a\r\nb\r\n" gives 2 rows.
            rowDatas = clipData.Split( new string[]{ "\r\n" }, System.StringSplitOptions.None );
            rowCount = ( null != rowDatas ) ? rowDatas.GetLength( 0 ) : 0;
            if (0 < rowCount && string.IsNullOrEmpty(rowDatas[rowCount - 1]))
            {
                rowCount = rowCount - 1;
            }
    
            if (0 < rowCount) {
                string[] colDatas = rowDatas[0].Split(new char[] { '\t' });
                // The column count comes from the first row. Shorter rows are padded with empty
                // strings and longer rows are cut.
                colCount = colDatas.GetLength(0);
                for (int rowIndex = 0; rowIndex < rowCount; rowIndex++) {
                    colDatas = rowDatas[rowIndex].Split(new char[] { '\t' });
                    // Every row gets exactly colCount cells.
                    dataList.Add(new string[colCount]);
                    for (int colIndex = 0; colIndex < colCount; colIndex++) {
                        string pasteElement = string.Empty;
                        if (colDatas.Length > colIndex) {
                            // A quoted cell is unwrapped, and every cell is cut to the comment
                            // limit.
                            pasteElement = TrimPasteData(colDatas[colIndex]);
                        }
                        // Line breaks inside a cell travel on the clipboard as LF only, because
                        // CRLF separates rows, and are restored to CRLF here.
                        dataList[rowIndex][colIndex] = pasteElement.Replace("\n", "\r\n");
                    }
                }
            }

            return dataList;
        }

        private int ResetPasteSelectionsRange(int pasteDataRows, int pasetDataCols, out System.Collections.Generic.List<int> pasteColList, bool isVisibleOnly) {

            int pastedRowCount = 0;
            pasteColList = new System.Collections.Generic.List<int>();

            // セル選択の時は矩形領域を算出, それ以外はカレントセル
            System.Drawing.Rectangle r;
            // The Rectangle's X and Y are the left column and top row; its width and height are
            // counts.
            if( !Selections.Ranges.ActiveRange.IsEmpty ) {
                r = new System.Drawing.Rectangle( Selections.Ranges.ActiveRange.Left, Selections.Ranges.ActiveRange.Top, Selections.Ranges.ActiveRange.Width, Selections.Ranges.ActiveRange.Height );
            } else {
                r = new System.Drawing.Rectangle(this.CurrentCell.RangeInfo.Left, this.CurrentCell.RangeInfo.Top, 1, 1);
            }

            // コピー系データがない場合はペーストデータとサイズを合わせる
            if (pasteDataRows <= 0) {
                // An empty table is treated as a single cell.
                pasteDataRows = 1;
                pasetDataCols = 1;
            }
            // CalcPasteBlock fits the target to the data, either grown to the data size or cut
            // back to a whole multiple of it.
            CalcPasteBlock(ref r, pasteDataRows, pasetDataCols);
            if (0 == r.Height || 0 == r.Width) {
                return 0;
            }

            // クリプボード取得する範囲
            for (int i = r.Left; i <= ColCount; ++i) {
                pasteColList.Add(i);
                if (r.Width <= pasteColList.Count) {
                    break;
                }
            }
            // The width is recomputed from the columns actually collected.
            r.Width = pasteColList[pasteColList.Count - 1] - r.Left + 1;

            try {
                // The number of target cells. Overflow becomes int.MaxValue.
                pastedRowCount = checked(r.Width * r.Height);
            } catch (System.OverflowException) {
                pastedRowCount = int.MaxValue;
            }
            if (LimitCopyRange < pastedRowCount) {
                // When the target is too large, the selection is left unchanged and the caller
                // shows the message.
                return pastedRowCount; 
            }

            // 現在選択されている範囲のツリー状態をコピーされている範囲で拡張する
            if (!isVisibleOnly && this.IsBitIndex) {
                // Hidden bit rows in the target are expanded first, so the pasted rows line up
                // with device and bit rows as copied with hidden bits. The expansion covers the
                // larger of data height and target height.
                ActiveRangeExpandTree(r.Top, System.Math.Max(pasteDataRows, r.Height));
            }

            bool bMultiRange = true;
            if (1 == r.Height && 1 == r.Width) {
                // A single cell is selected without the multi-range flag.
                bMultiRange = false;
            }

            Selections.Clear();
            // Selections uses inclusive cell ranges while Rectangle.Right and Bottom are
            // exclusive, hence the -1.
            Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(r.Y, r.X, r.Bottom - 1, r.Right - 1), bMultiRange);

            // 選択できなかった場合はCurrentCell.MoveToして強制復帰させる
            if (0 == Selections.Count) {
                // If the grid rejected the range, the current cell moves to the range's top-left
                // cell, so the paste still has a target.
                this.CurrentCell.MoveTo(r.Y, r.X);
            }

            return pastedRowCount;
        }

        /// <summary>全展開として扱われる状態でコピーした行数分ツリーを拡張する。</summary>
        /// <param name="rowIndex">開始行</param>
        /// <param name="rowCount">展開する行数</param>
        private void ActiveRangeExpandTree(long rowIndex, int rowCount) {

            // The row of the last target line, inclusive.
            long endIndex = rowIndex + (rowCount) - 1; // 終了行
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet devNoSet = CreateDeviceNoSet(rowIndex); // 開始行からデバイス情報を取得
            bool changed = false;
            try {
                long totalAddCommentRows = 0; // 開始行からendIndexまでに都度加算
                // Walk the target rows, expanding each device so that the pasted range lines up
                // with the expanded layout. totalAddCommentRows collects how far every later
                // stored row position must move.
                while (endIndex > rowIndex) {
                    // Bit rows are passed over; only device rows change expand state.
                    if (0 == devNoSet.BitNo) {
                        if (IsShowBitComment) {
                            // Bits shown: removing the entry expands the device and adds BitCount
                            // rows.
                            if (m_visibleBitDic.ContainsKey(devNoSet.DevNo)) {
                                m_visibleBitDic.Remove(devNoSet.DevNo);
                                changed = true;
                                totalAddCommentRows += m_deviceInfo.BitCount;
                            }
                        } else { // 対象行以降のビット展開
                            if (!m_visibleBitDic.ContainsKey(devNoSet.DevNo)) {
                                // Bits hidden: adding the entry with the current row expands the
                                // device.
                                m_visibleBitDic.Add(devNoSet.DevNo, rowIndex);
                                changed = true;
                                totalAddCommentRows += m_deviceInfo.BitCount;
                            } else {
                                // Already expanded: its stored row is updated to the current
                                // position, which earlier expansions in this walk may have moved.
                                m_visibleBitDic[devNoSet.DevNo] = rowIndex;
                                changed = true;
                            }
                        }

                        if (m_usedDeviceDic.ContainsKey(devNoSet.DevNo)) {
                            // A used device gets its current row as its stored position.
                            m_usedDeviceDic[devNoSet.DevNo] = rowIndex;
                            changed = true;
                        }
                        // Skip the device's bit rows. The next-row lookup then starts from its
                        // last bit.
                        rowIndex += m_deviceInfo.BitCount; // 最終ビット行まで進める
                        devNoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(devNoSet.DevNo, (byte)m_deviceInfo.BitCount);
                    }

                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet nextDevNoSet = CreateNextRowDeviceNoSet(rowIndex, devNoSet);
                    if (null == nextDevNoSet) { // 次デバイスが取得できない場合
                        // At the last device the stop point becomes the next device number, so the
                        // final shift covers every device after it.
                        devNoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(devNoSet.DevNo + 1, (byte)0);
                        break;
                    }
                    // Devices between this one and the next visible one still hold positions that
                    // were recorded before the insertion, so they are shifted by the rows added so
                    // far.
                    for (ulong i = devNoSet.DevNo + 1, iMax = nextDevNoSet.DevNo; i < iMax; ++i) { // 加算されるコメント行数の反映処理
                        if (m_visibleBitDic.ContainsKey(i)) {
                            m_visibleBitDic[i] += totalAddCommentRows;
                            changed = true;
                        }
                        if (m_usedDeviceDic.ContainsKey(i)) {
                            m_usedDeviceDic[i] += totalAddCommentRows;
                            changed = true;
                        }
                    }
                    devNoSet = nextDevNoSet;
                    // Steps from the device's last row to the first row of the next device.
                    ++rowIndex;
                    // Row indexes must stay within the grid's int range.
                    if (int.MaxValue - 1 < rowIndex) { // 行数の上限を超えた場合
                        break;
                    }
                }
                // Every dictionary entry at or past the stop point moves by the total number of
                // rows inserted above it. ToList avoids changing the collection while it is
                // enumerated.
                if (null != devNoSet && 0 < totalAddCommentRows) {
                    foreach (ulong devNo in m_visibleBitDic.Keys.Where(x => x >= devNoSet.DevNo).ToList()) {
                        m_visibleBitDic[devNo] += totalAddCommentRows;
                        changed = true;
                    }
                    foreach (ulong devNo in m_usedDeviceDic.Keys.Where(x => x >= devNoSet.DevNo).ToList()) {
                        m_usedDeviceDic[devNo] += totalAddCommentRows;
                        changed = true;
                    }
                }
            } finally {
                if (changed) {
                    ClearRowCache();
                }
            }
        }

        /// <summary>
        /// 編集中のセルにクリップボードの文字列を貼り付けます。
        /// </summary>
        private bool EditPasteEdittingCell() {
            // Without an editor control there is nothing to paste into.
            if (this.CurrentCell.Renderer.Control == null) {
                return false;
            }
            // The editor control is used as a TextBoxBase for its text and selection.
            System.Windows.Forms.TextBoxBase textBox = (System.Windows.Forms.TextBoxBase)this.CurrentCell.Renderer.Control;

            // 現在選択状態を取得
            int textLen = textBox.TextLength;
            int selectStart = textBox.SelectionStart;
            int selectLen = textBox.SelectionLength;

            // クリップボード取得
            string clipText = null;
            try {
                clipText = Mileria.GXW3.Standard.Managed.ClipBoard.GetText();
                if (string.IsNullOrEmpty(clipText)) {
                    return false;
                }
            } catch (System.Runtime.InteropServices.ExternalException) {
                return false;
            } catch (System.OutOfMemoryException) {
                // Running out of memory while reading the clipboard is reported to the user. Both
                // failures return false.
                System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_MEMORY_NOT_ENOUGH),
                    m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
                return false;
            }

            // タブ文字が含まれているとき
            if (0 <= clipText.IndexOf("\t")) {
                // Text with tabs is a cell table rather than editor text, so it is refused here.
                return false;
            }

            // コメント長より長いときは、超える分は削る
            int pasteLen = m_cmtLength - textLen + selectLen;
            if (clipText.Length < pasteLen) {
                pasteLen = clipText.Length;
            }

            // 編集文字列作成
            textBox.Text = textBox.Text.Substring(0, selectStart) + clipText.Substring(0, pasteLen) + textBox.Text.Substring(selectStart + selectLen);
            // The caret goes after the pasted text with nothing selected.
            textBox.SelectionStart = selectStart + pasteLen;
            textBox.SelectionLength = 0;

            return true;
        }

        /// <summary>
        /// クリアを行います。
        /// </summary>
        /// <returns>クリア処理結果</returns>
        public bool EditClear(bool IsVisibleOnly = false) {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);

            bool result = false;
            // A selection is cleared with or without hidden bit rows. IsVisibleOnly defaults to
            // false, so a call without the argument clears hidden bits too.
            if (0 < Selections.Count) { // 選択状態
                if(IsVisibleOnly) {
                    result = EditClearVisibleOnly();
                } else {
                    result = EditClearHiddenBit();
                }
            } else if (1 <= this.CurrentCell.RowIndex && (int)ColTypeIndex.Comment <= this.CurrentCell.ColIndex) { // 選択解除時
                if (this.CurrentCell.IsEditing) { // 編集中は編集中の行クリア
                    // While editing, only the editor text changes and nothing reaches the adapter.
                    result = EditClearEdittingCell();
                } else { // デフォルトはカレントセルクリア
                    // Otherwise the current comment cell is cleared through the adapter as one
                    // undo step.
                    result = EditClearCurrentCell();
                }
            }
            this.EndUpdate(true);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            return result;
        }

        /// <summary>
        /// 削除処理を行います。
        /// </summary>
        /// <returns>結果</returns>
        private bool EditClearVisibleOnly() {
            System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData>();
            long clearRange = 0;
            foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo SelectedRange in this.Selections) {
                // A cell range becomes one CommentData per visible cell.
                if (SelectedRange.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cells) {
                    for (int rowIndex = SelectedRange.Top; rowIndex <= SelectedRange.Bottom; rowIndex++) {
                        for (int colIndex = SelectedRange.Left; colIndex <= SelectedRange.Right; colIndex++) {
                            // Hidden columns are not cleared.
                            if (0 < ColWidths[colIndex]) { // 非表示ではない
                                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = CreateCommentData(rowIndex, colIndex);
                                if (null != commentData) {
                                    commentDataList.Add(commentData);
                                    clearRange++;
                                }
                            }
                        }
                    }
                } else if (SelectedRange.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cols) {
                    for (int colIndex = SelectedRange.Left; colIndex <= SelectedRange.Right; colIndex++) {
                        if (0 < ColWidths[colIndex]) {
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData();
                            commentData.Device = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet();
                            // The entry carries only the code set and the comment number.
                            commentData.Device.CodeSet = m_deviceInfo.Device.CodeSet;
                            commentData.Device.NoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet();
                            commentData.Device.NoSet.Clear();
                            commentData.CmtNo = this.CnvToCommentNo(this.CnvToVirtualColIndex(colIndex));
                            commentDataList.Add(commentData);
                            // A whole-column clear is sent as one entry with a cleared device
                            // number. It counts as MaxCommentCount cells for the limit.
                            clearRange += m_deviceInfo.MaxCommentCount;
                        }
                    }
                }
            }

            bool retVal = false;
            // LimitOneDeleteRange is 10,240 cells. Above it the user confirms and the clear runs
            // as an import. Smaller clears record an undo entry.
            if (LimitOneDeleteRange < clearRange) {
                if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Msg_Exe_00_0010026),
                    m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2)) {
                    // Declining counts as success and clears nothing.
                    retVal = true;
                } else {
                    // A confirmed large clear goes through ImportValue in one call.
                    retVal = m_dataAdapter.ImportValue(commentDataList);
                }
            } else {
                retVal = m_dataAdapter.ClearValue(commentDataList, Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Undo_00_0010014);
            }

            return retVal;
        }

        /// <summary>
        /// 削除処理を行います。
        /// </summary>
        /// <returns>結果</returns>
        private bool EditClearHiddenBit() {
            long clearRange = 0;
            // Each column of a range becomes one entry from the top device to the bottom device,
            // so the hidden bit rows between them are covered. clearRange counts grid rows only.
            System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList = GetSelectedCommentDataList(ref clearRange);

            bool retVal = false;
            // Uses the same limit and confirmation as EditClearVisibleOnly.
            if (LimitOneDeleteRange < clearRange) { 
                if (System.Windows.Forms.DialogResult.Yes != System.Windows.Forms.MessageBox.Show(m_dataAdapter.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Msg_Exe_00_0010026),
                    m_dataAdapter.GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_APPNAME),
                    System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Exclamation, System.Windows.Forms.MessageBoxDefaultButton.Button2)) {
                    retVal = true;
                } else {
                    retVal = m_dataAdapter.ImportValue(commentDataList);
                }
            } else {
                retVal = m_dataAdapter.ClearValue(commentDataList, Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Undo_00_0010014);
            }

            return retVal;
        }

        /// <summary>
        /// 選択範囲のコメントデータ一覧を取得します。
        /// </summary>
        /// <returns>コメントデータ一覧</returns>
        private System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> GetSelectedCommentDataList() {
            long cellCount = 0;
            // The cell count is thrown away.
            return GetSelectedCommentDataList(ref cellCount);
        }

        /// <summary>
        /// 選択範囲のコメントデータ一覧を取得します。
        /// </summary>
        /// <param name="cellCount">対象セル数</param>
        /// <returns>コメントデータ一覧</returns>
        private System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> GetSelectedCommentDataList(ref long cellCount) {
            System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData>();
            // The count is reset, so the caller's starting value is overwritten.
            cellCount = 0;
            foreach (Syncfusion.Windows.Forms.Grid.GridRangeInfo SelectedRange in this.Selections) {
                if (SelectedRange.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cells) {
                    for (int colIndex = SelectedRange.Left; colIndex <= SelectedRange.Right; colIndex++) {
                        // Header and device-name columns inside a range are skipped.
                        if ((int)ColTypeIndex.Comment <= colIndex) {
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData beginData = CreateCommentData(SelectedRange.Top, colIndex);
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData endData = CreateCommentData(SelectedRange.Bottom, colIndex);
                            // Each column of a cell range is sent as one entry running from the
                            // top row device to the bottom row device through ClrRange.
                            beginData.ClrRange = endData.Device.NoSet;
                            commentDataList.Add(beginData);
                            // The count is grid rows per column, without hidden bits.
                            cellCount += (SelectedRange.Bottom - SelectedRange.Top + 1);
                        }
                    }
                } else if (SelectedRange.RangeType == Syncfusion.Windows.Forms.Grid.GridRangeInfoType.Cols) {
                    for (int colIndex = SelectedRange.Left; colIndex <= SelectedRange.Right; colIndex++) {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData();
                        commentData.Device = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet();
                        commentData.Device.CodeSet = m_deviceInfo.Device.CodeSet;
                        commentData.Device.NoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet();
                        commentData.Device.NoSet.Clear();
                        commentData.CmtNo = this.CnvToCommentNo(this.CnvToVirtualColIndex(colIndex));
                        commentDataList.Add(commentData);
                        // A whole column counts as MaxCommentCount cells.
                        cellCount += m_deviceInfo.MaxCommentCount;
                    }
                }
            }
            return commentDataList;
        }

        /// <summary>
        /// 編集ウインドウのデータを保存します。
        /// </summary>
        public void SaveSelectedDevices() {
            // With no rows, or a current cell outside the data rows, nothing is stored and
            // RestoreSelectedDevices does nothing.
            if (0 == this.RowCount ||
                this.RowCount < CurrentCell.RowIndex ||
                0 == CurrentCell.RowIndex) {
                m_selectedDeviceList = null;
                return;
            }

            // Saved as devices rather than rows, so the selection survives changes of filter, mode
            // and expansion.
            m_selectedDeviceList = GetSelectedCommentDataList();

            // ②作成したグリッドに対しデバイス情報を作成
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData();
            commentData.Device = CreateDevice(this.CurrentCell.RowIndex);
            // CmtNo holds the grid column index here, not a comment number. RestoreSelectedDevices
            // passes it straight to MoveTo as a column.
            commentData.CmtNo = this.CurrentCell.ColIndex;
            // The current cell is placed first. A cleared ClrRange on it tells
            // RestoreSelectedDevices to move the current cell instead of selecting a range.
            m_selectedDeviceList.Insert(0, commentData); // 先頭にカレントセルのデバイスを追加
        }

        /// <summary>
        /// 選択された範囲を取得します。
        /// </summary>
        /// <returns>選択された範囲</returns>
        public System.Collections.Generic.List<System.Tuple<string, string>> GetSelectRange() {
            var rangeList = new System.Collections.Generic.List<System.Tuple<string, string>>();
            // Each selected column range becomes one pair of device strings.
            var selectedDeviceList = GetSelectedCommentDataList();
            if (0 == selectedDeviceList.Count) {
                return rangeList;
            }

            foreach (var selectRanges in selectedDeviceList) {
                rangeList.Add(this.ConvertSelectRangesDevCodeToRange(selectRanges));
            }

            return rangeList;
        }

        /// <summary>範囲を文字列に変換する。</summary>
        /// <param name="data">範囲情報</param>
        /// <returns>範囲文字列</returns>
        private System.Tuple<string, string> ConvertSelectRangesDevCodeToRange(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData data) {
            // Every field is name=value, with numbers zero-padded to 10 digits, so DevCode 5 gives
            // 0000000005. StrStartPos, StrLen and DeviceName are fixed values.
            string fromDeviceString = "DevCode=" + data.Device.CodeSet.DevCode.ToString("D10")
                                    + ",DevNoHigh=" + data.Device.NoSet.DevNoHigh.ToString("D10")
                                    + ",DevNoLow=" + data.Device.NoSet.DevNoLow.ToString("D10")
                                    + ",ExtCode=" + data.Device.CodeSet.ExtCode.ToString("D10")
                                    + ",ExtNo=" + data.Device.CodeSet.ExtNo.ToString("D10")
                                    + ",BitNo=" + data.Device.NoSet.BitNo.ToString("D10")
                                    + ",IsLocal=" + ((data.Device.CodeSet.IsLocal) ? 1 : 0).ToString("D10")
                                    + ",CmtNo=" + data.CmtNo.ToString("D10")
                                    + ",StrStartPos=0000000000,StrLen=0000000001,DeviceName=X0";
            // The end string differs only in device number and bit, which come from ClrRange.
            string toDeviceString = "DevCode=" + data.Device.CodeSet.DevCode.ToString("D10")
                                  + ",DevNoHigh=" + data.ClrRange.DevNoHigh.ToString("D10")
                                  + ",DevNoLow=" + data.ClrRange.DevNoLow.ToString("D10")
                                  + ",ExtCode=" + data.Device.CodeSet.ExtCode.ToString("D10")
                                  + ",ExtNo=" + data.Device.CodeSet.ExtNo.ToString("D10")
                                  + ",BitNo=" + data.ClrRange.BitNo.ToString("D10")
                                  + ",IsLocal=" + ((data.Device.CodeSet.IsLocal) ? 1 : 0).ToString("D10")
                                  + ",CmtNo=" + data.CmtNo.ToString("D10")
                                  + ",StrStartPos=0000000000,StrLen=0000000001,DeviceName=X0";
            return System.Tuple.Create(fromDeviceString, toDeviceString);
        }

        /// <summary>
        /// 編集ウインドウのデータを復元します。
        /// </summary>
        public void RestoreSelectedDevices() {
            if (null == m_selectedDeviceList) {
                return;
            }
            // The selection is rebuilt from the saved entries only.
            Selections.Clear();
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData in m_selectedDeviceList) {
                // A cleared device number marks a whole-column selection, as written by
                // GetSelectedCommentDataList.
                if (commentData.Device.NoSet.IsCleared()) { // 列全体の選択と判定
                    // The comment number is turned back into a grid column, or 0 when that comment
                    // is no longer shown.
                    int targetCol = CnvToColIndex(commentData.CmtNo);
                    Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(targetCol));
                } else if (!commentData.ClrRange.IsCleared()) {
                    int targetCol = CnvToColIndex(commentData.CmtNo);

                    // The range start is searched forward and the end backward. Rows that vanished
                    // through expand changes or filtering then snap inward to the nearest visible
                    // row.
                    int beginRow = CnvToRowIndex(commentData.Device.NoSet, 1);
                    // If the begin row is gone, the next device's row is tried, but only while it
                    // stays inside the saved range.
                    if (0 > beginRow) {
                        ulong nextDevNo = commentData.Device.NoSet.DevNo + 1;
                        if (nextDevNo <= commentData.ClrRange.DevNo) {
                            beginRow = CnvToRowIndex(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(nextDevNo, 0), 1);
                        }
                    }

                    int endRow = CnvToRowIndex(commentData.ClrRange, -1);
                    if(0 > endRow) {
                        endRow = CnvToRowIndex(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(commentData.ClrRange.DevNo, 0), -1);
                    }
                    // The end is clamped to the last row.
                    if (RowCount < endRow) {
                        endRow = RowCount;
                    }

                    // Ranges that vanished completely are dropped.
                    if (0 <= beginRow && 0 <= endRow && beginRow <= endRow) {
                        Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(beginRow, targetCol, endRow, targetCol));
                    }
                } else {
                    int targetRow = CnvToRowIndex(commentData.Device.NoSet, 0);
                    if(0 > targetRow) {// ビット行が表示されていない場合の対策
                        targetRow = CnvToRowIndex(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(commentData.Device.NoSet.DevNo, 0), 0);
                    }
                    // Rows outside 1..RowCount are skipped, so a restore after the rows shrank
                    // moves nothing.
                    if (RowCount >= targetRow && 0 < targetRow) {
                        this.CurrentCell.MoveTo(targetRow, commentData.CmtNo, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.SetFocus);
                    }
                }
            }
            // The saved list is used only once.
            m_selectedDeviceList = null;
        }

        private int CnvToColIndex(int cmtNo) {
            if (!m_multicommentSetting.Enabled) { // メインコメントが無効の場合カレントで固定
                return (int)ColTypeIndex.Comment;
            }
            // Editable items are counted in order. With items 0 and 2 editable and 1 not, comment
            // 0 is column 3 and comment 2 is column 4.
            int cmtColIndex = (int)ColTypeIndex.Comment;
            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentItem item in m_multicommentSetting) {
                if (item.Editable) {
                    if (item.CmtNo == cmtNo) {
                        return cmtColIndex;
                    }
                    ++cmtColIndex;
                }
            }
            // A comment that is not editable or not listed gives 0.
            return 0;
        }

        /// <summary>
        /// クリアを行います。
        /// </summary>
        /// <returns>結果</returns>
        private bool EditClearEdittingCell() {
            if (this.CurrentCell.Renderer.Control == null) {
                return false;
            }
            System.Windows.Forms.TextBoxBase textBox = (System.Windows.Forms.TextBoxBase)this.CurrentCell.Renderer.Control;

            int selectStart = textBox.SelectionStart;
            int selectLen = textBox.SelectionLength;

            // データの削除
            if (textBox.TextLength > selectStart && 0 == selectLen) {
                selectLen = 1;
            }
            if (0 == selectLen) {
                // Caret at the end with no selection: there is nothing to delete.
                return true;
            }
            string value = textBox.Text.Substring(0, selectStart) + textBox.Text.Substring(selectStart + selectLen);
            textBox.Text = value;
            // The caret stays at the deletion point.
            textBox.SelectionStart = selectStart;
            textBox.SelectionLength = 0;

            return true;
        }

        /// <summary>
        /// クリアを行います。
        /// </summary>
        /// <returns>結果</returns>
        private bool EditClearCurrentCell() {
            System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData>();
            // Without a device the data is null, and an empty list goes to ClearValue.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = CreateCommentData(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
            if (null != commentData) {
                commentDataList.Add(commentData);
            }
            return m_dataAdapter.ClearValue(commentDataList, Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Undo_00_0010014);
        }

        /// <summary>
        /// すべて選択処理を行います。
        /// </summary>
        /// <returns>結果</returns>
        public bool EditSelectAll() {
            Selections.Clear();
            // Whole comment columns are selected as one Cols range, which copy and clear expand to
            // every row.
            Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cols((int)ColTypeIndex.Comment, this.ColCount), true);
            return true;
        }

        /// <summary>
        /// undoの処理を行います。
        /// </summary>
        /// <returns>undo処理結果</returns>
        public bool EditUndo(string undoName) {
            // While editing, the editor's own undo runs, the stored comments are untouched, and
            // the result is true.
            if (this.CurrentCell.IsEditing) {
                System.Windows.Forms.TextBoxBase textBox = this.CurrentCell.Renderer.Control as System.Windows.Forms.TextBoxBase;
                if (null != textBox) {
                    textBox.Undo();
                }
            } else {
                // Otherwise the adapter's undo runs with undoName.
                return m_dataAdapter.Undo(undoName);
            }
            return true;
        }

        /// <summary>
        /// 表示内容をクリアします。
        /// </summary>
        /// <returns>クリア処理結果</returns>
        public bool ClearViewingComments() {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);

            // All comments of the shown device are cleared through the adapter in one call with
            // its undo text.
            bool result = m_dataAdapter.ClearAllValue(m_deviceInfo.Device, Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Undo_00_0010010);

            // Line modes and row heights are reset because every cell is now empty.
            m_multiLineCellDictionary.Clear();

            this.RowHeightEntries.Clear();

            this.EndUpdate(true);
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;

            return result;
        }

        /// <summary>
        /// グリッドに対してデバイスを作成するための情報を返します。
        /// </summary>
        /// <param name="rowIndex">作成する行</param>
        /// <returns>デバイス情報</returns>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet CreateDevice(int rowIndex) {
            // The row's device and bit, combined with the code set of the shown device.
            return new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet(m_deviceInfo.Device.CodeSet, CreateDeviceNoSet(rowIndex));
        }

        /// <summary>デバイス/ビット行数計算用のキャッシュからデバイス情報を取得する。</summary>
        /// <param name="rowIndex">作成する行</param>
        /// <returns>デバイス情報(キャッシュから求められない場合はnull)</returns>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet CreateDeviceNoSetFromCache(long rowIndex) {
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet setCache = null;

            // キャッシュ情報が元のデータと合致しているか
            if (null != devNoSetCache && rowIndexCache == rowIndex) {
                return devNoSetCache;
            }
            // キャッシュの次の行であれば次の行を計算する
            if (null != devNoSetCache && rowIndexCache + 1 == rowIndex) {
                // For the next row, one step from the cached device replaces a search of the
                // lists.
                return CreateNextRowDeviceNoSet(rowIndexCache, devNoSetCache);
            }

            // Any other row returns null, and the caller computes from scratch.
            return setCache;
        }

        /// <summary>ビット展開行を含んだ次行のデバイス情報を求める。</summary>
        /// <param name="curRowIndex">現在の行</param>
        /// <param name="curDevNoSet">現在の行のデバイス情報</param>
        /// <returns>デバイス情報</returns>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet CreateNextRowDeviceNoSet(long curRowIndex, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet curDevNoSet) {
            long rowIndex = curRowIndex + 1;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet nextNoSet = null;

            // 登録済み・編集途中コメント処理の場合は別処理を行う
            if (m_isRegisterdComment || m_isIncompleteComment) {
                // Registered and incomplete modes map rows straight onto the list, so the next row
                // is simply looked up by index.
                return CreateDeviceNoSet(CnvToDeviceNo(rowIndex), CnvToDeviceBitNo(rowIndex));
            }

            // ビットデバイスの同一デバイスで計算が簡単な場合
            if (m_deviceInfo.IsBitIndex &&
                (IsShowBitComment != m_visibleBitDic.ContainsKey(curDevNoSet.DevNo)) &&
                (m_deviceInfo.BitCount != curDevNoSet.BitNo)) {
                nextNoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(curDevNoSet.DevNo, (byte)(curDevNoSet.BitNo + 1));
            } else {
                switch (this.VisibleDeviceStatus) {
                    case VisibleStatus.Used:
                        // Used filter: the next row is the next key of m_usedDeviceDic. IndexOfKey
                        // returns -1 for a device that is not in the list, so the search then
                        // restarts at the first used device.
                        int useDevInx = m_usedDeviceDic.IndexOfKey(curDevNoSet.DevNo) + 1;
                        if (useDevInx < m_usedDeviceDic.Count) {
                            nextNoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(m_usedDeviceDic.Keys[useDevInx], 0);
                        }

                        break;
                    case VisibleStatus.Unused:
                        // 次の使用中デバイスを取得し、連続する使用中デバイスを読み飛ばす
                        ulong nextUnusedDevNo = m_usedDeviceDic.Keys.FirstOrDefault(x => curDevNoSet.DevNo < x);
                        // When that used device directly follows the current one, the run of
                        // consecutive used devices is skipped. Used 2 and 3 with current 1: the
                        // run 2 to 3 is skipped, and the next row is device 4.
                        if ((curDevNoSet.DevNo + 1 == nextUnusedDevNo)) {
                            for (int i = m_usedDeviceDic.IndexOfKey(nextUnusedDevNo) + 1, iMax = m_usedDeviceDic.Count; i < iMax; ++i) {
                                if (nextUnusedDevNo + 1 != m_usedDeviceDic.Keys[i]) { // 次が使用中ではない
                                    // The device after the run must lie below m_deviceInfo.Count;
                                    // otherwise there is no next row.
                                    if (nextUnusedDevNo + 1 >= (ulong)m_deviceInfo.Count) { // デバイス数を超える場合は終了
                                        break;
                                    }
                                    nextNoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(nextUnusedDevNo + 1, 0);
                                    break;
                                }
                                nextUnusedDevNo = m_usedDeviceDic.Keys[i];
                            }
                            if (nextUnusedDevNo + 1 >= (ulong)m_deviceInfo.Count) { // デバイス数を超える場合は終了
                                break;
                            }
                            nextNoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(nextUnusedDevNo + 1, 0);
                        } else if ((curDevNoSet.DevNo + 1 < (ulong)m_deviceInfo.Count)) { // 通常の処理
                            // Otherwise the next device number, if it exists.
                            nextNoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(curDevNoSet.DevNo + 1, 0);
                        }

                        break;
                    default: // すべて表示
                        // All filter: the next device number, or null after the last device.
                        if ((curDevNoSet.DevNo + 1 < (ulong)m_deviceInfo.Count)) {
                            nextNoSet = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(curDevNoSet.DevNo + 1, 0);
                        }

                        break;
                }
            }
            // 見つからない場合はnullが戻ってくる
            return nextNoSet;
        }

        /// <summary>
        /// グリッドに対してデバイスを作成するための情報を返します。
        /// </summary>
        /// <param name="rowIndex">作成する行</param>
        /// <returns>デバイス情報</returns>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet CreateDeviceNoSet(long rowIndex) {
            // The cache is tried first, then the row arithmetic.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet noSet = CreateDeviceNoSetFromCache(rowIndex);
            if (null == noSet) {
                noSet = CreateDeviceNoSet(CnvToDeviceNo(rowIndex), CnvToDeviceBitNo(rowIndex));
            }

            // Each lookup replaces the cache, so the next call for row + 1 can step forward
            // instead of recomputing from the dictionaries.
            rowIndexCache = rowIndex;
            devNoSetCache = noSet;

            return noSet;
        }

        /// <summary>
        /// グリッドに対してデバイスを作成するための情報を返します。
        /// </summary>
        /// <param name="devNo">デバイス番号</param>
        /// <param name="bitNo">ビット番号</param>
        /// <returns>デバイス情報</returns>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet CreateDeviceNoSet(uint devNo, byte bitNo) {
            // Device numbers here fit in 32 bits, so the high part is always 0.
            return new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(0u, devNo, bitNo);
        }

        /// <summary>
        /// 行列を元にコメントを取得する為の情報を作成します。
        /// </summary>
        /// <param name="colIndex">作成するカラム</param>
        /// <param name="rowIndex">作成する行</param>
        /// <returns>コメントを取得する為の情報</returns>
        public Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData CreateCommentData(int rowIndex, int colIndex) {
            if (null == m_deviceInfo) {
                return null;
            }

            // The grid column becomes its virtual column and then its comment number. With
            // comments 0 and 2 editable, column 4 gives virtual 5 and comment 2.
            colIndex = CnvToVirtualColIndex(colIndex);

            return new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData() {
                Device = CreateDevice(rowIndex),
                CmtNo = CnvToCommentNo(colIndex)
            };
        }

        /// <summary>
        /// デバイスを行に変換します。
        /// </summary>
        /// <param name="Device">デバイス情報</param>
        /// <returns> 行数</returns>
        private int CnvToRowIndex(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet device) {
            // Only the device and bit numbers matter; the code set is not compared.
            return CnvToRowIndex(device.NoSet);
        }

        /// <summary>
        /// 行をデバイス番号に変換します。
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <returns> デバイス番号</returns>
        private uint CnvToDeviceNo(long rowIndex) {
            // Registered and incomplete modes: row 1 is list entry 0, and rows outside the list
            // give device 0.
            if (m_isRegisterdComment || m_isIncompleteComment) {
                long listIndex = rowIndex - 1;
                if (null == m_registerdDeviceList || listIndex < 0 || m_registerdDeviceList.Count <= listIndex) {
                    return 0;
                }
                return m_registerdDeviceList[(int)listIndex].DevNoLow;
            } else if (m_deviceInfo.IsBitIndex && 1 < m_deviceInfo.BitCount) {
                // rowFixed counts the m_visibleBitDic entries whose device row lies above
                // rowIndex. These are the devices whose expand state differs from the default, and
                // every formula below uses them to correct the rows.
                int rowFixed = m_visibleBitDic.Where(x => x.Value < rowIndex).Count();
                // The row's bit number is needed to step back to its device row.
                byte bitNo = CnvToDeviceBitNo(rowIndex);

                if (IsShowBitComment) {
                    switch (this.VisibleDeviceStatus) {
                        case VisibleStatus.Used:
                            // Used filter with bits shown: the used device with the highest stored
                            // row at or above rowIndex.
                            return (uint)m_usedDeviceDic.Where(x => x.Value <= rowIndex).OrderByDescending(x => x.Value).First().Key;
                        case VisibleStatus.Unused:
                            // Unused filter with bits shown: counting starts after the last used
                            // device at or above the row. Its stored row is the row of the first
                            // unused device after it.
                            IEnumerable<KeyValuePair<ulong, long>> useDev = m_usedDeviceDic.Where(x => x.Value <= rowIndex);
                            long baseRowIndex = 1;
                            ulong baseDevNo = 0;
                            if (0 < useDev.Count()) {
                                KeyValuePair<ulong, long> baseRow = useDev.OrderByDescending(x => x.Key).First();
                                baseRowIndex = baseRow.Value;
                                baseDevNo = baseRow.Key + 1;
                            }
                            int tempRowFixed = m_visibleBitDic.Where(x => (!m_usedDeviceDic.ContainsKey(x.Key) && x.Value < rowIndex) && !(x.Key < baseDevNo)).Count();
                            // From that base, the collapsed unused devices and the bit number are
                            // removed, and the rest is divided by the device span of BitCount + 1.
                            return (uint)baseDevNo + (uint)(rowIndex - baseRowIndex - bitNo - (uint)tempRowFixed) / (uint)(m_deviceInfo.BitCount + 1) + (uint)tempRowFixed;
                        default: // すべて表示
                            // Bit comments shown, All filter: remove the collapsed devices seen so
                            // far and the bit number, then divide by the device span of BitCount +
                            // 1. Row 88, BitCount 16, none collapsed: (87 - 2) / 17 = 5.
                            return (uint)((rowIndex - 1) - bitNo - rowFixed) / (uint)(m_deviceInfo.BitCount + 1) + (uint)rowFixed;
                    }
                } else {
                    switch (this.VisibleDeviceStatus) {
                        case VisibleStatus.Used:
                            IEnumerable<KeyValuePair<ulong, long>> useDev = m_usedDeviceDic.Where(x => x.Value <= rowIndex);
                            ulong baseUsedDevNo = 0;
                            if (0 < useDev.Count()) {
                                // Used filter with bits hidden: the used device stored at the
                                // highest row at or above rowIndex. Its bit rows belong to it.
                                baseUsedDevNo = useDev.OrderByDescending(x => x.Value).First().Key;
                            }
                            return (uint)baseUsedDevNo;
                        case VisibleStatus.Unused:
                            IEnumerable<KeyValuePair<ulong, long>> useUnusedDev = m_usedDeviceDic.Where(x => x.Value <= rowIndex);
                            long baseUnusedRowIndex = 1;
                            ulong baseUnusedtDevNo = 0;
                            if (0 < useUnusedDev.Count()) {
                                KeyValuePair<ulong, long> baseRow = useUnusedDev.OrderByDescending(x => x.Key).First();
                                baseUnusedRowIndex = baseRow.Value;
                                baseUnusedtDevNo = baseRow.Key + 1;
                            }
                            rowFixed = m_visibleBitDic.Where(x => x.Value < rowIndex && !(x.Key < baseUnusedtDevNo)).Count();
                            // Unused filter with bits hidden: the devices after the base, minus
                            // the bit rows of expanded devices above. A bit row does not subtract
                            // its own device.
                            return (uint)baseUnusedtDevNo + (uint)(rowIndex - baseUnusedRowIndex - bitNo) - (uint)(m_deviceInfo.BitCount * (rowFixed - ((bitNo == 0) ? 0 : 1)));
                        default: // すべて表示
                            // Bits hidden, All filter: the device number is the row minus the bit
                            // rows of the expanded devices above it. When this row is itself a bit
                            // row, its own device is not subtracted. Row 22 with device 2 expanded
                            // (16 bits): 22 - 1 - 0 - 16 = 5.
                            return (uint)rowIndex - 1 - bitNo - (uint)(m_deviceInfo.BitCount * (rowFixed - ((bitNo == 0) ? 0 : 1)));
                    }
                }
            } else {
                // Word devices, Used filter: used devices are stored at rows 1, 2, 3 and so on, so
                // row n picks the n-th used device. With used devices 2, 3 and 7, row 3 is device
                // 7.
                switch (this.VisibleDeviceStatus) {
                    case VisibleStatus.Used:
                        IEnumerable<KeyValuePair<ulong, long>> useDev = m_usedDeviceDic.Where(x => x.Value <= rowIndex);
                        if (0 >= useDev.Count()) {
                            // A row before every used device gives device 0.
                            return 0;
                        }
                        return (uint)useDev.OrderByDescending(x => x.Value).First().Key;
                    case VisibleStatus.Unused:
                        IEnumerable<KeyValuePair<ulong, long>> useUnusedDev = m_usedDeviceDic.Where(x => x.Value <= rowIndex);
                        long baseUnusedRowIndex = 1;
                        ulong baseUnusedtDevNo = 0;
                        if (0 < useUnusedDev.Count()) {
                            KeyValuePair<ulong, long> baseRow = useUnusedDev.OrderByDescending(x => x.Key).First();
                            baseUnusedRowIndex = baseRow.Value;
                            baseUnusedtDevNo = baseRow.Key + 1;
                        }
                        // Unused filter: the base is the device after the last used device at or
                        // above the row. Used 2 and 3, both stored at row 3: rows 1, 2 and 3 give
                        // devices 0, 1 and 4.
                        return (uint)baseUnusedtDevNo + (uint)(rowIndex - baseUnusedRowIndex);
                    default: // すべて表示
                        // All filter: row 1 is device 0.
                        return (uint)(rowIndex - 1);
                }
            }
        }

        /// <summary>
        /// 行をビット番号に変換します。
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <returns> ビット番号</returns>
        private byte CnvToDeviceBitNo(long rowIndex) {
            // Registered modes take the bit number from the list entry.
            if (m_isRegisterdComment || m_isIncompleteComment) {
                long listIndex = rowIndex - 1;
                if (null == m_registerdDeviceList || listIndex < 0 || m_registerdDeviceList.Count <= listIndex) {
                    return 0;
                }
                return m_registerdDeviceList[(int)listIndex].BitNo;
            } else if (m_deviceInfo.IsBitIndex && 1 < m_deviceInfo.BitCount) {
                if (IsShowBitComment) {
                    int countList = 0;

                    switch (this.VisibleDeviceStatus) {
                        case VisibleStatus.Used:
                            IEnumerable<KeyValuePair<ulong, long>> useDev = m_usedDeviceDic.Where(x => x.Value <= rowIndex);
                            // Used filter with bits shown: the bit number is the distance from the
                            // nearest used-device row at or above rowIndex. With no such entry,
                            // row 1 is the base.
                            long baseRowIndex = (0 >= useDev.Count()) ? 1 : useDev.OrderByDescending(x => x.Value).First().Value;
                            return (byte)(rowIndex - baseRowIndex);
                        case VisibleStatus.Unused:
                            // Unused filter: only collapsed devices outside the used list count.
                            countList = m_visibleBitDic.Where(x => !m_usedDeviceDic.ContainsKey(x.Key) && x.Value < rowIndex).Count();
                            break;
                        default: // すべて表示
                            // All filter: every collapsed device above the row counts.
                            countList = m_visibleBitDic.Where(x => x.Value < rowIndex).Count();
                            break;
                    }
                    // Bit comments shown: after removing the collapsed devices above, rows repeat
                    // in blocks of BitCount + 1. Row 88, none collapsed, BitCount 16: 87 % 17 = 2.
                    return (byte)((rowIndex - 1 - countList) % (m_deviceInfo.BitCount + 1));
                } else {
                    IEnumerable<long> smallRangeList;
                    switch (this.VisibleDeviceStatus) {
                        case VisibleStatus.Used:
                            // Used filter with bits hidden: expanded used devices whose device row
                            // is at or above rowIndex.
                            smallRangeList = m_visibleBitDic.Where(x => m_usedDeviceDic.ContainsKey(x.Key) && !(x.Value > rowIndex)).Select(x => x.Value);
                            break;
                        case VisibleStatus.Unused:
                            // Unused filter: the same for unused devices.
                            smallRangeList = m_visibleBitDic.Where(x => !m_usedDeviceDic.ContainsKey(x.Key) && !(x.Value > rowIndex)).Select(x => x.Value);
                            break;
                        default: // すべて表示
                            smallRangeList = m_visibleBitDic.Where(x => (x.Value <= rowIndex)).Select(x => x.Value);
                            break;
                    }
                    // No expanded device at or above this row, so the row must be a device row.
                    if (0 == smallRangeList.Count()) { // 展開された行に到達する前の処理
                        return 0;
                    }
                    // Bits hidden: take the nearest expanded device row at or above rowIndex. A
                    // row within BitCount of it is one of that device's bit rows. Device row 3,
                    // rowIndex 5: bit 2. Rows outside that span return 0 as device rows.
                    long beginRowIndex = smallRangeList.Max();
                    if (-1 != beginRowIndex && (beginRowIndex + m_deviceInfo.BitCount >= rowIndex)) {
                        return (byte)((uint)rowIndex - (uint)(beginRowIndex));
                    }
                }
            }
            // Word devices and single-bit devices only have bit 0.
            return 0;
        }

        /// <summary>指定列に対応するコメント番号に変換する。</summary>
        /// <param name="colIndex">列位置</param>
        /// <returns>コメント番号</returns>
        protected int CnvToCommentNo(int colIndex) {
            // Virtual column 5 is comment 2.
            return colIndex - (int)ColTypeIndex.Comment;
        }

        /// <summary>
        /// デバイス番号を行に変換します。
        /// </summary>
        /// <param name="noSet">デバイス情報</param>
        /// <returns>行(ビット行が表示されていない場合は-1)</returns>
        private int CnvToRowIndex(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet noSet, int direction = 0) {
            int rowIndex = DeviceNoZeroRowCnt;

            // Registered and incomplete modes: the row is 1 plus the position in
            // m_registerdDeviceList. With a direction given, the scan stops at the first entry
            // past noSet, so a missing entry maps to its neighbour: the next row for a positive
            // direction, the previous row for a negative one.
            if (m_isRegisterdComment || m_isIncompleteComment) {
                if (null == m_registerdDeviceList) {
                    // Without a list, every device maps to row 1.
                    return rowIndex;
                }
                                    
                int count = 0;
                bool find = false;
                foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet tmpNoSet in m_registerdDeviceList) {
                    // An exact match of device and bit ends the scan.
                    if (tmpNoSet.Equals(noSet)) {
                        find = true;
                        break;
                    }

                    if (direction != 0) {
                        if (noSet.DevNo < tmpNoSet.DevNo) {
                            break;
                        } else if (noSet.DevNo == tmpNoSet.DevNo && noSet.BitNo < tmpNoSet.BitNo) {
                            break;
                        }
                    }
                    ++count;
                }
                if (false == find && 0 > direction) {
                    // Not found with a negative direction steps back one entry. List D1, D3, D5
                    // and device D4: direction 1 gives row 3 (D5), -1 gives row 2 (D3), and 0
                    // gives row 4, after the list.
                    count--;
                }
                rowIndex += count;
            } else if (m_deviceInfo.IsBitIndex) {
                int tempDevNo = (int)noSet.DevNo;

                int countList = 0;
                bool showBitData = false;
                switch (this.VisibleDeviceStatus) {
                    case VisibleStatus.Used:
                        // Used filter: showBitData is true when the device is not used, and
                        // tempDevNo counts the used devices before it.
                        showBitData = !m_usedDeviceDic.ContainsKey(noSet.DevNo);
                        tempDevNo = m_usedDeviceDic.Where(x => x.Key < noSet.DevNo).Count();
                        if (IsShowBitComment) {
                            // Bits shown: the collapsed used devices before it.
                            countList = m_usedDeviceDic.Where(x => m_visibleBitDic.ContainsKey(x.Key) && x.Key < noSet.DevNo).Count();
                        } else {
                            // Bits hidden: the expanded used devices before it.
                            countList = m_visibleBitDic.Where(x => m_usedDeviceDic.ContainsKey(x.Key) && x.Key < noSet.DevNo).Count();
                        }
                        break;
                    case VisibleStatus.Unused:
                        // Unused filter: showBitData is true when the device is used, and the used
                        // devices before it are taken off the count.
                        showBitData = m_usedDeviceDic.ContainsKey(noSet.DevNo);
                        tempDevNo -= m_usedDeviceDic.Where(x => x.Key < noSet.DevNo).Count();
                        countList = m_visibleBitDic.Where(x => !m_usedDeviceDic.ContainsKey(x.Key) && x.Key < noSet.DevNo).Count();
                        break;
                    default:
                        // All filter: every entry before the device.
                        countList = m_visibleBitDic.Where(x => x.Key < noSet.DevNo).Count();
                        break;
                }

                // direction < 0 is used when looking up the end of a range. A device that the
                // filter excludes is then mapped to the row before it rather than after it.
                if (showBitData && 0 > direction) {
                    tempDevNo--;
                }

                // A bit row exists only when its device is expanded. Expanded means present in
                // m_visibleBitDic when bits are hidden, and absent from it when bits are shown.
                // Otherwise -1 is returned and callers fall back to the device row (bit 0).
                if (false == showBitData && 0 != noSet.BitNo) {
                    if (IsShowBitComment == m_visibleBitDic.ContainsKey(noSet.DevNo)) {
                        return -1;
                    }
                    // An expanded device's bit row lies BitNo rows below its device row.
                    rowIndex += noSet.BitNo;
                }

                // Bit comments shown: each earlier device spans BitCount + 1 rows unless it is
                // collapsed. Device 5, BitCount 16, none collapsed: 1 + 5 + 5 * 16 = 86. Bit 2 of
                // that device is row 88.
                if (IsShowBitComment) {
                    rowIndex += tempDevNo + ((tempDevNo - countList) * m_deviceInfo.BitCount);
                } else {
                    // Bit comments hidden: only the countList expanded devices before this one add
                    // their BitCount rows. Device 5 with device 2 expanded, BitCount 16: 1 + 5 +
                    // 16 = 22.
                    rowIndex += tempDevNo + (countList * m_deviceInfo.BitCount);
                }
            } else {
                // Word devices: the row is 1 plus the number of shown devices before it. Unused
                // filter with used 2 and 3: device 4 has 4 - 2 = 2 before it, so it is row 3.
                int tempDevNo = (int)noSet.DevNo;

                switch (this.VisibleDeviceStatus) {
                    case VisibleStatus.Used:
                        // Used filter: the used devices before it. With used 2, 3 and 7, device 7
                        // is row 3.
                        tempDevNo = m_usedDeviceDic.Where(x => x.Key < noSet.DevNo).Count();
                        break;
                    case VisibleStatus.Unused:
                        tempDevNo -= m_usedDeviceDic.Where(x => x.Key < noSet.DevNo).Count();
                        break;
                }
                rowIndex += tempDevNo;
            }
            return rowIndex;
        }

        /// <summary>
        /// 貼り付け用の矩形範囲を計算します。
        /// </summary>
        /// <param name="rect">選択された矩形範囲</param>
        /// <param name="numRows">貼り付け用配列の行数</param>
        /// <param name="numCols">貼り付け用配列の列数</param>
        private void CalcPasteBlock(ref System.Drawing.Rectangle rect, int numRows, int numCols) {
            //   矩形範囲の高さと位置
            if (0 == rect.Y) { // 0は行数指定できないから
                // A column selection has row 0, so it becomes every row from row 1.
                rect.Y = 1;
                rect.Height = this.GetRowCount();
            }

            // 矩形範囲の幅
            if (numCols > rect.Width) {
                // A target narrower than the data grows to the data width. A wider target keeps
                // its width only when it is an exact multiple of the data width. Width 4 with 2
                // data columns stays 4 and tiles twice; width 3 shrinks to 2.
                rect.Width = numCols;
            } else if (numCols < rect.Width) {
                int n = (int)(rect.Width % numCols);
                if (0 < n) {
                    rect.Width = numCols;
                }
            }

            // 矩形範囲の高さ
            if (numRows > rect.Height) {
                // A target shorter than the data grows to the data height, but never past the last
                // grid row. A taller one is kept only when it is an exact multiple, like the
                // width.
                rect.Height = System.Math.Min(GetRowCount() - rect.Y + 1, numRows);
            } else if (numRows < rect.Height) {
                // Taller than the data: kept only as an exact multiple. Height 6 with 2 data rows
                // stays 6, while 5 becomes 2.
                int n = (int)(rect.Height % numRows);
                if (0 < n) {
                    rect.Height = numRows;
                }
            }
        }

        /// <summary>
        /// 取り込みデータの整形を行います。
        /// </summary>
        /// <param name="pasteData">取り込みデータ</param>
        /// <returns>整形データ</returns>
        private string TrimPasteData(string pasteData) {
            string trimPasteData = pasteData;
            // Null or empty text is returned as given.
            if (string.IsNullOrEmpty(trimPasteData)) {
                return trimPasteData;
            }

            // 改行を含むデータが引用符で囲まれていたらはがして中身取り出し
            if (('\"' == trimPasteData[0]) && (0 < trimPasteData.IndexOf('\n'))) {
                int lastIndex = trimPasteData.LastIndexOf('\"');
                if (0 < lastIndex) {
                    //  取得したコメントデータの整形
                    trimPasteData = trimPasteData.Substring(1, lastIndex - 1) + trimPasteData.Substring(lastIndex + 1);
                    trimPasteData = trimPasteData.Replace("\"\"", "\"");
                }
            }
            // The cut uses the unquoted text, so a quoted cell that is over the limit is stored
            // without its quotes.
            if (m_cmtLength < trimPasteData.Length) { // コメント長を超える分は削る
                trimPasteData = trimPasteData.Substring(0, m_cmtLength);
            }
            return trimPasteData;
        }

        private void AddToList(System.Collections.Generic.List<System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>> rangeList, Syncfusion.Windows.Forms.Grid.GridRangeInfo rangeInfo) {
            System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo> tmpList;
            // The first range starts the first group.
            if (0 == rangeList.Count) {
                tmpList = new System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>();
                tmpList.Add(rangeInfo);
                rangeList.Add(tmpList);
                return;
            }
            for (int i = 0; i < rangeList.Count; i++) {
                // A range with the same left column joins that group, sorted by top row.
                if (rangeList[i][0].Left == rangeInfo.Left) {
                    InsertList(rangeList[i], rangeInfo);
                    return;
                }
            }

            tmpList = new System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo>();
            tmpList.Add(rangeInfo);
            bool set = false;
            for (int i = 0; i < rangeList.Count; i++) {
                // A new left column gets its own group, placed to keep the groups ordered by left
                // column. Left 5 followed by left 3 puts the group for 3 first.
                if (rangeList[i][0].Left > rangeInfo.Left) {
                    set = true;
                    rangeList.Insert(i, tmpList);
                    break;
                }
            }
            if (!set) {
                rangeList.Add(tmpList);
            }
        }

        /// <summary>
        /// クリップボードにコピーするために文字列を変換します。
        /// </summary>
        /// <param name="text">登録文字列</param>
        /// <returns>整形後文字列</returns>
        private string CnvTextForClipText(string text) {
            string convertText;
            if (string.IsNullOrEmpty(text)) {
                return string.Empty;
            } else if (0 <= text.IndexOf("\r\n")) {
                // Cells containing CRLF are quoted: line breaks become LF and quotes are doubled,
                // so CRLF can keep marking rows on the clipboard. "a\r\nb" becomes "\"a\nb\"".
                convertText = "\"" + text.Replace("\r\n", "\n").Replace("\"", "\"\"") + "\"";
            } else {
                convertText = text;
            }
            return convertText;
        }

        private void GridRangeSort(ref System.Collections.Generic.List<Syncfusion.Windows.Forms.Grid.GridRangeInfo> rangeList) {
            // Bubble sort by top row; ranges with equal tops keep their order.
            for (int top = 0; top < rangeList.Count - 1; ++top) {
                for (int lower = rangeList.Count - 1; lower > top; --lower) {
                    if (rangeList[lower - 1].Top > rangeList[lower].Top) {
                        Syncfusion.Windows.Forms.Grid.GridRangeInfo tmp = new Syncfusion.Windows.Forms.Grid.GridRangeInfo();
                        tmp = rangeList[lower - 1];
                        rangeList[lower - 1] = rangeList[lower];
                        rangeList[lower] = tmp;
                    }
                }

            }
        }
        #endregion

        #region [ コントローラーメソッド ]

        /// <summary>
        /// 値を設定します。
        /// </summary>
        /// <param name="rowIndex">設定する行</param>
        /// <param name="colIndex">設定するカラム</param>
        /// <param name="value">設定する値</param>
        /// <returns>処理結果はtrue、失敗した場合はfalse</returns>
        public bool SetValue(int rowIndex, int colIndex, object value) {
            System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList = null;
            bool retVal;
            try {
                commentDataList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData>();
                // Null when no device is shown, and then nothing is written.
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData commentData = CreateCommentData(rowIndex, colIndex);
                if (null == commentData) {
                    return false;
                }
                // The value is stored in its string form.
                commentData.CmtData = value.ToString();

                commentDataList.Add(commentData);
            } catch (System.OutOfMemoryException) {
                return false;
            }
            // One entry makes one undo step.
            retVal = m_dataAdapter.SetValue(commentDataList, Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Undo_00_0010015);
            if (!retVal) {
                return retVal;
            }

            // 入力した行が複数行セルに変換可能であった場合にセルのリサイズを行う
            SetRowCellSizeOver(rowIndex, true);
            return retVal;
        }

        /// <summary>
        /// ツリー項目を展開、または折りたたみます。
        /// </summary>
        /// <param name="RowIndex">セルの行</param>
        /// <param name="ColIndex">セルの列</param>
        private void ExpandCollapseTree(int RowIndex, int ColIndex) {
            // The header row has no device.
            if (1 > RowIndex) {
                return;
            }
            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);

            // Word devices have no bit rows, so only the update block runs.
            if (m_deviceInfo.IsBitIndex) {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet devNoSet = CreateDeviceNoSet(RowIndex);
                if (devNoSet.BitNo == 0) { // デバイス行のみ
                    ulong devNo = devNoSet.DevNo;
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet currentNoSet = null;
                    if (1 <= this.CurrentCell.RowIndex) {
                        // The current cell is saved as a device because the toggle moves rows.
                        currentNoSet = CreateDeviceNoSet(this.CurrentCell.RowIndex);
                    }
                    int addCommentRowCount = 0;
                    bool changed = false;
                    try {
                        // Removing or adding the entry inverts the device's state.
                        if (m_visibleBitDic.ContainsKey(devNo)) {
                            m_visibleBitDic.Remove(devNo);
                            changed = true;
                            if (IsShowBitComment) { // ビットデバイスコメントを表示する
                                // Bits shown: removing a collapse entry adds BitCount rows. Bits
                                // hidden: removing an expand entry takes them away.
                                addCommentRowCount = m_deviceInfo.BitCount;
                            } else {
                                addCommentRowCount = -m_deviceInfo.BitCount;
                            }
                        } else {
                            // The device row is stored as the value so that row and bit
                            // conversions can measure from it.
                            m_visibleBitDic.Add(devNo, RowIndex);
                            changed = true;
                            if (IsShowBitComment) { // ビットデバイスコメントを表示する
                                // Adding an entry has the opposite effect.
                                addCommentRowCount = -m_deviceInfo.BitCount;
                            } else {
                                addCommentRowCount = m_deviceInfo.BitCount;
                            }
                        }
                        // 以降のデバイスの行位置を補正
                        foreach (ulong itemKey in new List<ulong>(m_visibleBitDic.Where(x => x.Key > devNo).Select(x => x.Key))) {
                            m_visibleBitDic[itemKey] += addCommentRowCount;
                            changed = true;
                        }
                        foreach (ulong itemKey in new List<ulong>(m_usedDeviceDic.Where(x => x.Key > devNo).Select(x => x.Key))) {
                            m_usedDeviceDic[itemKey] += addCommentRowCount;
                            changed = true;
                        }
                        // Row heights are cleared because they belonged to row indexes that now
                        // show other devices.
                        this.RowHeightEntries.Clear();
                        this.SetAllForceResizeFlag(m_multiLineCellDictionary); // 複数行表示の強制リサイズ
                    } finally {
                        if (changed) {
                            ClearRowCache();
                        }
                    }
                    ResetVolatileData();
                    if (null != currentNoSet) {
                        // The current cell is restored by device rather than by row index. Rows
                        // below the toggled device have moved, and a bit row that is now hidden
                        // falls back to its device row.
                        int fixRow = CnvToRowIndex(currentNoSet);
                        if (-1 == fixRow) { // 非表示になったビット行の場合はデバイス行へ
                            fixRow = CnvToRowIndex(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(currentNoSet.DevNo, 0));
                        }
                        this.CurrentCell.MoveTo(fixRow, this.CurrentCell.ColIndex);
                    }
                }

                int bottomRowIndex = GetBottomRowIndex(TopRowIndex);
                // Only the rows in view are re-measured, with resize forced.
                this.AllSetRowCellSizeOver(TopRowIndex, bottomRowIndex, true);
                this.Refresh();
            }

            this.EndUpdate(true);
        }

        /// <summary>
        /// ツリー項目をRowIndexのデバイスに対して展開のみ行います。
        /// </summary>
        /// <param name="RowIndex">セルの行</param>
        private void ExpandTree(int RowIndex) {
            if (m_deviceInfo.IsBitIndex) {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet devNoSet = CreateDeviceNoSet(RowIndex);
                // Rows past the end are ignored.
                if (RowCount >= RowIndex) {
                    if (0 == devNoSet.BitNo) {
                        ulong devNo = devNoSet.DevNo;
                        int addCommentRowCount = 0;
                        // Expand only. A device that is already in the dictionary is left
                        // unchanged, so this never collapses.
                        if (!m_visibleBitDic.ContainsKey(devNo)) { // 展開済みの場合は処理しない
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet currentNoSet = null;
                            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet topNoSet = null;
                            // Top and current rows are saved as devices before the layout changes.
                            if (1 <= this.CurrentCell.RowIndex && 1 <= TopRowIndex) {
                                currentNoSet = CreateDeviceNoSet(this.CurrentCell.RowIndex);
                                topNoSet = CreateDeviceNoSet(TopRowIndex);
                            }
                            bool changed = false;
                            try {
                                m_visibleBitDic.Add(devNo, RowIndex);
                                changed = true;
                                // All later stored rows are shifted by the device's BitCount.
                                addCommentRowCount += m_deviceInfo.BitCount;
                                foreach (ulong itemKey in new List<ulong>(m_visibleBitDic.Where(x => x.Key > devNo).Select(x => x.Key))) { // 列挙中の変更を避けるためListにしておく
                                    m_visibleBitDic[itemKey] += addCommentRowCount;
                                    changed = true;
                                }
                                foreach (ulong itemKey in new List<ulong>(m_usedDeviceDic.Where(x => x.Key > devNo).Select(x => x.Key))) { // 列挙中の変更を避けるためListにしておく
                                    m_usedDeviceDic[itemKey] += addCommentRowCount;
                                    changed = true;
                                }
                            } finally {
                                if (changed) {
                                    ClearRowCache();
                                }
                            }
                            ResetVolatileData();
                            if (null != currentNoSet) {
                                // Top row and current cell are saved as devices before the change
                                // and converted back to rows afterwards, so the view stays on the
                                // same devices.
                                this.TopRowIndex = CnvToRowIndex(topNoSet);
                                this.CurrentCell.MoveTo(CnvToRowIndex(currentNoSet), this.CurrentCell.ColIndex);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>表示領域の最下行を算出して返す。</summary>
        /// <returns>最下行</returns>
        private int GetBottomRowIndex(int rowIndex) {
            // Estimate of the last visible row using the default row height. Taller multi-line
            // rows make it overshoot, and AllSetRowCellSizeOver caps it at the row count.
            return rowIndex + this.GridBounds.Height / this.DefaultRowHeight;
        }

        /// <summary>全行セルのサイズオーバー設定を行う。</summary>
        /// <param name="resize">リサイズを行うかどうか</param>
        private void AllSetRowCellSizeOver(int topRowIndex, int bottomRowIndex, bool resize) {
            int rowCount = GetRowCount();
            // A top row past the last row does nothing, and the bottom is clamped to the row
            // count. With 10 rows and rows 5 to 40 requested, rows 5 to 10 are measured.
            if (rowCount < topRowIndex) {
                return;
            } else if (rowCount > bottomRowIndex) {
                rowCount = bottomRowIndex;
            }
            for (int i = topRowIndex; i <= rowCount; i++) {
                SetRowCellSizeOver(i, resize);
            }
        }

        /// <summary>
        /// セルのサイズオーバー設定を行います。
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <param name="resize">リサイズを行うかどうか</param>
        /// <returns>リサイズしなかった場合はtrue、それ以外はfalse</returns>
        protected bool SetRowCellSizeOver(int rowIndex, bool resize) {
            bool widthOver = false;
            bool heigthOver = false;
            bool multiLine = false;

            System.Collections.Generic.Dictionary<string, MultiLineCellValue> dictionary = m_multiLineCellDictionary;
            // The key is the device-name text, and reading it runs that cell's query.
            string rowKey = Model[rowIndex, (int)ColTypeIndex.HeaderDeviceName].Text;
            if (dictionary.ContainsKey(rowKey)) {
                MultiLineCellValue cellValue = dictionary[rowKey];
                // A pending forced resize is applied once and then reset. Without resize, rows
                // already in the dictionary are skipped.
                resize = resize || cellValue.ForceResize;
                cellValue.ForceResize = false;
                if (!resize) {
                    return true;
                }
                // A multi-line row is measured with wrapping on.
                if (cellValue.IsMultiLine) {
                    multiLine = true;
                }
            }

            // Every visible comment cell of the row is measured.
            CheckRowCellSizeOver(rowIndex, multiLine, out widthOver, out heigthOver);
            // Row 0 is never resized.
            if ((int)RowTypeIndex.Header != rowIndex) {
                if (widthOver || heigthOver) {
                    SetRowCellSizeForOver(rowIndex, resize);
                } else {
                    SetRowCellSizeForNotOver(rowIndex, resize);
                }
            }
            // false means the row was measured.
            return false;
        }

        /// <summary>
        /// セルのサイズオーバー設定を行います。
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <param name="resize">リサイズを行うかどうか</param>
        private void SetRowCellSizeForOver(int rowIndex, bool resize) {
            System.Collections.Generic.Dictionary<string, MultiLineCellValue> dictionary = m_multiLineCellDictionary;
            string rowKey = Model[rowIndex, (int)ColTypeIndex.HeaderDeviceName].Text;
            if (dictionary.ContainsKey(rowKey)) {
                if (resize) {
                    // Known row: multi-line fits the height to its content, and single-line goes
                    // back to the default height.
                    if (dictionary[rowKey].IsMultiLine) {
                        this.ResizeToFit(rowIndex);
                    } else {
                        RowHeights.ResetSize(rowIndex);
                    }
                }
            } else {
                // The first overflowing row gets the default line mode. In multi-line mode every
                // visible comment cell wraps before the row is fitted.
                MultiLineCellValue cellValue = new MultiLineCellValue(m_defaulMultiLineType);
                dictionary.Add(rowKey, cellValue);

                if (MultiLineCellValue.MultiLineType.Multi == m_defaulMultiLineType) {
                    for (int j = (int)ColTypeIndex.Comment; j <= ColCount; j++) {
                        if (0 < ColWidths[j]) {
                            Model[rowIndex, j].WrapText = true;
                        }
                    }

                    this.ResizeToFit(rowIndex);
                } else {
                    RowHeights.ResetSize(rowIndex);
                }
            }
        }

        /// <summary>
        /// セルのサイズオーバー設定を行います。
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <param name="resize">リサイズを行うかどうか</param>
        private void SetRowCellSizeForNotOver(int rowIndex, bool resize) {
            System.Collections.Generic.Dictionary<string, MultiLineCellValue> dictionary = m_multiLineCellDictionary;
            string rowKey = Model[rowIndex, (int)ColTypeIndex.HeaderDeviceName].Text;
            if (dictionary.ContainsKey(rowKey)) {
                // A single-line row that now fits no longer needs an entry.
                if (MultiLineCellValue.MultiLineType.Single == dictionary[rowKey].MultiLine) {
                    dictionary.Remove(rowKey);
                    RowHeights.ResetSize(rowIndex);
                } else { // サイズオーバーしていないにしては行高が大きい場合はリサイズする
                    // A multi-line row that no longer overflows is reset to the default height and
                    // dropped from the dictionary.
                    if (this.RowHeights[rowIndex] >= this.DefaultRowHeight) {
                        dictionary.Remove(rowKey);
                        RowHeights.ResetSize(rowIndex);
                    }
                }
            }
            if (resize) {
                // The toggle cell is repainted so its marker follows the change.
                InvalidateRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(rowIndex, (int)ColTypeIndex.HeaderMultiline)); // 複数行設定ボタンの再描画
            }
        }

        /// <summary>
        /// 行のセルサイズオーバー判定を行います。
        /// </summary>
        /// <param name="rowIndex">行</param>
        /// <param name="wrapText">セルを自動改行させて計算するかどうか</param>
        /// <param name="widthOver">カラム幅サイズオーバーならtrue</param>
        /// <param name="heigthOver">行高さサイズオーバーならtrue</param>
        private void CheckRowCellSizeOver(int rowIndex, bool wrapText, out bool widthOver, out bool heigthOver) {
            widthOver = false;
            heigthOver = false;

            System.Drawing.Graphics graphics = Model.GetGraphicsProvider().Graphics;
            for (int i = (int)ColTypeIndex.Comment; i <= ColCount; i++) {
                // Only the first overflow is measured. The width and height checks stop once
                // either is found.
                if (1 <= ColWidths[i]) // カラム幅が0の時は除外
               {
                    // WrapText is set before measuring, so the preferred size follows the row's
                    // line mode.
                    Model[rowIndex, i].WrapText = wrapText;

                    // An empty cell cannot overflow.
                    if (string.IsNullOrEmpty(Model[rowIndex, i].CellValue.ToString())) {
                        continue;
                    }

                    Syncfusion.Windows.Forms.Grid.GridCellModelBase cellModel = Model[rowIndex, i].CellModel;

                    if (!widthOver && !heigthOver) {
                        System.Drawing.Size calcSize = cellModel.CalculatePreferredCellSize(graphics, rowIndex, i, Model[rowIndex, i], Syncfusion.Windows.Forms.Grid.GridQueryBounds.Width);
                        // The text is wider than the column.
                        if (ColWidths[i] < calcSize.Width) {
                            widthOver = true;
                        }
                    }

                    if (!widthOver && !heigthOver) {
                        System.Drawing.Size calcSize = cellModel.CalculatePreferredCellSize(graphics, rowIndex, i, Model[rowIndex, i], Syncfusion.Windows.Forms.Grid.GridQueryBounds.Height);
                        // The text is taller than one default row, as wrapped or multi-line text
                        // is.
                        if (this.DefaultRowHeight < calcSize.Height) {
                            heigthOver = true;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 列のサイズを設定します。
        /// </summary>
        public void SetColSize() {
            // Same as ReloadMulticommentSettings but ends with Refresh. A failed read changes
            // nothing.
            if (!m_dataAdapter.GetMultiCommentInfo(out m_multicommentSetting)) {
                return;
            }

            // The column count is rebuilt from the comment settings.
            ColCount = (int)ColTypeIndex.Comment + GetVisibleMultiCommentCount() - 1;

            // カラム全ての幅に対して修正をかける
            double rate = m_gridFontInfo.GdipFont.Size / Font.Size * 100; // 小数点対応
            for (int i = (int)ColTypeIndex.Header; i < (int)ColTypeIndex.Comment; i++) {
                this.ColWidths[i] = System.Convert.ToInt32(System.Math.Round(ColumnWidthList[i] * rate / 100, 0, System.MidpointRounding.AwayFromZero));
            }
            for (int i = (int)ColTypeIndex.Comment; i <= ColCount; i++) {
                int virtualColIdx = this.CnvToVirtualColIndex(i);
                this.ColWidths[i] = System.Convert.ToInt32(System.Math.Round(ColumnWidthList[virtualColIdx] * rate / 100, 0, System.MidpointRounding.AwayFromZero));
            }
            this.Refresh();
        }

        /// <summary>
        /// コンテキストメニュー表示のためのセルを選択されたかを返します。
        /// </summary>
        /// <param name="location">ロケーション情報</param>
        /// <returns>処理結果はtrue、選択されていない場合はfalse</returns>
        private bool IsShowContextMenu(System.Drawing.Point location) {
            bool result = false;
            int rowIndex = 0;
            int colIndex = 0;
            // Outside the cells, the current cell is used.
            if (!PointToRowCol(location, out rowIndex, out colIndex)) { // セル外の場合はカレントセルを対象とする
                rowIndex = this.CurrentCell.RowIndex;
                colIndex = this.CurrentCell.ColIndex;
            }

            // Column 0 never shows the menu.
            if (0 <= rowIndex && (int)ColTypeIndex.Header < colIndex) {
                bool inside = false;
                foreach (object Selection in Selections) {
                    if (((Syncfusion.Windows.Forms.Grid.GridRangeInfo)Selection).Contains(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cell(rowIndex, colIndex))) {
                        inside = true;
                        break;
                    }
                }
                if (!inside) {
                    Selections.Clear();
                    // A right-click outside the selection moves it. Comment cells select one cell,
                    // header cells select the row, and column header cells select the column.
                    if ((int)RowTypeIndex.Header < rowIndex) { // ヘッダ行以外をクリックした場合(カラムヘッダ部分をクリックしたときだけ列を選択)
                        if ((int)ColTypeIndex.Comment <= colIndex) {
                            this.CurrentCell.MoveTo(rowIndex, colIndex);
                            result = true;
                        } else {
                            Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Row(rowIndex), true);
                            this.CurrentCell.MoveTo(rowIndex, this.CurrentCell.ColIndex);
                            result = true;
                        }
                    } else if ((int)ColTypeIndex.Comment <= colIndex) {
                        Selections.SelectRange(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col(colIndex), true);
                        this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, colIndex);
                        result = true;
                    }
                } else {
                    // A click inside the selection keeps it as it is.
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// ドラッグ＆ドロップでコメントをコピーします。
        /// </summary>
        /// <param name="srcRange">コピー元の範囲(グリッドコントロールの行、列情報で保持)</param>
        /// <param name="dstRange">コピー先の範囲(グリッドコントロールの行、列情報で保持)</param>
        public void CopyDraggedRangesFilled(Syncfusion.Windows.Forms.Grid.GridRangeInfo srcRange, Syncfusion.Windows.Forms.Grid.GridRangeInfo dstRange) {
            // Null ranges do nothing.
            if (null == srcRange || null == dstRange) {
                return;
            }
            if (this.CurrentCell.IsEditing) { // 編集中の場合は編集を終了しておく
                this.Focus();
                this.EndEdit();
            }

            System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList = new System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData>();
            // Only one direction is applied per drop, tested in the order up, down, left, right.
            if (srcRange.Top > dstRange.Top) {
                CopyDraggedRangesFilledUp(srcRange, dstRange, commentDataList); // 選択位置から上方向
            } else if (srcRange.Bottom < dstRange.Bottom) {
                CopyDraggedRangesFilledDown(srcRange, dstRange, commentDataList); // 選択位置から下方向
            } else if (srcRange.Left > dstRange.Left) {
                CopyDraggedRangesFilledLeft(srcRange, dstRange, commentDataList); // 選択位置から左方向
            } else if (srcRange.Right < dstRange.Right) {
                CopyDraggedRangesFilledRight(srcRange, dstRange, commentDataList); // 選択位置から右方向
            }
            // All filled cells are written in one SetValue call, so a single undo reverts the
            // whole fill.
            if (0 < commentDataList.Count) {
                m_dataAdapter.SetValue(commentDataList, Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.STR_Undo_00_0010016);
            }

            // ドロップ先がセル枠にはみ出した時の表示が変なので修正
            this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);
            // The selection becomes the destination range.
            Selections.Clear(false);
            Selections.Add(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(dstRange.Top, dstRange.Left, dstRange.Bottom, dstRange.Right));
            this.EndUpdate(true);
        }

        /// <summary>
        /// ドラッグドロップで上方向にコメントをコピーします。
        /// </summary>
        /// <param name="srcRange">コピー元の範囲</param>
        /// <param name="dstRange">コピー先の範囲</param>
        public void CopyDraggedRangesFilledUp(Syncfusion.Windows.Forms.Grid.GridRangeInfo srcRange, Syncfusion.Windows.Forms.Grid.GridRangeInfo dstRange, System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList) {
            for (int srcColIndex = srcRange.Left; srcColIndex <= srcRange.Right; srcColIndex++) {
                bool incorL = false;
                AutoFillString afs = null;
                int diff = 0;

                // Direction -1 makes the top cell the seed and negates the step.
                incorL = CanIncreaseOrDecrease(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(srcRange.Top, srcColIndex, srcRange.Bottom, srcColIndex), -1, ref diff, ref afs);
     
                // Rows above the source, from the nearest one up to the destination's top.
                for (int dstRowIndex = srcRange.Top - 1; dstRowIndex >= dstRange.Top; dstRowIndex--) {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData data = CreateCommentData(dstRowIndex, srcColIndex);
                    if (incorL) {
                        data.CmtData = afs.plus(diff);
                    } else {
                        // Filling upward repeats the source from its bottom cell. With a two-row
                        // source, the row just above it gets the bottom value and the next row up
                        // gets the top value.
                        int beginRowIndex = (srcRange.Top - 1 - dstRowIndex) % srcRange.Height;
                        // Source rows 10 and 11: row 9 gets row 11, row 8 gets row 10, and row 7
                        // gets row 11 again.
                        data.CmtData = Model[srcRange.Bottom - beginRowIndex, srcColIndex].CellValue.ToString();
                    }
                    // All cells go into the shared list, and CopyDraggedRangesFilled writes them.
                    commentDataList.Add(data);
                }
            }
        }

        /// <summary>
        /// ドラッグドロップで下方向にコメントをコピーします。
        /// </summary>
        /// <param name="srcRange">コピー元の範囲</param>
        /// <param name="dstRange">コピー先の範囲</param>
        public void CopyDraggedRangesFilledDown(Syncfusion.Windows.Forms.Grid.GridRangeInfo srcRange, Syncfusion.Windows.Forms.Grid.GridRangeInfo dstRange, System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList) {
            for (int srcColIndex = srcRange.Left; srcColIndex <= srcRange.Right; srcColIndex++) {
                bool incorL = false;
                AutoFillString afs = null;
                int diff = 0;

                // 選択範囲内の各列において文字列内の数値を増減すべきかを判定
                incorL = CanIncreaseOrDecrease(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(srcRange.Top, srcColIndex, srcRange.Bottom, srcColIndex), 1, ref diff, ref afs);

                for (int dstRowIndex = srcRange.Bottom + 1; dstRowIndex <= dstRange.Bottom; dstRowIndex++) {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData data = CreateCommentData(dstRowIndex, srcColIndex);
                    if (incorL) {
                        data.CmtData = afs.plus(diff); // 選択範囲に応じて計算し再設定
                    } else {
                        // Filling downward repeats the source from its top cell, cycling every
                        // srcRange.Height rows.
                        int beginRowIndex = (dstRowIndex - (srcRange.Bottom + 1)) % srcRange.Height;
                        // Source rows 10 and 11: row 12 gets row 10, row 13 gets row 11, and row
                        // 14 gets row 10 again.
                        data.CmtData = Model[srcRange.Top + beginRowIndex, srcColIndex].CellValue.ToString();
                    }
                    commentDataList.Add(data);
                }
            }
        }

        /// <summary>
        /// ドラッグドロップで左方向にコメントをコピーします。
        /// </summary>
        /// <param name="srcRange">コピー元の範囲</param>
        /// <param name="dstRange">コピー先の範囲</param>
        public void CopyDraggedRangesFilledLeft(Syncfusion.Windows.Forms.Grid.GridRangeInfo srcRange, Syncfusion.Windows.Forms.Grid.GridRangeInfo dstRange, System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList) {
            for (int srcRowIndex = srcRange.Top; srcRowIndex <= srcRange.Bottom; srcRowIndex++) {
                bool incorL = false;
                AutoFillString afs = null;
                int diff = 0;

                incorL = CanIncreaseOrDecrease(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(srcRowIndex, srcRange.Left, srcRowIndex, srcRange.Right), -1, ref diff, ref afs);

                for (int dstColIndex = srcRange.Left - 1; dstColIndex >= dstRange.Left; dstColIndex--) {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData data = CreateCommentData(srcRowIndex, dstColIndex);
                    if (incorL) {
                        data.CmtData = afs.plus(diff);
                    } else {
                        // Columns left of the source mirror the upward case: the nearest column
                        // takes the source's right cell.
                        int beginColIndex = (srcRange.Left - 1 - dstColIndex) % srcRange.Width;
                        data.CmtData = Model[srcRowIndex, srcRange.Right - beginColIndex].CellValue.ToString();
                    }
                    commentDataList.Add(data);
                }
            }
        }

        /// <summary>
        /// ドラッグドロップで右方向にコメントをコピーします。
        /// </summary>
        /// <param name="srcRange">コピー元の範囲</param>
        /// <param name="dstRange">コピー先の範囲</param>
        public void CopyDraggedRangesFilledRight(Syncfusion.Windows.Forms.Grid.GridRangeInfo srcRange, Syncfusion.Windows.Forms.Grid.GridRangeInfo dstRange, System.Collections.Generic.List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData> commentDataList) {

            for (int srcRowIndex = srcRange.Top; srcRowIndex <= srcRange.Bottom; srcRowIndex++) {
                bool incorL = false;
                AutoFillString afs = null;
                int diff = 0;

                incorL = CanIncreaseOrDecrease(Syncfusion.Windows.Forms.Grid.GridRangeInfo.Cells(srcRowIndex, srcRange.Left, srcRowIndex, srcRange.Right), 1, ref diff, ref afs);

                for (int dstColIndex = srcRange.Right + 1; dstColIndex <= dstRange.Right; dstColIndex++) {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.CommentData data = CreateCommentData(srcRowIndex, dstColIndex);
                    if (incorL) {
                        data.CmtData = afs.plus(diff);
                    } else {
                        // Columns right of the source cycle from its left cell, like the downward
                        // case.
                        int beginColIndex = (dstColIndex - (srcRange.Right + 1)) % srcRange.Width;
                        data.CmtData = Model[srcRowIndex, srcRange.Left + beginColIndex].CellValue.ToString();
                    }
                    commentDataList.Add(data);
                }
            }
        }

        /// <summary>
        /// ドラッグ先からドラッグ可能データを要求されたときのイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void Model_QueryOleDataSourceData(object sender, Syncfusion.Windows.Forms.Grid.GridQueryOleDataSourceDataEventArgs e) {
            System.Text.StringBuilder clipText = new System.Text.StringBuilder();
            System.Collections.Generic.List<string> deviceList = new System.Collections.Generic.List<string>();

            // The drag data is built like a copy. RowCount counts LF characters and ColCount
            // counts the tabs in the first line plus 1.
            if (EditCopy(clipText, deviceList) && 0 < clipText.Length) {
                // The text "a<TAB>b<CRLF>c<TAB>d<CRLF>" gives RowCount 2 and ColCount 2.
                e.RowCount = 0;
                e.ColCount = 1;

                string data = clipText.ToString();
                foreach (char c in data) {
                    if ('\n' == c) {
                        ++e.RowCount;
                    }
                    if (0 == e.RowCount) {
                        if ('\t' == c) {
                            ++e.ColCount;
                        }
                    }
                }
                e.DataObject.SetData(System.Windows.Forms.DataFormats.UnicodeText, data);
                e.DragDropFlags = (int)Syncfusion.Windows.Forms.Grid.GridDragDropFlags.AllowCopy;
                m_dataAdapter.CreateCommonClipboardFormat(deviceList, e.DataObject);
            }

            // Marked handled even when no text was built.
            e.Handled = true;
        }

        /// <summary>
        /// ヘッダ列数を返します。(Syncfusion用)
        /// ドラッグオーバー中はデバイス名列までをヘッダとして扱う。
        /// </summary>
        public override int InternalGetHeaderCols() {
            // During a drag the device name column counts as a header, so drops land only in
            // comment columns.
            if (m_bDragOver) {
                return (int)ColTypeIndex.HeaderDeviceName;
            } else {
                return base.InternalGetHeaderCols();
            }
        }

        /// <summary>
        /// ドラッグ対応
        /// </summary>
        protected override void OnDragOver(System.Windows.Forms.DragEventArgs e) {
            // Drags without text are refused at once.
            if (!e.Data.GetDataPresent(System.Windows.Forms.DataFormats.UnicodeText)
                    && !e.Data.GetDataPresent(System.Windows.Forms.DataFormats.Text)) {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                return;
            }

            // The flag only lasts for the base call, so InternalGetHeaderCols returns the normal
            // value at all other times.
            m_bDragOver = true;
            base.OnDragOver(e);
            m_bDragOver = false;
        }

        /// <summary>
        /// ドラッグ対応
        /// </summary>
        protected override void OnDragDrop(System.Windows.Forms.DragEventArgs e) {
            // The effect is kept for Model_OleDropAtRowCol, which clears the source when it is a
            // move.
            m_dropEffect = e.Effect;

            Syncfusion.Windows.Forms.Grid.GridRangeInfo rangeInfo = this.PointToRangeInfo(this.PointToClient(new System.Drawing.Point(e.X, e.Y)), 1);
            // A drop right of the last column is refused.
            if (this.ColCount < rangeInfo.Left) {
                e.Effect = System.Windows.Forms.DragDropEffects.None;
                m_dropEffect = e.Effect;
                return;
            }

            base.OnDragDrop(e);
        }

        /// <summary>
        /// コピー先のセルへドロップされたときのイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void Model_OleDropAtRowCol(object sender, Syncfusion.Windows.Forms.Grid.GridOleDropAtRowColEventArgs e) {
            // A read-only grid refuses drops unless read-only is ignored.
            if (!Model.IgnoreReadOnly && Model.ReadOnly) {
                return;
            }

            if (null != e.DataObject) {
                string pasteData = null;
                // Unicode text is preferred over plain text.
                if (e.DataObject.GetDataPresent(System.Windows.Forms.DataFormats.UnicodeText)) {
                    pasteData = e.DataObject.GetData(System.Windows.Forms.DataFormats.UnicodeText) as string;
                } else if (e.DataObject.GetDataPresent(System.Windows.Forms.DataFormats.Text)) {
                    pasteData = e.DataObject.GetData(System.Windows.Forms.DataFormats.Text) as string;
                }

                if (null != pasteData) {
                    // A move within the same grid clears the source before pasting. The clear uses
                    // the current selection, which at this point is still the dragged range.
                    if (Model.DragDropData.dndSource && System.Windows.Forms.DragDropEffects.Move == m_dropEffect) {
                        // EditClear() uses its default of false, so the source is cleared
                        // including hidden bit rows.
                        EditClear();
                    }

                    Selections.Clear();
                    // Drops left of the comment columns paste into the first comment column.
                    e.ColIndex = System.Math.Max(e.ColIndex, (int)ColTypeIndex.Comment);
                    // The drop cell becomes the paste origin.
                    this.CurrentCell.MoveTo(e.RowIndex, e.ColIndex);
                    // A drop pastes into visible rows only.
                    EditPasteSelectingCell(pasteData, true);

                    e.Handled = true;
                    e.Result = true;
                }
            }
        }

        /// <summary>
        /// ツールチップになってるセルと表示されているセルの情報が一致している場合はツールチップを表示しないイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void CommentGridControl_ActivateToolTip(object sender, Syncfusion.Windows.Forms.Grid.GridActivateToolTipEventArgs e) {
            if (!Syncfusion.Windows.Forms.Grid.GridUtil.IsEmpty(e.Style.CellTipText)) {
                System.Drawing.Graphics graphics = Model.GetGraphicsProvider().Graphics;
                int width = e.Style.CellModel.GetCellClientSize(e.RowIndex, e.ColIndex, e.Style).Width - (e.Style.TextMargins.Left + e.Style.TextMargins.Right);
                // The tooltip appears only when the text is wider than the cell's client width
                // without its margins.
                int sizeOver = (int)graphics.MeasureString(e.Style.Text, e.Style.Font.GdipFont, 10000).Width;
                // When the text fits, the tooltip is not shown.
                if (width >= sizeOver) {
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// コピー後にクリア処理が実行されることを防止するためのイベントハンドラです。(Syncfusion用)
        /// </summary>
        /// <param name="sender">送信元オブジェクト</param>
        /// <param name="e">イベントパラメータ</param>
        private void Model_QueryDragDropMoveClearCells(object sender, System.ComponentModel.CancelEventArgs e) {
            // The clear runs through the adapter and the grid's own clear is cancelled.
            EditClear(false);
            e.Cancel = true;
        }

        /// <summary>
        /// 独自のデータオブジェクトコンシューマを登録します。
        /// </summary>
        protected override void InitializeDataObjectConsumerOptions() {
            // Replaces the grid's data consumer with the text consumer bound to this grid.
            this.RegisterDataObjectConsumer(new CommentGridTextDataObjectConsumer(this));
        }

        /// <summary>コメント列から実際の項目に対する位置（マルチコメントからの表示位置）に換算する。</summary>
        /// <param name="colIndex">列位置</param>
        /// <returns>実際のコメントを意味する列位置</returns>
        protected int CnvToVirtualColIndex(int colIndex) {
            // With multi-comment off, only the comment chosen by VisibleNo is shown, in the first
            // comment column.
            if (!m_multicommentSetting.Enabled) {
                return m_multicommentSetting.VisibleNo + (int)ColTypeIndex.Comment;
            }
            // colIndex becomes the number of editable items to skip.
            colIndex -= (int)ColTypeIndex.Comment;

            foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentItem item in m_multicommentSetting) {
                // Skips non-editable comments. Column Comment + n maps to the n-th editable item,
                // and -1 means there is no such item.
                if (item.Editable && 0 == colIndex--) {
                    // With 0 and 2 editable and 1 not, column 4 skips item 0, passes item 1
                    // without counting it, and lands on item 2, giving 2 + 3 = 5.
                    return item.CmtNo + (int)ColTypeIndex.Comment;
                }
            }
            // The column lies past the last editable item.
            return -1;
        }

        /// <summary>グリッドに表示するコメント列数を返す。</summary>
        /// <returns>コメント列数</returns>
        private int GetVisibleMultiCommentCount() {
            int cnt = 0;
            // With multi-comment off there is one column, for VisibleNo. With it on there is one
            // column per editable item.
            if (!m_multicommentSetting.Enabled) {
                cnt = 1;
            } else {
                foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.MultiCommentItem item in m_multicommentSetting) {
                    if (item.Editable) {
                        cnt++;
                    }
                }
            }
            return cnt;
        }

        /// <summary>クリップボードイベントを抑止する</summary>
        private void Model_DisableClipboardCopyCutPaste(object sender, Syncfusion.Windows.Forms.Grid.GridCutPasteEventArgs e) {
            // Result false with Handled true stops the grid's own clipboard action.
            e.Result = false;
            e.Handled = true;
        }

        /// <summary>
        /// The fill counts up or down only when every neighbouring pair in a single row or column
        /// matches with the same step. The seed is the last cell when filling forward, or the first
        /// cell with the step negated when filling backward. A single cell or a two-dimensional
        /// range returns false, and the caller then repeats the source cyclically.
        /// </summary>
        protected bool CanIncreaseOrDecrease(Syncfusion.Windows.Forms.Grid.GridRangeInfo range, int direction, ref int diff, ref AutoFillString afs) {
            if (1 == range.Width) {
                if (1 == range.Height) {
                    // A single cell sets the seed but returns false, so the caller repeats the
                    // cell.
                    afs = new AutoFillString(Model[range.Top, range.Left].CellValue.ToString());
                    return false;
                } else {
                    AutoFillString pAfs = new AutoFillString(Model[range.Top, range.Left].CellValue.ToString());
                    for (int i = range.Top + 1; i <= range.Bottom; ++i) {
                        AutoFillString cAfs = new AutoFillString(Model[i, range.Left].CellValue.ToString());
                        int tempDiff = 0;
                        // Every neighbouring pair must match, and one mismatch returns false.
                        if (!pAfs.match(cAfs, out tempDiff)) {
                            return false;
                        } else if (range.Top + 1 == i) {
                            // The first pair fixes the step. Every later pair must repeat it
                            // exactly.
                            diff = tempDiff;
                        } else if (tempDiff != diff) {
                            return false;
                        }
                        pAfs = cAfs;
                    }
                    if (0 < direction) {
                        // A forward fill continues from the bottom cell with the step.
                        afs = new AutoFillString(Model[range.Bottom, range.Left].CellValue.ToString());
                    } else {
                        afs = new AutoFillString(Model[range.Top, range.Left].CellValue.ToString());
                        diff = -diff;
                    }
                }
            } else if (1 == range.Height) { // 行列両方単独のレンジは上で判定済み
                AutoFillString pAfs = new AutoFillString(Model[range.Top, range.Left].CellValue.ToString());
                for (int i = range.Left + 1; i <= range.Right; ++i) {
                    AutoFillString cAfs = new AutoFillString(Model[range.Top, i].CellValue.ToString());
                    int tempDiff = 0;
                    if (!pAfs.match(cAfs, out tempDiff)) {
                        return false;
                    } else if (range.Left + 1 == i) {
                        diff = tempDiff;
                    } else if (tempDiff != diff) {
                        return false;
                    }
                    pAfs = cAfs;
                }
                if (0 < direction) {
                    afs = new AutoFillString(Model[range.Top, range.Right].CellValue.ToString());
                } else {
                    afs = new AutoFillString(Model[range.Top, range.Left].CellValue.ToString());
                    diff = -diff;
                }
            } else {
                // A range of several rows and several columns.
                return false;
            }
            return true;
        }

        protected override void OnWindowScrolled(Syncfusion.Windows.Forms.ScrollWindowEventArgs e) {
            // Only rows that became visible in the update area are re-measured. The flag then
            // tells SetTopRow not to measure again.
            if (0 != e.YAmount) { // 縦スクロールの場合のみ
                int rowIndex1 = 0, rowIndex2 = 0, colIndex = 0;
                // Both corners of the update area must be cells. Otherwise nothing is measured
                // here, and SetTopRow measures the rows in view.
                if (PointToRowCol(e.UpdateRect.Location, out rowIndex1, out colIndex)) {
                    if (PointToRowCol(new System.Drawing.Point(e.UpdateRect.Right, e.UpdateRect.Bottom), out rowIndex2, out colIndex)) {
                        AllSetRowCellSizeOver(rowIndex1, rowIndex2, false);
                        Invalidate(e.UpdateRect);
                        m_bAllSetRowCellSizeOverDone = true;
                    }
                }
            }
            base.OnWindowScrolled(e);
        }

        protected override void CurrentCellKeyDownEnter(System.Windows.Forms.KeyEventArgs e) {
            // Enter on the device name toggles the bit rows instead of the base Enter handling.
            if ((int)ColTypeIndex.HeaderDeviceName == this.CurrentCell.ColIndex) {
                ExpandCollapseTree(this.CurrentCell.RowIndex, this.CurrentCell.ColIndex);
                return;
            }
            base.CurrentCellKeyDownEnter(e);
        }

        public bool MoveToCommentName(string szCommentTitle) {
            if (string.IsNullOrEmpty(szCommentTitle)) {
                // An empty title moves to the device-name column.
                this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, (int)ColTypeIndex.HeaderDeviceName);
            } else {
                int commentCol = m_dataAdapter.GetCommentCol(szCommentTitle);
                // An unknown title leaves the current cell where it is.
                if (-1 == commentCol) {
                    return false;
                }
                // The adapter's column number plus Comment gives the grid column.
                this.CurrentCell.MoveTo(this.CurrentCell.RowIndex, commentCol + (int)ColTypeIndex.Comment);
            }
            return true;
        }

        public bool SelectCellString(int cmtNo, int strStartPos, int strLen, int jumpState) {
            // The target is the start device of the shown device info.
            int targetRow = CnvToRowIndex(m_deviceInfo.Device);
            // A target bit row that is hidden is expanded first and the row is looked up again,
            // because the expansion moves the rows.
            if (-1 == targetRow && 0 != m_deviceInfo.Device.NoSet.BitNo) { // ビット行が表示されていない場合の対策
                targetRow = CnvToRowIndex(new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(m_deviceInfo.Device.NoSet.DevNo, 0));
                if (-1 != targetRow) {
                    // 対象行のビットを展開
                    ExpandTree(targetRow);
                    // 検索、置換で編集を行った場合の複数行表示の修復
                    RefreshCommentData(false, true);
                    // 展開によるレイアウト変更を反映した行への設定
                    targetRow = CnvToRowIndex(m_deviceInfo.Device);
                }
            }

            // 0 when the comment has no column.
            int colIndex = CnvToColIndex(cmtNo);

            this.Select();
            // Moves with focus and scrolls the cell into view.
            this.CurrentCell.MoveTo(targetRow, colIndex, Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.SetFocus | Syncfusion.Windows.Forms.Grid.GridSetCurrentCellOptions.ScrollInView, false);
            if (ColCount == colIndex) {
                // For the last column, that column becomes the leftmost visible one.
                LeftColIndex = colIndex;
            }
            // jumpState 1 opens the editor and selects the text range in it.
            if (1 == jumpState) {
                Syncfusion.Windows.Forms.Grid.GridTextBoxCellRenderer renderer = this.CurrentCell.Renderer as Syncfusion.Windows.Forms.Grid.GridTextBoxCellRenderer;
                if (null == renderer) {
                    throw new Mileria.GXW3.WorkWindow.Device.Comment.Editor.Exception.DeviceCommentApplicationException(Mileria.GXW3.WorkWindow.Device.Comment.Editor.Exception.DeviceCommentApplicationException.AppErrorCode.Jump_To_Hidden_Cell);
                }
                this.CurrentCell.BeginEdit(true);
                System.Windows.Forms.TextBoxBase textBox = renderer.TextBox;
                // Start and length must fit within the editor text. Otherwise the jump stops after
                // entering edit mode.
                if (null == textBox || textBox.TextLength < strStartPos + strLen) {
                    return false;
                }
                this.BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);
                // The caret is placed and scrolled first, then the range is selected, so the start
                // of the range comes into view.
                textBox.Select(strStartPos, 0);
                textBox.ScrollToCaret();
                textBox.Select(strStartPos, strLen);
                this.EndUpdate();
            }
            return true;
        }

        public string GetSymbolPosition() {
            // Without an active current cell the result is an empty string.
            if (!this.CurrentCell.IsActive) {
                return "";
            }

            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet devSet = CreateDevice(this.CurrentCell.RowIndex);
            string deviceName = m_dataAdapter.GetDeviceString(devSet);

            // The comment number behind the current column.
            int cmtNo = CnvToCommentNo(CnvToVirtualColIndex(this.CurrentCell.ColIndex));
            int strStartPos = 0;
            int strLen = this.CurrentCell.Renderer.ControlText.Length;

            if (this.CurrentCell.IsEditing) {
                // Modified text is committed first, so the reported position refers to the saved
                // comment. The position then covers the whole cell text, because strLen was read
                // from it before editing ended.
                if (this.CurrentCell.IsModified) {
                    this.Focus();
                    this.EndEdit();
                } else {
                    System.Windows.Forms.TextBoxBase textBox = (this.CurrentCell.Renderer as Syncfusion.Windows.Forms.Grid.GridTextBoxCellRenderer).TextBox;
                    // During an unmodified edit, the editor's selection is reported instead.
                    strStartPos = textBox.SelectionStart;
                    strLen = textBox.SelectionLength;
                }
            }

            // Same key=value format as ConvertSelectRangesDevCodeToRange, but with the real
            // position and device string.
            return "DevCode=" + devSet.CodeSet.DevCode.ToString("D10")
                 + ",DevNoHigh=" + devSet.NoSet.DevNoHigh.ToString("D10")
                 + ",DevNoLow=" + devSet.NoSet.DevNoLow.ToString("D10")
                 + ",ExtCode=" + devSet.CodeSet.ExtCode.ToString("D10")
                 + ",ExtNo=" + devSet.CodeSet.ExtNo.ToString("D10")
                 + ",BitNo=" + devSet.NoSet.BitNo.ToString("D10")
                 + ",IsLocal=" + ((devSet.CodeSet.IsLocal) ? 1 : 0).ToString("D10")
                 + ",CmtNo=" + cmtNo.ToString("D10")
                 + ",StrStartPos=" + strStartPos.ToString("D10")
                 + ",StrLen=" + strLen.ToString("D10")
                 + ",DeviceName=" + deviceName;
        }

        protected override void OnCurrentCellControlKeyMessage(Syncfusion.Windows.Forms.Grid.GridCurrentCellControlKeyMessageEventArgs e) {
            // 修飾キーを押しながらのキー操作であるかどうかをチェック
            System.Windows.Forms.Keys key = (System.Windows.Forms.Keys)((int)e.Msg.WParam & 0xffff);
            // Modifier state is read from the keyboard at this moment, not from the message.
            bool isControlKey = (0 != (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Control));
            bool isShiftKey = (0 != (System.Windows.Forms.Control.ModifierKeys & System.Windows.Forms.Keys.Shift));

            Syncfusion.Windows.Forms.Grid.GridOriginalTextBoxControl textBoxControl = e.Control as Syncfusion.Windows.Forms.Grid.GridOriginalTextBoxControl;

            switch (key) {
                case System.Windows.Forms.Keys.Left:
                    int rowIndex = 0, colIndex = 0;
                    this.CurrentCell.GetCurrentCell(out rowIndex, out colIndex);
                    // Left with Ctrl, or at the start of the text with no selection and no Shift,
                    // moves to the previous cell. It does not do this in the first comment column.
                    // Otherwise the key moves the caret.
                    if (isControlKey || (0 >= textBoxControl.SelectionStart && textBoxControl.SelectionLength == 0 && !isShiftKey && (int)ColTypeIndex.Comment < colIndex)) {
                        e.CallBaseProcessKeyMessage = true;
                    } else {
                        e.ScrollInView = true;
                    }
                    // Key preview is skipped for both arrow keys.
                    e.CallProcessKeyPreview = false;
                    break;
                case System.Windows.Forms.Keys.Right:
                    // Right with Ctrl, or at the end of the text with no selection, moves to the
                    // next cell.
                    if (isControlKey || ((textBoxControl.SelectionStart + textBoxControl.SelectionLength) >= textBoxControl.Text.Length && textBoxControl.SelectionLength == 0)) {
                        e.CallBaseProcessKeyMessage = true;
                    } else {
                        e.ScrollInView = true;
                    }
                    e.CallProcessKeyPreview = false;
                    break;
                case System.Windows.Forms.Keys.Up:
                case System.Windows.Forms.Keys.Down:
                    // Shift+Up or Shift+Down ends the edit so that the key extends the cell
                    // selection.
                    if (isShiftKey) {
                        this.Focus();
                        this.EndEdit();
                    }
                    break;
            }
            base.OnCurrentCellControlKeyMessage(e);
        }

        /// <summary>
        /// デバイスコードが一致するかを返します。
        /// </summary>
        /// <param name="codeSet">デバイスコード</param>
        /// <returns>一致する場合はtrue</returns>
        public bool IsSameDevice(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet codeSet) {
            // False before any device is shown.
            return (null != m_deviceInfo && codeSet.Equals(m_deviceInfo.Device.CodeSet));
        }
        #endregion

        /// <summary>
        /// 使用中デバイス情報と表示ビット情報の行位置を再計算します。
        /// </summary>
        private void ResetUsedDeviceDicAndVisibleBitDic() {
            bool changed = false;
            try {
                // Registered and incomplete lists hold explicit device/bit rows, so no positions
                // are derived. The finally block still runs on this return, but changed is false.
                if (m_isRegisterdComment || m_isIncompleteComment) {
                    return;
                }

                // Bit devices with more than one bit need bit-row offsets. Other devices get one
                // row per device.
                if (m_deviceInfo.IsBitIndex && 1 < m_deviceInfo.BitCount) {
                    int addBitCount = 0;
                    int negativeOffset = 0;
                    // m_visibleBitDic inverts the default. With bit comments hidden, an entry
                    // means the device is expanded (negativeOffset adds its bits). With bit
                    // comments shown, an entry means it is collapsed (addBitCount removes its
                    // bits).
                    if (IsShowBitComment) {
                        addBitCount = (int)m_deviceInfo.BitCount;
                    } else {
                        negativeOffset = (int)m_deviceInfo.BitCount;
                    }

                    // Used filter: both sorted key lists are walked together as in a merge, so
                    // each device gets its row exactly once.
                    if (VisibleStatus.Used == this.VisibleDeviceStatus) {
                        int useIndex = 0;
                        int visIndex = 0;
                        int useCount = m_usedDeviceDic.Count;
                        int visCount = m_visibleBitDic.Count;
                        long bitOffset = 0;
                        while (useIndex < useCount || visIndex < visCount) {
                            ulong inputUseDev = 0;
                            if (useIndex < useCount) {
                                inputUseDev = m_usedDeviceDic.Keys.ElementAt(useIndex);
                            }
                            ulong inputVisDev = 0;
                            if (visIndex < visCount) {
                                inputVisDev = m_visibleBitDic.Keys.ElementAt(visIndex);
                            }
                            long inputPosition = 1; // 先頭のデータ行
                            // Used filter: each used device before this one takes addBitCount + 1
                            // rows, and bitOffset corrects for the devices whose expand state
                            // differs from the default. With BitCount 16 and bit comments shown,
                            // the third used device (useIndex 2) with none collapsed before it
                            // starts at 1 + 2 * 17 = 35.
                            inputPosition += useIndex * (addBitCount + 1); // 1デバイスにつき表示ビットに対応する行数
                            inputPosition += bitOffset; // ビットの展開状況による補正
                            if (useIndex < useCount && visIndex < visCount) {
                                if (inputUseDev == inputVisDev) {
                                    // A device in both lists is used and has its state inverted,
                                    // so later rows move by its inverted bits.
                                    m_usedDeviceDic[inputUseDev] = inputPosition;
                                    m_visibleBitDic[inputVisDev] = inputPosition;
                                    // Bits shown: the collapsed device loses BitCount rows. Bits
                                    // hidden: the expanded device gains them.
                                    bitOffset -= addBitCount;
                                    bitOffset += negativeOffset;
                                    ++useIndex;
                                    ++visIndex;
                                } else if (inputUseDev < inputVisDev) {
                                    // A used device without an entry keeps the default state.
                                    m_usedDeviceDic[inputUseDev] = inputPosition;
                                    ++useIndex;
                                } else if (inputUseDev > inputVisDev) {
                                    // An entry whose device is not used still gets a position, but
                                    // it does not shift the rows of used devices.
                                    m_visibleBitDic[inputVisDev] = inputPosition;
                                    ++visIndex;
                                }
                            } else if (useIndex < useCount) {
                                m_usedDeviceDic[inputUseDev] = inputPosition;
                                ++useIndex;
                            } else if (visIndex < visCount) {
                                m_visibleBitDic[inputVisDev] = inputPosition;
                                ++visIndex;
                            }
                        }
                    } else if (VisibleStatus.Unused == this.VisibleDeviceStatus) {
                        // Unused filter: the same merge walk, with rows derived from the device
                        // number less what used and inverted devices take away.
                        int useIndex = 0;
                        int visIndex = 0;
                        int useCount = m_usedDeviceDic.Count;
                        int visCount = m_visibleBitDic.Count;

                        long useOffset = 0;
                        long bitOffset = 0;
                        while (useIndex < useCount || visIndex < visCount) {
                            ulong inputUseDev = 0;
                            if (useIndex < useCount) {
                                inputUseDev = m_usedDeviceDic.Keys.ElementAt(useIndex);
                            }
                            ulong inputVisDev = 0;
                            if (visIndex < visCount) {
                                inputVisDev = m_visibleBitDic.Keys.ElementAt(visIndex);
                            }
                            long inputPosition = 1;
                            // Unused filter: used devices are not displayed, so useOffset takes
                            // one device's row span back for each used device passed. Rows then
                            // only count unused devices and the bit rows that follow them.
                            if (useIndex < useCount && visIndex < visCount) {
                                if (inputUseDev == inputVisDev) {
                                    // The device number times the default span, plus both offsets.
                                    inputPosition += (long)inputUseDev * (addBitCount + 1);
                                    inputPosition += useOffset;
                                    inputPosition += bitOffset;

                                    m_usedDeviceDic[inputUseDev] = inputPosition;
                                    m_visibleBitDic[inputVisDev] = inputPosition;
                                    // Used and inverted: the net effect removes the device's
                                    // default span, as for a plain used device. Bits hidden:
                                    // bitOffset +BitCount and useOffset -(BitCount + 1), net -1.
                                    // Bits shown: net -(BitCount + 1).
                                    useOffset -= negativeOffset + 1;
                                    bitOffset -= addBitCount;
                                    bitOffset += negativeOffset;

                                    ++useIndex;
                                    ++visIndex;
                                } else if (inputUseDev < inputVisDev) {
                                    inputPosition += (long)inputUseDev * (addBitCount + 1);
                                    inputPosition += useOffset;
                                    inputPosition += bitOffset;

                                    m_usedDeviceDic[inputUseDev] = inputPosition;
                                    // A used device removes its default span of addBitCount + 1
                                    // rows.
                                    useOffset -= addBitCount + 1;
                                    ++useIndex;
                                } else if (inputUseDev > inputVisDev) {
                                    inputPosition += (long)inputVisDev * (addBitCount + 1);
                                    inputPosition += useOffset;
                                    inputPosition += bitOffset;

                                    m_visibleBitDic[inputVisDev] = inputPosition;
                                    // An unused inverted device shifts later rows by BitCount:
                                    // fewer rows when collapsed, more when expanded.
                                    bitOffset -= addBitCount;
                                    bitOffset += negativeOffset;
                                    ++visIndex;
                                }
                            } else if (useIndex < useCount) {
                                inputPosition += (long)inputUseDev * (addBitCount + 1);
                                inputPosition += useOffset;
                                inputPosition += bitOffset;

                                m_usedDeviceDic[inputUseDev] = inputPosition;
                                useOffset -= addBitCount + 1;
                                ++useIndex;
                            } else if (visIndex < visCount) {
                                inputPosition += (long)inputVisDev * (addBitCount + 1);
                                inputPosition += useOffset;
                                inputPosition += bitOffset;

                                m_visibleBitDic[inputVisDev] = inputPosition;
                                bitOffset -= addBitCount;
                                bitOffset += negativeOffset;
                                ++visIndex;
                            }
                        }
                    } else {
                        // All filter: the row of an entry in m_visibleBitDic is devNo *
                        // (addBitCount + 1) + bitOffset. bitOffset starts at 1 and moves by
                        // BitCount for each earlier entry, because every entry inverts the default
                        // expand state of its device. Bits hidden, BitCount 16, devices 2 and 5
                        // expanded: device 2 is at row 3, device 5 at 5 + 1 + 16 = 22.
                        long bitOffset = 1; // 行番号を合わせるために必要な基礎値
                        foreach (ulong devNo in new List<ulong>(m_visibleBitDic.Keys)) {
                            m_visibleBitDic[devNo] = ((long)devNo * (addBitCount + 1)) + bitOffset;
                            bitOffset -= addBitCount;
                            bitOffset += negativeOffset;
                        }
                    }
                } else {
                    if (VisibleStatus.Used == this.VisibleDeviceStatus) {
                        long vLineCount = 1;
                        foreach (ulong devNo in new List<ulong>(m_usedDeviceDic.Keys.Select(x => x))) {
                            // Used filter: used devices take consecutive rows from 1.
                            m_usedDeviceDic[devNo] = vLineCount;
                            changed = true;
                            ++vLineCount;
                        }
                    } else if (VisibleStatus.Unused == this.VisibleDeviceStatus) {
                        long vLineCount = 1;
                        foreach (ulong devNo in new List<ulong>(m_usedDeviceDic.Keys.Select(x => x))) {
                            // Unused filter, word devices: each used device is stored at devNo + 1
                            // minus the used devices before it. That is the row of the first
                            // unused device that follows it. Used devices 2 and 3 give 3 and 3.
                            m_usedDeviceDic[devNo] = ((long)devNo) + vLineCount;
                            changed = true;
                            --vLineCount;
                        }
                    } // VisibleStatus.Allはm_usedDeviceDic不要
                }
            } finally {
                if (changed) {
                    ClearRowCache();
                }
            }
        }

        /// <summary>複数行表示で全てのデバイスを表示する。</summary>
        public void DisplayCommentMulti() {
            m_defaulMultiLineType = MultiLineCellValue.MultiLineType.Multi;
            // The per-row states are dropped, so every row takes the new default when it is next
            // measured.
            m_multiLineCellDictionary.Clear();
            BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);
            // Only the rows in view are measured now. The others take the new default when they
            // scroll in.
            this.AllSetRowCellSizeOver(this.TopRowIndex, this.GetBottomRowIndex(this.TopRowIndex), true);
            EndUpdate(true);
            this.Refresh();
        }

        /// <summary>一行表示で全てのデバイスを表示する。</summary>
        public void DisplayCommentSingle() {
            // Same as DisplayCommentMulti with single-line as the default, so every overflowing
            // row shows one line.
            m_defaulMultiLineType = MultiLineCellValue.MultiLineType.Single;
            m_multiLineCellDictionary.Clear();
            BeginUpdate(Syncfusion.Windows.Forms.BeginUpdateOptions.Invalidate);
            this.AllSetRowCellSizeOver(this.TopRowIndex, this.GetBottomRowIndex(this.TopRowIndex), true);
            EndUpdate(true);
            this.Refresh();
        }
        /// <summary>
        /// 複数行表示の強制リサイズフラグをすべてオンにします。
        /// </summary>
        /// <param name="multiLineCellDictionary">複数行情報</param>
        private void SetAllForceResizeFlag(System.Collections.Generic.Dictionary<string, MultiLineCellValue> multiLineCellDictionary) {
            // Flags every row, so its next measure resizes it even when called with resize false.
            foreach (System.Collections.Generic.KeyValuePair<string, MultiLineCellValue> kvp in multiLineCellDictionary) {
                kvp.Value.ForceResize = true;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            // components holds imageList1, so disposing components also releases the images.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// デザイナーのサポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CommentGridControl));
            Syncfusion.Windows.Forms.Grid.GridBaseStyle cmntHeader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle cmntStandard = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle cmntRowheader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridBaseStyle cmntColheader = new Syncfusion.Windows.Forms.Grid.GridBaseStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle cmntTable = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle cmntCol1 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle cmntCol2 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();
            Syncfusion.Windows.Forms.Grid.GridRangeStyle cmntCol3 = new Syncfusion.Windows.Forms.Grid.GridRangeStyle();

            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();

            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.White;
            this.imageList1.Images.SetKeyName(0, "Collapsed.bmp");
            this.imageList1.Images.SetKeyName(1, "Expanded.bmp");

            // 
            // CommentGridControl
            // 
            this.ActivateCurrentCellBehavior = Syncfusion.Windows.Forms.Grid.GridCellActivateAction.SelectAll;
            this.BackColor = System.Drawing.Color.White;
            this.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(227)))), ((int)(((byte)(234)))),((int)(((byte)(255)))));
            cmntHeader.Name = "Header";
            cmntHeader.StyleInfo.AutoSize = true;
            cmntHeader.StyleInfo.Borders.Bottom = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            cmntHeader.StyleInfo.Borders.Left = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            cmntHeader.StyleInfo.Borders.Right = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            cmntHeader.StyleInfo.Borders.Top = new Syncfusion.Windows.Forms.Grid.GridBorder(Syncfusion.Windows.Forms.Grid.GridBorderStyle.None);
            cmntHeader.StyleInfo.CellType = "Header";
            cmntHeader.StyleInfo.Enabled = false;
            cmntHeader.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Vertical, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            cmntHeader.StyleInfo.VerticalAlignment = Syncfusion.Windows.Forms.Grid.GridVerticalAlignment.Middle;
            cmntHeader.StyleInfo.WrapText = false;
            cmntStandard.Name = "Standard";
            cmntStandard.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(System.Drawing.SystemColors.Window);
            cmntStandard.StyleInfo.WrapText = false;
            cmntRowheader.Name = "Row Header";
            cmntRowheader.StyleInfo.BaseStyle = "Header";
            cmntRowheader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            cmntRowheader.StyleInfo.Interior = new Syncfusion.Drawing.BrushInfo(Syncfusion.Drawing.GradientStyle.Horizontal, System.Drawing.Color.FromArgb(((int)(((byte)(203)))), ((int)(((byte)(199)))), ((int)(((byte)(184))))), System.Drawing.Color.FromArgb(((int)(((byte)(238)))), ((int)(((byte)(234)))), ((int)(((byte)(216))))));
            cmntColheader.Name = "Column Header";
            cmntColheader.StyleInfo.AutoSize = true;
            cmntColheader.StyleInfo.BaseStyle = "Header";
            cmntColheader.StyleInfo.CellAppearance = Syncfusion.Windows.Forms.Grid.GridCellAppearance.Flat;
            cmntColheader.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Center;
            this.BaseStylesMap.AddRange(new Syncfusion.Windows.Forms.Grid.GridBaseStyle[] { cmntHeader, cmntStandard, cmntRowheader, cmntColheader});
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ColCount = 3;
            this.ColumnWidthList = null;
            this.ColWidthEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridColWidth[] {
            new Syncfusion.Windows.Forms.Grid.GridColWidth(1, 15),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(2, 69),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(3, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(4, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(5, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(6, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(7, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(8, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(9, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(10, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(11, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(12, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(13, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(14, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(15, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(16, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(17, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(18, 194),
            new Syncfusion.Windows.Forms.Grid.GridColWidth(19, 194)});
            this.DefaultGridBorderStyle = Syncfusion.Windows.Forms.Grid.GridBorderStyle.GrayDash;
            this.DisableBackColor = System.Drawing.SystemColors.Control;
            this.DragSelectedCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.None;
            this.EnterKeyBehavior = Syncfusion.Windows.Forms.Grid.GridDirectionType.None;
            this.ForeColor = System.Drawing.SystemColors.ControlText;
            this.GridVisualStyles = Syncfusion.Windows.Forms.GridVisualStyles.Office2007Blue;
            this.HScrollPixel = true;
            this.IsRegisterdComment = false;
            this.IsShowBitComment = false;
            this.Name = "grid";
            this.NumberedColHeaders = false;
            this.NumberedRowHeaders = false;
            this.OptimizeDrawBackground = false;
            cmntTable.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Table();
            cmntTable.StyleInfo.AutoSize = false;
            cmntCol1.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col((int)ColTypeIndex.HeaderMultiline);
            cmntCol1.StyleInfo.CellType = "Header";
            cmntCol1.StyleInfo.Text = "";
            cmntCol2.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col((int)ColTypeIndex.HeaderDeviceName);
            cmntCol2.StyleInfo.CellType = "Header";
            cmntCol3.Range = Syncfusion.Windows.Forms.Grid.GridRangeInfo.Col((int)ColTypeIndex.Comment);
            cmntCol3.StyleInfo.AllowEnter = false;
            cmntCol3.StyleInfo.AutoSize = false;
            cmntCol3.StyleInfo.CellType = "TextBox";
            cmntCol3.StyleInfo.HorizontalAlignment = Syncfusion.Windows.Forms.Grid.GridHorizontalAlignment.Left;
            cmntCol3.StyleInfo.WrapText = false;
            this.RangeStyles.AddRange(new Syncfusion.Windows.Forms.Grid.GridRangeStyle[] {cmntTable, cmntCol1, cmntCol2, cmntCol3});
            this.RowCount = 0;
            this.RowHeightEntries.AddRange(new Syncfusion.Windows.Forms.Grid.GridRowHeight[] { new Syncfusion.Windows.Forms.Grid.GridRowHeight(0, 21) });
            this.SelectCellsMouseButtonsMask = System.Windows.Forms.MouseButtons.Left;
            this.SerializeCellsBehavior = Syncfusion.Windows.Forms.Grid.GridSerializeCellsBehavior.IncludeValues;
            this.ShowCurrentCellBorderBehavior = Syncfusion.Windows.Forms.Grid.GridShowCurrentCellBorder.AlwaysVisible;
            this.SmartSizeBox = false;
            this.SmoothMouseWheelScrolling = false;
            this.ThemesEnabled = true;
            this.UseRightToLeftCompatibleTextBox = true;
            this.VisibleDeviceStatus = VisibleStatus.All;
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>列識別のインデックス</summary>
        public enum ColTypeIndex : int {
            /// <summary>行番号</summary>
            Header = 0,
            /// <summary>複数行設定</summary>
            HeaderMultiline = 1,
            /// <summary>デバイス名</summary>
            HeaderDeviceName = 2,
            /// <summary>コメント列</summary>
            Comment = 3,
        }

        /// <summary>行識別のインデックス</summary>
        public enum RowTypeIndex : int {
            /// <summary>ヘッダ行</summary>
            Header = 0,
            /// <summary>コメント行</summary>
            CommentEditor = 1,
        }
        /// <summary>
        /// 表示デバイス状態を表します。
        /// </summary>
        public enum VisibleStatus : int {
            /// <summary>全ての表示デバイスを表示</summary>
            All = 0,
            /// <summary>表示デバイスのうち使用中のデバイスのみ表示</summary>
            Used,
            /// <summary>表示デバイスのうち未使用のデバイスのみ表示</summary>
            Unused,
        }

        /// <summary>クリップボードに登録できる最大の範囲</summary>
        static readonly int LimitCopyRange = 327680;
        /// <summary>クリップボードに登録できる最大の文字長さ</summary>
        static readonly int MaxCopyLength = LimitCopyRange * 32;
        /// <summary>貼り付け一度に処理できる文字長さ</summary>
        static readonly int LimitOnePasteDataLength = MaxCopyLength;
        /// <summary>貼り付け一度に処理できるセル数</summary>
        static readonly int LimitOnePasteRange = MaxCopyLength / 1024;
        /// <summary>削除を一度で処理できるセル数</summary>
        static readonly int LimitOneDeleteRange = LimitOnePasteRange;

        /// <summary>使用メモリの上限値(KB単位)</summary>
        static readonly int MEMORY_CHECK_SIZE_32BIT = 800 * 1024; // 800MByte as limitation of 32bit
        /// <summary>
        /// Working set limits in KB, compared with the estimate in EditPasteSelectingCell.
        /// </summary>
        static readonly int MEMORY_CHECK_SIZE_64BIT = 2300 * 1024; // 2300MByte as limitation of 64bit

        /// <summary>先頭デバイスを示す情報</summary>
        static readonly Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet DeviceNoZero = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(0,0);
    }
}

#pragma warning restore 1591
