/*
 * Shows one grid row per program setting and lets the user set three options for each: device
 * memory retention, file register use and use as device memory INI. Each option is set to a Use or
 * NotUse text and written back as a byte (0 use, 1 not use) into the entries of the list given to
 * the constructor. Construction loads the strings, builds two header rows and seven columns, fills
 * rows from row 2 and colours each option cell as default, changed or masked. These colours also
 * decide editability. Edits pass text through m_szBackUpString, Delete restores defaults, and OK
 * copies every option cell back.
 */
namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    #region Using指示
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using C1.Win.C1FlexGrid;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.Resource.Common;
    using Mileria.GXW3.Resource.StringTable.Managed;
    using Mileria.GXW3.Utility.Managed.Parameter;
    using Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor;
    #endregion

    /// <summary>
    /// プログラム毎のデバイス保持・ファイル使用設定ダイアログ
    /// </summary>
    public partial class DeviceFileDialog : GuidanceDialog
    {
        #region 定数
        /// <summary>
        /// 保持（文字列タイプ）
        /// </summary>
        private struct DevRegUseTypeString
        {
            /// <summary>使用する</summary>
            public string Yes;
            /// <summary>使用しない</summary>
            public string No;
        }

        /// <summary>
        /// 保持（文字列タイプ）
        /// </summary>
        private struct FileUseTypeString
        {
            /// <summary>使用する</summary>
            public string Yes;
            /// <summary>使用しない</summary>
            public string No;
        }
        /// <summary>
        /// 実行タイプ（文字列タイプ）
        /// </summary>
        private struct ExecTypeList
        {
            /// <summary>待機</summary>
            public string Waite;
            /// <summary>スキャン</summary>
            public string Scan;
            /// <summary>初期</summary>
            public string Init;
            /// <summary>周期</summary>
            public string Cycle;
            /// <summary>イベント</summary>
            public string Event;
        }
        /// <summary>
        /// キーデータ
        /// </summary>
        private static class KeyType
        {
            /// <summary>除去キー</summary>
            public const char del = '\u0007';
            /// <summary>除去（バックスペース）キー</summary>
            public const char bs = '\r';
            /// <summary>動作キー</summary>
            public const char cr = '\u0008';
        }
        /// <summary>
        /// 選択内容
        /// </summary>
        private static class UseType
        {
            /// <summary>使用</summary>
            public const byte Yes = 0;
            /// <summary>未使用</summary>
            public const byte No = 1;
        }
        /// <summary>
        /// フォームタイトル文字
        /// </summary>
        private static class FormCapType
        {
            /// <summary>フォームタイトル</summary>
            public const int Title = 0;
            /// <summary>OK</summary>
            public const int Ok = 1;
            /// <summary>キャンセル</summary>
            public const int Cancel = 2;
            /// <summary>Max</summary>
            public const int Max = 3;
        }
        /// <summary>
        /// 列ヘッダー項目
        /// </summary>
        private static class ColType
        {
            /// <summary>非表示</summary>
            public const int No = 0;
            /// <summary>表示部分</summary>
            public const int ProgramMark = 1;
            /// <summary>プログラム名</summary>
            public const int ProgramName = 2;
            /// <summary>実行区分</summary>
            public const int ExeType = 3;
            /// <summary>デバイス保持の使用の可否</summary>
            public const int RegisterUse = 4;
            /// <summary>ファイルインターフェースの使用の可否</summary>
            public const int FileRegister = 5;
            /// <summary>デバイスメモリのＩＮＩとして使用</summary>
            public const int DeviceIni = 6;
            /// <summary>ファイルを使用</summary>
            public const int FileUse = 7;
            /// <summary>リストの要素数</summary>
            public const int StListMax = 8;
            /// <summary>要素数</summary>
            public const int Max = 7;
        }
        /// <summary>
        /// 行ヘッダー
        /// </summary>
        private static class RowType
        {
            /// <summary>タイトル</summary>
            public const int Title = 0;
            /// <summary>タイトル</summary>
            public const int Title2 = 1;
            /// <summary>単位データ</summary>
            public const int Value = 2;
        }
        /// <summary>
        /// 初期設定値
        /// </summary>
        private struct DefaultDataString
        {
            /// <summary>初期値</summary>
            public string RegisterUse;
            /// <summary>初期値</summary>
            public string FileUse;
        }

        /// <summary>
        /// 実行区分
        /// </summary>
        private static class ExeType
        {
            /// <summary>待機</summary>
            public const int StandBy = 0;		//待機
            /// <summary>スキャン</summary>
            public const int Scan = 1;			//スキャン
            /// <summary>初期</summary>
            public const int Initial = 2;		//初期
            /// <summary>周期	</summary>
            public const int Cycle = 4;			//周期		
            /// <summary>イベント	</summary>
            public const int Event = 5;			//イベント
        }

        /// <summary>
        /// Celltype定義情報構造体
        /// </summary>
        public class CellStyleDef
        {
            #region フィールド
            /// <summary>ForeColor</summary>
            private Color foreColor;
            /// <summary>BackColor</summary>
            private Color backColor;
            #endregion			
            #region コンストラクタ
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="frColor">CellのForeColor</param>
            /// <param name="bkColor">CellのBackColor</param>
            public CellStyleDef(Color frColor, Color bkColor)
            {
                // The colours are set only here and exposed through getters alone, so an entry of
                // the table built in InitialCellStyle cannot be recoloured through its
                // CellStyleDef afterwards.
                this.foreColor = frColor;
                this.backColor = bkColor;
            }
            #endregion
            #region プロパティ
            /// <summary>
            /// ForeColorプロパティ
            /// </summary>
            public Color ForeColor
            {
                get { return this.foreColor; }
            }
            /// <summary>
            /// BackColorプロパティ
            /// </summary>
            public Color BackColor
            {
                get { return this.backColor; }
            }
            #endregion
        }
        #endregion

        #region フィールド
        /// <summary>処理を切り替える為の情報</summary>
        private DeviceFileDialog.ExecTypeList m_ExecTypeList;
        /// <summary>デバイス保持の文字列情報</summary>
        private DeviceFileDialog.DevRegUseTypeString m_DevRegUseTypeString;
        /// <summary>ファイル使用の文字列情報</summary>
        private DeviceFileDialog.FileUseTypeString m_FileUseTypeString;
        /// <summary>デフォルト値保持情報</summary>
        private DeviceFileDialog.DefaultDataString m_stDefaultDataString;
        /// <summary>View側から文字列情報を取得する領域</summary>
        private string[] m_szArrayFormCap;
        /// <summary>View側からグリッド部分文字列情報を取得する領域</summary>
        private string[] m_szArrayGridHeder;
        /// <summary>備考欄のデータを保持しておく領域</summary>
        private string m_szBackUpString;
        /// <summary>色変え情報定義管理領域</summary>
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef;
        /// <summary>インデックス</summary>
        private int m_iIndex;
        /// <summary>パラメータ情報格納領域</summary>
        private List<ST_PARAM_PROGRAMSETTING> m_stSettingInfoList;
        /// <summary>ガイダンス文字列</summary>
        private string m_szDescription;
        /// <summary>レジスターとＩＮＩの使用有効がプログラム単体の特定割り当てか？</summary>
        private bool m_bFileRegOfEachProgram;
        /// <summary>実行コアを選択できるか</summary>
        private bool m_bCanExecutionCore;
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DeviceFileDialog(ref List<ST_PARAM_PROGRAMSETTING> stSettingInfoList, int iIndex, string szDescription, bool bFileRegOfEachProgram, bool bCanExecutionCore)
        {
            // m_stSettingInfoList holds the caller's list itself rather than a copy, so the values
            // OK_Click assigns to its entries are seen by the caller through those same entries.
            this.m_iIndex = iIndex;
            this.m_stSettingInfoList = stSettingInfoList;
            this.m_szDescription = szDescription;
            this.m_bFileRegOfEachProgram = bFileRegOfEachProgram;
            this.m_bCanExecutionCore = bCanExecutionCore;

            // These holders start empty and are filled by InitializeResource, which must run
            // before BuildForm because the combo lists, cell texts and default strings of the grid
            // are all taken from them.
            this.m_ExecTypeList = new ExecTypeList();
            this.m_DevRegUseTypeString = new DevRegUseTypeString();
            this.m_FileUseTypeString = new FileUseTypeString();
            this.m_stDefaultDataString = new DefaultDataString();

            // 配列宣言
            this.m_szArrayFormCap = new string[FormCapType.Max];
            // Header captions are indexed by ColType value, so the array is one longer than
            // ColType.Max to hold the FileUse caption at index 7; that index names a heading only,
            // since the grid itself gets columns 0 to 6.
            this.m_szArrayGridHeder = new string[ColType.Max + 1];
            // The calls below keep a fixed order: strings first, then the controls, the grid edit
            // options, the colour table (read by SetCellStyle while BuildForm fills the rows) and
            // finally the grid and the guidance text.
            this.m_szBackUpString = string.Empty;

            // 全体のリソースを初期化
            this.InitializeResource();

            // 既定の初期化
            InitializeComponent();

            // C1FlexGridの入力モードを設定.
            C1FlexGridEx.UpdateEditOptions(this.FlexGrid);

            // Celltypeに応じた色変え情報を初期化
            this.InitialCellStyle();

            // 作成処理
            this.BuildForm();

            // ガイダンス描画
            base.UpdateGuidance(m_szDescription);
        }

        /// <summary>
        /// Celltypeに応じた色変え情報を初期化
        /// </summary>
        private void InitialCellStyle()
        {
            // Six entries. The Mask colours are the reference IsCellValidity compares a cell
            // against, Default marks a value equal to the initial setting, Normal marks a changed
            // one and SafetyMark tints the mark cell of a safety program; a CellType missing here
            // leaves a cell's colours unchanged.
            this.m_CellStyleDef = new Dictionary<CellType, CellStyleDef>()
			{
				{CellType.Normal,				   new CellStyleDef(ColorDefine.ForeColor_Black,   ColorDefine.BackColor_Default)},
				{CellType.Default,		   new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Default)},
				{CellType.Mask,			   new CellStyleDef(ColorDefine.ForeColor_Black,   ColorDefine.BackColor_Mask)},
				{CellType.Error,			   new CellStyleDef(ColorDefine.ForeColor_Error,   ColorDefine.BackColor_Error)},
				{CellType.Total,		       new CellStyleDef(ColorDefine.ForeColor_Black,   ColorDefine.BackColor_Total)},
                {CellType.SafetyMark,		   new CellStyleDef(ColorDefine.ForeColor_Default, ColorDefine.BackColor_Safety)}
			};
        }

        /// <summary>
        /// 表示文字列リソースを初期化
        /// </summary>
        private void InitializeResource()
        {
            //フォームキャプションの文字列
            this.m_szArrayFormCap[FormCapType.Title] = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_DevFileRegisterDialog_ID_Form_ParamsSetting);
            // Captions are looked up once per dialog instance; InitialString copies them onto the
            // form and the buttons after InitializeComponent has run.
            this.m_szArrayFormCap[FormCapType.Ok] = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_OK);
            this.m_szArrayFormCap[FormCapType.Cancel] = StringResource.Instance.GetString((GXW3StringID)StringID.IDS_COMMON_BUTTON_CANCEL);

            // No caption is loaded for ColType.ProgramMark, so its header cell stays blank;
            // ReviseProgramMarkCol merges it over both header rows.
            this.m_szArrayGridHeder[ColType.No] = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_ProgramDialog_ID_TableColumn_No);
            this.m_szArrayGridHeder[ColType.ProgramName] = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_ProgramDialog_ID_TableColumn_ProgramName);
            this.m_szArrayGridHeder[ColType.ExeType] = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_ProgramDialog_ID_TableColumn_Execution);
            this.m_szArrayGridHeder[ColType.RegisterUse] = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_DevFileRegisterDialog_ID_TableHeader_DeviceMemoryRetain);
            this.m_szArrayGridHeder[ColType.FileRegister] = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_DevFileRegisterDialog_ID_TableHeader_OutReg);
            this.m_szArrayGridHeder[ColType.DeviceIni] = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_DevFileRegisterDialog_ID_TableHeader_OutDeviceMemoryIni);
            this.m_szArrayGridHeder[ColType.FileUse] = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_DevFileRegisterDialog_ID_TableHeader_FileUse);

            //実行区分
            this.m_ExecTypeList.Waite = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_ProgramDialog_ID_Content_Standby);
            this.m_ExecTypeList.Scan = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_ProgramDialog_ID_Content_Scan);
            this.m_ExecTypeList.Init = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_ProgramDialog_ID_Content_Initial);
            this.m_ExecTypeList.Cycle = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_ProgramDialog_ID_Content_Period);
            this.m_ExecTypeList.Event = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_ProgramDialog_ID_Content_Event);

            //デバイスメモリを保持
            this.m_DevRegUseTypeString.Yes = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_DevFileRegisterDialog_ID_Content_Use);
            // Both option pairs are loaded from the same Use and NotUse IDs, so the retain and
            // file columns show the same two words and each comparison in SetParameterSelectInfo
            // is made against whichever Yes text the caller passes.
            this.m_DevRegUseTypeString.No = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_DevFileRegisterDialog_ID_Content_NotUse);

            //ファイルを使用
            this.m_FileUseTypeString.Yes = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_DevFileRegisterDialog_ID_Content_Use);
            this.m_FileUseTypeString.No = StringResource.Instance.GetString((GXW3StringID)StringID.Parameter_PE_DevFileRegisterDialog_ID_Content_NotUse);

            // Both defaults are the Yes texts: a cell showing the Use text counts as unchanged and
            // gets the Default colours, and it is this text that SetDefaultValue writes when
            // Delete resets a cell.
            this.m_stDefaultDataString.RegisterUse = this.m_DevRegUseTypeString.Yes;
            this.m_stDefaultDataString.FileUse = this.m_FileUseTypeString.Yes;
        }

        /// <summary>
        /// 文字列の初期化
        /// </summary>
        private void InitialString()
        {
            //表示部分
            this.Text = this.m_szArrayFormCap[FormCapType.Title];
            this.OK.Text = this.m_szArrayFormCap[FormCapType.Ok];
            this.Cancel.Text = this.m_szArrayFormCap[FormCapType.Cancel];

            //グリッド記述部
            this.FlexGrid[RowType.Title, ColType.No] = this.m_szArrayGridHeder[ColType.No];
            this.FlexGrid[RowType.Title, ColType.ProgramName] = this.m_szArrayGridHeder[ColType.ProgramName];
            this.FlexGrid[RowType.Title, ColType.ExeType] = this.m_szArrayGridHeder[ColType.ExeType];
            this.FlexGrid[RowType.Title, ColType.RegisterUse] = this.m_szArrayGridHeder[ColType.RegisterUse];
            // Row 0 above FileRegister receives the FileUse caption, which MakeFlexGridHeader
            // spans across FileRegister and DeviceIni; row 1 then carries the two sub-captions
            // beneath that shared heading.
            this.FlexGrid[RowType.Title, ColType.FileRegister] = this.m_szArrayGridHeder[ColType.FileUse];
            this.FlexGrid[RowType.Title2, ColType.FileRegister] = this.m_szArrayGridHeder[ColType.FileRegister];
            this.FlexGrid[RowType.Title2, ColType.DeviceIni] = this.m_szArrayGridHeder[ColType.DeviceIni];

        }

        /// <summary>
        /// データの初期化
        /// </summary>
        private void InitialData()
        {
            // Entry k fills grid row k + 2, below the two fixed header rows; for example the third
            // entry (k = 2) goes to row 4 and its number cell shows 3.
            for (int iLoop = 0; iLoop < this.m_stSettingInfoList.Count; iLoop++)
            {
                int iRow = iLoop + 2; //ここは配列情報格納時に格納する行番号    

                this.FlexGrid[iRow, ColType.No] = (iLoop + 1).ToString();

                // A safety program gets the SafetyMark colours on its mark cell; that column is
                // made visible only in a safety project by ReviseProgramMarkCol.
                if (EntityAccessor.IsSafetyProgramMode(this.m_stSettingInfoList[iLoop].szProgramName, false))
                {
                    this.SetCellStyle(iRow, ColType.ProgramMark, (ushort)CellType.SafetyMark);
                }

                this.FlexGrid[iRow, ColType.ProgramName] = this.m_stSettingInfoList[iLoop].szProgramName;

                // An entry with an empty program name gets a blank execution cell instead of a
                // converted wExecType.
                if (String.Empty == this.m_stSettingInfoList[iLoop].szProgramName)
                {
                    this.FlexGrid[iRow, ColType.ExeType] = string.Empty;
                }
                else
                {
                    this.FlexGrid[iRow, ColType.ExeType] = this.GetExecTypeString(m_stSettingInfoList[iLoop].wExecType);
                }

                // Each stored byte becomes display text through GetSelectInfoString; the DeviceIni
                // column reuses the file Use and NotUse pair.
                this.FlexGrid[iRow, ColType.RegisterUse] = this.GetSelectInfoString(this.m_stSettingInfoList[iLoop].ucUseLocalDev, m_DevRegUseTypeString.Yes, m_DevRegUseTypeString.No);
                this.FlexGrid[iRow, ColType.FileRegister] = this.GetSelectInfoString(this.m_stSettingInfoList[iLoop].ucUseFileReg, m_FileUseTypeString.Yes, m_FileUseTypeString.No);
                this.FlexGrid[iRow, ColType.DeviceIni] = this.GetSelectInfoString(this.m_stSettingInfoList[iLoop].ucUseLocalDevInit, m_FileUseTypeString.Yes, m_FileUseTypeString.No);

                // Only the three option columns 4 to 6 are coloured, and only after their text is
                // written, because DefaultCheck reads the cell text set just above.
                for (int iCol = ColType.RegisterUse; iCol <= ColType.DeviceIni; iCol++)
                {
                    //初期状態が初期設定値か？を判断し、Cellの色を変更するための処理。
                    ushort wDefaultCheck = DefaultCheck(iCol, this.FlexGrid[iLoop + 2, iCol].ToString());
                    if (ColType.RegisterUse == iCol)
                    {
                        // When an execution core can be chosen, device retention is locked by
                        // giving the cell the Mask colours; IsCellValidity reads those
                        // colours to refuse editing.
                        if (this.m_bCanExecutionCore)
                        {
                            // 編集不可
                            wDefaultCheck = (ushort)CellType.Mask;
                        }
                    }
                    // For a safety program both file columns are forced to Mask, overriding the
                    // Default or Normal result; FlexGrid_KeyUp repeats this test before resetting
                    // any cell.
                    if (ColType.FileRegister == iCol || ColType.DeviceIni == iCol)
                    {
                        if (EntityAccessor.IsSafetyProgramMode(this.m_stSettingInfoList[iLoop].szProgramName, false))
                        {
                            // 編集不可
                            wDefaultCheck = (ushort)CellType.Mask;
                        }
                    }
                    // The colours set here are also the edit lock: IsCellValidity treats a cell as
                    // editable only when its colours differ from CellType.Mask.
                    this.SetCellStyle(iRow, iCol, wDefaultCheck);
                }
            }
        }

        /// <summary>実行区分を取得</summary>
        /// <param name="usExecType">実行区分</param>
        /// <returns>実行区分文字列</returns>
        private string GetExecTypeString(ushort usExecType)
        {
            // Codes outside the five listed (for example 3, or anything above 5) keep the empty
            // string, so such a program shows a blank execution cell; code 4 maps to the period
            // text.
            string szType = "";

            switch (usExecType)
            {
                case ExeType.StandBy:
                    szType = m_ExecTypeList.Waite;
                    break;
                case ExeType.Scan:
                    szType = m_ExecTypeList.Scan;
                    break;
                case ExeType.Initial:
                    szType = m_ExecTypeList.Init;
                    break;
                case ExeType.Cycle:
                    szType = m_ExecTypeList.Cycle;
                    break;
                case ExeType.Event:
                    szType = m_ExecTypeList.Event;
                    break;
            }
            return szType;
        }

        /// <summary>
        /// 状態によって表示文字列を取得
        /// </summary>
        /// <param name="ucSelectType">ユーザーの使用有無</param>
        /// <param name="szYes">使用する場合の文字列</param>
        /// <param name="szNo">使用しない場合の文字列</param>
        /// <returns>表示内容</returns>
        private string GetSelectInfoString(byte ucSelectType, string szYes, string szNo)
        {
            string szType = szYes;
            // Only UseType.No (1) selects szNo; 0 and any other value show szYes, so a stored 2
            // displays the Use text and, if left alone, is saved as 0 by OK_Click.
            if (UseType.No == ucSelectType)
            {
                szType = szNo;
            }

            return szType;
        }

        /// <summary>
        /// valueの入力開始時のイベントハンドラ
        /// </summary>
        /// <param name="sender">発生源Obj</param>
        /// <param name="e">引数</param>
        private void FlexGrid_StartEdit(object sender, RowColEventArgs e)
        {
            // Whether a cell may be edited is decided from its colours, not from a separate flag,
            // so any style change that copies the Mask colours also locks the cell.
            if (!this.IsCellValidity(e.Row, e.Col))
            {
                //編集不可能セルは編集キャンセル
                e.Cancel = true;
                // Cancelling keeps masked cells read-only and leaves m_szBackUpString untouched;
                // for an editable cell the text saved next is what AfterEdit writes back if
                // ValidateEdit does not replace it.
                return;
            }
            //備考欄の現時点でのデータを保持しておく。
            this.m_szBackUpString = this.FlexGrid[e.Row, e.Col].ToString();
        }

        /// <summary>valueのEditが終了時のイベントハンドラ</summary>
        /// <param name="sender">発生源Obj</param>
        /// <param name="e">引数</param>
        private void FlexGrid_LeaveEdit(object sender, RowColEventArgs e)
        {
            // LeaveEdit runs the same code as AfterEdit, so a cell may be written twice; both
            // writes use the same m_szBackUpString, so the result is unchanged.
            this.FlexGrid_AfterEdit(sender, e);
        }

        /// <summary>valueのEditが終了時のイベントハンドラ</summary>
        /// <param name="sender">発生源Obj</param>
        /// <param name="e">引数</param>
        private void FlexGrid_ValidateEdit(object sender, ValidateEditEventArgs e)
        {
            //同一ダイアログ内Close後の呼び出しの場合は何もしない
            if (!this.Visible)
            {
                // Once the dialog is hidden the editor text is ignored, so AfterEdit writes back
                // the text saved in StartEdit; otherwise the editor text saved below becomes the
                // value AfterEdit commits, making the sequence StartEdit, ValidateEdit, AfterEdit.
                return;
            }

            //現状必要最小限の情報のみ
            this.m_szBackUpString = this.FlexGrid.Editor.Text;
        }

        /// <summary>セルが変更になる直前に呼ばれるイベント</summary>
        /// <param name="sender">発生源Obj</param>
        /// <param name="e">引数</param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {

            // 備考領域に表示されているプログラム名を非太字に戻す。
            if (0 < e.OldRange.TopRow)
            {
                // StyleFixedNew sets the font of the row's fixed cells (number, mark, name and
                // execution), and the > 0 test skips header row 0.
                this.FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Regular);
            }
        }


        /// <summary>セルが変更になった直後に呼ばれるイベント</summary>
        /// <param name="sender">発生源Obj</param>
        /// <param name="e">引数</param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            // 選択されたプログラム名を太字にする
            if (0 < e.OldRange.TopRow)
            {
                // The fixed cells of the newly selected row become bold italic; the test reads the
                // top row of the previous range, so nothing is emphasised when that range began at
                // row 0.
                this.FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }

            // The guidance area is redrawn with the constructor's description after every
            // selection change, whichever row is chosen.
            base.UpdateGuidance(this.m_szDescription);
        }

        /// <summary>valueのEditが終了時のイベントハンドラ</summary>
        /// <param name="sender">発生源Obj</param>
        /// <param name="e">引数</param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            //固定行・固定列をEditした場合を除外
            if (e.Col < this.FlexGrid.Cols.Fixed || e.Row < this.FlexGrid.Rows.Fixed)
            {
                // Fixed cells are the header rows 0 and 1 and the columns 0 to 3; none of them
                // holds an option, so they are neither overwritten nor recoloured.
                return;
            }
            //編集前データを設定しなおした後色変え情報チェック
            this.FlexGrid[e.Row, e.Col] = this.m_szBackUpString;
            // The cell receives m_szBackUpString and is recoloured from it: choosing the NotUse
            // text in the retain column gives CellType.Normal, the highlight for a changed value,
            // while choosing Use returns the cell to the Default colours.
            this.SetCellStyle(e.Row, e.Col, DefaultCheck(e.Col, this.FlexGrid[e.Row, e.Col].ToString()));
        }

        /// <summary>KeyUpのイベントハンドラ</summary>
        /// <param name="sender">発生源Obj</param>
        /// <param name="e">引数</param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            // Delete resets each selected editable option cell to its default text and colours;
            // other keys are ignored here.
            if (Keys.Delete == e.KeyCode)
            {
                CellRange rngSelection = FlexGrid.Selection;

                // ColType.No + 2 equals 2, the first data row, and the loop stops before Count +
                // 2; with three settings it visits rows 2, 3 and 4, and the setting index is the
                // row minus 2.
                for (int iLoop = ColType.No + 2; iLoop < this.m_stSettingInfoList.Count + RowType.Value; iLoop++)
                {
                    if (rngSelection.r1 <= iLoop && iLoop <= rngSelection.r2)
                    {
                        for (int iLoop1 = ColType.RegisterUse; iLoop1 <= ColType.DeviceIni; iLoop1++)
                        {
                            // Only columns inside the selection c1..c2 are touched; selecting rows
                            // 3 to 4 and columns 5 to 6, for example, resets four cells.
                            if (rngSelection.c1 <= iLoop1 && iLoop1 <= rngSelection.c2)
                            {
                                //セーフティプログラムの場合編集不可
                                if (((ColType.FileRegister == iLoop1) || (ColType.DeviceIni == iLoop1))
                                    && (EntityAccessor.IsSafetyProgramMode(this.m_stSettingInfoList[iLoop - (ColType.No + 2)].szProgramName, false)))
                                {
                                    // Safety programs keep their file column values whatever the
                                    // cell's style is, because this test comes before the colour
                                    // check.
                                    continue;
                                }
                                //編集可能セルなら初期値設定
                                if (this.IsCellValidity(iLoop, iLoop1))
                                {
                                    // IsCellValidity also skips cells masked for other reasons,
                                    // such as the retain column when an execution core can be
                                    // chosen.
                                    this.SetDefaultValue(iLoop, iLoop1);
                                }
                            }
                        }
                    }
                }
            }
        }
        /// <summary>
        /// GotFocus時に呼ばれるイベント
        /// </summary>
        /// <param name="sender">発生源Obj</param>
        /// <param name="e">引数</param>
        private void FlexGrid_GotFocus(object sender, System.EventArgs e)
        {
            // Focusing the grid restores the same description in the guidance area, as a selection
            // change does.
            base.UpdateGuidance(this.m_szDescription);
        }

        /// <summary>
        /// フォーム作成処理
        /// </summary>
        private void BuildForm()
        {
            // Empty ContextMenu objects are set on both the form and the grid, so right-clicking
            // either one offers no menu items.
            this.ContextMenu = new ContextMenu();
            FlexGrid.ContextMenu = new ContextMenu();

            //行の設定
            this.FlexGrid.Rows.Count = RowType.Value;
            // The grid starts with only the two header rows, both fixed, and AddItem below appends
            // the data rows; the column lines that follow give seven columns (0 to 6), with 0 to 3
            // fixed so only the three option columns are selectable.
            this.FlexGrid.Rows.Fixed = RowType.Value;

            //列数の設定
            this.FlexGrid.Cols.Count = ColType.Max;
            // セーフティマーク列、変更点マーク列の扱いがあるので、その分の列数をずらす
            this.FlexGrid.Cols.Fixed = ColType.RegisterUse;

            //ヘッダーの作成
            this.MakeFlexGridHeader();

            //ヘッダー行揃え
            this.FlexGrid.Rows[RowType.Title].TextAlign = TextAlignEnum.CenterCenter;
            this.FlexGrid.Rows[RowType.Title2].TextAlign = TextAlignEnum.CenterCenter;

            //中身本体の行の生成
            for (int iLoop = 0; iLoop < this.m_stSettingInfoList.Count; iLoop++)
            {
                // AddItem appends an empty row, and BuildFlexGridRow gives its cells styles before
                // InitialData writes text and colours, because SetCellStyle skips a cell that has
                // no style.
                this.FlexGrid.AddItem("");

                //FlexGridの行作成処理
                this.BuildFlexGridRow(iLoop + RowType.Value);
            }

            //文字列表示
            this.InitialString();

            //各列に取得したデータを格納する
            this.InitialData();

            //ヘッダー編集不可
            this.FlexGrid.Cols[0].AllowEditing = false;
            // Columns 0 to 3 are the number, mark, name and execution columns; editing is switched
            // off for them, and AfterEdit ignores them as well.
            this.FlexGrid.Cols[1].AllowEditing = false;
            this.FlexGrid.Cols[2].AllowEditing = false;
            this.FlexGrid.Cols[3].AllowEditing = false;

            //カラム調整
            for (int iLoop = 0; iLoop < ColType.Max; iLoop++)
            {
                // Widths are fitted after the texts are written; the mark and file column
                // adjustments run afterwards so their fixed width and visibility are not
                // overwritten by this sizing.
                this.FlexGrid.AutoSizeCol(iLoop);
            }

            //列の高さを合わせる
            this.FlexGrid.AutoSizeRow(RowType.Title2);

            // セーフティマーク変更点マーク列の調整
            this.ReviseProgramMarkCol();

            // ファイルインターフェースの使用、デバイスINIとして使用のカラムを調整する
            ReviseFileRegisterkCol();

            //キーフォーカスを最初の部分に移動
            this.FlexGrid.Select(RowType.Value, ColType.RegisterUse);

            // 選択されたプログラム名を太字にする
            this.FlexGrid.Rows[RowType.Value].StyleFixedNew.Font = new System.Drawing.Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
        }

        /// <summary>
        /// セーフティマーク変更マーク欄の調整
        /// </summary>
        private void ReviseProgramMarkCol()
        {
            // 幅を狭く
            this.FlexGrid.Cols[ColType.ProgramMark].Width = 15;


            // 非表示
            this.FlexGrid.Cols[ColType.ProgramMark].Visible = false;

            // セーフティプロジェクトの場合は表示
            if (EntityAccessor.IsSafetyProjectMode())
            {
                // The mark column is shown only in a safety project; otherwise it stays hidden but
                // is still merged in its header below.
                this.FlexGrid.Cols[ColType.ProgramMark].Visible = true;
            }

            // 列の幅編集の禁止
            this.FlexGrid.Cols[ColType.ProgramMark].AllowResizing = false;

            // The mark column's heading spans both header rows, like the No, name, execution and
            // retain headings merged in MakeFlexGridHeader.
            this.FlexGridMergeHeader(RowType.Title, ColType.ProgramMark, RowType.Title2, ColType.ProgramMark);
        }

        /// <summary>
        /// ファイルインターフェースの使用、デバイスINIとして使用のカラムを調整する
        /// </summary>
        private void ReviseFileRegisterkCol()
        {
            // When file register use can be set per program, both file columns stay visible under
            // their shared heading.
            if (m_bFileRegOfEachProgram == true)
            {
                // プログラム単位での使用指定ができる場合は何もしない
                return;
            }

            // ファイルインターフェースの使用は非表示とする
            this.FlexGrid.Cols[ColType.FileRegister].Visible = false;
            // Otherwise FileRegister is hidden and cannot be resized, leaving DeviceIni as the
            // single file column; OK_Click still reads the hidden cells, so their loaded values
            // are written back.
            this.FlexGrid.Cols[ColType.FileRegister].AllowResizing = false;

            // The row 0 merge over FileRegister..DeviceIni is added again, and DeviceIni's title
            // cell also gets the FileUse caption so the visible column shows that heading.
            this.FlexGridMergeHeader(RowType.Title, ColType.FileRegister, RowType.Title, ColType.DeviceIni);

            // タイトルも変更
            this.FlexGrid[RowType.Title, ColType.DeviceIni] = this.m_szArrayGridHeder[ColType.FileUse];
        }

        /// <summary>
        /// FlexGrid行作成の共通処理
        /// </summary>
        /// <param name="iRow">作成対象行</param>
        private void BuildFlexGridRow(int iRow)
        {
            // Every cell of the row, columns 0 to 6, receives a style set up according to its
            // column type.
            for (int iLoop = 0; iLoop < ColType.Max; iLoop++)
            {
                // A new style is requested for each cell and given its data type, alignment,
                // colours and, for option columns, a combo list; SetCellStyle later recolours the
                // style read back from a single cell.
                CellStyle defaultStyle = this.FlexGrid.Styles.Add("");
                switch (iLoop)
                {
                    case ColType.No:
                        defaultStyle.DataType = typeof(string);
                        defaultStyle.TextAlign = TextAlignEnum.RightCenter;
                        defaultStyle.BackColor = ColorDefine.BackColor_Control;
                        defaultStyle.Border.Color = ColorDefine.BackColor_Control;
                        break;
                    case ColType.ProgramMark:
                    case ColType.ProgramName:
                    case ColType.ExeType:
                        defaultStyle.DataType = typeof(string);
                        defaultStyle.TextAlign = TextAlignEnum.LeftTop;
                        defaultStyle.BackColor = ColorDefine.BackColor_Control;
                        defaultStyle.Border.Color = ColorDefine.BackColor_Control;
                        break;
                    case ColType.RegisterUse:
                        defaultStyle.DataType = typeof(string);
                        defaultStyle.TextAlign = TextAlignEnum.LeftTop;
                        // ComboList separates the choices with "|", so retain cells are edited
                        // through a drop-down holding the Use and NotUse texts.
                        defaultStyle.ComboList = this.m_DevRegUseTypeString.Yes + "|" + this.m_DevRegUseTypeString.No;
                        defaultStyle.BackColor = ColorDefine.BackColor_Default;
                        defaultStyle.Border.Color = ColorDefine.BackColor_Control;
                        break;
                    case ColType.FileRegister:
                    case ColType.DeviceIni:
                        defaultStyle.DataType = typeof(string);
                        defaultStyle.TextAlign = TextAlignEnum.LeftTop;
                        // Both file columns share the file Use and NotUse pair, matching what
                        // InitialData writes into them.
                        defaultStyle.ComboList = this.m_FileUseTypeString.Yes + "|" + this.m_FileUseTypeString.No;
                        defaultStyle.BackColor = ColorDefine.BackColor_Default;
                        defaultStyle.Border.Color = ColorDefine.BackColor_Control;
                        break;
                    default:
                        defaultStyle.DataType = typeof(string);
                        defaultStyle.TextAlign = TextAlignEnum.LeftCenter;
                        defaultStyle.BackColor = ColorDefine.BackColor_Default;
                        defaultStyle.Border.Color = ColorDefine.BackColor_Control;
                        break;
                }

                // The style is attached to the single cell at (iRow, iLoop).
                this.FlexGrid.SetCellStyle(iRow, iLoop, defaultStyle);
            }
        }

        /// <summary>
        /// FlexGridヘッダー文字列の作成
        /// </summary>
        private void MakeFlexGridHeader()
        {
            // Columns 0, 2 (ColType.No + 2 is ProgramName), 3 and 4 each span both header rows;
            // FileRegister and DeviceIni share one cell across row 0 only, leaving row 1 for their
            // sub-captions.
            this.FlexGridMergeHeader(RowType.Title, ColType.No, RowType.Title2, ColType.No);
            this.FlexGridMergeHeader(RowType.Title, ColType.No + 2, RowType.Title2, ColType.No + 2);
            this.FlexGridMergeHeader(RowType.Title, ColType.ExeType, RowType.Title2, ColType.ExeType);
            this.FlexGridMergeHeader(RowType.Title, ColType.RegisterUse, RowType.Title2, ColType.RegisterUse);
            this.FlexGridMergeHeader(RowType.Title, ColType.FileRegister, RowType.Title, ColType.DeviceIni);
        }

        /// <summary>
        /// FlexGridヘッダー部分のMerge
        /// </summary>
        /// <param name="iRow1">開始行</param>
        /// <param name="iCol1">開始列</param>
        /// <param name="iRow2">終了行</param>
        /// <param name="iCol2">終了列</param>
        private void FlexGridMergeHeader(int iRow1, int iCol1, int iRow2, int iCol2)
        {
            CellRange rngMargeHeader = this.FlexGrid.GetCellRange(iRow1, iCol1, iRow2, iCol2);
            // Only a range ending at DeviceIni is the two-column file heading, so it alone is
            // top-aligned: the merge (0,5)-(0,6) gets CenterTop, while (0,3)-(1,3) gets
            // CenterCenter.
            if (ColType.DeviceIni == iCol2)
            {
                // デバイスIni列までの結合ヘッダーは中央上寄せ
                rngMargeHeader.StyleNew.TextAlign = TextAlignEnum.CenterTop;
            }
            else
            {
                // それ以外のヘッダーは中央寄せ
                rngMargeHeader.StyleNew.TextAlign = TextAlignEnum.CenterCenter;
            }
            // The range is registered with MergedRanges; that registration is what makes its cells
            // merge in the header.
            this.FlexGrid.MergedRanges.Add(rngMargeHeader);
        }

        /// <summary>
        /// Cellの色を変更するためのメソッド
        /// </summary>
        /// <param name="iRow">Row情報</param>
        /// <param name="iCol">Col情報</param>
        /// <param name="wCellType">Cellのタイプ</param>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            CellStyle cellStyle;

            // A cell without a style is skipped, so rows must be built by BuildFlexGridRow before
            // they can be coloured.
            cellStyle = this.FlexGrid.GetCellStyle(iRow, iCol);
            if (null == cellStyle)
            {
                return;
            }
            // The ushort comes back to CellType here; the style is recoloured in place and then
            // set back on the same cell.
            this.SetCellStyleObject((CellType)wCellType, ref cellStyle);
            this.FlexGrid.SetCellStyle(iRow, iCol, cellStyle);
        }

        /// <summary>
        /// Cellの色を変更するためのメソッド
        /// </summary>
        /// <param name="cellType">設定する種別</param>
        /// <param name="cellStyle">対象Cellstyle</param>
        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef cellStyleDef;

            // A type missing from m_CellStyleDef leaves both colours as they were.
            if (this.m_CellStyleDef.TryGetValue(cellType, out cellStyleDef))
            {
                cellStyle.ForeColor = cellStyleDef.ForeColor;
                cellStyle.BackColor = cellStyleDef.BackColor;
            }
        }

        /// <summary>
        /// プログラム選択情報の格納
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="iCol">列番号</param>
        /// <param name="szSelectInfo">選択項目</param>
        /// <param name="szIsYesSelect">Yesの文字列格納</param>
        /// <returns>選択項目の可否</returns>
        private byte SetParameterSelectInfo(int iRow, int iCol, string szSelectInfo, string szIsYesSelect)
        {
            byte ucSelectInfo = UseType.Yes;

            // UseType.No is returned only when the cell is not null and its text differs from
            // szIsYesSelect: the NotUse text gives 1, the Use text gives 0 and an empty string
            // gives 1.
            if (null != this.FlexGrid[iRow, iCol] && szIsYesSelect != szSelectInfo)
            {
                ucSelectInfo = UseType.No;
            }

            return (ucSelectInfo);
        }

        /// <summary>
        /// 引数で与えられたものが初期設定域か文字列チェックして戻り値帰す処理
        /// </summary>
        /// <param name="iCol">列情報</param>
        /// <param name="szCheckData">チェック対象文字列</param>
        /// <returns>チェック結果</returns>
        private ushort DefaultCheck(int iCol, string szCheckData)
        {
            string szDefaultData = "";
            ushort wDefaultCheck;

            // For example, DefaultCheck(RegisterUse, Use text) returns CellType.Default and
            // DefaultCheck(DeviceIni, NotUse text) returns CellType.Normal.
            switch (iCol)
            {
                case ColType.RegisterUse:           //[変更マーク有り]デバイスメモリを保存
                    szDefaultData = this.m_stDefaultDataString.RegisterUse;
                    break;
                case ColType.FileRegister:          //[変更マーク有り]ファイルレジスタを異なるプログラム間で使用（ＩＮＩとして使用）のファイルを使用
                case ColType.DeviceIni:             //[変更マーク有り]ファイルレジスタを異なるプログラム間で使用（ＩＮＩとして使用）のメモリを使用
                    // Both file columns compare against the one FileUse default, which
                    // InitializeResource sets to the file Yes text.
                    szDefaultData = this.m_stDefaultDataString.FileUse;             // ここが同じでないと困る
                    break;
                // For other columns the default is "", so only an empty cell matches and gets
                // the Default colours.
                default:
                    break;
            }


            // The chosen default and the cell text go to IsDefaultString, which returns the
            // CellType number that SetCellStyle expects.
            wDefaultCheck = this.IsDefaultString(szCheckData, szDefaultData);
            return wDefaultCheck;
        }

        /// <summary>
        /// 初期状態か文字列チェックするメソッド
        /// </summary>
        /// <param name="szCheckData">Check対象文字列</param>
        /// <param name="szDefaultData">Default文字列</param>
        /// <returns>合致度</returns>
        private ushort IsDefaultString(string szCheckData, string szDefaultData)
        {
            // Text equal to the default gets the Default colours, and any
            // other text gets the CellType.Normal colours, which are the highlight.
            ushort wResult = (ushort)CellType.Normal;

            // String == is an ordinal, case-sensitive comparison, so only the exact resource text
            // counts as the default.
            if (szDefaultData == szCheckData)
            {
                wResult = (ushort)CellType.Default;
            }
            return wResult;
        }

        /// <summary>移動キーによる初期化</summary>
        /// <param name="iRow">対象Row</param>
        /// <param name="iCol">対象Col</param>
        private void SetDefaultValue(int iRow, int iCol)
        {
            bool flg = false;

            // Only the three option columns have defaults; for any other column neither text nor
            // colour changes.
            switch (iCol)
            {
                case ColType.RegisterUse:           //[変更マーク有り]デバイスメモリを保存
                    this.FlexGrid[iRow, iCol] = this.m_stDefaultDataString.RegisterUse;
                    flg = true;
                    break;
                case ColType.FileRegister:          //[変更マーク有り]ファイルレジスタを異なるプログラム間で使用（ＩＮＩとして使用）のファイルを使用
                case ColType.DeviceIni:             //[変更マーク有り]ファイルレジスタを異なるプログラム間で使用（ＩＮＩとして使用）のメモリを使用
                    this.FlexGrid[iRow, iCol] = this.m_stDefaultDataString.FileUse;
                    flg = true;
                    break;
                default:
                    break;
            }

            // A reset value always equals the default, so the cell gets Default colours
            // directly without calling DefaultCheck.
            if (true == flg)
            {
                //色変え処理
                SetCellStyle(iRow, iCol, (ushort)CellType.Default);
            }
        }

        /// <summary>
        /// 入力欄か判定して戻り値を返す
        /// </summary>
        /// <param name="iRow">収納Row番号</param>
        /// <param name="iCol">収納Col番号</param>
        /// <returns>対象セルが編集可能ならtrue</returns>
        private bool IsCellValidity(int iRow, int iCol)
        {
            // The result stays false when the cell has no style or the table has no Mask entry, so
            // such cells are treated as not editable.
            bool bResult = false;
            CellStyleDef tmpCellStyleDef;
            CellStyle tmpStyle = this.FlexGrid.GetCellStyle(iRow, iCol);

            if (null == tmpStyle)
            {
                return bResult;
            }
            if (!this.m_CellStyleDef.TryGetValue(CellType.Mask, out tmpCellStyleDef))
            {
                return bResult;
            }
            // A cell is editable only when its fore or back colour differs from the Mask
            // entry.
            if (tmpCellStyleDef.ForeColor != tmpStyle.ForeColor || tmpCellStyleDef.BackColor != tmpStyle.BackColor)
            {
                bResult = true;
            }

            return bResult;
        }

        /// <summary>
        /// OKボタンのイベントハンドラー
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">引数</param>
        private void OK_Click(object sender, System.EventArgs e)
        {

            // リストに格納してある情報を一通り最新化して返す。
            for (int iLoop = 0; iLoop < this.m_stSettingInfoList.Count; iLoop++)
            {
                // For each setting the three option columns are read back; a null cell is skipped,
                // so that entry keeps its previous byte.
                for (int iLoop1 = ColType.RegisterUse; iLoop1 <= ColType.DeviceIni; iLoop1++)
                {
                    int iRow = iLoop + RowType.Value;

                    if (null != this.FlexGrid[iRow, iLoop1])
                    {
                        string szSelectInfo = this.FlexGrid[iRow, iLoop1].ToString();

                        switch (iLoop1)
                        {
                            case ColType.RegisterUse:
                                // The retain column is compared with the retain Yes text and the
                                // two file columns with the file Yes text; anything else is stored
                                // as UseType.No.
                                this.m_stSettingInfoList[iLoop].ucUseLocalDev = this.SetParameterSelectInfo(iRow, iLoop1, szSelectInfo, this.m_DevRegUseTypeString.Yes);
                                break;
                            case ColType.FileRegister:
                                this.m_stSettingInfoList[iLoop].ucUseFileReg = this.SetParameterSelectInfo(iRow, iLoop1, szSelectInfo, this.m_FileUseTypeString.Yes);
                                break;
                            case ColType.DeviceIni:
                                this.m_stSettingInfoList[iLoop].ucUseLocalDevInit = this.SetParameterSelectInfo(iRow, iLoop1, szSelectInfo, this.m_FileUseTypeString.Yes);
                                break;
                        }
                    }
                }
            }

            // The entries have already been updated in place, so once DialogResult is OK and the
            // dialog closes the caller can read the new values from its list.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// Cancelボタンのイベント
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">引数</param>
        private void Cancel_Click(object sender, System.EventArgs e)
        {
            // 何もしない
        }
    }
}
