/*
 * Builds a printable grid of web server account settings and returns the grid's print document.
 * GetPrintDocument first sizes and styles a new C1FlexGrid from the inherited dataGridView1 and
 * PatternType.Pattern. It then writes localized headers into row 0 and one row per account,
 * turning permission states into localized text. Last, it auto-sizes the grid for printing. The
 * layout must run before any cell is written so the indexes exist, and sizing must run after the
 * cells are filled so it measures the final text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Drawing.Printing;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.Parameter;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor
{
    /// <summary>
    /// Print variant of the account dialog that reuses the inherited dataGridView1 only for its row
    /// and column counts; cell text comes from the list given to the constructor.
    /// </summary>
    public class WebServerAccountDialogPrint : WebServerAccountDialog
    {

        /// <summary>
        /// Webサーバーアカウントテーブルを保持します
        /// </summary>
        private List<ST_PARAM_ACCOUNT_SETTING> m_AccountList = new List<ST_PARAM_ACCOUNT_SETTING>();
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="AccountList">アカウントリスト</param>
        public WebServerAccountDialogPrint(List<ST_PARAM_ACCOUNT_SETTING> AccountList)
        {
            // Keeps the caller's list reference rather than a copy, so changes made to that list
            // before GetPrintDocument runs appear in the printout.
            m_AccountList = AccountList;
        }

        /// <summary>
        /// PrintDocumentオブジェクトを取得する
        /// </summary>
        /// <param name="stDispPatternInfo">表示情報</param>
        /// <returns>PrintDocumentオブジェクト</returns>
        public PrintDocument GetPrintDocument(ref ST_DISP_PATTERNINFO stDispPatternInfo)
        {
            // Each call adds the item name to the sub-item name list again; because the argument
            // is passed by ref, the caller sees the added entry.
            stDispPatternInfo.szSubItemNameList.Add(stDispPatternInfo.szItemName);
            //印刷用のFlexGridを作成
            C1FlexGrid DataGridView = new C1FlexGrid();
            // Pattern 1 has no SysWebWrite column, so its grid is one column narrower. For
            // example, with 7 on-screen columns the print grid gets 6 columns in general, or 5
            // under pattern 1.
            if (1 != PatternType.Pattern)
            {
                // One row is added for the header in row 0. The loop below writes rows 1 through
                // the account count, so the list must fit within the row count set here.
                SetFlexGridLayout(ref DataGridView, dataGridView1.Rows.Count + 1, dataGridView1.ColumnCount - 1);
            }
            else
            {
                SetFlexGridLayout(ref DataGridView, dataGridView1.Rows.Count + 1, dataGridView1.ColumnCount - 2);
            }

            // Number, user name and device-write headers sit in columns 0 to 2 in both patterns;
            // the remaining headers depend on the pattern.
            DataGridView[0, 0] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_NUMBER);
            DataGridView[0, 1] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_USERNAME);
            DataGridView[0, 2] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_DEVICEWRITE);

            if (1 != PatternType.Pattern)
            {
                // All three optional columns are placed at their WebServerAccountCommon indexes
                // only when the pattern is not 1.
                DataGridView[0, WebServerAccountCommon.Cel_Column_DisplyAuthority] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_DISPLYAUTHORITY);
                DataGridView[0, WebServerAccountCommon.Cel_Column_SysWebWrite] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_SYSWEBWRITE);
                DataGridView[0, WebServerAccountCommon.Cel_Column_InitDisply] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_INITDISPLY);

            }
            else
            {
                DataGridView[0, WebServerAccountCommon.Cel_Column_DisplyAuthority] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_DISPLYAUTHORITY);
                // With the SysWebWrite column absent, the initial-display column shifts one place
                // left; rows 100 and 104 use the same shift so cells line up under this header.
                DataGridView[0, WebServerAccountCommon.Cel_Column_InitDisply - 1] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_INITDISPLY);
            }

            // g is both the grid row and the 1-based account number shown in column 0; it starts
            // at 1 because row 0 holds the headers.
            int g = 1;
            foreach (ST_PARAM_ACCOUNT_SETTING outdata in m_AccountList)
            {
                string strtemp = "";
                // For example, the third account in the list is written as "3" in row 3.
                strtemp = string.Format("{0}", g);
                DataGridView[g, 0] = strtemp;
                DataGridView[g, 1] = outdata.UserName;

                if (1 == PatternType.Pattern)
                {
                    // Only State_Disable maps to the deny text; any other stored value prints as
                    // permit.
                    if (WebServerAccountCommon.State_Disable == outdata.OperationPermission[WebServerAccountCommon.Account_Operation_DeviceWrite])
                    {
                        DataGridView[g, 2] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_DENY);
                    }
                    else
                    {
                        DataGridView[g, 2] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_PERMIT);
                    }
                    // Display authority is read from two flags. System on and User off gives the
                    // system-only text. System off and User on gives the user-only text. Every
                    // other combination, including both on, both off or other values, prints the
                    // all-display text.
                    if ((WebServerAccountCommon.State_Enable == outdata.ViewPermission[WebServerAccountCommon.Account_Disply_System])
                        && (WebServerAccountCommon.State_Disable == outdata.ViewPermission[WebServerAccountCommon.Account_Disply_User]))
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_DisplyAuthority] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_SYSDISPLY);
                    }
                    else if ((WebServerAccountCommon.State_Disable == outdata.ViewPermission[WebServerAccountCommon.Account_Disply_System])
                    && (WebServerAccountCommon.State_Enable == outdata.ViewPermission[WebServerAccountCommon.Account_Disply_User]))
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_DisplyAuthority] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_USERDISPLY);
                    }
                    else
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_DisplyAuthority] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_ALLDISPLY);
                    }

                    // State_Disable prints the top-page text; any other value prints the
                    // alternative top-page display text.
                    if (WebServerAccountCommon.State_Disable == outdata.InitDisply)
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_InitDisply - 1] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_TOPPAGE);
                    }
                    else
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_InitDisply - 1] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_TOPPAGE_DISPLY);
                    }
                }else{
                    // This branch mirrors the pattern-1 branch but also fills the SysWebWrite
                    // column and writes the initial-display cell at its unshifted index.
                    if (WebServerAccountCommon.State_Disable == outdata.OperationPermission[WebServerAccountCommon.Account_Operation_DeviceWrite])
                    {
                        DataGridView[g, 2] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_DENY);
                    }
                    else
                    {
                        DataGridView[g, 2] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_PERMIT);
                    }
                    // SysWebWrite follows the same rule as device write: only State_Disable maps
                    // to deny.
                    if (WebServerAccountCommon.State_Disable == outdata.OperationPermission[WebServerAccountCommon.Account_Operation_SysWebWrite])
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_SysWebWrite] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_DENY);
                    }
                    else
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_SysWebWrite] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_PERMIT);
                    }

                    if ((WebServerAccountCommon.State_Enable == outdata.ViewPermission[WebServerAccountCommon.Account_Disply_System])
                     && (WebServerAccountCommon.State_Disable == outdata.ViewPermission[WebServerAccountCommon.Account_Disply_User]))
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_DisplyAuthority] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_SYSDISPLY);
                    }
                    else if ((WebServerAccountCommon.State_Disable == outdata.ViewPermission[WebServerAccountCommon.Account_Disply_System])
                    && (WebServerAccountCommon.State_Enable == outdata.ViewPermission[WebServerAccountCommon.Account_Disply_User]))
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_DisplyAuthority] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_USERDISPLY);
                    }
                    else
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_DisplyAuthority] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_ALLDISPLY);
                    }

                    if (WebServerAccountCommon.State_Disable == outdata.InitDisply)
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_InitDisply] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_TOPPAGE);
                    }
                    else
                    {
                        DataGridView[g, WebServerAccountCommon.Cel_Column_InitDisply] = StringResource.Instance.GetString(GXW3StringID.IDS_ACCOUNT_TOPPAGE_DISPLY);
                    }
                }
                // Advances both the row and the account number for the next entry.
                g++;
            }
            // Runs after all cells are filled so column widths and row heights are computed from
            // the final text.
            InitializeFlexGridState(ref DataGridView);

            // The returned PrintDocument belongs to the local grid built here; the grid is not
            // disposed in this method.
            return DataGridView.PrintParameters.PrintDocument;

        }
        /// <summary>
        /// FlexGridオブジェクトのレイアウトを設定する
        /// </summary>
        /// <param name="flexGrid">FlexGridオブジェクト</param>
        protected void SetFlexGridLayout(ref C1FlexGrid flexGrid, int iRow, int iCol)
        {
            //行数を変更
            flexGrid.Rows.Count = iRow;

            //列数を変更
            flexGrid.Cols.Count = iCol;

            //すべてのスタイルの位置（左寄せ）と表示形式（文字列）を変更
            foreach (CellStyle style in flexGrid.Styles)
            {
                // Treating every style as String keeps numeric-looking values such as account
                // numbers from being formatted as numbers.
                style.DataType = typeof(String);
                style.TextAlign = TextAlignEnum.LeftCenter;
            }

            //固定行の背景を白に変更
            flexGrid.Styles.Frozen.BackColor = System.Drawing.Color.White;

            //すべての列の列揃えを「左詰め」
            foreach (Column column in flexGrid.Cols)
                column.TextAlign = TextAlignEnum.LeftCenter;

            //Fixed行を変更（5行をFixed行に）
            flexGrid.Rows.Fixed = 5;

            //Frozen列を変更（1列目をFrozen列に）
            flexGrid.Cols.Frozen = 1;

            //結合
            flexGrid.AllowMergingFixed = AllowMergingEnum.Spill;
            // Merging is enabled on every row and column; with AllowMergingFixed set to Spill,
            // text in fixed cells can spill into empty neighbouring cells.
            for (int i = 0; i < flexGrid.Rows.Count; i++)
                flexGrid.Rows[i].AllowMerging = true;
            // Uses the column count set above, so every column of the resized grid is covered.
            for (int i = 0; i < flexGrid.Cols.Count; i++)
                flexGrid.Cols[i].AllowMerging = true;

            //線を引く
            flexGrid.BorderStyle = C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle;
        }

        /// <summary>
        /// FlexGridオブジェクトの状態を初期化する
        /// </summary>
        /// <param name="flexGrid">FlexGridオブジェクト</param>
        protected void InitializeFlexGridState(ref C1FlexGrid flexGrid)
        {
            // 罫線の印刷
            flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.FitToPageWidth;

            // 列幅調節
            flexGrid.AutoSizeCols();

            //行高さを調整
            flexGrid.Rows.DefaultSize = 18;

            //行高さ調節
            flexGrid.AutoSizeRows();

            // 左上のセルを選択
            flexGrid.Select(0, 0);

            //印刷プレビューに 不要な文字列を消す
            flexGrid.PrintParameters.Footer = "";
        }
    }
}
