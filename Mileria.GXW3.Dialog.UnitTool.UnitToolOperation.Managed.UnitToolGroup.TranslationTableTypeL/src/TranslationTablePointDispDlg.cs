/*
 * Shows a read-only grid of numeric values for 100 positions. The constructor first sets the font
 * by culture and builds the controls. It then shapes the grid into 6 columns and 102 rows with two
 * merged header rows and a position number in each data row. Finally it fills the header texts
 * from the string table. The value cells are left empty, and GetGrid hands the grid to callers who
 * fill them; the Close button is the form's cancel button, so Esc also closes it.
 */
using System.Windows.Forms;
using System.Drawing;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Dialog.UnitTool.UnitToolOperation.Managed.UnitToolGroup.TranslationTableTypeL
{
    /// <summary>
    /// 数値点呼出ダイアログ
    /// </summary>
    public partial class TranslationTablePointDispDlg : Form
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public TranslationTablePointDispDlg()
        {
            //各文字コードごとのフォント設定
            using (StringTable stringTable = StringTable.CreateStringTable<TranslationTablePointDispDlg>(this))
            {
                // The font is set on the form before InitializeComponent adds the controls. The
                // designer code gives the controls no font of their own, so they take the form's
                // font.
                FontSizeAdjustment.ChangeFontName(this, stringTable.GetFontName());
                //for Korean Traditional Chinese
                if ("ko-KR" == stringTable.GetCulture()
                    || "zh-TW" == stringTable.GetCulture())
                {
                    // Korean and Traditional Chinese cultures keep the chosen font name but drop
                    // to 8 points, keeping the current style and character set.
                    float newFontSize = (float)8;
                    this.Font = new Font(this.Font.Name, newFontSize, this.Font.Style, GraphicsUnit.Point, this.Font.GdiCharSet, this.Font.GdiVerticalFont);
                }
            }

            InitializeComponent();
            //Windows7で行を超えて描画されないように対応する。
            IntelliTextRenderCtrl.ChgTextRender(Controls);

            // The grid layout must come first, because SetResourceString writes header cells that
            // sit in the merged ranges created there.
            SetGridStyleAndData();      //グリッドビューのスタイルとデータ6列102行分の枠を初期化
            SetResourceString();        //リソース文字列セット
            this.CancelButton = buttonClose;
        }
        /// <summary>
        /// グリッドビュー取得
        /// </summary>
        /// <returns></returns>
        public C1.Win.C1FlexGrid.C1FlexGrid GetGrid()
        {
            // Returns the live control, not a copy, so values written through it appear in this
            // dialog.
            return this.gridDigitalValue;
        }

        /// <summary>
        /// リソース文字列セット
        /// </summary>
        private void SetResourceString()
        {
            using (StringTable stringTable = StringTable.CreateStringTable<TranslationTablePointDispDlg>(this))
            {
                this.Text = stringTable.GetString(GXW3StringID.IDS_TT_POINT_TITLE); //"数値点読み出し"の設定
                buttonClose.Text = stringTable.GetString(GXW3StringID.IDS_CLOSE);   //"閉じる"の設定
                labelGuide.Text = stringTable.GetString(GXW3StringID.IDS_TT_POINT_GUIDE);   //"クリックしたポジションの数値"の設定
                // Each text is written to the top-left cell of a merged range covering rows 0–1 of
                // column 0 or column 5, so it spans both header rows.
                gridDigitalValue[0, 0] = stringTable.GetString(GXW3StringID.IDS_TT_POINT_POSITION);     //"ポジション"の設定
                gridDigitalValue[0, 5] = stringTable.GetString(GXW3StringID.IDS_TT_POINT_INCL_BIAS);    //"バイアス含む"の設定
            }
        }

        /// <summary>
        /// グリッドビューに表示するスタイルとデータを設定
        /// Data設定 グリッドビューに表示するバイアスを含まないと含めたデータは
        /// 初回のデータ取得処理にて設定されます。 
        /// </summary>
        private void SetGridStyleAndData()
        {
            //全体のスタイルを下記の通り設定
            gridDigitalValue.AllowEditing = false;
            // The Normal and Alternate styles give the data rows alternating colours.
            gridDigitalValue.Styles.Normal.ForeColor = TranslationTableCommon.CELL_NORMAL_FORECOLOR;
            gridDigitalValue.Styles.Normal.BackColor = TranslationTableCommon.CELL_NORMAL_BACKCOLOR;
            gridDigitalValue.Styles.Alternate.ForeColor = TranslationTableCommon.CELL_ALTERNATE_FORECOLOR;
            gridDigitalValue.Styles.Alternate.BackColor = TranslationTableCommon.CELL_ALTERNATE_BACKCOLOR; 
            gridDigitalValue.ScrollBars = ScrollBars.Vertical;
            gridDigitalValue.ExtendLastCol = true;
            gridDigitalValue.ShowSortPosition = C1.Win.C1FlexGrid.ShowSortPositionEnum.None;
            gridDigitalValue.AllowDragging = C1.Win.C1FlexGrid.AllowDraggingEnum.None;
            gridDigitalValue.AllowSorting = C1.Win.C1FlexGrid.AllowSortingEnum.None;

            // Replaces the designer's column setup with 6 columns; fixed column 0 holds the
            // position numbers.
            gridDigitalValue.Cols.Count = 6;                    //グリッドビューの表示列数
            gridDigitalValue.Cols.Fixed = 1;                    //固定表示する列数
            gridDigitalValue.Cols[0].Width = 70;                //1列目の幅設定
            gridDigitalValue.Cols[1].Width = 90;                //2列目の幅設定
            gridDigitalValue.Cols[2].Width = 90;                //3列目の幅設定
            gridDigitalValue.Cols[3].Width = 90;                //4列目の幅設定
            gridDigitalValue.Cols[4].Width = 90;                //5列目の幅設定
            gridDigitalValue.Cols[5].Width = 75;                //6列目の幅設定

            // 2 fixed header rows plus 100 data rows.
            gridDigitalValue.Rows.Count = 102;                  //グリッドビューの表示行数
            gridDigitalValue.Rows.Fixed = 2;                    //固定表示する行数
            gridDigitalValue.Rows.DefaultSize = 16;             //デフォルトの行の高さ
            gridDigitalValue.Rows[1].Height = 32;               //2行目の高さ

            //領域のマージ設定(ヘッダー部を1つのセルにする)
            this.gridDigitalValue.AllowMerging = C1.Win.C1FlexGrid.AllowMergingEnum.Custom;  //セルを結合する
            // GetCellRange takes top row, left column, bottom row and right column. These four
            // ranges join rows 0–1 in column 0, row 0 across columns 1–2, row 0 across columns
            // 3–4, and rows 0–1 in column 5. They take effect because AllowMerging is Custom.
            this.gridDigitalValue.MergedRanges.Add(this.gridDigitalValue.GetCellRange(0,0,1,0));
            this.gridDigitalValue.MergedRanges.Add(this.gridDigitalValue.GetCellRange(0,1,0,2));
            this.gridDigitalValue.MergedRanges.Add(this.gridDigitalValue.GetCellRange(0,3,0,4));
            this.gridDigitalValue.MergedRanges.Add(this.gridDigitalValue.GetCellRange(0,5,1,5));

            //固定部のセルの配置
            this.gridDigitalValue.Cols[0].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;    
            this.gridDigitalValue.Cols[1].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            this.gridDigitalValue.Cols[2].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            this.gridDigitalValue.Cols[3].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            this.gridDigitalValue.Cols[4].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;
            this.gridDigitalValue.Cols[5].TextAlignFixed = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter;

            //表示部のセルの配置
            this.gridDigitalValue.Cols[0].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            this.gridDigitalValue.Cols[1].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            this.gridDigitalValue.Cols[3].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            this.gridDigitalValue.Cols[4].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.RightCenter;
            this.gridDigitalValue.Cols[5].TextAlign = C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter; 

            //ポジションデータ列には1～100までのポジションを付与しておく
            for (int row = 2; row < this.gridDigitalValue.Rows.Count; row++)
            {
                // Row 2 shows "1" and row 101 shows "100", formatted with
                // NumberFormat.DefaultInfo.
                this.gridDigitalValue[row, 0] = (row -1).ToString(NumberFormat.DefaultInfo);
            }
        }
        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // components is released only on an explicit Dispose, not when called from the
            // finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
