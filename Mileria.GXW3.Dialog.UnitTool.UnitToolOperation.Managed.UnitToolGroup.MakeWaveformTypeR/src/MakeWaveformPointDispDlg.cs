/*
 * Shows a read-only, fixed-size grid with 100 numbered data rows under one header row, a guide
 * label and a close button. The constructor picks the font from the string table and then builds
 * the controls. It then sets the grid's layout and row numbers, and finally writes the localized
 * caption, button, label and header texts. That order matters: the header writes need the
 * three-column layout that is set just before them. Callers reach the grid through GetGrid to fill
 * in the value and pulse columns.
 */
using System.Text;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

using C1.Win.C1FlexGrid;
using C1.Win.C1FlexGrid.Util;

using Mileria.GXW3.Standard.Managed;
using StringTable = Mileria.GXW3.Resource.StringTable.Managed.StringTable;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.MakeWaveformTypeR
{
    //======================================================================
    /// <summary>
    /// 波形テーブルマトリクスデータ表示ダイアログ
    /// </summary>
    public class MakeWaveformPointDispDlg : Form
    {
        // 必須のデザイナ変数です。
        IContainer components;

        private System.Windows.Forms.Button buttonClose;
        private System.Windows.Forms.Label labelGuide;
        /// <summary>
        /// Row 0 and column 0 are fixed; column 0 holds row numbers, and columns 1 and 2 are left
        /// for callers to fill.
        /// </summary>
        private C1.Win.C1FlexGrid.C1FlexGrid gridDigitalValue;

        //==============================================================================
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MakeWaveformPointDispDlg()
        {
            StringTable table = Resource.StringTable.Managed.StringTable.CreateStringTable(this);

            // フォント調整（本コードは「string table」（指定された言語用の文字列表が使用できるよう設定する）を使用した場合のみ記述する）
            FontSizeAdjustment.ChangeFontName(this, table.GetFontName());
            // The font is changed before InitializeComponent, so child controls that do not set
            // their own font inherit the 8-point size for ko-KR and zh-TW.
            if (("ko-KR" == table.GetCulture())
                || ("zh-TW" == table.GetCulture()))
            {
                int size = 8;
                this.Font = new Font(this.Font.Name, size, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
            }

            // The grid only exists after this call, so the grid setup and text setup below must
            // follow it.
            InitializeComponent();
            IntelliTextRenderCtrl.ChgTextRender(this.Controls);

            // Must run before SetResourceString, whose header writes to columns 1 and 2 depend on
            // the three columns set here.
            SetGridStyleAndData();

            SetResourceString();

            // Escape now triggers buttonClose.
            CancelButton = this.buttonClose;
        }

        //==============================================================================
        /// <summary>
        /// グリッド取得取得処理
        /// </summary>
        /// <returns>グリッド</returns>
        public C1FlexGrid GetGrid()
        {
            // Hands out the dialog's own grid instance, so cells a caller writes into rows 1–100
            // appear directly in the dialog.
            return this.gridDigitalValue;
        }

        //==============================================================================
        /// <summary>
        /// リソース文字列設定
        /// </summary>
        private void SetResourceString()
        {
            StringTable table = Resource.StringTable.Managed.StringTable.CreateStringTable(this);

            // ダイアログタイトル
            this.Text = table.GetString(Ver100.UnitToolOperation.Managed.MAKEWAVEFORM_POINT_DISP_TITLE_ID);

            //閉じるボタン
            this.buttonClose.Text = table.GetString(Ver100.UnitToolOperation.Managed.MAKEWAVEFORM_POINT_DISP_CLOSE_ID);

            // スタートアップメッセージ
            this.labelGuide.Text = table.GetString(Ver100.UnitToolOperation.Managed.MAKEWAVEFORM_POINT_GUIDE_ID);

            // ColumnInfoで指定すると文字化けが発生するので、こっちで指定する
            this.gridDigitalValue[0, 0] = table.GetString(Ver100.UnitToolOperation.Managed.COMPART_GRID_RESULT_TABLE_NAME_ID);
            // Columns 1 and 2 can only take header text because SetGridStyleAndData already set
            // Cols.Count to 3.
            this.gridDigitalValue[0, 1] = table.GetString(Ver100.UnitToolOperation.Managed.MAKEWAVEFORM_POINT_DISP_GRID_HEAD_VALUE_ID);
            this.gridDigitalValue[0, 2] = table.GetString(Ver100.UnitToolOperation.Managed.MAKEWAVEFORM_POINT_DISP_GRID_HEAD_PULSE_ID);
        }

        //==============================================================================
        /// <summary>
        /// グリッドスタイル設定と初期データ設定を行う
        /// </summary>
        private void SetGridStyleAndData()
        {
            //編集不可
            this.gridDigitalValue.AllowEditing = false;

            // スタイル指定
            this.gridDigitalValue.Styles.Normal.ForeColor = MakeWaveformCommon.CELL_NORMAL_FORECOLOR;
            // Normal and Alternate styles together give alternating row colors.
            this.gridDigitalValue.Styles.Normal.BackColor = MakeWaveformCommon.CELL_NORMAL_BACKCOLOR;
            this.gridDigitalValue.Styles.Alternate.ForeColor = MakeWaveformCommon.CELL_ALTERNATE_FORECOLOR;
            this.gridDigitalValue.Styles.Alternate.BackColor = MakeWaveformCommon.CELL_ALTERNATE_BACKCOLOR;
            // Only a vertical scrollbar is shown, because 100 rows overflow the 359-pixel grid
            // height while the columns fit its width.
            this.gridDigitalValue.ScrollBars = ScrollBars.Vertical;
            // Column 2 stretches to fill the remaining width, so its 75-pixel width acts as a
            // minimum.
            this.gridDigitalValue.ExtendLastCol = true;

            // ソート位置を表示しない
            this.gridDigitalValue.ShowSortPosition = ShowSortPositionEnum.None;

            // ソート禁止
            this.gridDigitalValue.AllowSorting = AllowSortingEnum.None;

            //桁数・固定桁数
            this.gridDigitalValue.Cols.Count = 3;
            // The single fixed column is column 0, which holds the row numbers written at the end.
            this.gridDigitalValue.Cols.Fixed = 1;

            //文字サイズに合わせて列幅を調整
            this.gridDigitalValue.Cols[0].Width = 70;
            this.gridDigitalValue.Cols[1].Width = 70;
            this.gridDigitalValue.Cols[2].Width = 75;

            // 行数
            this.gridDigitalValue.Rows.Count = 101;

            //デフォルトの行高さ（単位はピクセル）を指定
            this.gridDigitalValue.Rows.Fixed = 1;
            // This runs after InitializeComponent, so the 16-pixel height replaces the designer's
            // 19. With 101 rows, row 0 is the header and rows 1–100 carry data.
            this.gridDigitalValue.Rows.DefaultSize = 16;

            // テキストの横位置
            this.gridDigitalValue.Cols[0].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridDigitalValue.Cols[1].TextAlignFixed = TextAlignEnum.CenterCenter;
            this.gridDigitalValue.Cols[2].TextAlignFixed = TextAlignEnum.CenterCenter;

            // Numeric cells in columns 0 and 1 are right-aligned, while column 2 is centered. All
            // headers stay centered.
            this.gridDigitalValue.Cols[0].TextAlign = TextAlignEnum.RightCenter;
            this.gridDigitalValue.Cols[1].TextAlign = TextAlignEnum.RightCenter;
            this.gridDigitalValue.Cols[2].TextAlign = TextAlignEnum.CenterCenter;

            // 行インデックスを設定する
            for (int row = 1; row < this.gridDigitalValue.Rows.Count; row++)
            {
                // The loop starts at 1 to skip the header row, so data rows show "1" to "100" as
                // text.
                this.gridDigitalValue[row, 0] = row.ToString();
            }
        }

        //==============================================================================
        /// <summary>
        /// 選択されているリソースをクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only on an explicit Dispose, not during finalization.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード 

        //==============================================================================
        /// <summary>
        ///  デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MakeWaveformPointDispDlg));
            this.buttonClose = new System.Windows.Forms.Button();
            this.labelGuide = new System.Windows.Forms.Label();
            this.gridDigitalValue = new C1.Win.C1FlexGrid.C1FlexGrid();
            ((System.ComponentModel.ISupportInitialize)(this.gridDigitalValue)).BeginInit();
            this.SuspendLayout();
            // 
            // buttonClose
            // 
            this.buttonClose.Location = new System.Drawing.Point(215, 412);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(81, 28);
            this.buttonClose.TabIndex = 0;
            this.buttonClose.UseVisualStyleBackColor = true;
            // 
            // labelGuide
            // 
            this.labelGuide.AutoSize = true;
            this.labelGuide.Location = new System.Drawing.Point(12, 386);
            this.labelGuide.Name = "labelGuide";
            this.labelGuide.Size = new System.Drawing.Size(0, 13);
            this.labelGuide.TabIndex = 1;
            // 
            // gridDigitalValue
            // 
            this.gridDigitalValue.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            this.gridDigitalValue.ColumnInfo = "10,1,0,0,0,95,Columns:";
            this.gridDigitalValue.Location = new System.Drawing.Point(27, 14);
            this.gridDigitalValue.Name = "gridDigitalValue";
            this.gridDigitalValue.Rows.DefaultSize = 19;
            this.gridDigitalValue.Size = new System.Drawing.Size(242, 359);
            this.gridDigitalValue.StyleInfo = resources.GetString("gridDigitalValue.StyleInfo");
            this.gridDigitalValue.TabIndex = 2;
            // 
            // MakeWaveformPointDispDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(308, 452);
            this.Controls.Add(this.gridDigitalValue);
            this.Controls.Add(this.labelGuide);
            this.Controls.Add(this.buttonClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MakeWaveformPointDispDlg";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.gridDigitalValue)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
