/*
 * Shows a window that compares safety data across three sources: the controller CPU, the project
 * being edited and the project's safety copy. It sets a summary text, colours each mismatching CRC
 * cell and lets the user expand or collapse a detail table. The constructor builds the controls
 * and attaches the button handlers. Initialize must come next: it stores the controller used for
 * every localized string and collapses the detail group. SetDisplayData then refills both grids
 * from one ST_SAFETYCHK_MAINDATA_INFO and chooses the summary message. The expand button and
 * showSafetyInfo share m_isShowSafetyInfo, and that flag must match the form's current height.
 */
using System;


using System.ComponentModel;

using System.Drawing;

using System.Windows.Forms;

using System.Data;




using Mileria.GXW3.Resource.StringTable.Managed;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.PLCDataOperation;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;

using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg;



namespace Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed

{
    /// <summary>

    /// Implementation of SafetyDataChkDtlDlg.

    /// </summary>

    public class SafetyDataChkDtlDlg : System.Windows.Forms.Form

    {
        /// <summary>
        /// 概要情報グリッド：行定義
        /// </summary>
        public enum FileGridRowType
        {
            /// <summary>
            /// ファイルのCRC値表示用の行
            /// </summary>
            FileCRC,
            /// <summary>
            /// ファイルのID情報表示用の行
            /// </summary>
            FileID,
            /// <summary>
            /// ファイル作成日時情報表示用の行
            /// </summary>
            ChgDate,
            /// <summary>
            /// ファイル作成者情報表示用の行
            /// </summary>
            ChgUser
        }

        /// <summary>
        /// 概要情報グリッド：列定義
        /// </summary>
        public enum FileGridColumnType
        {
            /// <summary>
            /// 項目名称
            /// </summary>
            Item,
            /// <summary>
            /// CPUファイル情報
            /// </summary>
            Cpu,
            /// <summary>
            /// プロジェクトファイル情報（編集中）
            /// </summary>
            PrjEditing,
            /// <summary>
            /// プロジェクトファイル情報（安全）
            /// </summary>
            PrjSafety
        }
        /// <summary>
        /// 詳細情報グリッド：行定義
        /// </summary>
        public enum SafetyGridRowType
        {
            /// <summary>
            /// 安全不一致情報の安全切り替え日時表示用の行
            /// </summary>
            ChgDate,
            /// <summary>
            /// 安全不一致情報の安全切り替え者情報表示用の行
            /// </summary>
            User
        }

        /// <summary>
        /// 詳細情報グリッド：列定義
        /// </summary>
        public enum SafetyGridColumnType
        {
            /// <summary>
            /// 項目名称
            /// </summary>
            Item,
            /// <summary>
            /// CPUファイル情報
            /// </summary>
            Cpu,
            /// <summary>
            /// プロジェクトファイル情報
            /// </summary>
            Prj
        }
        /// <summary>
        /// ボタンアイコン画像インデックス
        /// </summary>
        public enum BtnIconImageIndex
        {
            /// <summary>
            /// 詳細表示ボタン
            /// </summary>
            Open,
            /// <summary>
            /// 詳細クローズボタン
            /// </summary>
            Close
        }

        #region private メンバ



        /// <summary>

        /// 安全状況確認コントロール

        /// </summary>

        private Mileria.GXW3.Dialog.Online.OnlineOperation.SafetyDataCheck.Managed.SafetyDataChkCtrl m_cSafetyDataCheckCtl;

        /// <summary>
        /// Starts false, which is the collapsed state. It must stay in step with the form height,
        /// because showSafetyInfo adds or removes the detail group's height on every call.
        /// </summary>
        private bool m_isShowSafetyInfo;

        /// <summary>
        /// Container for non-control components; the image list is created with it, so Dispose
        /// releases the image list through this container.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox m_DetailInfoGroup;
        /// <summary>
        /// Read-only multiline box. SetDetailSummary clears it and writes exactly one of six
        /// localized messages.
        /// </summary>
        private System.Windows.Forms.TextBox m_DetailInfoSummary;
        private System.Windows.Forms.Label m_StringWarning;
        private System.Windows.Forms.Label m_StringExampleLabelTypeA;
        private System.Windows.Forms.Label m_StringExampleLabelColorA;
        private System.Windows.Forms.Label m_StringExampleLabel;
        /// <summary>
        /// Summary grid with four rows in FileGridRowType order and four columns in
        /// FileGridColumnType order. SetBackColor and the tooltip code address its cells by these
        /// numeric indexes.
        /// </summary>
        private System.Windows.Forms.DataGridView m_dataGridView;
        private System.Windows.Forms.Button m_btnClose;
        private System.Windows.Forms.Button m_SafetyModeBtn;
        /// <summary>
        /// Group holding the detail grid. Its height, 109 in the designer, is the amount by which
        /// showSafetyInfo grows or shrinks the form.
        /// </summary>
        private System.Windows.Forms.GroupBox m_SafetyInfoGroup;
        /// <summary>
        /// Detail grid with two rows in SafetyGridRowType order and three columns in
        /// SafetyGridColumnType order.
        /// </summary>
        private System.Windows.Forms.DataGridView m_safetyDataGridView;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_ItemName;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_Sequencer;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_PrgEdit;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_PrgSafety;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_SafetyItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_SafetySequencer;
        private System.Windows.Forms.DataGridViewTextBoxColumn m_SafetyPrg;
        /// <summary>
        /// Index 0 holds the open icon and index 1 the close icon, matching BtnIconImageIndex.Open
        /// and Close.
        /// </summary>
        private System.Windows.Forms.ImageList BtnIconImageList;
        /// <summary>
        /// Label inside the summary group under the grid. It shows the mismatch text that
        /// Initialize sets.
        /// </summary>
        private System.Windows.Forms.Label label1;

        #endregion



        #region パブリックメンバ

        /// <summary>

        /// コンストラクタ

        /// </summary>

        public SafetyDataChkDtlDlg()

        {

            //

            // Required for Windows Form Designer support

            //

            InitializeComponent();
            // The handlers are attached after InitializeComponent because the buttons are created
            // there. The designer also sets m_btnClose as CancelButton, so pressing Esc runs
            // OnClose too.
            m_btnClose.Click += new EventHandler(OnClose);
            // The expand/collapse button flips m_isShowSafetyInfo and re-lays out the form through
            // showSafetyInfo.
            m_SafetyModeBtn.Click += new EventHandler(safetyModeBtn_Click);
        }



        /// <summary>

        /// 初期化処理

        /// </summary>

        ///

        /// <param name="cSafetyDataCheckCtl">安全状況確認コントロール</param>

        ///

        /// <returns>true 正常</returns>

        public bool Initialize(

            SafetyDataChkCtrl cSafetyDataCheckCtl)

        {

            // Every later call reads strings through this controller, so Initialize must run
            // before SetDisplayData.
            m_cSafetyDataCheckCtl = cSafetyDataCheckCtl;

            // Each label takes its text from the controller's string table by GXW3StringID,
            // replacing the placeholder text that equals the control's name.
            m_StringExampleLabel.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_CheckDialog_ExampleLabel);

            m_StringExampleLabelTypeA.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_CheckDialog_ExampleLabelTypeA);

            m_btnClose.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_CheckDialog_btnClose);

            // This is the same pink that SetBackColor uses, so the legend swatch matches the
            // highlighted mismatch cells.
            m_StringExampleLabelColorA.BackColor = ColorType.pink;

            // Both grids draw selected cells in aqua. The CRC cell's own style sets only
            // BackColor, so a pink cell in a selected row is drawn with the inherited aqua
            // selection colour.
            m_dataGridView.DefaultCellStyle.SelectionBackColor = ColorType.aqua;

            m_safetyDataGridView.DefaultCellStyle.SelectionBackColor = ColorType.aqua;



            m_StringWarning.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_CheckDialog_StringWarning);

            // The item-name column holds the row labels, so its header is left blank.
            m_ItemName.HeaderText = "";
            // The detail grid reuses the Sequencer header and tooltip strings and the
            // safety-project tooltip, so the CPU column reads the same in both grids.
            m_Sequencer.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_ColumnSequencer);
            m_PrgEdit.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_ColumnPrgEdit);
            m_PrgSafety.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_ColumnPrgSafety);
            m_Sequencer.ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_ColumnToolTipSequencer);
            m_PrgEdit.ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_ColumnToolTipPrgEdit);
            m_PrgSafety.ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_ColumnToolTipPrgSafety);

            m_SafetyModeBtn.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_CheckDialog_SafetyModeBtn);
            m_SafetyInfoGroup.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_DetailInfo_GroupBox);
            m_SafetyItem.HeaderText = "";
            m_SafetySequencer.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_ColumnSequencer);
            m_SafetyPrg.HeaderText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_DetailInfo_ColumnPrg);
            m_SafetySequencer.ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_ColumnToolTipSequencer);
            m_SafetyPrg.ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_ColumnToolTipPrgSafety);
            label1.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_Mismatch_Label);
            // The controller receives the whole form once all texts are set, before the layout is
            // collapsed.
            m_cSafetyDataCheckCtl.SetFont(this);
            // The flag is still false here, so this call collapses the designer layout. For
            // example, 109 px is taken off the height and the close button moves from y 458 to
            // 349. Calling Initialize a second time would shrink the dialog again.
            showSafetyInfo();
            // No path returns false. A null controller instead throws at the first GetString call.
            return true;

        }



        /// <summary>

        /// 取得情報の表示を行う。

        /// </summary>

        ///

        /// <param name="DisplayDataList">取得済み情報パラメータ</param>
        /// <param name="szCpuMode">制御ユニットのモード</param>

        public void SetDisplayData(

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ST_SAFETYCHK_MAINDATA_INFO DisplayDataList, string szCpuMode)

        {

            // Clearing both grids lets this method be called again without adding rows. New rows
            // also start without the pink from an earlier call. The fixed indexes 0 to 3 and 0 to
            // 1 used below depend on this.
            m_dataGridView.Rows.Clear();
            m_safetyDataGridView.Rows.Clear();

            // The resource title should contain a {0} placeholder for the item name to appear.
            this.Text = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_CheckDialog_Title), DisplayDataList.szItemName);

            // The summary group caption is formatted with the same item name as the window title.
            m_DetailInfoGroup.Text = String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_GroupBox), DisplayDataList.szItemName);
            // Rows must be added in FileGridRowType order. The tooltips and SetBackColor address
            // them by index, with the CRC row at 0. Only the CRC label gets the " *" suffix. Each
            // label goes through String.Format, so a brace in the resource text is read as a
            // format item.
            m_dataGridView.Rows.Add(new Object[] { String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_RowCRC) + " *"), GetFileCRC(DisplayDataList.stCpuInfo), GetFileCRC(DisplayDataList.stNowPrjInfo), GetFileCRC(DisplayDataList.stSafetyPrjInfo) });
            // The file ID row shows iFileID converted with ToString for each source that has data.
            // For example, an ID of 12 is shown as "12".
            m_dataGridView.Rows.Add(new Object[] { String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_RowFileID)), GetFileID(DisplayDataList.stCpuInfo, false), GetFileID(DisplayDataList.stNowPrjInfo, DisplayDataList.bEditing), GetFileID(DisplayDataList.stSafetyPrjInfo, false) });
            // The editing column always passes true, so its date cell shows "-" when data exists
            // and stays empty otherwise.
            m_dataGridView.Rows.Add(new Object[] { String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_RowDate)), GetWriteDate(DisplayDataList.stCpuInfo, false), GetWriteDate(DisplayDataList.stNowPrjInfo, true), GetWriteDate(DisplayDataList.stSafetyPrjInfo, false) });
            // The user row shows szWriteUser for all three sources under the same bExistData rule
            // as the CRC row.
            m_dataGridView.Rows.Add(new Object[] { String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_RowUser)), GetWriteUser(DisplayDataList.stCpuInfo), GetWriteUser(DisplayDataList.stNowPrjInfo), GetWriteUser(DisplayDataList.stSafetyPrjInfo) });

            // Row tooltips go only on the item-name cells in column 0; the data cells rely on the
            // column header tooltips.
            m_dataGridView.Rows[0].Cells[(int)FileGridColumnType.Item].ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_RowToolTipCRC);
            m_dataGridView.Rows[1].Cells[(int)FileGridColumnType.Item].ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_RowToolTipFileID);
            m_dataGridView.Rows[2].Cells[(int)FileGridColumnType.Item].ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_RowToolTipDate);
            m_dataGridView.Rows[3].Cells[(int)FileGridColumnType.Item].ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_SummaryInfo_RowToolTipUser);

            // The detail grid has only CPU and safety-copy columns, so the editing project is not
            // shown here.
            m_safetyDataGridView.Rows.Add(new Object[] { String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_DetailInfo_RowSafetyChangeDate)), GetszSafetyChangeDate(DisplayDataList.stCpuInfo), GetszSafetyChangeDate(DisplayDataList.stSafetyPrjInfo) });
            // Second detail row: the safety-change user for the CPU and for the safety copy.
            m_safetyDataGridView.Rows.Add(new Object[] { String.Format(m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_DetailInfo_RowSafetyChangeUser)), GetszSafetyChangeUser(DisplayDataList.stCpuInfo), GetszSafetyChangeUser(DisplayDataList.stSafetyPrjInfo) });

            // Row indexes 0 and 1 match SafetyGridRowType.ChgDate and User, in the order the two
            // rows were just added.
            m_safetyDataGridView.Rows[0].Cells[(int)SafetyGridColumnType.Item].ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_DetailInfo_RowToolTipSafetyChangeDate);
            m_safetyDataGridView.Rows[1].Cells[(int)SafetyGridColumnType.Item].ToolTipText = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_DetailInfo_RowToolTipSafetyChangeUser);



            // 2 and 3 are FileGridColumnType.PrjEditing and PrjSafety. The CPU column is the
            // reference and is never coloured.
            SetBackColor(DisplayDataList.stNowPrjInfo, 2);

            // The safety copy's mismatch flag colours column 3 independently of the editing
            // column.
            SetBackColor(DisplayDataList.stSafetyPrjInfo, 3);



            // The summary message reads bResultChk and the CRC strings straight from
            // DisplayDataList, not from the grid cells, so it must be given the same data as the
            // grids.
            SetDetailSummary(DisplayDataList, szCpuMode);

        }



        /// <summary>

        /// グリッドの表示文字列を取得する。

        /// </summary>
        ///
        /// <param name="stFileInfo">安全データ情報</param>
        ///

        /// <returns>文字列</returns>

        public string GetFileCRC(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ST_SAFETYDATA_INFO stFileInfo)

        {
            // szFileCRC is returned unchanged, so the cell shows whatever text the data source
            // supplied.
            String szWriteString = string.Empty;

            // With no data the cell is left empty instead of showing whatever the struct fields
            // hold. The other Get helpers follow the same rule.
            if (stFileInfo.bExistData)
            {
                szWriteString = stFileInfo.szFileCRC;
            }
            return szWriteString;
        }

        /// <summary>
        /// Shows the numeric file ID as text when data exists, and an empty string otherwise.
        /// </summary>
        public string GetFileID(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ST_SAFETYDATA_INFO stFileInfo, bool bEditing)
        {
            String szWriteString = string.Empty;

            if (stFileInfo.bExistData)
            {
                szWriteString = stFileInfo.iFileID.ToString();
            }
            return szWriteString;
        }

        /// <summary>
        /// bEditing replaces an existing date with "-". An empty string is still returned when
        /// there is no data.
        /// </summary>
        public string GetWriteDate(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ST_SAFETYDATA_INFO stFileInfo, bool bEditing)
        {
            String szWriteString = string.Empty;

            if (stFileInfo.bExistData)
            {
                // For example, the editing column with data shows "-", the CPU column with data
                // shows szWriteDate, and any column without data shows "".
                szWriteString = bEditing ? "-" : stFileInfo.szWriteDate;
            }
            return szWriteString;
        }

        public string GetWriteUser(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ST_SAFETYDATA_INFO stFileInfo)
        {
            String szWriteString = string.Empty;

            if (stFileInfo.bExistData)
            {
                szWriteString = stFileInfo.szWriteUser;
            }
            return szWriteString;
        }

        /// <summary>
        /// The detail-grid helpers check the field itself. If bExistData is false, a null date
        /// gives string.Empty and any non-null date, even "", is returned as is.
        /// </summary>
        public string GetszSafetyChangeDate(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ST_SAFETYDATA_INFO stFileInfo)
        {
            String szWriteString = string.Empty;

            // Unlike the summary helpers, this shows the date even when bExistData is false, as
            // long as the date is not null.
            if (stFileInfo.bExistData || stFileInfo.szSafetyChangeDate != null )
            {
                szWriteString = stFileInfo.szSafetyChangeDate;
            }
            return szWriteString;
        }

        /// <summary>
        /// This helper tests against "" rather than null. With bExistData false, a null user passes
        /// the test and null is returned as the cell value.
        /// </summary>
        public string GetszSafetyChangeUser(Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ST_SAFETYDATA_INFO stFileInfo)
        {
            String szWriteString = string.Empty;

            // This shows the user even when bExistData is false, as long as the user string is not
            // "".
            if (stFileInfo.bExistData || stFileInfo.szSafetyChangeUser != "")
            {
                szWriteString = stFileInfo.szSafetyChangeUser;
            }
            return szWriteString;
        }


        /// <summary>

        /// 取得情報の背景色を変更する

        /// </summary>

        ///

        /// <param name="stFileInfo">安全データ情報</param>

        /// <param name="ColumnIndex">列</param>



        public void SetBackColor(

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ST_SAFETYDATA_INFO stFileInfo, int ColumnIndex)

        {

            // bResultChk reports the comparison against the CPU data. Only the CRC row (row 0) of
            // the given column is marked pink on a mismatch.
            if (!stFileInfo.bResultChk)

            {

                // 不一致ありセル

                m_dataGridView[ColumnIndex, 0].Style.BackColor = ColorType.pink;

            }

        }



        /// <summary>

        /// 概要を表示する

        /// </summary>

        ///

        /// <param name="DisplayDataList">取得済み情報パラメータ</param>
        /// <param name="szCpuMode">制御ユニットのモード</param>

        public void SetDetailSummary(

            Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SafetyModeChg.ST_SAFETYCHK_MAINDATA_INFO DisplayDataList, string szCpuMode)

        {

            // Clearing first means a repeated call never leaves the previous message in place.
            m_DetailInfoSummary.Text = string.Empty;

            // The mode is found by matching the displayed mode string against the localized
            // safety-mode text. Any other string, including one in another language, counts as
            // test mode. A null szCpuMode throws.
            SAFETYMODE_TYPE isSafetyMode = (szCpuMode.Equals(m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_CheckDialog_SafetyMode))) ? SAFETYMODE_TYPE.SAFETYMODE_TYPE_SAFETYMODE : SAFETYMODE_TYPE.SAFETYMODE_TYPE_TESTMODE;

            // A true bResultChk means that copy matches the CPU; it is the same flag SetBackColor
            // uses to decide on pink.
            bool CPU_NOW_CheckResult = DisplayDataList.stNowPrjInfo.bResultChk;

            bool CPU_SAFETY_CheckResult = DisplayDataList.stSafetyPrjInfo.bResultChk;

            // This flag matters only when both copies mismatch the CPU. It separates message 3
            // from message 6.
            bool IsSameNowAndSafety = false;

            string StrNowCrc = DisplayDataList.stNowPrjInfo.szFileCRC;

            string StrSafetyCrc = DisplayDataList.stSafetyPrjInfo.szFileCRC;



            // This is an ordinal, case-sensitive comparison of the CRC text only. File ID, date
            // and user play no part in it. A null editing CRC throws here.
            if (StrNowCrc.Equals(StrSafetyCrc))

            {

                IsSameNowAndSafety = true;

            }



            // Together the branches cover every combination of the two results. Both match gives
            // 1, editing mismatch with safety match gives 2, and both mismatching with the two
            // CRCs equal gives 3. Editing match with safety mismatch gives 4 in safety mode and 5
            // otherwise. Both mismatching with different CRCs gives 6.
            if (CPU_NOW_CheckResult)

            {

                // Each branch returns after writing its message, so a later test cannot overwrite
                // it.
                if (CPU_SAFETY_CheckResult)

                {

                    // CPUと編集中の情報が一致し、CPUと安全の情報も一致している場合

                    m_DetailInfoSummary.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_Summary_Message1);

                    return;

                }

            }

            if (!CPU_NOW_CheckResult)

            {

                // The editing copy differs from the CPU but the safety copy matches, so the CRC
                // comparison and the mode are not consulted.
                if (CPU_SAFETY_CheckResult)

                {

                    // CPUと編集中の情報が不一致で、CPUと安全の情報が一致している場合

                    m_DetailInfoSummary.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_Summary_Message2);

                    return;

                }

            }

            if (!CPU_NOW_CheckResult && !CPU_SAFETY_CheckResult)

            {

                // Example: the editing and safety CRCs are both "ABCD" and both copies mismatch
                // the CPU, which gives message 3. If the CRCs are "ABCD" and "abcd", the check
                // fails and message 6 is shown.
                if (IsSameNowAndSafety)

                {

                    // CPUと編集中と安全の情報が不一致で、編集中と安全の情報が一致している場合

                    m_DetailInfoSummary.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_Summary_Message3);

                    return;

                }

            }

            // Only this case depends on the controller mode.
            if (CPU_NOW_CheckResult && !CPU_SAFETY_CheckResult)

            {

                // Example: when szCpuMode equals the localized safety-mode string, message 4 is
                // shown; any other mode text shows message 5.
                if (isSafetyMode == SAFETYMODE_TYPE.SAFETYMODE_TYPE_SAFETYMODE)

                {

                    // CPUと編集中の情報が一致し、安全の情報が不一致で、安全モードの場合

                    m_DetailInfoSummary.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_Summary_Message4);

                    return;

                }

                else

                {

                    // CPUと編集中の情報が一致し、安全の情報が不一致で、テストモードの場合

                    m_DetailInfoSummary.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_Summary_Message5);

                    return;

                }

            }

            // This is the last remaining combination, so every possible pair of results reaches
            // exactly one message.
            if (!CPU_NOW_CheckResult && !CPU_SAFETY_CheckResult && !IsSameNowAndSafety)

            {

                // CPUと編集中と安全の情報が全て不一致の場合

                m_DetailInfoSummary.Text = m_cSafetyDataCheckCtl.GetString(GXW3StringID.STRID_SafetyData_Summary_Message6);

                return;
            }
        }

        /// <summary>
        /// Wired to m_btnClose in the constructor; Esc reaches it through CancelButton.
        /// </summary>
        private void OnClose(object sender, EventArgs e)
        {
            // The dialog does not close itself. Closing goes through the controller under this
            // display ID.
            m_cSafetyDataCheckCtl.PushButtonClose(DisplayID.DISPID_SafetyDataCheckDetailDialog);
        }
        #endregion
        /// <summary>
        /// Click handler of m_SafetyModeBtn. It is the only caller of showSafetyInfo besides
        /// Initialize.
        /// </summary>
        private void safetyModeBtn_Click(object sender, EventArgs e)
        {
            // Suspending layout means the height change and the button move are laid out together
            // in one pass when ResumeLayout(true) runs.
            this.SuspendLayout();
            // The flag is flipped before the layout call, so showSafetyInfo applies the shift
            // opposite to the previous one.
            m_isShowSafetyInfo = !m_isShowSafetyInfo;
            showSafetyInfo();
            this.ResumeLayout(true);
        }
        /// <summary>
        /// Each call shifts the height and the close button by the group's height, so the flag must
        /// be toggled between calls. Two calls with the same flag would grow or shrink the dialog
        /// twice.
        /// </summary>
        private void showSafetyInfo()
        {
            if (m_isShowSafetyInfo == true)
            {
                m_SafetyInfoGroup.Visible = true;
                // While expanded the button shows the close icon (index 1); while collapsed it
                // shows the open icon (index 0).
                m_SafetyModeBtn.ImageIndex = (int)BtnIconImageIndex.Close;

                // Size.Height is the form's current outer height, so this adds to whatever height
                // the form already has.
                this.Height = Size.Height + m_SafetyInfoGroup.Size.Height;
                // Example: collapsed, the close button is at y 349. Adding the group's 109 puts it
                // at y 458, so its bottom (458 + 34 = 492) lines up with the group's bottom (383 +
                // 109).
                m_btnClose.Location = new Point(m_btnClose.Location.X, m_btnClose.Location.Y + m_SafetyInfoGroup.Size.Height);
            }
            else
            {
                m_SafetyInfoGroup.Visible = false;
                m_SafetyModeBtn.ImageIndex = (int)BtnIconImageIndex.Open;
                // This reverses the shift made by the branch above, using the same group height.
                // The close button is moved up by that same amount.
                this.Height = Size.Height - m_SafetyInfoGroup.Size.Height;
                // Example: from y 458 the button returns to y 349, just below the expand button at
                // y 349 + 25.
                m_btnClose.Location = new Point(m_btnClose.Location.X, m_btnClose.Location.Y - m_SafetyInfoGroup.Size.Height);
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // Skipped when called from a finalizer (disposing false), so managed components are
            // released only on an explicit Dispose.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// Builds every control in the expanded layout: the detail group is visible at y 383 and
        /// the close button is at y 458, and Initialize collapses this layout. Both grids are
        /// read-only, disallow added or resized rows and select whole rows. The fixed border with
        /// no maximize box leaves showSafetyInfo as the only thing that changes the height.
        /// Placeholder texts equal the control names and are replaced in Initialize.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SafetyDataChkDtlDlg));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.m_DetailInfoGroup = new System.Windows.Forms.GroupBox();
            this.m_dataGridView = new System.Windows.Forms.DataGridView();
            this.m_ItemName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_Sequencer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_PrgEdit = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_PrgSafety = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_StringExampleLabelTypeA = new System.Windows.Forms.Label();
            this.m_StringExampleLabelColorA = new System.Windows.Forms.Label();
            this.m_StringExampleLabel = new System.Windows.Forms.Label();
            this.m_StringWarning = new System.Windows.Forms.Label();
            this.m_DetailInfoSummary = new System.Windows.Forms.TextBox();
            this.m_btnClose = new System.Windows.Forms.Button();
            this.m_SafetyModeBtn = new System.Windows.Forms.Button();
            this.BtnIconImageList = new System.Windows.Forms.ImageList(this.components);
            this.m_SafetyInfoGroup = new System.Windows.Forms.GroupBox();
            this.m_safetyDataGridView = new System.Windows.Forms.DataGridView();
            this.m_SafetyItem = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_SafetySequencer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.m_SafetyPrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label1 = new System.Windows.Forms.Label();
            this.m_DetailInfoGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).BeginInit();
            this.m_SafetyInfoGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_safetyDataGridView)).BeginInit();
            this.SuspendLayout();
            //
            // m_DetailInfoGroup
            //
            this.m_DetailInfoGroup.Controls.Add(this.label1);
            this.m_DetailInfoGroup.Controls.Add(this.m_dataGridView);
            this.m_DetailInfoGroup.Controls.Add(this.m_StringExampleLabelTypeA);
            this.m_DetailInfoGroup.Controls.Add(this.m_StringExampleLabelColorA);
            this.m_DetailInfoGroup.Controls.Add(this.m_StringExampleLabel);
            this.m_DetailInfoGroup.Controls.Add(this.m_StringWarning);
            this.m_DetailInfoGroup.Controls.Add(this.m_DetailInfoSummary);
            this.m_DetailInfoGroup.Location = new System.Drawing.Point(13, 13);
            this.m_DetailInfoGroup.Name = "m_DetailInfoGroup";
            this.m_DetailInfoGroup.Size = new System.Drawing.Size(840, 321);
            this.m_DetailInfoGroup.TabIndex = 1;
            this.m_DetailInfoGroup.TabStop = false;
            this.m_DetailInfoGroup.Text = "m_DetailInfoGroup";
            //
            // m_dataGridView
            //
            this.m_dataGridView.AllowUserToAddRows = false;
            this.m_dataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_dataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.m_dataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_dataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_ItemName,
            this.m_Sequencer,
            this.m_PrgEdit,
            this.m_PrgSafety});
            this.m_dataGridView.Location = new System.Drawing.Point(16, 158);
            this.m_dataGridView.MultiSelect = false;
            this.m_dataGridView.Name = "m_dataGridView";
            this.m_dataGridView.ReadOnly = true;
            this.m_dataGridView.RowHeadersVisible = false;
            this.m_dataGridView.RowTemplate.Height = 21;
            this.m_dataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_dataGridView.Size = new System.Drawing.Size(816, 122);
            this.m_dataGridView.StandardTab = true;
            this.m_dataGridView.TabIndex = 0;
            //
            // m_ItemName
            //
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_ItemName.DefaultCellStyle = dataGridViewCellStyle2;
            this.m_ItemName.HeaderText = "m_ItemName";
            this.m_ItemName.Name = "m_ItemName";
            this.m_ItemName.ReadOnly = true;
            this.m_ItemName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_ItemName.Width = 202;
            //
            // m_Sequencer
            //
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_Sequencer.DefaultCellStyle = dataGridViewCellStyle3;
            this.m_Sequencer.HeaderText = "m_Sequencer";
            this.m_Sequencer.Name = "m_Sequencer";
            this.m_Sequencer.ReadOnly = true;
            this.m_Sequencer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_Sequencer.Width = 202;
            //
            // m_PrgEdit
            //
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_PrgEdit.DefaultCellStyle = dataGridViewCellStyle4;
            this.m_PrgEdit.HeaderText = "m_PrgEdit";
            this.m_PrgEdit.Name = "m_PrgEdit";
            this.m_PrgEdit.ReadOnly = true;
            this.m_PrgEdit.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_PrgEdit.Width = 202;
            //
            // m_PrgSafety
            //
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_PrgSafety.DefaultCellStyle = dataGridViewCellStyle5;
            this.m_PrgSafety.HeaderText = "m_PrgSafety";
            this.m_PrgSafety.Name = "m_PrgSafety";
            this.m_PrgSafety.ReadOnly = true;
            this.m_PrgSafety.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_PrgSafety.Width = 207;
            //
            // m_StringExampleLabelTypeA
            //
            this.m_StringExampleLabelTypeA.AutoSize = true;
            this.m_StringExampleLabelTypeA.Location = new System.Drawing.Point(489, 126);
            this.m_StringExampleLabelTypeA.Name = "m_StringExampleLabelTypeA";
            this.m_StringExampleLabelTypeA.Size = new System.Drawing.Size(151, 12);
            this.m_StringExampleLabelTypeA.TabIndex = 5;
            this.m_StringExampleLabelTypeA.Text = "m_StringExampleLabelTypeA";
            //
            // m_StringExampleLabelColorA
            //
            this.m_StringExampleLabelColorA.AutoSize = true;
            this.m_StringExampleLabelColorA.BackColor = System.Drawing.Color.Pink;
            this.m_StringExampleLabelColorA.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_StringExampleLabelColorA.Location = new System.Drawing.Point(474, 127);
            this.m_StringExampleLabelColorA.MaximumSize = new System.Drawing.Size(12, 12);
            this.m_StringExampleLabelColorA.MinimumSize = new System.Drawing.Size(12, 12);
            this.m_StringExampleLabelColorA.Name = "m_StringExampleLabelColorA";
            this.m_StringExampleLabelColorA.Size = new System.Drawing.Size(12, 12);
            this.m_StringExampleLabelColorA.TabIndex = 3;
            //
            // m_StringExampleLabel
            //
            this.m_StringExampleLabel.AutoSize = true;
            this.m_StringExampleLabel.Location = new System.Drawing.Point(410, 127);
            this.m_StringExampleLabel.Name = "m_StringExampleLabel";
            this.m_StringExampleLabel.Size = new System.Drawing.Size(118, 12);
            this.m_StringExampleLabel.TabIndex = 2;
            this.m_StringExampleLabel.Text = "m_StringExampleLabel";
            //
            // m_StringWarning
            //
            this.m_StringWarning.AutoSize = true;
            this.m_StringWarning.Location = new System.Drawing.Point(16, 88);
            this.m_StringWarning.Name = "m_StringWarning";
            this.m_StringWarning.Size = new System.Drawing.Size(88, 12);
            this.m_StringWarning.TabIndex = 1;
            this.m_StringWarning.Text = "m_StringWarning";
            //
            // m_DetailInfoSummary
            //
            this.m_DetailInfoSummary.Location = new System.Drawing.Point(16, 18);
            this.m_DetailInfoSummary.Multiline = true;
            this.m_DetailInfoSummary.Name = "m_DetailInfoSummary";
            this.m_DetailInfoSummary.ReadOnly = true;
            this.m_DetailInfoSummary.Size = new System.Drawing.Size(816, 64);
            this.m_DetailInfoSummary.TabIndex = 0;
            this.m_DetailInfoSummary.TabStop = false;
            this.m_DetailInfoSummary.Text = "m_DetailInfoSummary";
            //
            // m_btnClose
            //
            this.m_btnClose.Location = new System.Drawing.Point(749, 458);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(96, 34);
            this.m_btnClose.TabIndex = 0;
            this.m_btnClose.Text = "m_btnClose";
            this.m_btnClose.UseVisualStyleBackColor = true;
            //
            // m_SafetyModeBtn
            //
            this.m_SafetyModeBtn.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.m_SafetyModeBtn.ImageIndex = 0;
            this.m_SafetyModeBtn.ImageList = this.BtnIconImageList;
            this.m_SafetyModeBtn.Location = new System.Drawing.Point(29, 349);
            this.m_SafetyModeBtn.Name = "m_SafetyModeBtn";
            this.m_SafetyModeBtn.Size = new System.Drawing.Size(418, 25);
            this.m_SafetyModeBtn.TabIndex = 2;
            this.m_SafetyModeBtn.Text = "m_SafetyModeBtn";
            this.m_SafetyModeBtn.UseVisualStyleBackColor = true;
            //
            // BtnIconImageList
            //
            this.BtnIconImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("BtnIconImageList.ImageStream")));
            this.BtnIconImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.BtnIconImageList.Images.SetKeyName(0, "DetailInfoOpenBtn.ico");
            this.BtnIconImageList.Images.SetKeyName(1, "DetailInfoCloseBtn.ico");
            //
            // m_SafetyInfoGroup
            //
            this.m_SafetyInfoGroup.Controls.Add(this.m_safetyDataGridView);
            this.m_SafetyInfoGroup.Location = new System.Drawing.Point(13, 383);
            this.m_SafetyInfoGroup.Name = "m_SafetyInfoGroup";
            this.m_SafetyInfoGroup.Size = new System.Drawing.Size(537, 109);
            this.m_SafetyInfoGroup.TabIndex = 3;
            this.m_SafetyInfoGroup.TabStop = false;
            this.m_SafetyInfoGroup.Text = "m_SafetyInfoGroup";
            //
            // m_safetyDataGridView
            //
            this.m_safetyDataGridView.AllowUserToAddRows = false;
            this.m_safetyDataGridView.AllowUserToDeleteRows = false;
            this.m_safetyDataGridView.AllowUserToResizeRows = false;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("MS Shell Dlg 2", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.m_safetyDataGridView.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.m_safetyDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.m_safetyDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.m_SafetyItem,
            this.m_SafetySequencer,
            this.m_SafetyPrg});
            this.m_safetyDataGridView.Location = new System.Drawing.Point(17, 20);
            this.m_safetyDataGridView.MultiSelect = false;
            this.m_safetyDataGridView.Name = "m_safetyDataGridView";
            this.m_safetyDataGridView.ReadOnly = true;
            this.m_safetyDataGridView.RowHeadersVisible = false;
            this.m_safetyDataGridView.RowTemplate.Height = 21;
            this.m_safetyDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.m_safetyDataGridView.Size = new System.Drawing.Size(503, 68);
            this.m_safetyDataGridView.StandardTab = true;
            this.m_safetyDataGridView.TabIndex = 0;
            //
            // m_SafetyItem
            //
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_SafetyItem.DefaultCellStyle = dataGridViewCellStyle7;
            this.m_SafetyItem.HeaderText = "m_SafetyItem";
            this.m_SafetyItem.Name = "m_SafetyItem";
            this.m_SafetyItem.ReadOnly = true;
            this.m_SafetyItem.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            //
            // m_SafetySequencer
            //
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_SafetySequencer.DefaultCellStyle = dataGridViewCellStyle8;
            this.m_SafetySequencer.HeaderText = "m_SafetySequencer";
            this.m_SafetySequencer.Name = "m_SafetySequencer";
            this.m_SafetySequencer.ReadOnly = true;
            this.m_SafetySequencer.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_SafetySequencer.Width = 200;
            //
            // m_SafetyPrg
            //
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.m_SafetyPrg.DefaultCellStyle = dataGridViewCellStyle9;
            this.m_SafetyPrg.HeaderText = "m_SafetyPrg";
            this.m_SafetyPrg.Name = "m_SafetyPrg";
            this.m_SafetyPrg.ReadOnly = true;
            this.m_SafetyPrg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.m_SafetyPrg.Width = 200;
            //
            // label1
            //
            this.label1.Location = new System.Drawing.Point(18, 283);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(801, 35);
            this.label1.TabIndex = 0;
            this.label1.TextAlign = System.Drawing.ContentAlignment.TopLeft;
            this.label1.Text = "label1";
            //
            // SafetyDataChkDtlDlg
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(865, 507);
            this.CancelButton = this.m_btnClose;
            this.Controls.Add(this.m_SafetyInfoGroup);
            this.Controls.Add(this.m_SafetyModeBtn);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_DetailInfoGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SafetyDataChkDtlDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "SafetyDataChkDtlDlg";
            this.m_DetailInfoGroup.ResumeLayout(false);
            this.m_DetailInfoGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.m_dataGridView)).EndInit();
            this.m_SafetyInfoGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.m_safetyDataGridView)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
