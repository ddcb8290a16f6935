/*
 * Shows a dialog with a two-column tree grid holding one editable choice, whether to show the
 * memory offset. After OK, the choice is available through bShowMemoryOffset. The constructor
 * loads strings, builds the controls, fills the colour map and then builds the rows, in that
 * order, because BuildForm reads the loaded strings and applies colours from the map. The editable
 * cell offers a No|Yes combo. BeforeEdit saves the old text, AfterEdit restores it if the new text
 * is neither choice, and each change recolours the cell by comparing it with the default No.
 * Delete resets the cell to No, and OK reads the cell back into the flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using C1.Win.C1FlexGrid;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    public class DispSettingDialog : Form
    {
        private static class FormCapType
        {
            public const int Title = 0;
            public const int Ok = 1;
            public const int Cancel = 2;
            public const int AppTitle = 3;

            public const int Max = 4;
        }
        /// <summary>
        /// The values double as grid row indexes: row 0 is the fixed header, row 1 the subtitle,
        /// row 2 the memory-offset setting.
        /// </summary>
        private static class RowType
        {
            public const int Title = 0;
            public const int SubTitle = 1;
            public const int MemorryOffset = 2;

            public const int Max = 3;
        }
        /// <summary>
        /// The values double as grid column indexes; column 0 is the fixed item column.
        /// </summary>
        private static class ColType
        {
            public const int Item = 0;
            public const int Setting = 1;

            public const int Max = 2;
        }

        /// <summary>
        /// Tree levels given to the added rows: the subtitle is a level-0 node and the
        /// memory-offset row a level-1 node beneath it.
        /// </summary>
        private static class TureeNodeLevel
        {
            public const int Default = 0;
            public const int SubTitle = 0;
            public const int MemorryOffset = 1;
        }

        /// <summary>
        /// MemorryOffsetの設定値文言
        /// </summary>
        private struct SettingString
        {
            public string Yes;
            public string No;
        }

        /// <summary>
        /// 設定値のデフォルト値
        /// </summary>
        private struct DefaultDataString
        {
            public string MemorryOffset;
        };

        /// <summary>
        /// MemorryOffsetの設定値文言
        /// </summary>
        private SettingString m_stMemorryOffsetString = new SettingString();
        /// <summary>
        /// 設定値のデフォルト値
        /// </summary>
        private DefaultDataString m_stDefaultDataString = new DefaultDataString();
        /// <summary>
        /// ダイアログのタイトル文言
        /// </summary>
        private string[] m_szArrayFormCap = new string[FormCapType.Max];
        private string[] m_szArrayGridHeder = new string[ColType.Max];
        /// <summary>
        /// Index RowType.Title is never filled; row 0 takes its texts from the header array in
        /// InitialString.
        /// </summary>
        private string[] m_szArrayGridItem = new string[RowType.Max];

        /// <summary>
        /// セルのスタイル定義情報
        /// </summary>
        public class CellStyleDef
        {
            private Color foreColor;
            private Color backColor;
            public CellStyleDef(Color frColor, Color bkColor)
            {
                foreColor = frColor;
                backColor = bkColor;
            }
            public Color ForeColor
            {
                get { return foreColor; }
            }
            public Color BackColor
            {
                get { return backColor; }
            }
        }
        /// <summary>
        /// セルのスタイル適用情報
        /// </summary>
        private Dictionary<CellType, CellStyleDef> m_CellStyleDef;

        /// <summary>
        /// The argument becomes the initial cell text, Yes or No, and stays the result if the
        /// dialog is cancelled.
        /// </summary>
        public DispSettingDialog(bool bShowMemoryOffset)
        {
            m_bShowMemoryOffset = bShowMemoryOffset;

            InitializeResource();

            InitializeComponent();
            C1FlexGridEx.UpdateEditOptions(FlexGrid);

            InitialCellStyle();
            BuildForm();
        }

        /// <summary>
        /// SetCellStyleObject looks colours up here by CellType.
        /// </summary>
        private void InitialCellStyle()
        {
            m_CellStyleDef = new Dictionary<CellType, CellStyleDef>
            {
                {CellType.Normal, new CellStyleDef(ColorDefine.ForeColor_Black,ColorDefine.BackColor_Default)},
                {CellType.Default, new CellStyleDef(ColorDefine.ForeColor_Default,ColorDefine.BackColor_Default)},
                {CellType.Mask, new CellStyleDef(ColorDefine.ForeColor_Black,ColorDefine.BackColor_Mask)},
                {CellType.Error, new CellStyleDef(ColorDefine.ForeColor_Error, ColorDefine.BackColor_Error)},
                {CellType.Total, new CellStyleDef(ColorDefine.ForeColor_Black,ColorDefine.BackColor_Total)}
            };
        }

        /// <summary>
        /// Must run before BuildForm, which writes these strings into the form and grid and builds
        /// the combo list from them.
        /// </summary>
        private void InitializeResource()
        {
            m_szArrayFormCap[FormCapType.Title] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_DISP_SETTING_TITLE);
            m_szArrayFormCap[FormCapType.Ok] = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_OK);
            m_szArrayFormCap[FormCapType.Cancel] = StringResource.Instance.GetString((Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID)Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_BUTTON_CANCEL);
            m_szArrayFormCap[FormCapType.AppTitle] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_DEVICE_ANALYZER_APP);

            m_szArrayGridHeder[ColType.Item] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_DISP_SETTING_ITEM_COL);
            m_szArrayGridHeder[ColType.Setting] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_DISP_SETTING_SETTING_COL);

            m_szArrayGridItem[RowType.MemorryOffset] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_SYSTEM_PARAM_START_MEMORY_OFFSET);
            m_szArrayGridItem[RowType.SubTitle] = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_DISP_SETTING_MEMORRY_OFFSET_ITEM);


            m_stMemorryOffsetString.Yes = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_YES);
            m_stMemorryOffsetString.No = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_NO);

            // The default is the same text as No, so No is the value that DefaultCheck reports as
            // default.
            m_stDefaultDataString.MemorryOffset = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_NO);
        }

        /// <summary>
        /// Needs the grid rows to exist already, so BuildForm calls it only after adding them.
        /// </summary>
        private void InitialString()
        {
            //ダイアログ文言を設定
            this.Text = m_szArrayFormCap[FormCapType.Title];
            OK.Text = m_szArrayFormCap[FormCapType.Ok];
            Cancel.Text = m_szArrayFormCap[FormCapType.Cancel];
            //設定項目文言を設定
            FlexGrid[0, 0] = m_szArrayGridHeder[ColType.Item];
            FlexGrid[0, 1] = m_szArrayGridHeder[ColType.Setting];

            // RowType and ColType constants are used directly as grid indexes here, matching the
            // rows BuildForm has just added.
            FlexGrid[RowType.SubTitle, ColType.Item] = m_szArrayGridItem[RowType.SubTitle];
            FlexGrid[RowType.MemorryOffset, ColType.Item] = m_szArrayGridItem[RowType.MemorryOffset];
        }

        private void InitialData()
        {
            // Yes is styled with CellType.Normal. No goes through DefaultCheck, which returns 1 for
            // No because No is the default.
            if (m_bShowMemoryOffset)
            {
                FlexGrid[RowType.MemorryOffset, ColType.Setting] = m_stMemorryOffsetString.Yes;
                SetCellStyle(RowType.MemorryOffset, ColType.Setting, (ushort)CellType.Normal);
            }
            else
            {
                FlexGrid[RowType.MemorryOffset, ColType.Setting] = m_stMemorryOffsetString.No;
                SetCellStyle(RowType.MemorryOffset, ColType.Setting, (ushort)DefaultCheck(RowType.MemorryOffset, m_stMemorryOffsetString.No));
            }
        }

        private bool m_bShowMemoryOffset;
        /// <summary>
        /// Only OK_Click changes the backing field, so after Cancel this still holds the
        /// constructor argument.
        /// </summary>
        public bool bShowMemoryOffset
        {
            get { return m_bShowMemoryOffset; }
        }


        /// <summary>
        /// 値設定に伴う処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {
            //ノードタイトル行は何もしない
            if (IsFixedCell(e.Row, e.Col))
            {
                return;
            }
            //未設定状態の場合
            if (null == FlexGrid[e.Row, e.Col])
            {
                // An emptied cell takes the default No text before validation.
                FlexGrid[e.Row, e.Col] = m_stDefaultDataString.MemorryOffset;
            }
            // 不正値の入力ならば、元の値に戻す
            if (FlexGrid[e.Row, e.Col].ToString() != m_stMemorryOffsetString.No  // "しない"
                && FlexGrid[e.Row, e.Col].ToString() != m_stMemorryOffsetString.Yes)  // "する"
            {
                FlexGrid[e.Row, e.Col] = m_stDataStringBackup;
            }
            // DefaultCheck yields 1 when the text is No and 0 otherwise; that number is cast to
            // CellType, and the cell takes the colours the map holds for it.
            SetCellStyle(e.Row, ColType.Setting, DefaultCheck(e.Row, FlexGrid[e.Row, e.Col].ToString()));
        }


        /// <summary>
        /// セル選択移動前処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_BeforeSelChange(object sender, RangeEventArgs e)
        {
            // Clears the bold italic marking from the header cell of the row being left.
            if (0 < e.OldRange.TopRow)
            {
                FlexGrid.Rows[e.OldRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Regular);
            }
        }

        /// <summary>
        /// セル選択移動後処理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            if (0 < e.OldRange.TopRow)
            {
                // Together with BeforeSelChange, marks the header cell of the newly selected row
                // in bold italic, matching the marking BuildForm sets up for the initial
                // selection.
                FlexGrid.Rows[e.NewRange.TopRow].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
            }
        }

        /// <summary>
        /// デリートキーを押したセルを初期起動時値に戻す
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void FlexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            //「Delete」キーが押下された
            if (Keys.Delete == e.KeyCode)
            {
                //選択範囲を取得
                CellRange cr = FlexGrid.Selection;
                // Only the memory-offset row can be reset. For example, a selection covering rows
                // 1 to 2 resets row 2 only.
                for (int iRow = RowType.MemorryOffset; iRow <= RowType.MemorryOffset; iRow++)
                {
                    if (cr.r1 <= iRow && iRow <= cr.r2)
                    {
                        //行のデフォルト値を決定する
                        SetDefaultValue(iRow);
                    }
                }
            }
        }

        /// <summary>
        /// メモリオフセット欄のバックアップを取る
        /// </summary>
        private string m_stDataStringBackup;
        /// <summary>
        /// Saves the text shown before editing, so FlexGrid_AfterEdit can restore it when the new
        /// text is rejected.
        /// </summary>
        private void FlexGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            if ((RowType.MemorryOffset == e.Row) && (1 == e.Col))
            {
                m_stDataStringBackup = FlexGrid[e.Row, e.Col].ToString();
            }

        }

        /// <summary>
        /// ダイアログ表示データを作る
        /// </summary>
        private void BuildForm()
        {
            //コンテキストメニューを無効化
            ContextMenu = new ContextMenu();
            // Empty context menus are assigned so that right-clicking shows no menu items.
            FlexGrid.ContextMenu = new ContextMenu();

            // Replaces the designer's two fixed rows with a single fixed header row before the
            // data rows are added.
            FlexGrid.Rows.Count = 1;
            FlexGrid.Rows.Fixed = 1;
            FlexGrid.Cols.Count = 2;
            FlexGrid.Cols.Fixed = 1;

            FlexGrid.Rows[0].TextAlign = TextAlignEnum.CenterTop;
            FlexGrid.Rows[0].StyleFixedNew.TextAlign = TextAlignEnum.CenterTop;

            // Starts at 1 because row 0 is the header; with RowType.Max at 3, this adds the
            // subtitle and memory-offset rows.
            for (int iRow = 1; iRow < RowType.Max; iRow++)
            {
                //行挿入
                Row AddRow = FlexGrid.AddItem("");

                //階層設定
                AddRow.IsNode = true;
                TreeNodeLevelSetting(iRow, ref AddRow);

                //ノードセルカラー設定
                //ノードセルカラー
                AddRow.StyleFixedNew.BackColor = ColorDefine.BackColor_Control;
                // The node cell's border is drawn in the control colour, so it blends with the
                // background.
                AddRow.StyleFixedNew.Border.Direction = BorderDirEnum.Horizontal;
                AddRow.StyleFixedNew.Border.Color = ColorDefine.BackColor_Control;

                BuildFlexGridRow(iRow);
            }
            // Strings and data go in only after both rows exist, because they are written by row
            // index.
            InitialString();
            InitialData();

            FlexGrid.Cols[0].AllowEditing = false;
            // The subtitle row is a heading, so only the memory-offset setting cell stays
            // editable.
            FlexGrid.Rows[1].AllowEditing = false;
            FlexGrid.AutoSizeCol(0);

            //先頭行の選択を解除する
            FlexGrid.Select(RowType.MemorryOffset, 1);
            FlexGrid.Rows[RowType.MemorryOffset].StyleFixedNew.Font = new Font(Control.DefaultFont, FontStyle.Bold | FontStyle.Italic);
        }


        /// <summary>
        /// ノードの階層設定処理
        /// ※挿入する行番号
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="AddRow"></param>
        private void TreeNodeLevelSetting(int iRow, ref Row AddRow)
        {
            // Any other row index falls back to level 0.
            switch (iRow)
            {
                case RowType.SubTitle:
                    {
                        AddRow.Node.Level = TureeNodeLevel.SubTitle;
                    }
                    break;
                case RowType.MemorryOffset:
                    {
                        AddRow.Node.Level = TureeNodeLevel.MemorryOffset;
                    }
                    break;

                default:
                    AddRow.Node.Level = TureeNodeLevel.Default;
                    break;
            }
        }

        /// <summary>
        /// FlexGridに行データを作る
        /// </summary>
        /// <param name="iRow"></param>
        private void BuildFlexGridRow(int iRow)
        {
            //項目欄
            CellStyle ColStyleItem = FlexGrid.Styles.Add("");
            // Each row gets its own style objects for both cells; SetCellStyle later changes the
            // colours of the setting cell's style.
            ColStyleItem.DataType = typeof(string);
            ColStyleItem.TextAlign = TextAlignEnum.LeftTop;
            ColStyleItem.BackColor = ColorDefine.BackColor_Control;
            ColStyleItem.Border.Color = ColorDefine.BackColor_Control;
            FlexGrid.SetCellStyle(iRow, ColType.Item, ColStyleItem);

            //設定値欄
            CellStyle ColStyleSetting = FlexGrid.Styles.Add("");
            switch (iRow)
            {
                case RowType.SubTitle:
                    {
                        ColStyleSetting.DataType = typeof(string);
                        ColStyleSetting.TextAlign = TextAlignEnum.LeftTop;
                        ColStyleSetting.BackColor = ColorDefine.BackColor_Control;
                        FlexGrid.SetCellStyle(iRow, ColType.Setting, ColStyleSetting);
                        break;
                    }
                case RowType.MemorryOffset:
                    {
                        ColStyleSetting.DataType = typeof(string);
                        ColStyleSetting.TextAlign = TextAlignEnum.LeftTop;
                        // A pipe-separated list turns the cell into a drop-down with exactly the
                        // two texts that AfterEdit accepts.
                        ColStyleSetting.ComboList = m_stMemorryOffsetString.No + "|" + m_stMemorryOffsetString.Yes;
                        ColStyleSetting.BackColor = ColorDefine.BackColor_Default;
                        FlexGrid.SetCellStyle(iRow, ColType.Setting, ColStyleSetting);
                        break;
                    }
                default:
                    {
                        ColStyleSetting.DataType = typeof(string);
                        ColStyleSetting.BackColor = ColorDefine.BackColor_Default;
                        FlexGrid.SetCellStyle(iRow, ColType.Setting, ColStyleSetting);
                        break;
                    }
            }
        }

        /// <summary>
        /// The caller passes a 0/1 flag or a CellType value, which is cast back to CellType; a cell
        /// without a custom style is left alone.
        /// </summary>
        private void SetCellStyle(int iRow, int iCol, ushort wCellType)
        {
            CellStyle stCellStyle = FlexGrid.GetCellStyle(iRow, iCol);
            if (null == stCellStyle)
            {
                return;
            }

            SetCellStyleObject((CellType)wCellType, ref stCellStyle);
            FlexGrid.SetCellStyle(iRow, iCol, stCellStyle);
        }

        private void SetCellStyleObject(CellType cellType, ref CellStyle cellStyle)
        {
            CellStyleDef styleDef;
            // A CellType with no entry in the map leaves the current colours unchanged.
            if (m_CellStyleDef.TryGetValue(cellType, out styleDef))
            {
                cellStyle.ForeColor = styleDef.ForeColor;
                cellStyle.BackColor = styleDef.BackColor;
            }
        }

        /// <summary>
        /// 固定セルチェック
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="iCol"></param>
        /// <returns></returns>
        private bool IsFixedCell(int iRow, int iCol)
        {
            //固定セルならtrue
            return (iCol < FlexGrid.Cols.Fixed || iRow < FlexGrid.Rows.Fixed);
        }

        /// <summary>
        /// デフォルト値判定
        /// </summary>
        /// <param name="iRow"></param>
        /// <param name="szCheckData"></param>
        /// <returns></returns>
        private ushort DefaultCheck(int iRow, string szCheckData)
        {
            string szDefaultData = "";

            // Only the memory-offset row has a default. For any other row the default stays the
            // empty string, so only empty text counts as default there.
            switch (iRow)
            {
                case RowType.MemorryOffset:
                    {
                        szDefaultData = m_stDefaultDataString.MemorryOffset;
                        break;
                    }
            }

            return IsDefaultString(szCheckData, szDefaultData);
        }

        /// <summary>
        /// デフォルト文字判定
        /// </summary>
        /// <param name="szCheckData"></param>
        /// <param name="szDefaultData"></param>
        /// <returns>1:デフォルト/0:非デフォルト</returns>
        private ushort IsDefaultString(string szCheckData, string szDefaultData)
        {
            // Example: IsDefaultString("No text", "No text") returns 1, and any other pair returns
            // 0.
            ushort wDefaultFlag = 0;

            //デフォルト値と比較
            if (szDefaultData == szCheckData)
            {
                wDefaultFlag = 1;
            }

            return wDefaultFlag;
        }

        /// <summary>
        /// デフォルト値設定
        /// </summary>
        /// <param name="iRow"></param>
        private void SetDefaultValue(int iRow)
        {
            bool bSet = false;
            // Rows without a defined default are left unchanged and not recoloured.
            switch (iRow)
            {
                case RowType.MemorryOffset:
                    {
                        //FlexGridに値を設定
                        FlexGrid[iRow, ColType.Setting] = m_stDefaultDataString.MemorryOffset;
                        bSet = true;
                        break;
                    }
            }
            if (bSet == true)
            {
                //設定欄の表示色を変更
                SetCellStyle(iRow, ColType.Setting, (ushort)DefaultCheck(iRow, m_stDefaultDataString.MemorryOffset));
            }
        }

        private void OK_Click(object sender, System.EventArgs e)
        {

            // Any text other than the Yes string clears the flag.
            string strMemOffset = FlexGrid[RowType.MemorryOffset, ColType.Setting].ToString();
            if (m_stMemorryOffsetString.Yes == strMemOffset)
            {
                m_bShowMemoryOffset = true;
            }
            else
            {
                m_bShowMemoryOffset = false;
            }
            DialogResult = DialogResult.OK;
            this.Close();
        }

        private void Cancel_Click(object sender, System.EventArgs e)
        {
            // Only sets the result; the flag keeps its earlier value, because only OK_Click writes
            // it.
            DialogResult = DialogResult.Cancel;
        }

        #region windows フォーム デザイナで生成されたコード
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>

        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private System.Windows.Forms.Panel panelFlexGridErea;
        private System.Windows.Forms.Panel BottomPanel;
        private System.Windows.Forms.Button OK;
        private System.Windows.Forms.Button Cancel;

        /// <summary>
        /// A grid type whose edit options the constructor adjusts through
        /// C1FlexGridEx.UpdateEditOptions right after InitializeComponent.
        /// </summary>
        private C1FlexGridEx FlexGrid;

        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.BottomPanel = new System.Windows.Forms.Panel();
            this.OK = new System.Windows.Forms.Button();
            this.Cancel = new System.Windows.Forms.Button();

            this.panelFlexGridErea = new System.Windows.Forms.Panel();
            this.panelFlexGridErea.SuspendLayout();
            this.BottomPanel.SuspendLayout();
            this.SuspendLayout();

            // 
            // FlexGrid
            // 
            this.FlexGrid = new C1FlexGridEx();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).BeginInit();
            this.ShowInTaskbar    = false;
            this.FlexGrid.AllowDragging = ((C1.Win.C1FlexGrid.AllowDraggingEnum)(C1.Win.C1FlexGrid.AllowDraggingEnum.None));
            this.FlexGrid.AllowMerging = ((C1.Win.C1FlexGrid.AllowMergingEnum)(C1.Win.C1FlexGrid.AllowMergingEnum.Nodes));
            this.FlexGrid.AllowSorting = ((C1.Win.C1FlexGrid.AllowSortingEnum)(C1.Win.C1FlexGrid.AllowSortingEnum.None));
            this.FlexGrid.AutoGenerateColumns = false;
            this.FlexGrid.ColumnInfo = "10,2,0,0,0,90,Columns:";
            this.FlexGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FlexGrid.DrawMode = ((C1.Win.C1FlexGrid.DrawModeEnum)(C1.Win.C1FlexGrid.DrawModeEnum.OwnerDraw));
            this.FlexGrid.EditOptions = ((C1.Win.C1FlexGrid.EditFlags)((((((((C1.Win.C1FlexGrid.EditFlags.AllowEditing | C1.Win.C1FlexGrid.EditFlags.AllowFiltering) 
            | C1.Win.C1FlexGrid.EditFlags.AllowNavigation) 
            | C1.Win.C1FlexGrid.EditFlags.AllowValueTranslation) 
            | C1.Win.C1FlexGrid.EditFlags.EditOnDblClickOrSelChar) 
            | C1.Win.C1FlexGrid.EditFlags.ClickOnceCheck) 
            | C1.Win.C1FlexGrid.EditFlags.NumericKeysOnEditorBtn) 
            | C1.Win.C1FlexGrid.EditFlags.KeepSel)));
            this.FlexGrid.KeyActionEnterEx = ((C1.Win.C1FlexGrid.KeyActionEnum)(C1.Win.C1FlexGrid.KeyActionEnum.MoveDown));
            this.FlexGrid.Location = new System.Drawing.Point(4, 4);
            this.FlexGrid.Name = "FlexGrid";
            this.FlexGrid.Rows.Count = 2;
            this.FlexGrid.Rows.DefaultSize = 18;
            this.FlexGrid.Rows.Fixed = 2;
            this.FlexGrid.Cols.Count = 2;
            this.FlexGrid.Cols.DefaultSize = 170;
            this.FlexGrid.Cols.Fixed = 1;
            this.FlexGrid.ScrollOptions = ((C1.Win.C1FlexGrid.ScrollFlags)(C1.Win.C1FlexGrid.ScrollFlags.DragScroll));
            this.FlexGrid.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            this.FlexGrid.Size = new System.Drawing.Size(457, 314);
            this.FlexGrid.TabIndex = 1;
            this.FlexGrid.ExtendLastCol = true;
            this.FlexGrid.Tree.Column = 0;
            this.FlexGrid.Tree.Style = ((C1.Win.C1FlexGrid.TreeStyleFlags)((((C1.Win.C1FlexGrid.TreeStyleFlags.Simple | C1.Win.C1FlexGrid.TreeStyleFlags.Symbols) | C1.Win.C1FlexGrid.TreeStyleFlags.Lines) | C1.Win.C1FlexGrid.TreeStyleFlags.Leaf)));
            this.FlexGrid.AfterEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_AfterEdit);
            this.FlexGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.FlexGrid_KeyUp);
            this.FlexGrid.BeforeSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_BeforeSelChange);
            this.FlexGrid.AfterSelChange += new C1.Win.C1FlexGrid.RangeEventHandler(this.FlexGrid_AfterSelChange);
            this.FlexGrid.BeforeEdit += new C1.Win.C1FlexGrid.RowColEventHandler(this.FlexGrid_BeforeEdit);

            // 
            // BottomPanel
            // 
            this.BottomPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.BottomPanel.AutoSize = true;
            this.BottomPanel.Controls.Add(this.OK);
            this.BottomPanel.Controls.Add(this.Cancel);
            this.BottomPanel.Location = new System.Drawing.Point(175, 200);
            this.BottomPanel.Name = "BottomPanel";
            this.BottomPanel.Size = new System.Drawing.Size(174, 44);
            this.BottomPanel.TabIndex = 4;
            // 
            // OK
            // 
            this.OK.Location = new System.Drawing.Point(0, 20);
            this.OK.Name = "OK";
            this.OK.Size = new System.Drawing.Size(81, 25);
            this.OK.TabIndex = 2;
            this.OK.UseVisualStyleBackColor = true;
            this.OK.Click += new System.EventHandler(this.OK_Click);
            // 
            // Cancel
            // 
            this.Cancel.DialogResult = DialogResult.Cancel;
            this.Cancel.Location = new System.Drawing.Point(90, 20);
            this.Cancel.Name = "Cancel";
            this.Cancel.Size = new System.Drawing.Size(81, 25);
            this.Cancel.TabIndex = 3;
            this.Cancel.UseVisualStyleBackColor = true;
            this.Cancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // panelFlexGridErea
            // 
            this.panelFlexGridErea.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelFlexGridErea.Controls.Add(this.FlexGrid);
            this.panelFlexGridErea.Location = new System.Drawing.Point(1, 2);
            this.panelFlexGridErea.Name = "panelFlexGridErea";
            this.panelFlexGridErea.Size = new System.Drawing.Size(347, 190);
            this.panelFlexGridErea.TabIndex = 0;
            // 
            // DispSettingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(350, 250);
            this.Controls.Add(this.panelFlexGridErea);
            this.Controls.Add(this.BottomPanel);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FixedCycleIntervalDialog";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.CancelButton = this.Cancel;
            this.BottomPanel.ResumeLayout(false);
            this.panelFlexGridErea.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.FlexGrid)).EndInit();
            this.MinimumSize = this.Size;
        }
        #endregion

        #endregion
    }
}
