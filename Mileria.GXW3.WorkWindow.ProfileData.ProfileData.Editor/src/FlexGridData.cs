/*
 * Shows and edits cam profile data in a C1FlexGrid, in one of three modes held in m_setMethod:
 * line (0), section (1) and spline (2). Initialize must run first, because it builds the heading
 * arrays and the CamAngle checker that later steps read. SetGridUnit then picks the mode and calls
 * UpdateGrid, which rebuilds the columns and captions and reloads every cell from the
 * DataAccessor. A cell edit passes through BeforeEdit, KeyPressEdit and AfterEdit; AfterEdit's
 * per-mode check writes accepted values, and AfterSelChange reads m_bMsgBoxShown and m_keyType to
 * move the selection after Enter. Copy, cut, delete and the three paste routines check clipboard
 * blocks against neighbouring angles and strokes, write through the accessor, and post messages to
 * the parent handle.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using C1.Win.C1FlexGrid;
using Mileria.GXW3.Controller.Managed;
using Mileria.GXW3.Controller.Managed.ProfileDataCalculator;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// フレックスグリッドを管理するクラス
    /// </summary>
    public partial class FlexGridData : UserControl
    {
        /// <summary>
        /// カムのストローク値
        /// 最大行数
        /// ライン
        /// </summary>
        private const int CAM_GRID_LINE_MAX_ROWS = 65535;

        /// <summary>
        /// カムのストローク値
        /// 最大行数
        /// 曲線
        /// </summary>
        private const int CAM_GRID_CURVE_MAX_ROWS = 360;

        /// <summary>
        /// データアクセッサ
        /// </summary>
        private DataAccessor m_dataAccessor;

        /// <summary>
        /// グリッドの行数
        /// </summary>
        private int m_iRowCount;

        /// <summary>
        /// 表示方法
        /// line, section, spline
        /// </summary>
        private Int16 m_setMethod;

        /// <summary>
        /// 偶数行のカラー
        /// </summary>
        private System.Drawing.Color m_clrEvenRow;

        /// <summary>
        /// section見出し
        /// </summary>
        private GRID_HEAD[] m_headSection;

        /// <summary>
        /// spline見出し
        /// </summary>
        private GRID_HEAD[] m_headSpline;

        /// <summary>
        /// Line見出し
        /// </summary>
        private GRID_HEAD[] m_headLine;

        /// <summary>
        /// 入力ストローク単位
        /// Grid見出し用単位
        /// </summary>
        private string m_szUintIn;

        /// <summary>
        /// 出力ストローク単位
        /// Grid見出し用単位
        /// </summary>
        private string m_szUintOut;

        /// <summary>
        /// 速度の入力単位
        /// Grid見出し用単位
        /// </summary>
        private string m_szUintVelocity;

        /// <summary>
        /// 加速度の入力単位
        /// Grid見出し用単位
        /// </summary>
        private string m_szUintAccelerate;

        /// <summary>
        /// 開始速度
        /// </summary>
        private double[] m_dStartVelocity;

        /// <summary>
        /// 開始加速度
        /// </summary>
        private double[] m_dStartAccelerate;

        /// <summary>
        /// 終了速度
        /// </summary>
        private double[] m_dEndVelocity;

        /// <summary>
        /// 終了加速度
        /// </summary>
        private double[] m_dEndAccelerate;

        /// <summary>
        /// ハイライトの行番号
        /// </summary>
        private int m_iHighLightRow;

        /// <summary>
        /// ハイライトの色
        /// </summary>
        private System.Drawing.Color m_clrHiglightColor;

        /// <summary>
        /// プリントか否かを表すフラグ
        /// </summary>
        private bool m_bIsPrint;

        /// <summary>
        /// 入力キー押下状態を保持する
        /// </summary>
        private Keys m_keyType;

        /// <summary>
        /// エラー終了時にリターンキーが押下された場合のメッセージボックスの表示制御用のフラグを保持する
        /// </summary>
        private bool m_bMsgBoxShown;

        /// <summary>
        /// 速度、加速度の調整方法コンボボックスに表示する文字列
        /// </summary>
        private GXW3StringID[] ComboListAjustment = { GXW3StringID.STRID_PROFILE_ADJUST_AUTO, GXW3StringID.STRID_PROFILE_ADJUST_VALUE };

        /// <summary>
        /// ライン表示モード時のヘッタ
        /// </summary>
        private GXW3StringID[] LabelList_Line = { GXW3StringID.STRID_PROFILE_LINE_NO,
                                                  GXW3StringID.STRID_PROFILE_LINE_INPUT,
                                                  GXW3StringID.STRID_PROFILE_LINE_OUTPUT };

        /// <summary>
        /// ライン表示モード時のヘッタの幅
        /// </summary>
        private int[] ColWidthList_Line = { 90, 180, 180 };

        /// <summary>
        /// 先頭行（開始位置）が変更されたかのフラグです。
        /// </summary>
        private bool isStartChanged = false;

        /// <summary>
        /// 角度計算クラスのインスタンス
        /// </summary>
        private CamAngle m_CamAngle;

        /// <summary>
        /// コンボ用の辞書
        /// </summary>
        private Dictionary<string, string> m_combDic = new Dictionary<string, string>();

        /// <summary>
        /// マージ定義用
        /// </summary>
        protected List<string> m_mergeColLabel = new List<string>();

        /// <summary>
        /// カムファンクション情報
        /// </summary>
        private CamFuncInfo m_CamFunInfo = new CamFuncInfo();

        /// <summary>
        /// 親ウィンドウのハンドル
        /// </summary>
        private IntPtr m_parentHandle = IntPtr.Zero;

        /// <summary>
        /// 処理前行
        /// </summary>
        private int m_iCurrRow = -1;

        /// <summary>
        /// 処理前列
        /// </summary>
        private int m_iCurrCol = -1;

        /// <summary>
        /// 入力前の先頭行の角度の値
        /// </summary>
        private string szOldStartAngle = "";

        /// <summary>
        /// 入力後の先頭行の角度の値
        /// </summary>
        private string szNewStartAngle = "";

        /// <summary>
        /// ストローク列の列番号
        /// </summary>
        private const int CAM_GRID_COL_STROKE = 3;

        /// <summary>
        /// 出力値列の列番号
        /// </summary>
        private const int CAM_GRID_POS_COL_OUTPUT = 2;

        /// <summary>
        /// 曲線表示時の最終列の列番号
        /// </summary>
        private const int CAM_GRID_COL_CURVE = 8;

        /// <summary>
        /// フレックスグリッド
        /// </summary>
        public C1FlexGrid FlexGrid
        {
            get
            {
                return m_flexGrid;
            }
        }

        /// <summary>
        /// The print flag decides whether FlexGridDataSetLine later shrinks the grid to the data
        /// rows. The accessor stays null until Initialize or SetDataAccessor is called. Until
        /// SetGridUnit picks a mode, UpdateGrid does nothing, so the grid is not filled by
        /// construction alone.
        /// </summary>
        public FlexGridData(bool bPrint)
        {
            m_bIsPrint = bPrint;

            InitializeComponent();

            //カムデータアクセッサ
            m_dataAccessor = null;

            m_parentHandle = IntPtr.Zero;
            m_iRowCount = 0;

            // This light blue is the even-row fill. DrawCellAttribute paints it,
            // ReleaseHighlightColor restores it, and the "NewStyleB" cell style repeats the same
            // RGB value, so the colours match when a cell's style is set.
            m_clrEvenRow = System.Drawing.Color.FromArgb(227, 234, 255);

            m_szUintIn = "";
            m_szUintOut = "";

            // 3 matches no mode, so UpdateGrid does nothing until SetGridUnit sets 0, 1 or 2.
            m_setMethod = 3;

            m_iHighLightRow = 0;
            // SetHighlightColor paints this colour on the whole row stored in m_iHighLightRow.
            // ReleaseHighlightColor puts back white or the even-row blue.
            m_clrHiglightColor = System.Drawing.Color.FromArgb(128, 255, 255);

            // Sized for the 360-row curve limit.
            m_dStartVelocity = new double[CAM_GRID_CURVE_MAX_ROWS];
            m_dStartAccelerate = new double[CAM_GRID_CURVE_MAX_ROWS];

            m_dEndVelocity = new double[CAM_GRID_CURVE_MAX_ROWS];
            m_dEndAccelerate = new double[CAM_GRID_CURVE_MAX_ROWS];

            // Keys.Modifiers is used as "no key recorded".
            m_keyType = Keys.Modifiers;

            // A new menu replaces the control's ContextMenuStrip. It has two items: add rows and
            // delete rows. Both handlers act on the grid's current selection. SetFlexGridReadOnly
            // later disables every item in this menu.
            ContextMenuStrip = new ContextMenuStrip();
            ContextMenuStrip.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_MENU_ADD_ROW), null, new EventHandler(ContextMenuAdd_Click));
            ContextMenuStrip.Items.Add(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_MENU_DELETE_ROW), null, new EventHandler(ContextMenuDelete_Click));
        }

        /// <summary>
        /// Call this before SetGridUnit or UpdateGrid. InitSectionMode, InitLineMode, InitColInf
        /// and the caption methods index the heading arrays built here, and the input checks use
        /// m_CamAngle. The only value returned is 0.
        /// </summary>
        public int Initialize(DataAccessor dataAccessor)
        {
            m_dataAccessor = dataAccessor;
            // The checker is built on the accessor given here. The column 1 and column 2 edit
            // checks and the paste angle checks all go through this instance.
            m_CamAngle = new CamAngle(dataAccessor);

            // Spline mode has five columns: number, input, output, function and one more. The
            // second number in each entry is the width that InitColInf applies to the column. The
            // function column stays in the array but is hidden in spline mode.
            m_headSpline = new GRID_HEAD[]{ new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_CURVE_NO),65),
                                            new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_SPLINE_INPUT_STROKE),120),
                                            new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_SPLINE_OUTPUT_STROKE),120),
                                            new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_SPLINE_FUNCTION),135),
                                            new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_OUTPUT_VEL),120)
                                          };

            // The nine section columns reuse the first five spline headings and add four more.
            // Columns 5 and 7 are adjustment-method columns and share one caption string. Column 6
            // holds speed and column 8 holds acceleration, as the BeforeEdit cases show.
            m_headSection = new GRID_HEAD[]{ new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_CURVE_NO),65),
                                             new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_SPLINE_INPUT_STROKE),120),
                                             new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_SPLINE_OUTPUT_STROKE),120),
                                             new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_SPLINE_FUNCTION),135),
                                             new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_OUTPUT_VEL),120),
                                             new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_ADJUST_UNIT),60),
                                             new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_ADJUST_VEL),135),
                                             new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_ADJUST_UNIT),60),
                                             new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_ADJUST_ACC),165)
                                          };
            // The grid starts with the nine section columns and their widths before any mode is
            // chosen.
            m_flexGrid.Cols.Count = m_headSection.Count();
            for ( int i = 0; i < m_flexGrid.Cols.Count; i++ )
            {
                m_flexGrid.Cols[i].Width = m_headSection[i].Width;
            }

            // The line widths are read from here by InitColInf when the mode is 0. The grid has
            // three columns: row number, input and output.
            m_headLine = new GRID_HEAD[]{ new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_LINE_NO),90),
                                          new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_LINE_INPUT),320),
                                          new GRID_HEAD(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_LINE_OUTPUT),320)
                                        };
            return 0;
        }

        /// <summary>
        /// Filters each character typed into the cell editor. Setting e.Handled to true drops the
        /// character; false lets the editor take it. The check runs per keystroke against the
        /// editor's current text, not against the stored cell value.
        /// </summary>
        protected virtual void FlexGrid_KeyPressEdit(object sender, KeyPressEditEventArgs e)
        {

            // Allowed keys: backspace, digits, one decimal point and, in some columns, one minus
            // sign. Everything else is rejected.
            if (e.KeyChar == (char)Keys.Back)
            { 
                e.Handled = false; 
            }
            else if (e.KeyChar >= '0' && e.KeyChar <= '9')
            {
                e.Handled = false;
            }
            else if (e.KeyChar == '.')
            {
                // IndexOf searches the whole editor text. A second '.' is refused even when the
                // existing one is inside text that is selected and about to be replaced.
                int test = m_flexGrid.Editor.Text.IndexOf(e.KeyChar);
                //小数点は１つまで
                if (test.Equals(-1))
                {
                    e.Handled = false;
                }
                else
                {
                    e.Handled = true;
                }
            }
            else if (e.KeyChar == '-')
            {
                //マイナスは基本的に入力不可
                e.Handled = true;
                //符号を許可する列
                if (((e.Col == CAM_GRID_COL_STROKE && 1 != m_setMethod) ||
                    (e.Col == 6 && 1 == m_setMethod) ||
                    (e.Col == 8 && 1 == m_setMethod)) ||
                    ((e.Col == CAM_GRID_COL_STROKE && 2 != m_setMethod) ||
                     (e.Col == CAM_GRID_POS_COL_OUTPUT && (m_setMethod == 0)))
                    )
                {
                    //マイナスは１つまで
                    if (m_flexGrid.Editor.Text.IndexOf(e.KeyChar).Equals(-1))
                    {
                        // A minus sign is accepted once per cell. Column 3 accepts it in every
                        // mode, because the two column-3 tests together cover modes 1 and 2 and
                        // also mode 0. Columns 6 and 8 accept it only in section mode, and column
                        // 2 only in line mode. Example: in spline mode, '-' typed in column 2 is
                        // dropped.
                        e.Handled = false;
                    }
                    else
                    {
                        e.Handled = true;
                    }
                }
            }
            else if (e.KeyChar == ' ' || e.KeyChar == '.')
            {
                e.Handled = true;
            }
            else
            {
                e.Handled = true;
            }
            //No列は入力不可
            if (e.Col == 0)
            {
                // This test runs after all the branches above, so it overrides a digit or '.'
                // already accepted for column 0.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Delete is handled on the grid's KeyUp, outside the cell editor, so it clears the
        /// selected cells rather than editor text. SetFlexGridReadOnly removes this handler, so a
        /// read-only grid ignores Delete.
        /// </summary>
        protected virtual void m_flexGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (Keys.Delete == e.KeyCode)
            {
                // CellDelete works on the whole current selection, and its action depends on the
                // leftmost selected column.
                CellDelete();
            }
        }

        protected virtual void FlexGrid_KeyDownEdit(object sender, KeyEditEventArgs e)
        {
            // The key is recorded so AfterSelChange can tell a move made with Enter.
            m_keyType = e.KeyCode;
        }

        private void FlexGrid_OnGotFocus(object sender, EventArgs e)
        {
            // On focus the parent is told the current column, the same message sent when the
            // selected column changes.
            PostMessage(m_parentHandle, 0x412, (IntPtr)m_flexGrid.ColSel, (IntPtr)1);
        }

        /// <summary>
        /// 親ウィンドウのハンドルを設定する
        /// </summary>
        /// <param name="handle">親ウィンドウのハンドル</param>
        public void SetParentHandle(IntPtr handle)
        {
            // This is the target of every PostMessage call in this class. graphDataUpdate and
            // AfterSelChange skip posting while it is IntPtr.Zero; the other calls post
            // regardless.
            m_parentHandle = handle;
        }

        /// <summary>
        /// データアクセッサを更新する
        /// </summary>
        public void SetDataAccessor(DataAccessor dataAccessor)
        {
            // The new accessor is used from the next UpdateGrid or edit onward. The CamAngle
            // checker is created only in Initialize.
            m_dataAccessor = dataAccessor;
        }

        /// <summary>
        /// Rebuilds the columns for mode 1 or 2. It sets captions from the matching heading array,
        /// then the combo lists, gray styles and borders, then 361 rows (the header plus 360). In
        /// an editable grid it also applies the white "InputSyle" to cell (1,1). Column widths are
        /// set in InitColInf, not here. UpdateGrid calls this on every refresh, so all of it is
        /// reapplied after each edit.
        /// </summary>
        private void InitSectionMode()
        {
            // セクションモード
            string szCombListString;
            int iAdjCount, iIdx;

            if (m_setMethod == 1)
            {

                // Nine columns; the style code below for columns 5 to 8 relies on this count.
                m_flexGrid.Cols.Count = m_headSection.Count();
                for (iIdx = 0; iIdx < m_flexGrid.Cols.Count; iIdx++)
                {
                    m_flexGrid.Cols[iIdx].Caption = m_headSection[iIdx].Caption;

                    // 右寄せ・上下中央に設定
                    m_flexGrid.Cols[iIdx].TextAlign = TextAlignEnum.RightCenter;
                }

                // カムファンクション　コンボリスト
                szCombListString = m_CamFunInfo.GetComboListString();
                // The drop-down in column 4 lists function names from CamFuncInfo.
                // CheckInputSection turns a chosen name back into a number with GetCurveFuncNo.
                m_flexGrid.Cols[4].ComboList = szCombListString;
                m_flexGrid.Cols[4].Visible = true;

                // 速度
                // 加速度
                iAdjCount = ComboListAjustment.Count();
                // Builds a '|'-separated list from the two adjustment strings. The first name is
                // added bare and each later one with a leading '|', the separator C1FlexGrid combo
                // lists use. Example: names A and B give "A|B".
                szCombListString = "";
                for (int i = 0; i < iAdjCount; i++)
                {

                    szCombListString += "" == szCombListString ? m_resourceController.GetString(ComboListAjustment[i]) : "|" + m_resourceController.GetString(ComboListAjustment[i]);
                }
                // Speed method (column 5) and acceleration method (column 7) share one list.
                // GetAdjustNo returns each entry's position: 0 for the first, 1 for the second.
                m_flexGrid.Cols[5].ComboList = szCombListString;
                m_flexGrid.Cols[7].ComboList = szCombListString;

                // Adjustment and value columns start gray; SetAdjustCol then colours each data
                // row.
                if (m_flexGrid.AllowEditing)
                {
                    m_flexGrid.Cols[5].StyleNew.BackColor = Color.LightGray;
                    m_flexGrid.Cols[5].StyleNew.ForeColor = Color.Black;
                    m_flexGrid.Cols[6].StyleNew.BackColor = Color.LightGray;
                    m_flexGrid.Cols[6].StyleNew.ForeColor = Color.Black;
                    m_flexGrid.Cols[7].StyleNew.BackColor = Color.LightGray;
                    m_flexGrid.Cols[7].StyleNew.ForeColor = Color.Black;
                    m_flexGrid.Cols[8].StyleNew.BackColor = Color.LightGray;
                    m_flexGrid.Cols[8].StyleNew.ForeColor = Color.Black;
                }
                //罫線を設定する
                m_flexGrid.Cols[5].StyleNew.Border.Direction = BorderDirEnum.Both;
                m_flexGrid.Cols[6].StyleNew.Border.Direction = BorderDirEnum.Both;
                m_flexGrid.Cols[7].StyleNew.Border.Direction = BorderDirEnum.Both;
                m_flexGrid.Cols[8].StyleNew.Border.Direction = BorderDirEnum.Both;

                // カラム・リサイズ 可
                m_flexGrid.AllowResizing = AllowResizingEnum.Columns;
            }
            else if (m_setMethod == 2)
            {
                // Five columns. Columns 5 to 8 no longer exist in spline mode, so nothing below
                // touches them on this path.
                m_flexGrid.Cols.Count = m_headSpline.Count();
                for (iIdx = 0; iIdx < m_flexGrid.Cols.Count; iIdx++)
                {
                    //見出し設定
                    m_flexGrid.Cols[iIdx].Caption = m_headSpline[iIdx].Caption;

                    // 右寄せ・上下中央に設定
                    m_flexGrid.Cols[iIdx].TextAlign = TextAlignEnum.RightCenter;
                }

                // カムファンクション列は使用しない
                m_flexGrid.Cols[4].ComboList = "";
                // Spline rows have no function, so the column is hidden and its combo list
                // cleared.
                m_flexGrid.Cols[4].Visible = false;
            }

            // 行数設定
            m_flexGrid.Rows.Count = (CAM_GRID_CURVE_MAX_ROWS + 1);   // 見出し行の分を加える

            // ヘッダー文字の整列をセンタに設定
            m_flexGrid.Styles.Fixed.TextAlign = TextAlignEnum.CenterCenter;

            // Resizing is set here for spline mode; section mode already set it inside its own
            // branch.
            if (1 != m_setMethod)
            {
                // カラム・リサイズ 可
                m_flexGrid.AllowResizing = AllowResizingEnum.Columns;
            }

            if (m_flexGrid.AllowEditing)
            {
                // Column 1 is gray because only its row 1 cell is editable; "InputSyle" turns that
                // one cell white.
                m_flexGrid.Cols[1].StyleNew.BackColor = Color.LightGray;
                m_flexGrid.Cols[1].StyleNew.ForeColor = Color.Black;
            }
            m_flexGrid.Cols[1].StyleNew.Border.Direction = BorderDirEnum.Both;
            // A read-only grid uses gray for every cell and skips the input cell style.
            if (m_flexGrid.AllowEditing == false)
            {
                m_flexGrid.Styles.Normal.BackColor = Color.LightGray;
                m_flexGrid.Styles.Normal.ForeColor = Color.Black;
                return;
            }

            // Styles.Add runs on every refresh with the same name. The style is then fetched back
            // by name before it is given to cell (1,1), the only input cell that stays editable in
            // the curve modes.
            CellStyle Style = m_flexGrid.Styles.Add("InputSyle");
            Style.BackColor = Color.White;
            Style.ForeColor = Color.Black;
            CellRange range = m_flexGrid.GetCellRange(1, 1);
            range.Style = m_flexGrid.Styles["InputSyle"];
        }

        /// <summary>
        /// Sets up three columns and 65536 rows (the header plus 65535). Unlike section mode, it
        /// adds no input-cell style. Editable line grids keep the default colours plus the even-row
        /// fill from DrawCellAttribute.
        /// </summary>
        private void InitLineMode()
        {
            // ライン表示モード
            m_flexGrid.Cols.Count = m_headLine.Count();
            for (int nIdx = 0; nIdx < m_flexGrid.Cols.Count; nIdx++)
            {
                m_flexGrid.Cols[nIdx].Caption = m_headLine[nIdx].Caption;

                // 右寄せ・上下中央に設定
                m_flexGrid.Cols[nIdx].TextAlign = TextAlignEnum.RightCenter;
            }

            // 行数設定
            m_flexGrid.Rows.Count = CAM_GRID_LINE_MAX_ROWS + 1;   // 見出し行の分を加える

            // ヘッダー文字の整列をセンタに設定
            m_flexGrid.Styles.Fixed.TextAlign = TextAlignEnum.CenterCenter;

            // カラム・リサイズ 可
            m_flexGrid.AllowResizing = AllowResizingEnum.Columns;

            // A read-only line grid turns every normal cell gray. This is the same look that
            // InitSectionMode gives a read-only curve grid.
            if (m_flexGrid.AllowEditing == false)
            {
                m_flexGrid.Styles.Normal.BackColor = Color.LightGray;
                m_flexGrid.Styles.Normal.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// 列情報を初期化する
        /// </summary>
        public void InitColInf()
        {
            //  テキスト末尾の「…」表示有り
            CellStyle strStyle = m_flexGrid.Styles.Add("newStyleEllipsis");
            // Ellipsis trimming shortens header captions that are wider than their column.
            // FlexGrid_MouseEnterCell shows the full header text as a tooltip.
            strStyle.Trimming = StringTrimming.EllipsisCharacter;
            // Loops over the current column count. Call this after UpdateGrid has set Cols.Count
            // for the mode, because the heading array for that mode is indexed by the same
            // counter.
            for (int nCount = 0; nCount < m_flexGrid.Cols.Count; nCount++)
            {
                switch (m_setMethod)
                {
                    // Any other mode leaves the widths unchanged.
                    case 1:
                        m_flexGrid.Cols[nCount].Width = m_headSection[nCount].Width;
                        break;
                    case 2:
                        m_flexGrid.Cols[nCount].Width = m_headSpline[nCount].Width;
                        break;
                    case 0:
                        m_flexGrid.Cols[nCount].Width = m_headLine[nCount].Width;
                        break;
                }
                // The ellipsis style goes only on row 0, the header cells; data cells keep their
                // own styles.
                m_flexGrid.SetCellStyle(0, nCount, strStyle);
            }
        }

        /// <summary>
        /// カム曲線セクションモード、スプライン補間モードのデータをFlexGridにセットする
        /// </summary>
        private void FlexGridDataSetCurve()
        {

            #region 変数宣言

            // Fills rows for the section and spline modes from GetGridData. Inputs, outputs and
            // strokes are formatted by the rule described below. Section mode also reads each
            // row's curve with GetCurveData to fill the adjustment, speed and acceleration cells,
            // and calls SetAdjustCol to colour them. Only indexes present in the returned array
            // are written; null entries become blank rows.
            CamStroke[] stCamStrokeAry = new CamStroke[0];

            int nCount = 0;
            string szInput, szOutput, szStroke, szFunction;
            string szVelocity = "";
            string szAccelerate = "";
            string szVelAdjust = "";
            string szAccAdjust = "";
            string szUnitInput = string.Empty;
            string szUnitOutput = string.Empty;
            double d1Cycle = 0.0;
            double dStroke = 0.0;

            ProfileInOutUnit Unit = new ProfileInOutUnit();
            UInt16 wN1cycleDecLen = 0;
            UInt16 wStrokeDecLen = 0;

            //サイクル・ストローク量の単位と小数点以下桁数を取得する
            UInt16 wUnitInput = m_dataAccessor.Get1CycleValue(ref d1Cycle, ref wN1cycleDecLen, ref szUnitInput);
            UInt16 wUnitOutput = m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szUnitOutput, false);

            Unit.szUnitIn = szUnitInput;
            Unit.wUnitIn = wUnitInput;
            Unit.d1Cycle = d1Cycle;
            Unit.w1CycleDecLen = wN1cycleDecLen;

            Unit.szUnitOut = szUnitOutput;
            Unit.wUnitOut = wUnitOutput;
            Unit.dStroke = dStroke;
            Unit.wStrokeDecLen = wStrokeDecLen;

            Unit.GetDecVelocity();

            // Default formats. The input and output columns both use the cycle format, because
            // both hold positions within the cycle; only the stroke column uses the stroke format.
            string sz1CycleFormat = Unit.Get1CycleFormat();
            string szStrokeFormat = Unit.GetStrokeFormat();
            Unit.GetVelocityFormat();

            #endregion


            // Redraw is off while the cells are filled so the grid does not repaint for each cell.
            m_flexGrid.Redraw = false;
            // データ数を取得します
            m_iRowCount = m_dataAccessor.GetGridData(ref stCamStrokeAry);

            nCount = stCamStrokeAry.Count();
            for (int i = 0; i < nCount; i++)
            {
                // Grid row i+1 holds data index i because row 0 is the header.
                m_flexGrid[i + 1, 0] = i + 1;

                if (stCamStrokeAry[i] == null)
                {
                    szInput = "";
                    szOutput = "";
                    szStroke = "";
                    szFunction = "";
                    szVelocity = "";
                    szAccelerate = "";
                    szVelAdjust = "";
                    szAccAdjust = "";
                }
                else
                {
                    int iNum = 0, iInteger = 0;

                    //小数点以下の桁数が設定値より多い場合はその桁数で表示する
                    profileDataMngNumString.GetNumberLength(stCamStrokeAry[i].startPos, ref iInteger, ref iNum);
                    // A stored value with more decimals than the setting is shown with its own
                    // decimal count, so no digits are hidden. Example: setting 2, value 12.345
                    // shows 12.345; value 12.3 shows with 2 decimals.
                    szInput = string.Format((iNum > wN1cycleDecLen) ? Unit.GetFromat((ushort)iNum) : sz1CycleFormat, stCamStrokeAry[i].startPos);

                    profileDataMngNumString.GetNumberLength(stCamStrokeAry[i].endPos, ref iInteger, ref iNum);
                    szOutput = string.Format((iNum > wN1cycleDecLen) ? Unit.GetFromat((ushort)iNum) : sz1CycleFormat, stCamStrokeAry[i].endPos);

                    // The stroke is compared with the stroke decimal count. Example: with a
                    // setting of 1, a stroke of 2.25 is shown with 2 decimals.
                    profileDataMngNumString.GetNumberLength(stCamStrokeAry[i].stroke, ref iInteger, ref iNum);
                    szStroke = string.Format((iNum > wStrokeDecLen) ? Unit.GetFromat((ushort)iNum) : szStrokeFormat, stCamStrokeAry[i].stroke);

                    // A function number outside the known list is shown as the plain number
                    // instead of a name.
                    if (0 <= stCamStrokeAry[i].wFuncNo && m_CamFunInfo.GetCount() > stCamStrokeAry[i].wFuncNo)
                    {
                        szFunction = m_CamFunInfo.GetFuncName(stCamStrokeAry[i].wFuncNo);
                    }
                    else
                    {
                        //範囲外の番号はそのまま表示
                        szFunction = String.Format("{0:G}", stCamStrokeAry[i].wFuncNo);
                    }

                    if (m_setMethod == 1)
                    {
                        //セクション
                        stCamCurve stCurve = new stCamCurve();
                        // Curve data is fetched by grid row number (i + 1), while the stroke array
                        // here is zero-based. Mixing the two indexes shifts every row by one.
                        m_dataAccessor.GetCurveData((i + 1), ref stCurve);

                        if (2 == stCurve.wVelAdjNo)
                        {
                            //調整不要
                            szVelAdjust = "";
                        }
                        else
                        {
                            // wVelAdjNo must be 0 or 1 here, since it indexes the two-entry
                            // ComboListAjustment; 2 is handled above as blank.
                            szVelAdjust = m_resourceController.GetString(ComboListAjustment[stCurve.wVelAdjNo]);
                        }

                        if (Double.IsNaN(stCurve.dVelocity) || Double.IsInfinity(stCurve.dVelocity))
                        {
                            // An invalid speed is shown as 0 when entered by value, so the cell
                            // can be edited; otherwise it is shown as NaN.
                            if (1 == stCurve.wVelAdjNo)
                            {
                                //値入力の場合は０で表示する
                                szVelocity = m_dataAccessor.ConvertDoubleToString(0, Unit.GetDecVelocity());
                            }
                            else
                            {

                                szVelocity = Double.NaN.ToString();
                            }
                        }
                        else
                        {
                            // Speed uses the decimal count that Unit.GetDecVelocity returns, not
                            // the cycle or stroke decimals.
                            szVelocity = m_dataAccessor.ConvertDoubleToString(stCurve.dVelocity, Unit.GetDecVelocity());
                        }

                        if (2 == stCurve.wAccAdjNo)
                        {
                            // 調整不要
                            szAccAdjust = "";
                        }
                        else
                        {
                            // wAccAdjNo must be 0 or 1 here, for the same reason.
                            szAccAdjust = m_resourceController.GetString(ComboListAjustment[stCurve.wAccAdjNo]);
                        }

                        if (Double.IsNaN(stCurve.dAccelerate) || Double.IsInfinity(stCurve.dAccelerate))
                        {
                            if (1 == stCurve.wAccAdjNo)
                            {
                                //値入力の場合は０で表示する
                                szAccelerate = m_dataAccessor.ConvertDoubleToString(0, Unit.GetDecVelocity());
                            }
                            else
                            {

                                szAccelerate = Double.NaN.ToString();
                            }
                        }
                        else
                        {
                            // Acceleration is also formatted with the velocity decimal count; no
                            // separate acceleration decimal count is read here.
                            szAccelerate = m_dataAccessor.ConvertDoubleToString(stCurve.dAccelerate, Unit.GetDecVelocity());
                        }
                    }
                }

                // All four columns are written in both modes. In spline mode the function text
                // still goes into column 4, but that column is hidden.
                m_flexGrid[i + 1, 1] = szInput;
                m_flexGrid[i + 1, 2] = szOutput;
                m_flexGrid[i + 1, 3] = szStroke;
                m_flexGrid[i + 1, 4] = szFunction;
                // The speed and acceleration locals are filled only in section mode. In spline
                // mode they are neither set nor written, so columns 5 to 8, which do not exist
                // then, are never touched.
                if (1 == m_setMethod)
                {
                    m_flexGrid[i + 1, 5] = szVelAdjust;
                    m_flexGrid[i + 1, 6] = szVelocity;
                    m_flexGrid[i + 1, 7] = szAccAdjust;
                    m_flexGrid[i + 1, 8] = szAccelerate;

                    // 編集禁止個所.スタイル切り替え
                    if (stCamStrokeAry[i] == null)
                    {
                        // A null stroke row is passed function number 9999, so its adjustment
                        // cells get the gray locked style.
                        SetAdjustCol((i + 1), (ushort)(9999));
                    }
                    else
                    {
                        // SetAdjustCol receives the row's function number. For the value cells it
                        // reads the row's curve again through the accessor.
                        SetAdjustCol((i + 1), (ushort)(stCamStrokeAry[i].wFuncNo));
                    }

                }
            }
            // Redraw is turned back on only after every row is written, so the grid repaints once
            // with the final data.
            m_flexGrid.Redraw = true;
        }

        /// <summary>
        /// グリッドの調整欄の編集可否のスタイル設定
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="wFuncNo">カムファンクション番号</param>
        private void SetAdjustCol(int iRow, ushort wFuncNo)
        {
            // Read-only grids keep the gray Normal style from InitSectionMode, so no per-cell
            // colours are applied. SetVelAndAccCol is skipped as well, because the call to it
            // comes after this return.
            if (!m_flexGrid.AllowEditing)
            {
                return;
            }

            // Styles.Add is called with the same names on every call; they are then used with
            // white, the even-row blue and gray.
            CellStyle newStyleW = m_flexGrid.Styles.Add("NewStyleW");
            newStyleW.BackColor = System.Drawing.Color.White;

            CellStyle newStyleB = m_flexGrid.Styles.Add("NewStyleB");
            newStyleB.BackColor = System.Drawing.Color.FromArgb(227, 234, 255);

            CellStyle newStyleG = m_flexGrid.Styles.Add("NewStyleG");
            newStyleG.BackColor = System.Drawing.Color.LightGray;

            // ファンクション番号12の場合のみ調整方法を編集可能とし、それ以外は背景をlightgrayにする
            if (12 == wFuncNo)
            {
                //色を切り替える
                if (1 == (iRow % 2))
                {
                    // Odd rows get white and even rows the even-row blue, matching
                    // DrawCellAttribute. Example: row 3 gives 3 % 2 = 1, so white; row 4 gives
                    // blue.
                    m_flexGrid.SetCellStyle(iRow, 5, newStyleW);
                    m_flexGrid.SetCellStyle(iRow, 7, newStyleW);
                }
                else
                {
                    m_flexGrid.SetCellStyle(iRow, 5, newStyleB);
                    m_flexGrid.SetCellStyle(iRow, 7, newStyleB);
                }
            }
            else
            {
                // Gray only shows that the cell cannot be edited. BeforeEdit enforces the same
                // rule by cancelling edits in columns 5 and 7 whenever the stored function is not
                // 12.
                m_flexGrid.SetCellStyle(iRow, 5, newStyleG);
                m_flexGrid.SetCellStyle(iRow, 7, newStyleG);
            }

            //速度（入力）、加速度（入力）の編集可否スタイルの設定
            SetVelAndAccCol(iRow, wFuncNo);

        }

        /// <summary>
        /// グリッドのVelocity欄とAccelerate欄の編集可否のスタイル設定のみ行う
        /// </summary>
        /// <param name="iRow">行番号</param>
        /// <param name="wFuncNo">カムファンクション番号</param>
        private void SetVelAndAccCol(int iRow, ushort wFuncNo)
        {
            // Colours columns 6 and 8 from the curve stored for the row: gray when the adjustment
            // is 0 or 2, and white or blue by row parity when it is 1. This method does not check
            // AllowEditing; SetAdjustCol returns before calling it on a read-only grid.
            CellStyle newStyleW = m_flexGrid.Styles.Add("NewStyleW");
            newStyleW.BackColor = System.Drawing.Color.White;

            CellStyle newStyleB = m_flexGrid.Styles.Add("NewStyleB");
            newStyleB.BackColor = System.Drawing.Color.FromArgb(227, 234, 255);

            CellStyle newStyleG = m_flexGrid.Styles.Add("NewStyleG");
            newStyleG.BackColor = System.Drawing.Color.LightGray;

            CellStyle newStyleR = m_flexGrid.Styles.Add("NewStyleR");
            newStyleR.BackColor = System.Drawing.Color.Red;

            stCamCurve stCurve = new stCamCurve();
            // The curve is fetched by grid row number, the same index used by FlexGridDataSetCurve
            // and BeforeEdit.
            m_dataAccessor.GetCurveData(((iRow)), ref stCurve);

            // Speed is gray unless adjustment is 1. A dAngle equal to 1e-15 also grays both value
            // cells.
            if (1e-15 == stCurve.dAngle || 0 == stCurve.wVelAdjNo || 2 == stCurve.wVelAdjNo)
            {
                //色を切り替える
                m_flexGrid.SetCellStyle(iRow, 6, newStyleG);
            }
            else
            {
                // An adjustment number other than 0, 1 or 2 matches no branch, so the cell keeps
                // the style it had.
                if (1 == stCurve.wVelAdjNo)
                {
                    //色を切り替える
                    if (1 == (iRow % 2))
                    {
                        m_flexGrid.SetCellStyle(iRow, 6, newStyleW);
                    }
                    else
                    {
                        m_flexGrid.SetCellStyle(iRow, 6, newStyleB);
                    }
                }
            }

            if (1e-15 == stCurve.dAngle || 0 == stCurve.wAccAdjNo || 2 == stCurve.wAccAdjNo)
            {
                //色を切り替える
                m_flexGrid.SetCellStyle(iRow, 8, newStyleG);
            }
            else
            {
                if (1 == stCurve.wAccAdjNo)
                {
                    //色を切り替える
                    if (1 == (iRow % 2))
                    {
                        m_flexGrid.SetCellStyle(iRow, 8, newStyleW);
                    }
                    else
                    {
                        m_flexGrid.SetCellStyle(iRow, 8, newStyleB);
                    }
                }
            }

            return;
        }

        protected virtual void FlexGrid_OwnerDraw(object sender, OwnerDrawCellEventArgs e)
        {
            // The cell is drawn, the separator line and even-row fill are painted, and then the
            // cell is drawn again with all parts. Setting Handled keeps the grid from drawing it
            // once more.
            e.DrawCell();
            DrawCellAttribute(e);
            e.DrawCell(DrawCellFlags.All);
            e.Handled = true;
        }

        protected virtual void DrawCellAttribute(OwnerDrawCellEventArgs e)
        {
            // A pen and brush are created for each cell drawn and disposed of before returning.
            // The pen uses the system control colour for the separator above the cell; the brush
            // uses the even-row colour.
            Pen pen = new System.Drawing.Pen(System.Drawing.SystemColors.Control, 1);
            Brush brush = new System.Drawing.SolidBrush(this.m_clrEvenRow);

            // Column 0, the row number column, keeps the default look with no extra line or fill.
            if (e.Col != 0)
            {
                //  罫線は常に描画する
                e.Graphics.DrawLine(pen, e.Bounds.Left, e.Bounds.Top - 1, e.Bounds.Right, e.Bounds.Top - 1);

                // 偶数行の背景を塗る
                if (((e.Row % 2) == 0) && m_flexGrid.AllowEditing)
                {
                    // Width and height are reduced by one so the fill stops short of the grid
                    // lines.
                    e.Graphics.FillRectangle(brush, e.Bounds.Left, e.Bounds.Top, e.Bounds.Width - 1, e.Bounds.Height - 1);
                }
            }

            pen.Dispose();
            brush.Dispose();
        }

        /// <summary>
        /// TopRow and BottomRow give the upper and lower rows whichever way the selection was
        /// dragged, so the accessor always receives them in top-to-bottom order.
        /// </summary>
        private void ContextMenuAdd_Click(object sender, EventArgs e)
        {
            //選択範囲の行を追加する
            CellRange range = m_flexGrid.Selection;
            int iStartRow = range.TopRow;
            int iEndRow = range.BottomRow;

            // The selected rows are passed to the accessor; the grid and graph update only when it
            // returns 0.
            int iRet = m_dataAccessor.AddGridRows(iStartRow, iEndRow);

            // A non-zero result leaves the grid and the parent untouched; no message is shown
            // here.
            if (iRet == 0)
            {
                UpdateGrid();
                graphDataUpdate();
            }
        }

        private void ContextMenuDelete_Click(object sender, EventArgs e)
        {
            // Uses the same top-to-bottom row span as the add handler.
            CellRange range = m_flexGrid.Selection;

            // The row 1 input is saved before deleting so a change of start angle can be detected
            // afterwards.
            szOldStartAngle = m_flexGrid[1, 1].ToString();

            int iStartRow = range.TopRow;
            int iEndRow = range.BottomRow;
            int iRet = m_dataAccessor.DeleteGridRows(iStartRow, iEndRow);

            if (iRet == 0)
            {
                // UpdateGrid reloads every cell, so cell (1,1) now holds the stored start input
                // after the delete.
                UpdateGrid();

                // Both values are display text, so only a change that shows up in the formatted
                // text counts as a start change.
                szNewStartAngle = m_flexGrid[1, 1].ToString();

                // The start-change notice is sent only when deleting rows changed the row 1 input.
                if (szOldStartAngle != szNewStartAngle)
                {
                    PostMessage(m_parentHandle, 0x404, IntPtr.Zero, IntPtr.Zero);
                }
                graphDataUpdate();
            }
        }

        /// <summary>
        /// Called after every successful change to the data: edits, pastes, context-menu adds and
        /// deletes, and CellDelete.
        /// </summary>
        private void graphDataUpdate()
        {
            // Without a parent handle, only the control repaints.
            if (m_parentHandle != IntPtr.Zero)
            {
                // グラフ座標更新
                PostMessage(m_parentHandle, 0x402, IntPtr.Zero, IntPtr.Zero);
            }

            // Refresh invalidates this control and repaints it at once, rather than waiting for
            // the message loop.
            this.Refresh();
        }

        /// <summary>
        /// Runs after a cell edit is committed. The check for the mode validates the text and
        /// writes accepted values through the accessor. Then the grid is rebuilt from the accessor
        /// and the parent is told to update. The edited position is kept in m_iCurrRow and
        /// m_iCurrCol so that AfterSelChange can return to it.
        /// </summary>
        protected virtual void FlexGrid_AfterEdit(object sender, RowColEventArgs e)
        {

            // 一連のメッセージボックス表示処理中に終了するイベントが発行された場合、
            // メッセージボックスの表示処理を抜ける。
            if (ProfileDataMngMessageBox.m_bIsClosing == true)
            {
                return;
            }

            // m_bMsgBoxShown is written here and read by the following AfterSelChange, so an Enter
            // that moves away from a failed cell is undone there.
            switch (m_setMethod)
            {
                case 0:	// ラインモード
                    // Line mode checks only columns 1 and 2; an edit in any other column causes no
                    // write.
                    CheckInputLine(e.Row, e.Col, m_flexGrid[e.Row, e.Col].ToString(), out m_bMsgBoxShown);
                    break;

                case 1:	// セクションモード
                    // Section mode handles column 1 (row 1 only) through column 8. An accepted
                    // change ends either in CamAngle or in a SetCurveData call.
                    CheckInputSection(e.Row, e.Col, m_flexGrid[e.Row, e.Col].ToString(), out m_bMsgBoxShown);
                    break;

                case 2:	// スプラインモード
                    // Spline mode handles column 1 (row 1 only), column 2 and column 3.
                    CheckInputSpline(e.Row, e.Col, m_flexGrid[e.Row, e.Col].ToString(), out m_bMsgBoxShown);
                    break;

                default:
                    break;
            }

            // Stored before UpdateGrid so that AfterSelChange can put the selection back on a
            // rejected cell.
            m_iCurrRow = e.Row;
            m_iCurrCol = e.Col;

            // The grid is reloaded from the accessor after every edit. A rejected value is
            // replaced by the stored one, and accepted values are shown in their formatted form.
            UpdateGrid();
            // Update paints any invalidated area now, before graphDataUpdate posts to the parent
            // and refreshes again.
            this.Update();
            graphDataUpdate();

            // Only an edit of the row 1 input cell is reported as a start change.
            if ((e.Col == 1) && (e.Row == 1))
            {
                PostMessage(m_parentHandle, 0x404, IntPtr.Zero, IntPtr.Zero);//先頭行の変更通知
            }

        }

        /// <summary>
        /// Returns the position of the matching display text in ComboListAjustment: 0 or 1 on a
        /// match, 2 when nothing matches.
        /// </summary>
        private UInt16 GetAdjustNo(String szAdjustTypeName)
        {
            // The names are fetched from resources on each call and compared with String.Equals,
            // which is case-sensitive and ordinal. The text must exactly match the current
            // language's string. Example: a match on the first entry breaks with 0, a match on the
            // second with 1, and no match runs the two-entry loop to the end and returns 2.
            UInt16 wAdjustNo = 0;

            foreach (var item in ComboListAjustment)
            {
                if (szAdjustTypeName.Equals(m_resourceController.GetString(item))) break;

                wAdjustNo++;
            }

            return wAdjustNo;
        }

        /// <summary>
        /// These units appear only in section-mode captions for columns 6 and 8. Set them before
        /// SetGridUnit so the first refresh includes them; if they were never set, the unit text
        /// inserted into the caption format is empty.
        /// </summary>
        public void SetVelUnit(string szUnitVelocity, string szUnitAccelerate)
        {
            m_szUintVelocity = szUnitVelocity;
            m_szUintAccelerate = szUnitAccelerate;
        }

        /// <summary>
        /// Changes the mode and units, then refreshes at once. The mode value decides which setup,
        /// caption and fill steps UpdateGrid runs. Any value other than 0, 1 or 2 makes UpdateGrid
        /// do nothing and leaves the grid as it was.
        /// </summary>
        public void SetGridUnit(Int16 sMethod, string szUnitIn, string szUnitOut)
        {
            m_setMethod = sMethod;
            m_szUintIn = szUnitIn;
            m_szUintOut = szUnitOut;

            UpdateGrid();
        }

        /// <summary>
        /// 現在の設定で、フレックスグリッドを更新する
        /// </summary>
        public void UpdateGrid()
        {
            // The order matters. The setup step sets Cols.Count and plain captions, the caption
            // step appends units to those captions, and the fill step writes cells into the rows
            // the setup step sized. Column widths are not set here; InitColInf sets them.
            switch (m_setMethod)
            {
                case 0:	// ラインモード
                    InitLineMode();
                    //見出し単位変更
                    SetGridHeaderUnitLine();
                    //データ設定
                    FlexGridDataSetLine();
                    break;

                case 1:	// セクションモード
                case 2:	// スプラインモード
                    InitSectionMode();
                    //見出し単位変更
                    SetGridHeaderUnit();
                    //データ設定
                    FlexGridDataSetCurve();
                    break;

                default:
                    break;
            }
        }

        //セクション・スプライン表示時の見出し単位を更新する
        private void SetGridHeaderUnit()
        {
            // Starts each time from the plain heading captions, not the grid's current ones.
            // Because of this, units are not appended twice when UpdateGrid runs after every edit.
            string szCaption1;
            string szCaption2;
            string szCaption3;
            if (m_setMethod == 1)
            {
                szCaption1 = m_headSection[1].Caption;
                szCaption2 = m_headSection[2].Caption;
                szCaption3 = m_headSection[3].Caption;
            }
            else
            {
                szCaption1 = m_headSpline[1].Caption;
                szCaption2 = m_headSpline[2].Caption;
                szCaption3 = m_headSpline[3].Caption;
            }

            string szHitoCaption1 = string.Empty;
            string szHitoCaption2 = string.Empty;

            //単位なし以外
            if (m_resourceController.GetString(GXW3StringID.DELETE_UNIT) != m_szUintIn)
            {
                //単位あり
                if ("" != m_szUintIn)
                {
                    // The unit is passed through the resource format string and the result is
                    // added to the end of the plain caption.
                    szHitoCaption1 = m_szUintIn;
                    szHitoCaption1 = string.Format(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_UNIT_FORMAT), szHitoCaption1);
                    szCaption1 = szCaption1 + szHitoCaption1;
                    m_flexGrid.Cols[1].Caption = szCaption1;
                }
                if ("" != m_szUintIn)
                {
                    // The output column also gets the input unit, because it holds cycle positions
                    // formatted like the input column.
                    szHitoCaption1 = m_szUintIn;
                    szHitoCaption1 = string.Format(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_UNIT_FORMAT), szHitoCaption1);
                    szCaption2 = szCaption2 + szHitoCaption1;
                    m_flexGrid.Cols[2].Caption = szCaption2;

                }

            }

            // Speed and acceleration captions are updated only in section mode, and only when the
            // output unit is not the "no unit" string.
            if (m_resourceController.GetString(GXW3StringID.DELETE_UNIT) != m_szUintOut)
            {
                //単位あり
                if ("" != m_szUintOut)
                {
                    // The stroke column gets the output unit. Output-unit captions change only
                    // when that unit is neither empty nor the "no unit" string.
                    szHitoCaption2 = m_szUintOut;
                    szHitoCaption2 = string.Format(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_UNIT_FORMAT), szHitoCaption2);
                    szCaption3 = szCaption3 + szHitoCaption2;
                    m_flexGrid.Cols[3].Caption = szCaption3;

                }

                //セクション時は速度・加速度の見出し単位も更新する
                if (m_setMethod == 1)
                {
                    // 見出しを更新
                    string szCaption5 = m_headSection[6].Caption;
                    // Heading indexes 6 and 8 match grid columns 6 and 8, speed and acceleration.
                    string szCaption7 = m_headSection[8].Caption;

                    string szHitoCaption5 = string.Empty;
                    string szHitoCaption7 = string.Empty;

                    //速度
                    szHitoCaption5 = m_szUintVelocity;
                    szHitoCaption5 = string.Format(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_UNIT_FORMAT), szHitoCaption5);
                    szCaption5 = szCaption5 + szHitoCaption5;
                    m_flexGrid.Cols[6].Caption = szCaption5;

                    //加速度
                    szHitoCaption7 = m_szUintAccelerate;
                    szHitoCaption7 = string.Format(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_UNIT_FORMAT), szHitoCaption7);
                    szCaption7 = szCaption7 + szHitoCaption7;
                    m_flexGrid.Cols[8].Caption = szCaption7;
                }
            }
        }


        /// <summary>
        /// Runs on every selection change. It restores the old highlight row's colour, rereads the
        /// data row count, and for a single-row selection posts the row highlight and column change
        /// to the parent. It then handles Enter: after a failed edit the selection goes back to the
        /// edited cell, except on the mode's last cell. After a good edit from column 3 or beyond,
        /// the selection wraps to column 2 of the next row.
        /// </summary>
        protected virtual void FlexGrid_AfterSelChange(object sender, RangeEventArgs e)
        {
            ReleaseHighlightColor();

            // The row count is reread from the accessor on each selection change, so edits made
            // elsewhere are reflected before the bound check.
            if (m_setMethod == 1 || m_setMethod == 2)    //セクションかスプライン
            {
                CamStroke[] stCamStrokeAry = new CamStroke[0];
                // GetGridData is called only for its returned count; the array is discarded.
                m_iRowCount = m_dataAccessor.GetGridData(ref stCamStrokeAry);
            }
            else if (m_setMethod == 0)
            {
                // Line mode counts positions instead of curves.
                m_iRowCount = m_dataAccessor.GetPositionAryCount();
            }
            // Notifications go out only for single-row selections; multi-row selections just
            // repaint.
            if (e.NewRange.TopRow == e.NewRange.BottomRow)
            {
                if (m_parentHandle != IntPtr.Zero)
                {
                    int iRow = 0;
                    // A selection below the data rows sends row 0, so the parent highlights
                    // nothing.
                    if (e.NewRange.TopRow <= m_iRowCount)
                    {
                        iRow = e.NewRange.TopRow;
                    }
                    // 行ハイライト要求
                    PostMessage(m_parentHandle, 0x403, (IntPtr)iRow, (IntPtr)1);
                    // Saved so that the next ReleaseHighlightColor or SetHighlightColor acts on
                    // this row; 0 means no row is highlighted.
                    m_iHighLightRow = iRow;

                    // Selecting column 0 does not notify; other columns notify only when the left
                    // column actually changed.
                    if (0 < e.NewRange.LeftCol)
                    {
                        if (e.NewRange.LeftCol != e.OldRange.LeftCol)
                        {
                            //選択列の変更を通知する
                            PostMessage(m_parentHandle, 0x412, (IntPtr)e.NewRange.LeftCol, (IntPtr)1);
                        }
                    }

                    //リターンキーで移動した場合
                    if (Keys.Return == m_keyType)
                    {
                        //エラー発生時は選択位置を戻す
                        if (m_bMsgBoxShown)
                        {
                            // Last cells per mode: line mode is row 65535, column 2; section mode
                            // is row 360, column 8; spline mode is row 360, column 3. On those
                            // cells there is nowhere further for Enter to move, so the selection
                            // is left where it is.
                            bool bSet = false;
                            // 最終行・最終列の場合は戻さない
                            if (m_setMethod == 0 && CAM_GRID_LINE_MAX_ROWS == m_iCurrRow && CAM_GRID_POS_COL_OUTPUT == m_iCurrCol)
                            {
                                bSet = true;
                            }
                            else if (m_setMethod == 1 && CAM_GRID_CURVE_MAX_ROWS == m_iCurrRow && CAM_GRID_COL_CURVE == m_iCurrCol)
                            {
                                bSet = true;
                            }
                            else if (m_setMethod == 2 && CAM_GRID_CURVE_MAX_ROWS == m_iCurrRow && CAM_GRID_COL_STROKE == m_iCurrCol)
                            {
                                bSet = true;
                            }
                            if (!bSet)
                                m_flexGrid.Select(m_iCurrRow, m_iCurrCol);
                            // Cleared so that a later Enter without a failed edit is not sent
                            // back.
                            m_bMsgBoxShown = false;
                        }
                        else
                        {
                            // 折り返し処理
                            if (CAM_GRID_COL_STROKE <= e.OldRange.LeftCol)
                            {
                                // 次の行へ移動
                                if (CAM_GRID_CURVE_MAX_ROWS > e.OldRange.TopRow)
                                {
                                    // Example: Enter on row 5, column 3 moves to row 6, column 2.
                                    m_flexGrid.Select(e.OldRange.TopRow + 1, CAM_GRID_POS_COL_OUTPUT);
                                }
                                else
                                {
                                    // On row 360 the selection goes to the last edited cell
                                    // instead of a row past the curve limit.
                                    m_flexGrid.Select(m_iCurrRow, m_iCurrCol);
                                }
                            }
                        }
                        // Keys.Modifiers is used as the "no key pending" value, so the Enter
                        // handling runs once per Enter press.
                        m_keyType = Keys.Modifiers;
                    }
                }
                // Repaint for single-row selections; with no parent handle this is the only step
                // taken inside this branch.
                this.Refresh();
            }
        }

        /// <summary>
        /// Decides for each cell whether the editor may open, by setting e.Cancel. Line mode and
        /// the curve modes follow separate rules, and the section adjustment and value columns also
        /// depend on the curve stored for the row.
        /// </summary>
        protected virtual void FlexGrid_BeforeEdit(object sender, RowColEventArgs e)
        {
            e.Cancel = false;
            if (m_setMethod == 0)
            {
                // In line mode only existing data rows can be edited, plus the input cell of the
                // one append row right after the data.
                if (e.Row > m_iRowCount)
                {
                    // データの無い行は入力を許可しない
                    e.Cancel = true;
                    // 追加行の入力値は1周期内に収まる場合のみ入力を許可する
                    if (e.Col == (int)LabelIndexListLine.CAM_GRID_INPUT_VAL_IDX)
                    {
                        // The append row is allowed only if the last input plus its smallest step
                        // still fits in one cycle. Example: cycle 360, last input 359.9 with step
                        // 0.1 gives 360, so input is allowed; with a last input of 360 it is not.
                        if (e.Row == m_iRowCount + 1)
                        {
                            double d1Cycle = 0;
                            UInt16 wDecLen = 0;
                            string szUnit = string.Empty;
                            // The cycle length is the upper bound that the append row's input must
                            // fit within.
                            m_dataAccessor.Get1CycleValue(ref d1Cycle, ref wDecLen, ref szUnit);
                            // This value is overwritten below whenever the last input parses, so
                            // it only stays when parsing fails, and then editing stays cancelled.
                            double dLimit = GetLimitValue(wDecLen);
                            double dInput = 0;
                            if (double.TryParse(m_flexGrid[m_iRowCount, (int)LabelIndexListLine.CAM_GRID_INPUT_VAL_IDX].ToString(), out dInput))
                            {
                                dLimit = profileDataMngNumString.GetLimitValue(dInput, false);
                                if ((dInput + dLimit) <= d1Cycle)
                                {
                                    e.Cancel = false;
                                }
                            }
                        }
                    }
                }
                return;
            }
            // A curve is read only for columns 5 to 8, whose editability depends on stored
            // function and adjustment numbers.
            stCamCurve stCurve = null;

            switch (e.Col)
            {
                // In section and spline modes the input column holds the start angle, so only row
                // 1 is editable; the other rows' inputs follow from the previous row's output.
                case 1:	// 入力値（先頭行のみ編集可）
                    if (e.Row != 1)
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;

                case CAM_GRID_POS_COL_OUTPUT:	// 出力値
                case CAM_GRID_COL_STROKE:	// ストローク値
                case 4:	// カムファンクション
                    // Output, stroke and function can be edited on any data row; rows past
                    // m_iRowCount are refused.
                    if (e.Row > m_iRowCount)
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;

                // Adjustment methods can be edited only on function 12 rows, the same rule
                // SetAdjustCol uses to colour these cells.
                case 5:	// 速度調整方法
                case 7:	// 加速度調整方法
                    if (e.Row > m_iRowCount)
                    {
                        e.Cancel = true;
                        return;
                    }
                    stCurve = new stCamCurve();
                    m_dataAccessor.GetCurveData(e.Row, ref stCurve);
                    if (12 != stCurve.wFuncNo)
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;

                // Speed is editable only when its adjustment is 1, the value-entry choice in
                // ComboListAjustment.
                case 6:	// 速度
                    if (e.Row > m_iRowCount)
                    {
                        e.Cancel = true;
                        return;
                    }
                    stCurve = new stCamCurve();
                    m_dataAccessor.GetCurveData(e.Row, ref stCurve);
                    if (1 != stCurve.wVelAdjNo)
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;

                // Acceleration is editable only when its adjustment is 1.
                case 8:	// 加速度
                    if (e.Row > m_iRowCount)
                    {
                        e.Cancel = true;
                        return;
                    }
                    stCurve = new stCamCurve();
                    m_dataAccessor.GetCurveData(e.Row, ref stCurve);
                    if (1 != stCurve.wAccAdjNo)
                    {
                        e.Cancel = true;
                        return;
                    }
                    break;

                // Any other column, including column 0, keeps Cancel false here; column 0 typing
                // is blocked in KeyPressEdit.
                default:
                    return;
            }
        }

        /// <summary>
        /// Selecting the row raises AfterSelChange, which restores the old row's colour and tells
        /// the parent about the new row.
        /// </summary>
        public void SetHighlightRow(int iRow)
        {
            if (iRow != m_iHighLightRow)
            {
                ReleaseHighlightColor();
            }

            m_iHighLightRow = iRow;
            // The range runs from column 0 to Cols.Count - 1, so the whole row is selected
            // whatever the mode's column count.
            CellRange cr = m_flexGrid.GetCellRange(iRow, 0, iRow, m_flexGrid.Cols.Count - 1);
            m_flexGrid.Select(cr);
        }

        public void SetHighlightColor()
        {
            // A read-only grid keeps its gray style, so highlighting is skipped.
            if (!m_flexGrid.AllowEditing)
            {
                return;
            }

            // Row 0 is the header and is never coloured, so 0 also serves as "no highlight".
            if (m_iHighLightRow > 0)
            {
                m_flexGrid.Rows[m_iHighLightRow].StyleNew.BackColor = m_clrHiglightColor;
            }
        }

        /// <summary>
        /// Restores the row colour used by the even/odd scheme: blue on even rows, white on odd.
        /// Row 0, the header, is never touched.
        /// </summary>
        public void ReleaseHighlightColor()
        {
            if (!m_flexGrid.AllowEditing)
            {
                return;
            }

            if (m_iHighLightRow > 0)
            {
                //色変更 :背景色
                m_flexGrid.Rows[m_iHighLightRow].StyleNew.BackColor = (m_iHighLightRow % 2 == 0) ? m_clrEvenRow : Color.White;
            }
        }

        /// <summary>
        /// Checks one edited cell in spline mode. Columns 1 and 2 are passed to CamAngle, and its
        /// result code becomes a message through ShowAngleMessageBox. Column 3 is parsed, checked
        /// for digit count and range, and written here. bMsgBoxShown comes back true whenever a box
        /// was shown, including the round-down notice.
        /// </summary>
        private void CheckInputSpline(int iRow, int iCol, String szValue, out bool bMsgBoxShown)
        {
            bMsgBoxShown = false;
            // A row outside 1 to Rows.Count returns with no message and no write.
            if (iRow < 1 || iRow > m_flexGrid.Rows.Count) return;

            //入力値
            if (1 == iCol)
            {
                //先頭行
                if (1 == iRow)
                {
                    // Only row 1's input is handled; BeforeEdit already refuses the input column
                    // on other rows.
                    CamAngleRet camAngleRet = m_CamAngle.SetInterzoneNoAngle(szValue);
                    bMsgBoxShown = ShowAngleMessageBox(camAngleRet);
                }
                return;
            }

            //出力値
            if (2 == iCol)
            {
                CamAngleRet camAngleRet = m_CamAngle.SetCurveEndPointColValue(iRow, szValue);
                bMsgBoxShown = ShowAngleMessageBox(camAngleRet);
            }
            else if (3 == iCol)
            {
                double dNum = 0;
                double d1Cycle = 0;
                UInt16 wDecLen1Cycle = 0, wDecLenStroke = 0;
                String szUnit = string.Empty;

                m_dataAccessor.Get1CycleValue(ref d1Cycle, ref wDecLen1Cycle, ref szUnit);

                stCamStroke stStroke = new stCamStroke();
                // In spline mode, stroke data is fetched by grid row number.
                m_dataAccessor.GetStrokeData(iRow, ref stStroke);

                //小数点以下の桁数チェック
                int iNum = 0;
                int iInteger = 0;
                double dMaxStroke = 0;
                String szUnitStrokeVal = string.Empty;
                m_dataAccessor.GetStrokeValue(ref dMaxStroke, ref wDecLenStroke, ref szUnitStrokeVal, false);

                // Only the sum of the two counts is used below, so their order in this call does
                // not change the 15-digit check.
                profileDataMngNumString.GetNumberLength(szValue, ref iNum, ref iInteger, false);

                // The NaN test rejects text that parses to NaN, because TryParse alone accepts it.
                if (false == double.TryParse(szValue, out dNum) || double.IsNaN(dNum))
                {
                    ProfileDataMngMessageBox.ShowInputDefaultErrorMsg();
                    //フォーカス確保
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }
                //整数部と小数点以下の桁数
                if (15 < iInteger + iNum)
                {
                    // Example: 1234567890.12345 has 10 + 5 = 15 digits and passes; adding one more
                    // decimal makes 16 and is refused.
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }


                //ストローク量を範囲チェック
                double dRangMinPlus = -dMaxStroke;
                double dRangMaxPlus = dMaxStroke;

                if (dNum < dRangMinPlus || dNum > dRangMaxPlus)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(dRangMinPlus, dRangMaxPlus, 1e-15, 1e-15, -1);
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }
                //ストローク量変更
                stStroke.dStroke = dNum;
                // Only the stroke field changes; the other fields keep what GetStrokeData
                // returned.
                m_dataAccessor.SetStrokeData(iRow, ref stStroke, true, false);
            }
        }

        /// <summary>
        /// Checks one edited cell in section mode. Column 1 (row 1) and column 2 go to CamAngle and
        /// return. Column 4 changes the function and may rewrite this curve and the previous one.
        /// Columns 3, 5, 6, 7 and 8 each replace one value, keep the stored values for the rest,
        /// and end in a single SetCurveData.
        /// </summary>
        private void CheckInputSection(int iRow, int iCol, String szValue, out bool bMsgBoxShown)
        {
            bMsgBoxShown = false;
            if (iRow < 1 || iRow > m_flexGrid.Rows.Count) return;

            UInt16 wFuncNo = 0;
            double dStroke = 0;
            double dVelocity = 0;
            double dAccelerate = 0;
            double dRangMin = 0, dRangMax = 0;
            double d1Cycle = 0;
            UInt16 wDecLen1Cycle = 0, wDecLenStroke = 0;
            String szUnit = string.Empty;

            m_dataAccessor.Get1CycleValue(ref d1Cycle, ref wDecLen1Cycle, ref szUnit);

            UInt16 wVelAdjNo = 0;
            UInt16 wAccAdjNo = 0;

            // The current curve is read first so that every field not edited here is written back
            // with its stored value by the single SetCurveData at the end.
            stCamCurve stCurve = new stCamCurve();
            m_dataAccessor.GetCurveData(iRow, ref stCurve);

            //入力値（先頭行）
            if (1 == iCol && 1 == iRow)
            {
                CamAngleRet camAngleRet = m_CamAngle.SetInterzoneNoAngle(szValue);
                bMsgBoxShown = ShowAngleMessageBox(camAngleRet);
                return;
            }
            //出力値
            if (2 == iCol)
            {
                CamAngleRet camAngleRet = m_CamAngle.SetCurveEndPointColValue(iRow, szValue);
                bMsgBoxShown = ShowAngleMessageBox(camAngleRet);
                return;
            }
            if (3 == iCol)
            {
                //小数点以下の桁数チェック
                String szInput = ((m_flexGrid[iRow, iCol]) == null ? "" : m_flexGrid[iRow, iCol].ToString());

                int iNum = 0, iInteger = 0;
                double dMaxStroke = 0;
                String szUnitStrokeVal = string.Empty;

                //範囲最大値を取得
                m_dataAccessor.GetStrokeValue(ref dMaxStroke, ref wDecLenStroke, ref szUnitStrokeVal, false);
                // The digit count comes from the cell text. At AfterEdit the cell already holds
                // the edited text, so it is the same string as szValue.
                profileDataMngNumString.GetNumberLength(szInput, ref iNum, ref iInteger, false);

                if (false == Double.TryParse(szValue, out dStroke) || double.IsNaN(dStroke))
                {
                    ProfileDataMngMessageBox.ShowInputDefaultErrorMsg();
                    //フォーカス確保
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }
                //整数部と小数点以下の桁数
                if (15 < iInteger + iNum)
                {
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }

                //ストローク量を範囲チェック
                dRangMin = -dMaxStroke;
                // The stroke must lie within plus or minus the maximum stroke. Example: a maximum
                // of 50 allows -50 to 50.
                dRangMax = dMaxStroke;

                if (dStroke < dRangMin || dStroke > dRangMax)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(dRangMin, dRangMax, 1e-15, 1e-15, -1);
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }
            }
            else
            {
                // Any column other than 3 keeps the stored stroke for the final write.
                dStroke = stCurve.dStroke;
            }

            //カムファンクション
            if (4 == iCol)
            {
                // The function name chosen in the combo is turned back into its number.
                wFuncNo = m_CamFunInfo.GetCurveFuncNo(szValue);
                stCamCurve stCurveNow = new stCamCurve();
                m_dataAccessor.GetCurveData(iRow, ref stCurveNow);

                // Numbers above 14 are returned from GetCurveFuncNo for names it does not
                // recognise, so the edit is dropped.
                if (14 < wFuncNo) return;

                //前回設定した番号と異なる場合のみ更新する
                if (stCurveNow.wFuncNo != wFuncNo)
                {
                    // SetFuncNo runs first, and the curve is then read again, so the follow-up
                    // changes start from the accessor's values after the function change.
                    m_dataAccessor.SetFuncNo(iRow, wFuncNo);

                    //ファンクション番号の設定後のデータを取得
                    stCamCurve stCamCurve_bak = new stCamCurve();
                    m_dataAccessor.GetCurveData(iRow, ref stCamCurve_bak);

                    // Choosing function 12 makes speed adjustment 0 and acceleration adjustment 1.
                    // If this is row 1 or the previous row is also function 12, the previous row's
                    // speed and acceleration are zeroed unless entered by value.
                    if (12 == wFuncNo)
                    {
                        stCamCurve_bak.wVelAdjNo = 0;
                        stCamCurve_bak.wAccAdjNo = 1;

                        // Function 12 also gets curve range index 1 set to 0, the same as the
                        // function 12 path in CamSectionPaste.
                        stCamCurve_bak.dCurveRange[1] = 0d;

                        //ファンクション番号を格納
                        stCamCurve_bak.wFuncNo = wFuncNo;

                        m_dataAccessor.SetCurveData(iRow, ref stCamCurve_bak, true, false);

                        // 前の行の速度・加速度を更新する
                        stCamCurve stCamCurve_Before = new stCamCurve();
                        // The previous curve is iRow - 1; for row 1 this is index 0, which
                        // CamSectionPaste treats as the start entry.
                        m_dataAccessor.GetCurveData(iRow - 1, ref stCamCurve_Before);
                        if ((1 == iRow) || (12 == stCamCurve_Before.wFuncNo))
                        {
                            if (1 != stCamCurve_Before.wVelAdjNo)
                            {
                                stCamCurve_Before.dVelocity = 0;
                            }
                            if (1 != stCamCurve_Before.wAccAdjNo)
                            {
                                stCamCurve_Before.dAccelerate = 0;
                            }
                            m_dataAccessor.SetCurveData(iRow - 1, ref stCamCurve_Before, true, false);
                            // Returns before the final write, which would otherwise overwrite the
                            // curve just stored with the copy read at the top.
                            return;
                        }
                    }
                    else
                    {
                        //調整不要にする
                        stCamCurve_bak.wVelAdjNo = 2;
                        stCamCurve_bak.wAccAdjNo = 2;

                        //ファンクション番号を格納
                        stCamCurve_bak.wFuncNo = wFuncNo;
                        // Any other function resets both adjustments to 2, so columns 5 to 8
                        // become locked on the next refresh.
                        m_dataAccessor.SetCurveData(iRow, ref stCamCurve_bak, true, false);
                    }
                }
                // Every function-column edit returns here, so the shared write at the end is never
                // reached for column 4.
                return;
            }
            //速度調整方法
            if (5 == iCol)
            {
                // With adjustment 2 the method cannot be chosen, so a typed value is dropped.
                if (2 == stCurve.wVelAdjNo)
                {
                    //調整不要の場合は何もしない
                    return;
                }

                // GetAdjustNo returns 2 when the text matches neither list entry, so unknown text
                // is dropped.
                UInt16 wNoAdjNoLocal = GetAdjustNo(szValue);
                if (2 == wNoAdjNoLocal)
                {
                    return;
                }
                // 0 or 1, the position of the matched name in ComboListAjustment.
                wVelAdjNo = wNoAdjNoLocal;
            }
            else
            {
                // Other columns keep the stored speed adjustment for the final write.
                wVelAdjNo = stCurve.wVelAdjNo;
            }

            //速度入力
            if (6 == iCol)
            {
                //速度調整が値入力以外の場合はスルー
                if (1 != stCurve.wVelAdjNo)
                {
                    return;
                }

                //入力範囲の上限値を取得する
                double temp1 = 0;
                // The speed limit comes from a resource string; if it does not parse, temp1 stays
                // 0 and only 0 is accepted.
                double.TryParse(m_resourceController.GetString(GXW3StringID.DELETE_UNIT_Val2), out temp1);

                if (false == Double.TryParse(szValue, out dVelocity) || double.IsNaN(dVelocity))
                {
                    ProfileDataMngMessageBox.ShowInputDefaultErrorMsg();
                    //フォーカス確保
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }

                // The range is symmetric around zero. Example: a limit of 1000 accepts -1000 to
                // 1000.
                dRangMin = -temp1;
                dRangMax = temp1;

                if (dVelocity < dRangMin || dVelocity > dRangMax)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(dRangMin, dRangMax, 1e-15, 1e-15, -1);
                    //フォーカス確保
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }
            }
            else
            {
                // Other columns keep the stored speed.
                dVelocity = stCurve.dVelocity;
            }


            //加速度調整方法
            if (7 == iCol)
            {
                //調整不要の場合は何もしない
                if (2 == stCurve.wAccAdjNo)
                {
                    return;
                }

                // Same name lookup as for the speed method; unknown text returns 2 and is dropped.
                UInt16 wNoAdjNoLocal = GetAdjustNo(szValue);
                if (2 == wNoAdjNoLocal)
                {
                    return;
                }
                wAccAdjNo = wNoAdjNoLocal;
            }
            else
            {
                // Other columns keep the stored acceleration adjustment.
                wAccAdjNo = stCurve.wAccAdjNo;
            }


            //加速度入力
            if (8 == iCol)
            {
                //加速度調整が値入力以外の場合はスルー
                if (1 != stCurve.wAccAdjNo)
                {
                    return;
                }

                //入力範囲の上限値を取得する
                double temp1 = 0;
                // The acceleration limit comes from a resource string; if it does not parse, only
                // 0 is accepted.
                double.TryParse(m_resourceController.GetString(GXW3StringID.DELETE_UNIT_Val3), out temp1);

                if (false == Double.TryParse(szValue, out dAccelerate) || double.IsNaN(dAccelerate))
                {
                    ProfileDataMngMessageBox.ShowInputDefaultErrorMsg();
                    //フォーカス確保
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }

                dRangMin = -temp1;
                dRangMax = temp1;

                if (dAccelerate < dRangMin || dAccelerate > dRangMax)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(dRangMin, dRangMax, 1e-15, 1e-15, -1);
                    //フォーカス確保
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }
            }
            else
            {
                // Other columns keep the stored acceleration.
                dAccelerate = stCurve.dAccelerate;
            }

            stCurve.dStroke = dStroke;
            stCurve.dVelocity = dVelocity;
            stCurve.dAccelerate = dAccelerate;
            stCurve.wVelAdjNo = wVelAdjNo;
            stCurve.wAccAdjNo = wAccAdjNo;
            // Each local was filled either from the edit or from the stored curve, so only the
            // edited field differs from what was read at the start.
            m_dataAccessor.SetCurveData(iRow, ref stCurve, true, false);
        }

        /// <summary>
        /// ライン表示時用
        /// 見出しの単位を更新
        /// </summary>
        private void SetGridHeaderUnitLine()
        {
            // Same unit rules as SetGridHeaderUnit, for the two line columns: column 1 gets the
            // input unit and column 2 the output unit. The plain captions come from m_headLine
            // each time, so repeated refreshes do not stack units.
            string szCaption1;
            string szCaption2;

            szCaption1 = m_headLine[1].Caption;
            szCaption2 = m_headLine[2].Caption;

            string szHitoCaption1 = "";
            string szHitoCaption2 = "";

            //単位なし以外
            if (m_resourceController.GetString(GXW3StringID.DELETE_UNIT) != m_szUintIn)
            {
                //単位あり
                if ("" != m_szUintIn)
                {
                    szHitoCaption1 = m_szUintIn;
                    szHitoCaption1 = string.Format(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_UNIT_FORMAT), szHitoCaption1);
                    szCaption1 = szCaption1 + szHitoCaption1;
                    m_flexGrid.Cols[1].Caption = szCaption1;
                }
            }

            //単位なし以外
            if (m_resourceController.GetString(GXW3StringID.DELETE_UNIT) != m_szUintOut)
            {
                //単位あり
                if ("" != m_szUintOut)
                {
                    szHitoCaption2 = m_szUintOut;
                    szHitoCaption2 = string.Format(m_resourceController.GetString(GXW3StringID.STRID_PROFILE_UNIT_FORMAT), szHitoCaption2);
                    szCaption2 = szCaption2 + szHitoCaption2;
                    m_flexGrid.Cols[2].Caption = szCaption2;
                }
            }
        }

        /// <summary>
        /// ライン表示時用
        /// データをFlexGridにセットする
        /// </summary>
        private void FlexGridDataSetLine()
        {

            #region 変数宣言

            // Writes row numbers and formatted input and output values for line mode. Position
            // index i goes to grid row i + 1. The input uses the cycle decimal count and the
            // output uses the stroke decimal count, each widened to the value's own decimals when
            // it has more.
            String szInput = "";
            String szOutput = "";

            double dNum = 0.0;
            double dStroke = 0.0;
            String szUnitInput = string.Empty;
            String szUnitOutput = string.Empty;

            // By default all 65535 rows are rewritten on each refresh.
            int iDispLine = CAM_GRID_LINE_MAX_ROWS;

            ProfileInOutUnit Unit = new ProfileInOutUnit();
            UInt16 wN1cycleDecLen = 0;
            UInt16 wStrokeDecLen = 0;

            //サイクル・ストローク量の単位と小数点以下桁数を取得する
            UInt16 wUnitInput = m_dataAccessor.Get1CycleValue(ref dNum, ref wN1cycleDecLen, ref szUnitInput);
            UInt16 wUnitOutput = m_dataAccessor.GetStrokeValue(ref dStroke, ref wStrokeDecLen, ref szUnitOutput, false);

            Unit.szUnitIn = szUnitInput;
            Unit.wUnitIn = wUnitInput;
            Unit.d1Cycle = dNum;
            Unit.w1CycleDecLen = wN1cycleDecLen;
            Unit.szUnitOut = szUnitOutput;
            Unit.wUnitOut = wUnitOutput;
            Unit.dStroke = dStroke;
            Unit.wStrokeDecLen = wStrokeDecLen;

            #endregion

            // データ数を取得します
            m_iRowCount = m_dataAccessor.GetPositionAryCount();
            //チラつき防止のため、再描画を無効化
            m_flexGrid.Redraw = false;

            // データ設定
            stCamStroke stStroke = new stCamStroke();

            // In line mode the output column uses the stroke format, unlike the curve modes, where
            // the output column holds positions in the cycle format.
            string sz1CycleFormat = Unit.Get1CycleFormat();
            string szStrokeFormat = Unit.GetStrokeFormat();

            // Printing shrinks the grid to the data rows only, so blank rows are not printed.
            if (m_bIsPrint)
            {
                // 印刷用はデータ行数のみとする
                m_flexGrid.Rows.Count = (m_iRowCount + 1);
                // Print mode writes only the data rows; the row count set just before includes one
                // extra row for the header.
                iDispLine = m_iRowCount;
            }

            // Every row up to iDispLine is written, so rows past the data are cleared to blank.
            // This also blanks rows left over from longer data.
            for (int i = 0; i < iDispLine; i++)
            {
                m_flexGrid[i + 1, 0] = (i + 1);

                if (i >= m_iRowCount)
                {
                    // データの無い行は空欄
                    m_flexGrid[i + 1, 1] = "";
                    m_flexGrid[i + 1, 2] = "";
                }
                else
                {
                    // GetPositionData takes a zero-based index, so grid row i + 1 holds position
                    // i.
                    m_dataAccessor.GetPositionData(i, ref stStroke);

                    int iNum = 0, iInteger = 0;

                    profileDataMngNumString.GetNumberLength(stStroke.dAngle, ref iInteger, ref iNum);
                    // Example: with a setting of 2, an angle of 12.345 is shown as 12.345, and
                    // 12.3 is shown with two decimals.
                    szInput = string.Format((iNum > wN1cycleDecLen) ? Unit.GetFromat((ushort)iNum) : sz1CycleFormat, stStroke.dAngle);

                    profileDataMngNumString.GetNumberLength(stStroke.dStroke, ref iInteger, ref iNum);
                    szOutput = string.Format((iNum > wStrokeDecLen) ? Unit.GetFromat((ushort)iNum) : szStrokeFormat, stStroke.dStroke);

                    m_flexGrid[i + 1, 1] = szInput;
                    m_flexGrid[i + 1, 2] = szOutput;
                }
            }
            //チラつき防止のため、再描画有効化
            m_flexGrid.Redraw = true;
        }

        /// <summary>
        /// ライン表示での入力値判定
        /// </summary>
        private void CheckInputLine(int iRow, int iCol, String szValue, out bool bMsgBoxShown)
        {
            // Checks one line-mode edit. Column 1 goes to CamAngle.SetLineInputColValue. Column 2
            // is parsed, checked for digit count and for the range of plus or minus the stroke
            // amount, then written at position iRow - 1.
            bMsgBoxShown = false;

            // A row outside 1 to Rows.Count returns with no message.
            if (iRow < 1 || iRow > m_flexGrid.Rows.Count) return;

            //入力値
            if (1 == iCol)
            {
                // Any row's input can be sent; the append row right after the data reaches here
                // only when BeforeEdit allowed it.
                CamAngleRet result = m_CamAngle.SetLineInputColValue(iRow, szValue);
                bMsgBoxShown = ShowAngleMessageBox(result);
            }
            //出力値
            else if (2 == iCol)
            {
                String szUnit = string.Empty;
                String szUnitStrokeVal = string.Empty;
                double d1Cycle = 0;
                double dStroke = 0;
                UInt16 wDecLen1Cycle = 0, wDecLenStroke = 0;

                // Only the stroke amount from these calls is used below, as the bound for the
                // output value.
                m_dataAccessor.Get1CycleValue(ref d1Cycle, ref wDecLen1Cycle, ref szUnit);
                m_dataAccessor.GetStrokeValue(ref dStroke, ref wDecLenStroke, ref szUnitStrokeVal, false);
                // The count returned here is not used.
                m_dataAccessor.GetPositionAryCount();

                stCamStroke stStroke = new stCamStroke();
                // Line rows are zero-based in the accessor, so grid row r is position r - 1.
                m_dataAccessor.GetStrokeData(iRow - 1, ref stStroke);

                double dNum = 0;

                //小数点以下の桁数チェック
                int iNum = 0, iInteger = 0;
                profileDataMngNumString.GetNumberLength(szValue, ref iNum, ref iInteger, false);

                if (false == Double.TryParse(szValue, out dNum) || double.IsNaN(dNum))
                {
                    ProfileDataMngMessageBox.ShowInputDefaultErrorMsg();
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }

                //整数部と小数点以下の桁数
                if (15 < iInteger + iNum)
                {
                    ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }

                // The output must stay within plus or minus the stroke. Example: a stroke of 50
                // rejects 50.1 and -50.1.
                if (dStroke < dNum || -dStroke > dNum)
                {
                    ProfileDataMngMessageBox.ShowRangErrorMsg(-dStroke, dStroke, 1e-15, 1e-15, -1);
                    m_flexGrid.Focus();
                    bMsgBoxShown = true;
                    return;
                }
                stStroke.dStroke = dNum;
                // Only the output changes; the angle keeps the value GetStrokeData returned.
                m_dataAccessor.SetStrokeData(iRow - 1, ref stStroke, true, false);
            }
        }

        /// <summary>
        /// 曲線の小数点以下の桁数のうち最大のものを取得
        /// </summary>
        /// <returns>曲線の小数点以下の桁数のうち最大のもの</returns>
        public int GetCurveMax1CycleDecLen(int iDecm)
        {
            // Starts from the given decimal count and raises it only when truncating a row would
            // make it no greater than the previous row. A caller can use the result to pick a
            // decimal count that keeps the outputs strictly rising.
            int iRet = iDecm;

            int iLen = 0;
            double dStrokePos = 0.0, dPrevStrokePos = 0.0;

            string szText = string.Empty;

            // The output column is scanned from row 1 until the first blank cell. When truncating
            // to iDecm decimals makes a value no greater than the previous one, that value's own
            // decimal count is taken if it is larger. Example: iDecm 1 with 10.05 then 10.07 gives
            // 10.0 and 10.0, so 2 is returned.
            for (int i = 1; i <= CAM_GRID_CURVE_MAX_ROWS; i++)
            {
                szText = m_flexGrid[i, CAM_GRID_POS_COL_OUTPUT].ToString();

                //空欄以降は対象外
                if (string.Empty == szText)
                {
                    break;
                }

                // Text that does not parse is skipped and does not change the value compared
                // against.
                if (true == double.TryParse(szText, out dStrokePos))
                {

                    //切り捨てを行う
                    double dStroke = profileDataMngDouble.RoundDown(dStrokePos, iDecm);
                    //前の行以下になる場合は桁数を確認する
                    if (i > 1 && (dStroke) <= dPrevStrokePos)
                    {
                        profileDataMngNumString.GetNumberLength(szText, ref iLen, true);

                        if (iLen > iRet)
                        {
                            iRet = iLen;

                            // When a longer decimal count is found, the untruncated value becomes
                            // the next row's comparison value; otherwise the truncated one does.
                            dPrevStrokePos = dStrokePos;
                        }
                        else
                        {
                            dPrevStrokePos = dStroke;
                        }
                    }
                    else
                    {
                        dStroke = profileDataMngDouble.RoundDown(dStrokePos, iDecm);

                        dPrevStrokePos = dStroke;
                    }
                }
            }
            // If no row needs more decimals, iDecm itself is returned.
            return iRet;
        }

        /// <summary>
        /// line表示時用　の小数点以下の桁数のうち最大のものを取得
        /// </summary>
        /// <returns>小数点以下の桁数のうち最大のもの</returns>
        public int GetLineMax1CycleDecLen(int iDecm)
        {
            int iRet = iDecm;

            int iLen = 0;
            String szText = string.Empty;
            double dNum1Cycle = 0, dPrevNum1Cycle = 0;

            // Same scan over the line input column, up to 65535 rows.
            for (int i = 1; i <= CAM_GRID_LINE_MAX_ROWS; i++)
            {
                // Column 1 holds the inputs in line mode.
                szText = m_flexGrid[i, 1].ToString();

                //空欄以降は対象外
                if (string.Empty == szText)
                {
                    break;
                }

                if (true == double.TryParse(szText, out dNum1Cycle))
                {

                    //切り捨てを行う
                    double dNum1cycle = profileDataMngDouble.RoundDown(dNum1Cycle, iDecm);
                    //前の行以下になる場合は桁数を確認する
                    if (i > 1 && (dNum1cycle) <= dPrevNum1Cycle)
                    {
                        profileDataMngNumString.GetNumberLength(szText, ref iLen, true);

                        if (iLen > iRet)
                        {
                            iRet = iLen;

                            dPrevNum1Cycle = dNum1Cycle;
                        }
                        else
                        {
                            dPrevNum1Cycle = dNum1cycle;
                        }
                    }
                    else
                    {
                        dNum1cycle = profileDataMngDouble.RoundDown(dNum1Cycle, iDecm);

                        dPrevNum1Cycle = dNum1cycle;
                    }
                }
            }
            return iRet;
        }

        //小数点以下桁数から最小単位の値を取得
        private double GetLimitValue(UInt16 wDecLen)
        {
            // Builds ten to the power of minus wDecLen by parsing scientific notation. Example: 3
            // gives "1E-3", which is 0.001; 0 skips the parse and gives 1.
            double dRet = 1;
            if (0 < wDecLen)
            {
                string szCreate = string.Format("1E-{0}", wDecLen);
                dRet = double.Parse(szCreate);
            }
            return dRet;
        }

        /// <summary>
        /// WndProc calls this for message 0x408.
        /// </summary>
        public virtual void Copy()
        {
            if (!m_flexGrid.Focused)
            {    // グリッドにフォーカスが当たっている場合のみ操作が可能
                return;
            }

            CellCopy();
        }

        private void CellCopy()
        {
            // The selection is copied as it is in the section and line modes; only spline mode
            // narrows it below.
            CellRange range = m_flexGrid.Selection;

            // In spline mode copying stops at the stroke column, so the hidden function column is
            // never placed on the clipboard.
            if (2 == m_setMethod)
            {
                if (CAM_GRID_COL_STROKE < range.c2)
                {
                    range.c2 = CAM_GRID_COL_STROKE;
                }
            }
            // The text uses tabs between cells and CRLF after each row, the layout
            // StringToRangeData splits again when pasting.
            Clipboard.SetText(this.RangeToString(range));
        }

        private string RangeToString(CellRange cellRange)
        {
            // Example: cells (1,1)=10, (1,2)=5, (2,1)=20, (2,2)=6 give "10\t5\r\n20\t6\r\n".
            StringBuilder sb = new StringBuilder();

            string szText;
            // Rows are joined with tabs between cells, and every row ends with CRLF, including the
            // last one; null cells become empty strings.
            for (int i = cellRange.r1; i <= cellRange.r2; ++i)
            {
                for (int j = cellRange.c1; j <= cellRange.c2; ++j)
                {
                    szText = (m_flexGrid[i, j] == null) ? "" : m_flexGrid[i, j].ToString();
                    if (j != cellRange.c2)
                    {
                        sb.Append(szText + "\t");
                    }
                    else
                    {
                        sb.Append(szText);
                    }
                }
                sb.Append("\r\n");
            }
            return sb.ToString();
        }

        /// <summary>
        /// Pastes clipboard text into line-mode cells. The block is padded and trimmed, and the
        /// target range is derived from the selection and clamped. Each row is checked against its
        /// neighbours in a snapshot of the positions, and each accepted row is written with
        /// SetStrokeData. Messages, the start-change post and the refresh follow the loop.
        /// </summary>
        public void CamLinePaste()
        {
            #region 変数宣言
            //エラーが発生したかどうか
            bool bErrFlg = false;
            //先頭行が変更されたかどうか
            bool bResultRow = false;

            int iCopyDataRow = 0, iCopyDataCol = 0;
            String szCopyData;

            //丸め・切り捨てを行ったかどうか
            bool bRoundDown = false;
            bool bRoundDownInfo = false;
            bool bTmpRoundDown = false;

            int iLastRow = 0;
            double dEndAngle = 0;
            double dReplaceAngle = 0;
            double dInputNum = 0;
            #endregion

            // Clipboard pastes work only while the grid has focus; a blank clipboard does nothing.
            if (!m_flexGrid.Focused)
            {       // グリッドにフォーカスが当たっている場合のみ操作が可能
                return;
            }
            CellRange range = m_flexGrid.Selection;

            if (Clipboard.GetText() == string.Empty)
            {
                return;
            }

            // Each clipboard line becomes a list of tab-separated cells.
            List<List<string>> EditData = StringToRangeData(Clipboard.GetText());

            //各行の列数を最大列数に揃える
            int iMaxPatle1 = 0;
            // Finds the widest row; shorter rows are padded with empty cells next, so
            // RemoveEmptyData can index every row by column.
            foreach (List<string> Data in EditData)
            {
                if (Data.Count > iMaxPatle1)
                {
                    iMaxPatle1 = Data.Count;
                }
            }

            foreach (List<string> Data in EditData)
            {
                if (Data.Count < iMaxPatle1)
                {
                    for (int i = 0; i < iMaxPatle1 - Data.Count; i++)
                    {
                        Data.Add(string.Empty);
                    }
                }
            }

            //空の行・先頭の空の列を削除
            RemoveEmptyData(ref EditData);

            //貼り付け対象データが全て空
            if (EditData.Count == 0)
            {
                return;
            }

            // The block size after trimming drives the tiling counters; the width comes from the
            // first row, since all rows are padded to the same width.
            int iRowKind = EditData.Count;
            int iColKind = EditData[0].Count;

            // 貼り付け範囲
            int iCross, iDown, iFirstCross, iFirstDown;
            iCross = iDown = iFirstCross = iFirstDown = 0;
            iFirstDown = range.r1;
            iFirstCross = range.c1;
            iDown = range.r2;
            iCross = range.c2;

            //単一セル選択の場合は貼り付けデータの大きさに合わせる
            if (range.r1 == range.r2 && range.c1 == range.c2)
            {
                // Example: a 3 by 2 block pasted at (4,1) covers rows 4 to 6 and columns 1 to 2.
                iFirstDown = range.r1;
                iFirstCross = range.c1;
                iDown = iFirstDown + iRowKind - 1;
                iCross = iFirstCross + iColKind - 1;
            }

            // 貼り付け先が追加行より後ろの空欄なら何もしない
            if ("" == m_flexGrid[iFirstDown, iFirstCross].ToString() && m_iRowCount + 1 < iFirstDown)
            {
                return;
            }

            // The target range is clamped to 65535 rows and to column 2, the last line-mode
            // column.
            if (CAM_GRID_LINE_MAX_ROWS < iDown)
            {
                iDown = CAM_GRID_LINE_MAX_ROWS;
            }

            if (CAM_GRID_POS_COL_OUTPUT < iCross)
            {
                iCross = CAM_GRID_POS_COL_OUTPUT;
            }

            //出力値のみの貼り付けはデータのある行まで
            if ((m_iRowCount < iDown) && (CAM_GRID_POS_COL_OUTPUT == iFirstCross))
            {
                // Example: with 10 data rows, a paste starting in column 2 and reaching row 15
                // writes only rows up to 10, because outputs alone cannot create new positions.
                iDown = m_iRowCount;
            }

            bool bRead = false;

            String szUnit = string.Empty;
            String szUnitStroke = string.Empty;
            double dNum1Cycle = 0;
            double dStroke = 0;
            UInt16 wDecLen1Cycle = 0;
            UInt16 wDecLenStroke = 0;
            // The cycle decimals and length feed the input check; the stroke amount bounds pasted
            // outputs.
            m_dataAccessor.Get1CycleValue(ref dNum1Cycle, ref wDecLen1Cycle, ref szUnit);
            m_dataAccessor.GetStrokeValue(ref dStroke, ref wDecLenStroke, ref szUnitStroke, false);

            // Pasting the input column into the append row (one past the data) is refused unless
            // the last input plus its smallest step still fits in one cycle.
            if ((m_iRowCount + 1 == iFirstDown) && (1 == iFirstCross))
            {
                //追加行への貼り付けは、最終行の入力値の次が1周期内に収まるか確認する
                double dlimit = GetLimitValue(wDecLen1Cycle);
                double dInput = 0;

                bRead = double.TryParse(m_flexGrid[m_iRowCount, 1].ToString(), out dInput);
                if (bRead)
                {
                    dlimit = profileDataMngNumString.GetLimitValue(dInput, false);

                    if ((dInput + dlimit) > dNum1Cycle)
                    {
                        return;
                    }
                }
            }

            szCopyData = string.Empty;

            // The accessor's paste buffer is cleared before the first SetStrokeData call passes
            // true as its last argument.
            m_dataAccessor.ClearCamPasteData();

            // 貼り付け前のデータを取得
            List<stCamStroke> EditPasteData_Before = new List<stCamStroke>();

            // The positions are captured before any change, so each row's checks see the pre-paste
            // neighbours, updated as rows are accepted.
            for (int iPos = 0; iPos < m_iRowCount; iPos++)
            {
                stCamStroke stE3_a = new stCamStroke();

                // Each position is read once here; later rows see pasted changes through updates
                // to this list, not through the accessor.
                m_dataAccessor.GetPositionData(iPos, ref stE3_a);

                EditPasteData_Before.Add(stE3_a);
            }

            // 貼り付け情報を更新する
            for (int iForRow = iFirstDown; iForRow <= iDown; iForRow++)
            {
                //最終行の場合のみ保存する
                bool bSaveParamLine = iForRow == iDown ? true : false;

                iCopyDataCol = 0;				// コピー元のデータ表の列を表すカウンタを初期化
                // A row outside the grid ends the paste with no message; rows already written
                // remain.
                if (iForRow < 1 || iForRow > m_flexGrid.Rows.Count)
                {
                    return;
                }

                stCamStroke stCamStroke1_Before = new stCamStroke();
                stCamStroke stCamStroke2_Before = new stCamStroke();
                stCamStroke stCamStroke_Next = new stCamStroke();

                //前の行・対象行・次の行
                if (iForRow - 2 >= 0)
                {
                    // The previous position of grid row r is at snapshot index r - 2. Row 1 has
                    // none and keeps a new, empty stroke.
                    stCamStroke1_Before = EditPasteData_Before[iForRow - 2];
                }
                if (iForRow - 1 < m_iRowCount)
                {
                    stCamStroke2_Before = EditPasteData_Before[iForRow - 1];
                }
                else
                {
                    // A row past the data is read straight from the accessor.
                    m_dataAccessor.GetStrokeData((iForRow - 1), ref stCamStroke2_Before);
                }
                if (iForRow < m_iRowCount)
                {
                    // The next row is taken from the snapshot only when it lies inside the data.
                    stCamStroke_Next = EditPasteData_Before[iForRow];
                }

                for (int iForCol = iFirstCross; iForCol <= iCross; iForCol++)
                {
                    // The clipboard block is tiled over the target range: the row and column
                    // counters wrap back to 0 when they pass the block size. Example: two copied
                    // rows pasted into a five-row selection fill rows in the order 1,2,1,2,1.
                    szCopyData = EditData[iCopyDataRow][iCopyDataCol];

                    // 有効桁数のチェック
                    int iNum = 0, iInteger = 0;
                    profileDataMngNumString.GetNumberLength(szCopyData, ref iNum, ref iInteger, false);
                    if (15 < iInteger + iNum)
                    {
                        // エラー
                        bErrFlg = true;
                        break;
                    }

                    //入力値
                    if (1 == iForCol)
                    {
                        // The next row's angle defaults to the stored data, but it is replaced by
                        // the next pasted value when another pasted row follows. Each value is
                        // then range-checked against what will actually be its neighbour after the
                        // paste.
                        dEndAngle = stCamStroke_Next.dAngle;

                        // iLastRow is the final row count once the paste is applied: the target
                        // end when it passes the data, otherwise the current count.
                        if (iDown > m_iRowCount)
                        {
                            iLastRow = iDown;
                        }
                        else
                        {
                            iLastRow = m_iRowCount;
                        }

                        // On the last pasted row the stored next angle is kept. Otherwise the
                        // neighbour comes from the next clipboard row, or from clipboard row 0
                        // when tiling wraps.
                        if (iForRow != iDown)
                        {
                            //次の行の入力値を貼り付けデータから取得
                            if (iRowKind > iCopyDataRow + 1)
                            {
                                // The next input is read from the first cell of the next clipboard
                                // row. This matches a block that starts at the input column.
                                bRead = double.TryParse(EditData[iCopyDataRow + 1][0], out dEndAngle);
                            }
                            else
                            {
                                bRead = double.TryParse(EditData[0][0], out dEndAngle);
                            }

                            if (!bRead)
                            {
                                // エラー
                                bErrFlg = true;
                                break;
                            }
                        }

                        //入力値の範囲チェック
                        CamAngleRet camAngleRet = m_CamAngle.CheckLineInputColValue(iForRow, szCopyData, iLastRow, wDecLen1Cycle, dNum1Cycle,
                                                    stCamStroke1_Before.dAngle, stCamStroke2_Before.dAngle, dEndAngle, out bRoundDown, out bTmpRoundDown, out dReplaceAngle);
                        // RET_INF_ROUNDDOWN is accepted only when the checker reports bRoundDown.
                        // It then continues and shows an info message after the loop; every other
                        // non-success result aborts the paste.
                        if (CamAngleRet.RET_SUCCESS != camAngleRet)
                        {
                            if (CamAngleRet.RET_INF_ROUNDDOWN == camAngleRet)
                            {
                                if (true != bRoundDown)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                                bRoundDownInfo = true;
                            }
                            else
                            {
                                // エラー
                                bErrFlg = true;
                                break;
                            }
                        }
                        // The checker may return a truncated angle; that value, not the raw text,
                        // is stored.
                        stCamStroke2_Before.dAngle = dReplaceAngle;
                    }
                    //出力値
                    if (2 == iForCol)
                    {
                        // Pasted outputs must parse, must not be NaN, and must lie within plus or
                        // minus the stroke amount, the same bound as a cell edit.
                        bRead = Double.TryParse(szCopyData, out dInputNum);
                        if (!bRead)
                        {
                            bErrFlg = true;
                            break;
                        }

                        if (double.IsNaN(dInputNum))
                        {
                            bErrFlg = true;
                            break;
                        }

                        if (dStroke < dInputNum || -dStroke > dInputNum)
                        {
                            bErrFlg = true;
                            break;
                        }

                        // The output is stored in the working stroke that is written for this row
                        // below.
                        stCamStroke2_Before.dStroke = dInputNum;
                    }
                    // Column counter wrap for tiling. iColKind is the width of the first row after
                    // padding and trimming.
                    if (iColKind <= ++iCopyDataCol)
                    {
                        iCopyDataCol = 0;
                    }
                    if (1 == iForCol && 1 == iForRow)
                    {
                        // Set only after a pasted row 1 input has passed its check, so the
                        // start-change post follows only a real change to row 1.
                        bResultRow = true;
                    }

                }	// iForCol:
                // Row counter wrap for tiling; see the column wrap above.
                if (iRowKind <= ++iCopyDataRow)
                {
                    iCopyDataRow = 0;
                }
                if (bErrFlg)
                {
                    break;
                }

                // Rows inside the data are updated in the snapshot; a row past the end is
                // inserted, so later rows see it as their previous row.
                if (iForRow <= m_iRowCount)
                {
                    // Copies the accepted values into the snapshot, so the next row's previous
                    // neighbour is the pasted value.
                    EditPasteData_Before[iForRow - 1].dAngle = stCamStroke2_Before.dAngle;
                    EditPasteData_Before[iForRow - 1].dStroke = stCamStroke2_Before.dStroke;
                }
                else
                {
                    // 新規行であれば挿入
                    EditPasteData_Before.Insert(iForRow - 1, stCamStroke2_Before);
                }

                // Line mode writes each row as soon as it passes its checks. Rows already handled
                // stay written if a later row breaks out with an error. Only the row equal to
                // iDown passes true as the save flag.
                m_dataAccessor.SetStrokeData((iForRow - 1), ref stCamStroke2_Before, bSaveParamLine, true);

            }	// iForRow:

            // Any failure shows one paste error message, whichever check failed.
            if (bErrFlg)
            {
                // エラー表示
                ProfileDataMngMessageBox.ShowPasteErrorMsg();
                m_flexGrid.Focus();
                return;
            }

            if (bRoundDownInfo)
            {
                //切り捨てを行った
                ProfileDataMngMessageBox.ShowPasteRoundDownInfoMsg();
                m_flexGrid.Focus();
            }

            //先頭行が変更された場合
            if (bResultRow)
            {
                // 始端変更通知をメインに発行する
                PostMessage(m_parentHandle, 0x404, IntPtr.Zero, IntPtr.Zero);
            }

            // The grid is rebuilt from the accessor, so what is shown is what was stored.
            UpdateGrid();

            this.Update();
            graphDataUpdate();
        }

        /// <summary>
        /// Pastes into section mode using a working copy of curves 0 to m_iRowCount. Each row is
        /// checked against neighbours in that copy. New rows are inserted past the end and a
        /// closing row may be appended. Only after the whole loop succeeds is the copy written back
        /// with SetCurveData.
        /// </summary>
        public void CamSectionPaste()
        {

            #region 変数宣言

            bool bRead = false;
            double dNewStartAngle = 0;
            double dNewEndAngle = 0;
            double dStrokeNum = 0;
            double dStartAngle = 0;
            double dVelocity = 0;
            double dAccelerate = 0;
            double dRangeMin = 0;
            double dRangeMax = 0;
            double dNum1Cycle = 0;

            m_dataAccessor.GetInputType();

            UInt16 wDecLen1cycle = 0, wDecLenStroke = 0;
            UInt16 wFuncNo = 0;
            string szUnit = string.Empty;
            string szCopyData = string.Empty;

            // The cycle length and decimals are used for every angle check in the loop.
            m_dataAccessor.Get1CycleValue(ref dNum1Cycle, ref wDecLen1cycle, ref szUnit);

            UInt16 wVelAdjNo = 0, wAccAdjNo = 0;

            // エラーが発生したかどうか
            bool bErrFlg = false;
            // 先頭行が変更されたかどうか
            bool bResultRow = false;
            // 先頭行の入力値を設定したかどうか
            bool bStartChanged = false;
            // 出力値を設定したかどうか
            bool bEndChanged = false;
            // ファンクションを設定したかどうか
            bool bFuncChanged = false;

            int iCopyDataRow = 0, iCopyDataCol = 0;
            bool bRoundDownInfo = false;
            int iLastRow = 0;

            double dNextAngle = 0;
            double dFirstEndAngle = 0;
            double dLastAngle = 0;
            double dLastStartAngle = 0;

            bool bRoundDown = false;
            bool bTmpRoundDown = false;
            #endregion

            if (!m_flexGrid.Focused)
            {
                return;
            }

            CellRange range = m_flexGrid.Selection;

            if (Clipboard.GetText() == string.Empty)
            {
                return;
            }
            // Parsed, padded and trimmed the same way as in the line paste.
            List<List<string>> EditData = StringToRangeData(Clipboard.GetText());

            //各行の列数を最大列数に揃える
            int iMaxPatle1 = 0;
            foreach (List<string> Data in EditData)
            {
                if (Data.Count > iMaxPatle1)
                {
                    iMaxPatle1 = Data.Count;
                }
            }

            foreach (List<string> Data in EditData)
            {
                if (Data.Count < iMaxPatle1)
                {
                    while (Data.Count < iMaxPatle1)
                    {
                        Data.Add(string.Empty);
                    }
                }
            }

            RemoveEmptyData(ref EditData);

            //貼り付け対象データが全て空
            if (EditData.Count == 0)
            {
                return;
            }

            // Block size for the row and column tiling counters.
            int iRowKind = EditData.Count;
            int iColKind = EditData[0].Count;

            //貼り付け範囲
            int iCross, iDown, iFirstCross, iFirstDown;
            iCross = iDown = iFirstCross = iFirstDown = 0;
            iFirstDown = range.r1;
            iFirstCross = range.c1;
            iDown = range.r2;
            iCross = range.c2;

            //単一セル選択の場合は貼り付けデータの大きさに合わせる
            if (range.r1 == range.r2 && range.c1 == range.c2)
            {
                iFirstDown = range.r1;
                iFirstCross = range.c1;
                iDown = iFirstDown + iRowKind - 1;
                iCross = iFirstCross + iColKind - 1;
            }


            //貼付け先が空欄なら何もしない
            if ("" == m_flexGrid[iFirstDown, iFirstCross].ToString())
            {
                // Unlike the line paste, a blank first target cell always ends the paste, even on
                // the row just past the data.
                return;
            }

            // Section target clamped to 360 rows and column 8.
            if (CAM_GRID_CURVE_MAX_ROWS < iDown)
            {
                iDown = CAM_GRID_CURVE_MAX_ROWS;
            }

            if (CAM_GRID_COL_CURVE < iCross)
            {
                iCross = CAM_GRID_COL_CURVE;
            }


            // 貼り付け前のデータを取得
            List<stCamCurve> stCamCurveAry = new List<stCamCurve>();

            // Working copy has m_iRowCount + 1 entries. Index 0 holds the start angle, and index r
            // holds the end point of grid row r. This is why a row's "before" value is at iForRow
            // - 1 and its own value is at iForRow.
            for (int i = 0; i <= m_iRowCount; i++)
            {
                stCamCurve stCamCurveCopy = new stCamCurve();
                m_dataAccessor.GetCurveData(i, ref stCamCurveCopy);
                stCamCurveAry.Add(stCamCurveCopy);
            }

            // The running start angle; it is replaced when a pasted row 1 input passes its check,
            // and later rows are checked against the new value.
            dStartAngle = stCamCurveAry[0].dAngle;

            // 貼り付け情報を更新する
            for (int iForRow = iFirstDown; iForRow <= iDown; iForRow++)
            {
                //入力値1列のみの貼り付けは先頭行のみ
                if (1 != iForRow && 1 == iColKind && 1 == iFirstCross)
                {
                    // Example: a one-column block pasted into column 1 over rows 1 to 5 writes
                    // only row 1, since only row 1's input holds an editable value.
                    break;
                }

                iCopyDataCol = 0;

                bool bEnd = false;
                // bEnd marks the row after which the closing-row logic runs: the last target row
                // if the paste extends to or past the data end, else the last data row.
                if (iDown >= m_iRowCount)
                {
                    bEnd = iForRow == iDown;
                    iLastRow = iDown;
                }
                else
                {
                    bEnd = iForRow == m_iRowCount;
                    iLastRow = m_iRowCount;
                }

                //前の行・対象行・次の行
                stCamCurve stCurveBefore = new stCamCurve();
                stCamCurve stCurveDisp = new stCamCurve();
                stCamCurve stCurveNext = new stCamCurve();
                if (iForRow - 1 < stCamCurveAry.Count())
                {
                    // For row 1, the previous entry is index 0, the start entry.
                    stCurveBefore = stCamCurveAry[iForRow - 1];
                }
                if (iForRow < stCamCurveAry.Count())
                {
                    stCurveDisp = stCamCurveAry[iForRow];
                }
                if (iForRow + 1 < stCamCurveAry.Count())
                {
                    stCurveNext = stCamCurveAry[iForRow + 1];
                }
                else
                {
                    // A next row past the working copy is read from the accessor.
                    m_dataAccessor.GetCurveData(iForRow + 1, ref stCurveNext);
                }

                for (int iForCol = iFirstCross; iForCol <= iCross; iForCol++)
                {
                    szCopyData = EditData[iCopyDataRow][iCopyDataCol];

                    // 先頭行の入力値
                    if (1 == iForCol && 1 == iForRow)
                    {
                        // Within a clipboard row, the angle is in column 0 when the block is one
                        // column wide, else column 1. The second-to-last clipboard row supplies
                        // the last start angle (row 0 if only one row was copied).
                        int iAngleCol = (1 == iColKind) ? 0 : 1;
                        int iLastStartRow = (1 == iRowKind) ? 0 : iRowKind - 2;

                        // The neighbours needed to check the start angle depend on how far the
                        // paste reaches. With only column 1 targeted, they come from stored data.
                        // When the paste covers the end of the data, they come from the clipboard.
                        // Otherwise they come from a mix of both.
                        if (1 == iCross)
                        {
                            // Example with 4 data rows and only column 1 targeted: first end angle
                            // from index 1, last angle from index 4, last start from index 3.
                            dFirstEndAngle = stCamCurveAry[1].dAngle;
                            dLastAngle = stCamCurveAry[m_iRowCount].dAngle;
                            dLastStartAngle = stCamCurveAry[m_iRowCount - 1].dAngle;
                        }
                        else if (iDown >= m_iRowCount)
                        {
                            if (1 != iDown)
                            {
                                // The first and last end angles come from the first and last
                                // clipboard rows in the angle column.
                                bRead = double.TryParse(EditData[0][iAngleCol], out dFirstEndAngle);
                                if (!bRead)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                                bRead = double.TryParse(EditData[iRowKind - 1][iAngleCol], out dLastAngle);
                                if (!bRead)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                                bRead = double.TryParse(EditData[iLastStartRow][iAngleCol], out dLastStartAngle);
                                if (!bRead)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bRead = double.TryParse(EditData[0][iAngleCol], out dFirstEndAngle);
                            if (!bRead)
                            {
                                bErrFlg = true;
                                break;
                            }
                            dLastAngle = stCamCurveAry[m_iRowCount].dAngle;
                            if (iDown + 2 <= m_iRowCount)
                            {
                                dLastStartAngle = stCamCurveAry[m_iRowCount - 1].dAngle;
                            }
                            else if (iDown + 1 <= m_iRowCount)
                            {
                                if (1 != iDown)
                                {
                                    bRead = double.TryParse(EditData[iLastStartRow][iAngleCol], out dLastStartAngle);
                                    if (!bRead)
                                    {
                                        bErrFlg = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    dLastStartAngle = stCamCurveAry[m_iRowCount - 1].dAngle;
                                }
                            }
                        }

                        // The checker returns the accepted start angle through dNewStartAngle;
                        // this may be a truncated value rather than the pasted text.
                        CamAngleRet camAngleRet = m_CamAngle.CheckInterzoneNoAngle(szCopyData, iLastRow, wDecLen1cycle, dNum1Cycle,
                                                            dStartAngle, dFirstEndAngle, dLastAngle, dLastStartAngle, out bRoundDown, out dNewStartAngle);
                        // Round-down results continue with an info message; any other failure
                        // aborts, as in the line paste.
                        if (CamAngleRet.RET_SUCCESS != camAngleRet)
                        {
                            if (CamAngleRet.RET_INF_ROUNDDOWN == camAngleRet)
                            {
                                if (!bRoundDown)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                                bRoundDownInfo = true;
                            }
                            else
                            {
                                // エラー
                                bErrFlg = true;
                                break;
                            }
                        }

                        dStartAngle = dNewStartAngle;
                        bStartChanged = true;
                        // Index iForRow - 1 is 0 here, so the start entry of the working copy gets
                        // the new angle.
                        stCamCurveAry[iForRow - 1].dAngle = dNewStartAngle;
                    }

                    // 出力値
                    if (2 == iForCol)
                    {
                        // Without a pasted next row, the next end angle is the stored one.
                        dNextAngle = stCurveNext.dAngle;
                        if (iDown > m_iRowCount)
                        {
                            stCurveDisp.dAngle = 1e-15;
                        }

                        // On any row but the last target row, the next end angle is read from the
                        // clipboard. The column used depends on whether the block starts at the
                        // output column (index 0) or at the input column (index 1).
                        if (iForRow != iDown)
                        {
                            //次の行の出力値を貼り付けデータから取得
                            if (2 == iFirstCross)
                            {
                                // A block starting at the output column has the angle in its first
                                // cell.
                                if (iRowKind > iCopyDataRow + 1)
                                {
                                    bRead = double.TryParse(EditData[iCopyDataRow + 1][0], out dNextAngle);
                                }
                                else
                                {
                                    bRead = double.TryParse(EditData[0][0], out dNextAngle);
                                }
                            }
                            else if (iRowKind > iCopyDataRow + 1)
                            {
                                if (1 == iColKind)
                                {
                                    bRead = double.TryParse(EditData[iCopyDataRow + 1][0], out dNextAngle);
                                }
                                else
                                {
                                    bRead = double.TryParse(EditData[iCopyDataRow + 1][1], out dNextAngle);
                                }
                            }
                            else if (1 == iColKind)
                            {
                                bRead = double.TryParse(EditData[0][0], out dNextAngle);
                            }
                            else
                            {
                                bRead = double.TryParse(EditData[0][1], out dNextAngle);
                            }

                            if (!bRead)
                            {
                                bErrFlg = true;
                                break;
                            }
                        }

                        // The end angle is checked against the start, the first end, the previous
                        // row's end and the next end; dNewEndAngle receives the value to store.
                        CamAngleRet camAngleRet = m_CamAngle.CheckCurveEndPointColValue(iForRow, szCopyData, iLastRow, wDecLen1cycle, dNum1Cycle,
                                                            dStartAngle, dFirstEndAngle, stCurveBefore.dAngle, stCurveDisp.dAngle, dNextAngle,
                                                            out bRoundDown, out bTmpRoundDown, out dNewEndAngle);
                        if (CamAngleRet.RET_SUCCESS != camAngleRet)
                        {
                            if (CamAngleRet.RET_INF_ROUNDDOWN == camAngleRet)
                            {
                                if (!bRoundDown)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                                bRoundDownInfo = true;
                            }
                            else
                            {
                                bErrFlg = true;
                                break;
                            }
                        }

                        bEndChanged = true;
                        // The accepted end angle replaces the row's angle in the working entry.
                        stCurveDisp.dAngle = dNewEndAngle;
                    }

                    // ストローク値
                    if (3 == iForCol)
                    {
                        bRead = Double.TryParse(szCopyData, out dStrokeNum);
                        if (!bRead)
                        {
                            bErrFlg = true;
                            break;
                        }

                        if (double.IsNaN(dStrokeNum))
                        {
                            bErrFlg = true;
                            break;
                        }

                        double dReelLengthNum = 0;
                        string szUnitReelLengthVal = string.Empty;
                        // The stroke amount is read for every pasted stroke and bounds the value
                        // from both sides.
                        m_dataAccessor.GetStrokeValue(ref dReelLengthNum, ref wDecLenStroke, ref szUnitReelLengthVal, false);

                        int iInteger = 0, iNum = 0;
                        profileDataMngNumString.GetNumberLength(szCopyData, ref iNum, ref iInteger, false);

                        if (15 < (iInteger + iNum))
                        {
                            bErrFlg = true;
                            break;
                        }

                        dRangeMin = -dReelLengthNum;
                        dRangeMax = dReelLengthNum;

                        if (dStrokeNum < dRangeMin || dStrokeNum > dRangeMax)
                        {
                            bErrFlg = true;
                            break;
                        }

                        // The stroke goes into the working entry; nothing reaches the accessor
                        // until the loop ends.
                        stCurveDisp.dStroke = dStrokeNum;
                    }

                    // カムファンクション
                    if (4 == iForCol)
                    {
                        bool bFound = false;
                        wFuncNo = 0;
                        wFuncNo = m_CamFunInfo.GetCurveFuncNo(szCopyData);
                        // GetCurveFuncNo gives ushort.MaxValue for text that matches no function
                        // name; that is treated as a paste error.
                        if (ushort.MaxValue == wFuncNo)
                        {
                            wFuncNo = 0;
                        }
                        else
                        {
                            bFound = true;
                        }

                        if (!bFound)
                        {
                            bErrFlg = true;
                            break;
                        }

                        // Both acceleration ranges are reset before the function-specific values
                        // below, so a function change does not keep the old ranges.
                        stCurveDisp.dAccRange[0] = 0d;
                        stCurveDisp.dAccRange[1] = 0d;

                        // Function 12 gets speed adjustment 0 and acceleration adjustment 1,
                        // matching what the cell editor does. The previous row's speed and
                        // acceleration are zeroed unless set by value (index 1), when this is row
                        // 1 or the previous row is also function 12.
                        if (12 == wFuncNo)
                        {
                            // Same adjustment values as CheckInputSection sets for function 12.
                            stCurveDisp.wVelAdjNo = 0;
                            stCurveDisp.wAccAdjNo = 1;
                            stCurveDisp.dCurveRange[1] = 0d;

                            if (1 == iForRow || 12 == stCurveBefore.wFuncNo)
                            {
                                if (1 != stCurveBefore.wVelAdjNo)
                                {
                                    stCamCurveAry[iForRow - 1].dVelocity = 0d;
                                }
                                if (1 != stCurveBefore.wAccAdjNo)
                                {
                                    stCamCurveAry[iForRow - 1].dAccelerate = 0d;
                                }
                            }
                        }
                        else
                        {
                            // Every function other than 12 sets both adjustments to 2, which is
                            // shown as blank and cannot be edited. A missing or zero
                            // dCurveRange[1] becomes 1.
                            stCurveDisp.wVelAdjNo = 2;
                            stCurveDisp.wAccAdjNo = 2;

                            if (stCurveDisp.dCurveRange[1] == null || 0d == (double)stCurveDisp.dCurveRange[1])
                            {
                                stCurveDisp.dCurveRange[1] = 1d;
                            }

                            if (2 == wFuncNo || 3 == wFuncNo || 7 == wFuncNo || 8 == wFuncNo)
                            {
                                // Functions 2, 3, 7 and 8 get 0.125 and 0; function 4 gets 0.0625
                                // and 0.25; any other function keeps 0 and 0.
                                stCurveDisp.dAccRange[0] = 0.125;
                                stCurveDisp.dAccRange[1] = 0d;
                            }
                            else if (4 == wFuncNo)
                            {
                                stCurveDisp.dAccRange[0] = 0.0625;
                                stCurveDisp.dAccRange[1] = 0.25;
                            }
                        }

                        bFuncChanged = true;
                        stCurveDisp.wFuncNo = wFuncNo;
                    }

                    // 速度調整方法
                    if (5 == iForCol && 12 == stCurveDisp.wFuncNo)
                    {
                        // Accepted only when this row's function is 12, including a function
                        // pasted earlier in the same row, since columns are handled left to right.
                        // On other rows the cell is skipped without an error.
                        bool bFound = false;
                        wVelAdjNo = 0;
                        foreach (GXW3StringID item in ComboListAjustment)
                        {
                            if (szCopyData.Equals(m_resourceController.GetString(item)))
                            {
                                bFound = true;
                                break;
                            }
                            wVelAdjNo++;
                        }

                        if (!bFound)
                        {
                            bErrFlg = true;
                            break;
                        }

                        stCurveDisp.wVelAdjNo = wVelAdjNo;
                    }

                    // 速度
                    if (6 == iForCol && 12 == stCurveDisp.wFuncNo && 1 == stCurveDisp.wVelAdjNo)
                    {
                        double dMaxVel = 0;
                        // The speed limit is parsed from a resource string; if it does not parse
                        // as a number, the paste fails.
                        bRead = double.TryParse(m_resourceController.GetString(GXW3StringID.DELETE_UNIT_Val2), out dMaxVel);
                        if (!bRead)
                        {
                            bErrFlg = true;
                            break;
                        }

                        // Pasted speed is taken only when the function is 12 and the speed
                        // adjustment is 1, the value-entry choice.
                        bRead = Double.TryParse(szCopyData, out dVelocity);
                        if (!bRead)
                        {
                            bErrFlg = true;
                            break;
                        }

                        if (double.IsNaN(dVelocity))
                        {
                            bErrFlg = true;
                            break;
                        }

                        int iInteger = 0, iNum = 0;
                        profileDataMngNumString.GetNumberLength(szCopyData, ref iNum, ref iInteger, false);
                        if (15 < (iInteger + iNum))
                        {
                            bErrFlg = true;
                            break;
                        }

                        dRangeMin = -dMaxVel;
                        dRangeMax = dMaxVel;

                        if (dVelocity < dRangeMin || dVelocity > dRangeMax)
                        {
                            bErrFlg = true;
                            break;
                        }

                        stCurveDisp.dVelocity = dVelocity;
                    }

                    // 加速度調整方法
                    if (7 == iForCol && 12 == stCurveDisp.wFuncNo)
                    {
                        // Same name lookup as for the speed method; text matching neither name is
                        // a paste error.
                        bool bFound = false;
                        wAccAdjNo = 0;
                        foreach (GXW3StringID item in ComboListAjustment)
                        {
                            if (szCopyData.Equals(m_resourceController.GetString(item)))
                            {
                                bFound = true;
                                break;
                            }
                            wAccAdjNo++;
                        }

                        if (!bFound)
                        {
                            bErrFlg = true;
                            break;
                        }

                        stCurveDisp.wAccAdjNo = wAccAdjNo;
                    }

                    // 加速度
                    if (8 == iForCol && 12 == stCurveDisp.wFuncNo && 1 == stCurveDisp.wAccAdjNo)
                    {
                        // The acceleration limit comes from its own resource string and must
                        // parse, or the paste fails.
                        double dMaxAcc = 0;
                        bRead = double.TryParse(m_resourceController.GetString(GXW3StringID.DELETE_UNIT_Val3), out dMaxAcc);
                        if (!bRead)
                        {
                            bErrFlg = true;
                            break;
                        }

                        bRead = Double.TryParse(szCopyData, out dAccelerate);
                        if (!bRead)
                        {
                            bErrFlg = true;
                            break;
                        }

                        if (double.IsNaN(dAccelerate))
                        {
                            bErrFlg = true;
                            break;
                        }

                        int iInteger = 0, iNum = 0;
                        profileDataMngNumString.GetNumberLength(szCopyData, ref iNum, ref iInteger, false);
                        if (15 < (iInteger + iNum))
                        {
                            bErrFlg = true;
                            break;
                        }

                        dRangeMin = -dMaxAcc;
                        dRangeMax = dMaxAcc;

                        if (dAccelerate < dRangeMin || dAccelerate > dRangeMax)
                        {
                            bErrFlg = true;
                            break;
                        }

                        stCurveDisp.dAccelerate = dAccelerate;
                    }

                    // Column counter wrap, so a narrow block repeats across a wider selection.
                    if (iColKind <= ++iCopyDataCol)
                    {
                        // Example: a one-column block pasted over columns 2 to 3 gives the same
                        // text to both cells.
                        iCopyDataCol = 0;
                    }

                    if (bErrFlg)
                    {
                        break;
                    }

                    if (1 == iForCol && 1 == iForRow)
                    {
                        bResultRow = true;
                    }
                }

                // Row counter wrap, so a short block repeats down a taller selection.
                if (iRowKind <= ++iCopyDataRow)
                {
                    iCopyDataRow = 0;
                }

                if (bErrFlg)
                {
                    break;
                }

                if (iForRow <= m_iRowCount)
                {
                    // Rows inside the data copy every pasted field into the working entry for that
                    // grid row.
                    stCamCurveAry[iForRow].wFuncNo = stCurveDisp.wFuncNo;
                    stCamCurveAry[iForRow].dAngle = stCurveDisp.dAngle;
                    stCamCurveAry[iForRow].dStroke = stCurveDisp.dStroke;
                    stCamCurveAry[iForRow].wVelAdjNo = stCurveDisp.wVelAdjNo;
                    stCamCurveAry[iForRow].dVelocity = stCurveDisp.dVelocity;
                    stCamCurveAry[iForRow].wAccAdjNo = stCurveDisp.wAccAdjNo;
                    stCamCurveAry[iForRow].dAccelerate = stCurveDisp.dAccelerate;
                    stCamCurveAry[iForRow].dAccRange[0] = stCurveDisp.dAccRange[0];
                    stCamCurveAry[iForRow].dAccRange[1] = stCurveDisp.dAccRange[1];
                    stCamCurveAry[iForRow].dCurveRange[1] = stCurveDisp.dCurveRange[1];
                }
                else if (bEndChanged)
                {
                    // 新規行を挿入
                    stCamCurve stCurveNew = new stCamCurve();

                    // A row past the data is added only when its end angle was pasted in this
                    // paste.
                    stCurveNew.wFuncNo = stCurveDisp.wFuncNo;
                    stCurveNew.dAngle = stCurveDisp.dAngle;
                    stCurveNew.dStroke = stCurveDisp.dStroke;
                    stCurveNew.dVelocity = stCurveDisp.dVelocity;
                    stCurveNew.dAccelerate = stCurveDisp.dAccelerate;

                    // Once any pasted row has set a function, the new row takes its adjustments
                    // and acceleration ranges; otherwise it gets the non-12 defaults of 2, 2, 0
                    // and 0.
                    if (bFuncChanged)
                    {
                        stCurveNew.wVelAdjNo = stCurveDisp.wVelAdjNo;
                        stCurveNew.wAccAdjNo = stCurveDisp.wAccAdjNo;
                        stCurveNew.dAccRange[0] = stCurveDisp.dAccRange[0];
                        stCurveNew.dAccRange[1] = stCurveDisp.dAccRange[1];
                    }
                    else
                    {
                        stCurveNew.wVelAdjNo = 2;
                        stCurveNew.wAccAdjNo = 2;
                        stCurveNew.dAccRange[0] = 0d;
                        stCurveNew.dAccRange[1] = 0d;
                    }

                    stCurveNew.dCurveRange[0] = 0d;
                    stCurveNew.dCurveRange[1] = 1d;

                    // The stroke range of the new row spans from the previous row's angle to its
                    // own angle.
                    stCurveNew.dStrokeRange[0] = stCurveBefore.dAngle;
                    stCurveNew.dStrokeRange[1] = stCurveDisp.dAngle;

                    stCamCurveAry.Insert(iForRow, stCurveNew);
                }

                //最終行の処理
                if (bEnd && iForRow >= m_iRowCount)
                {
                    // Rows after the first always qualify. A paste ending on row 1 qualifies only
                    // when its output changed and its start did not.
                    if ((1 < iForRow) || (1 == iForRow && bEndChanged && !bStartChanged))
                    {
                        //先頭行と最終行の角度が揃っていない場合
                        if (stCamCurveAry[0].dAngle != stCamCurveAry[stCamCurveAry.Count() - 1].dAngle)
                        {
                            if (dNum1Cycle != stCamCurveAry[stCamCurveAry.Count() - 1].dAngle || 0d != stCamCurveAry[0].dAngle)
                            {
                                // 最終行を追加
                                stCamCurve stCurveLast = new stCamCurve();
                                // Example: start 0 with last angle 360 and a cycle of 360 adds
                                // nothing. Start 10 with last angle 350 adds a row at 10 with zero
                                // stroke, function 0 and adjustments 2.
                                stCurveLast.dAngle = stCamCurveAry[0].dAngle;
                                stCurveLast.dStroke = 0;
                                stCurveLast.dVelocity = 0;
                                stCurveLast.dAccelerate = 0;
                                stCurveLast.wFuncNo = 0;

                                stCurveLast.wVelAdjNo = 2;
                                stCurveLast.wAccAdjNo = 2;
                                stCurveLast.dAccRange[0] = 0d;
                                stCurveLast.dAccRange[1] = 0d;

                                stCurveLast.dCurveRange[0] = 0d;
                                stCurveLast.dCurveRange[1] = 1d;

                                stCurveLast.dStrokeRange[0] = 0d;
                                stCurveLast.dStrokeRange[1] = 0d;

                                stCamCurveAry.Add(stCurveLast);
                            }
                        }
                    }
                }
            }	// iForRow:


            if (bErrFlg)
            {
                // On error nothing has been written, so only the message and focus follow.
                ProfileDataMngMessageBox.ShowPasteErrorMsg();
                m_flexGrid.Focus();
                return;
            }

            if (bRoundDownInfo)
            {
                //小数点以下の桁数を切り捨てた
                ProfileDataMngMessageBox.ShowPasteRoundDownInfoMsg();
                m_flexGrid.Focus();
            }

            // Nothing has been written to the accessor until this point. An error during the loop
            // returns before this line, so a failed section paste leaves the stored data
            // unchanged.
            m_dataAccessor.ClearCamPasteData();
            for (int forCount = 0; forCount < stCamCurveAry.Count(); forCount++)
            {
                bool bLast = (forCount == (stCamCurveAry.Count() - 1)) ? true : false;
                stCamCurve stCurveSet = new stCamCurve();
                // Each entry goes to SetCurveData at its list index, index 0 being the start
                // entry.
                stCurveSet = stCamCurveAry[forCount];

                if (bLast)
                {
                    // The final row's angle is forced to the start angle before it is written, so
                    // the profile always ends where it begins. Only the final row passes true as
                    // the save flag.
                    stCurveSet.dAngle = stCamCurveAry[0].dAngle;
                }
                // Curves are written from index 0 to the end of the working copy; its length can
                // exceed the old count after inserted or closing rows.
                m_dataAccessor.SetCurveData(forCount, ref stCurveSet, bLast, true);
            }

            //先頭行が更新された場合
            if (bResultRow)
            {
                // 始端変更通知をメインに発行する
                PostMessage(m_parentHandle, 0x404, IntPtr.Zero, IntPtr.Zero);
            }

            UpdateGrid();
            this.Update();
            graphDataUpdate();
        }

        /// <summary>
        /// Same flow as CamSectionPaste, using stroke data and columns 1 to 3 only: start angle,
        /// end angle and stroke. A closing row, when needed, has only the start angle and a zero
        /// stroke. Nothing is written until every row has passed.
        /// </summary>
        public void CamSplinePaste()
        {

            #region 変数宣言

            bool bRead = false;
            double dNewStartAngle = 0;
            double dNewEndAngle = 0;
            double dStrokeNum = 0;
            double dStartAngle = 0;
            double dRangeMin = 0;
            double dRangeMax = 0;
            double dNum1Cycle = 0;

            m_dataAccessor.GetInputType();

            UInt16 wDecLen1cycle = 0, wDecLenStroke = 0;
            string szUnit = string.Empty;
            string szCopyData = string.Empty;

            m_dataAccessor.Get1CycleValue(ref dNum1Cycle, ref wDecLen1cycle, ref szUnit);

            // エラーが発生したかどうか
            bool bErrFlg = false;
            // 先頭行が変更されたかどうか
            bool bResultRow = false;
            // 先頭行の入力値を設定したかどうか
            bool bStartChanged = false;
            // 出力値を設定したかどうか
            bool bEndChanged = false;

            int iCopyDataRow = 0, iCopyDataCol = 0;
            bool bRoundDownInfo = false;
            int iLastRow = 0;

            double dNextAngle = 0;
            double dFirstEndAngle = 0;
            double dLastAngle = 0;
            double dLastStartAngle = 0;

            bool bRoundDown = false;
            bool bTmpRoundDown = false;

            #endregion

            if (!m_flexGrid.Focused)
            {
                return;
            }

            CellRange range = m_flexGrid.Selection;

            if (Clipboard.GetText() == string.Empty)
            {
                return;
            }
            List<List<string>> EditData = StringToRangeData(Clipboard.GetText());

            //各行の列数を最大列数に揃える
            int iMaxPatle1 = 0;
            foreach (List<string> Data in EditData)
            {
                if (Data.Count > iMaxPatle1)
                {
                    iMaxPatle1 = Data.Count;
                }
            }

            foreach (List<string> Data in EditData)
            {
                if (Data.Count < iMaxPatle1)
                {
                    while (Data.Count < iMaxPatle1)
                    {
                        Data.Add(string.Empty);
                    }
                }
            }

            RemoveEmptyData(ref EditData);

            if (EditData.Count == 0)
            {
                return;
            }

            int iRowKind = EditData.Count;
            int iColKind = EditData[0].Count;

            //貼り付け範囲
            int iCross, iDown, iFirstCross, iFirstDown;
            iCross = iDown = iFirstCross = iFirstDown = 0;

            iFirstDown = range.r1;
            iFirstCross = range.c1;
            iDown = range.r2;
            iCross = range.c2;

            if (range.r1 == range.r2 && range.c1 == range.c2)
            {
                iFirstDown = range.r1;
                iFirstCross = range.c1;
                iDown = iFirstDown + iRowKind - 1;
                iCross = iFirstCross + iColKind - 1;
            }

            //貼付け先が空欄なら何もしない
            if ("" == m_flexGrid[iFirstDown, iFirstCross].ToString())
            {
                return;
            }

            // Spline target clamped to 360 rows and column 3, since the function column is hidden
            // in spline mode.
            if (CAM_GRID_CURVE_MAX_ROWS < iDown)
            {
                iDown = CAM_GRID_CURVE_MAX_ROWS;
            }

            if (CAM_GRID_COL_STROKE < iCross)
            {
                iCross = CAM_GRID_COL_STROKE;
            }

            // 貼り付け前のデータを取得
            List<stCamStroke> stStrokePasteData = new List<stCamStroke>();
            // Same layout as the section paste: index 0 is the start point, and index r belongs to
            // grid row r.
            for (int i = 0; i <= m_iRowCount; i++)
            {
                stCamStroke stStrokePasteDataSection = new stCamStroke();
                m_dataAccessor.GetStrokeData(i, ref stStrokePasteDataSection);
                stStrokePasteData.Add(stStrokePasteDataSection);
            }

            // The running start angle used by every end-angle check, replaced when row 1's input
            // is pasted.
            dStartAngle = stStrokePasteData[0].dAngle;

            // 貼り付け情報を更新する
            for (int iForRow = iFirstDown; iForRow <= iDown; iForRow++)
            {
                //入力値1列のみの貼り付けは先頭行のみ
                if (1 != iForRow && 1 == iColKind && 1 == iFirstCross)
                {
                    break;
                }

                iCopyDataCol = 0;

                bool bEnd = false;
                if (iDown >= m_iRowCount)
                {
                    bEnd = iForRow == iDown;
                    iLastRow = iDown;
                }
                else
                {
                    bEnd = iForRow == m_iRowCount;
                    iLastRow = m_iRowCount;
                }

                //前の行・対象行・次の行
                stCamStroke stStrokeBefore = new stCamStroke();
                stCamStroke stStrokeDisp = new stCamStroke();
                stCamStroke stStrokeNext = new stCamStroke();
                if (iForRow - 1 < stStrokePasteData.Count())
                {
                    stStrokeBefore = stStrokePasteData[iForRow - 1];
                }
                if (iForRow < stStrokePasteData.Count())
                {
                    stStrokeDisp = stStrokePasteData[iForRow];
                }
                if (iForRow + 1 < stStrokePasteData.Count())
                {
                    stStrokeNext = stStrokePasteData[iForRow + 1];
                }
                else
                {
                    // A next row past the working list is read from the accessor.
                    m_dataAccessor.GetStrokeData(iForRow + 1, ref stStrokeNext);
                }

                for (int iForCol = iFirstCross; iForCol <= iCross; iForCol++)
                {
                    szCopyData = EditData[iCopyDataRow][iCopyDataCol];

                    // 先頭行の入力値
                    if (1 == iForCol && 1 == iForRow)
                    {
                        // Same angle column and last-start row selection as in the section paste.
                        int iAngleCol = (1 == iColKind) ? 0 : 1;
                        int iLastStartRow = (1 == iRowKind) ? 0 : iRowKind - 2;

                        if (1 == iCross)
                        {
                            dFirstEndAngle = stStrokePasteData[1].dAngle;
                            dLastAngle = stStrokePasteData[m_iRowCount].dAngle;
                            dLastStartAngle = stStrokePasteData[m_iRowCount - 1].dAngle;
                        }
                        else if (iDown >= m_iRowCount)
                        {
                            if (1 != iDown)
                            {
                                bRead = double.TryParse(EditData[0][iAngleCol], out dFirstEndAngle);
                                if (!bRead)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                                bRead = double.TryParse(EditData[iRowKind - 1][iAngleCol], out dLastAngle);
                                if (!bRead)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                                bRead = double.TryParse(EditData[iLastStartRow][iAngleCol], out dLastStartAngle);
                                if (!bRead)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                            }
                        }
                        else
                        {
                            bRead = double.TryParse(EditData[0][iAngleCol], out dFirstEndAngle);
                            if (!bRead)
                            {
                                bErrFlg = true;
                                break;
                            }
                            dLastAngle = stStrokePasteData[m_iRowCount].dAngle;
                            if (iDown + 2 <= m_iRowCount)
                            {
                                dLastStartAngle = stStrokePasteData[m_iRowCount - 1].dAngle;
                            }
                            else if (iDown + 1 <= m_iRowCount)
                            {
                                if (1 != iDown)
                                {
                                    bRead = double.TryParse(EditData[iLastStartRow][iAngleCol], out dLastStartAngle);
                                    if (!bRead)
                                    {
                                        bErrFlg = true;
                                        break;
                                    }
                                }
                                else
                                {
                                    dLastStartAngle = stStrokePasteData[m_iRowCount - 1].dAngle;
                                }
                            }
                        }

                        CamAngleRet camAngleRet = m_CamAngle.CheckInterzoneNoAngle(szCopyData, iLastRow, wDecLen1cycle, dNum1Cycle,
                                                            dStartAngle, dFirstEndAngle, dLastAngle, dLastStartAngle, out bRoundDown, out dNewStartAngle);
                        if (CamAngleRet.RET_SUCCESS != camAngleRet)
                        {
                            if (CamAngleRet.RET_INF_ROUNDDOWN == camAngleRet)
                            {
                                if (!bRoundDown)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                                bRoundDownInfo = true;
                            }
                            else
                            {
                                // エラー
                                bErrFlg = true;
                                break;
                            }
                        }

                        dStartAngle = dNewStartAngle;
                        bStartChanged = true;
                        // Index 0 of the working list gets the new start angle.
                        stStrokePasteData[iForRow - 1].dAngle = dNewStartAngle;
                    }

                    // 出力値
                    if (2 == iForCol)
                    {
                        dNextAngle = stStrokeNext.dAngle;
                        if (iDown > m_iRowCount)
                        {
                            stStrokeDisp.dAngle = 1e-15;
                        }

                        if (iForRow != iDown)
                        {
                            //次の行の出力値を貼り付けデータから取得
                            if (2 == iFirstCross)
                            {
                                if (iRowKind > iCopyDataRow + 1)
                                {
                                    bRead = double.TryParse(EditData[iCopyDataRow + 1][0], out dNextAngle);
                                }
                                else
                                {
                                    bRead = double.TryParse(EditData[0][0], out dNextAngle);
                                }
                            }
                            else if (iRowKind > iCopyDataRow + 1)
                            {
                                if (1 == iColKind)
                                {
                                    bRead = double.TryParse(EditData[iCopyDataRow + 1][0], out dNextAngle);
                                }
                                else
                                {
                                    bRead = double.TryParse(EditData[iCopyDataRow + 1][1], out dNextAngle);
                                }
                            }
                            else if (1 == iColKind)
                            {
                                bRead = double.TryParse(EditData[0][0], out dNextAngle);
                            }
                            else
                            {
                                bRead = double.TryParse(EditData[0][1], out dNextAngle);
                            }

                            if (!bRead)
                            {
                                bErrFlg = true;
                                break;
                            }
                        }

                        CamAngleRet camAngleRet = m_CamAngle.CheckCurveEndPointColValue(iForRow, szCopyData, iLastRow, wDecLen1cycle, dNum1Cycle,
                                                            dStartAngle, dFirstEndAngle, stStrokeBefore.dAngle, stStrokeDisp.dAngle, dNextAngle,
                                                            out bRoundDown, out bTmpRoundDown, out dNewEndAngle);
                        if (CamAngleRet.RET_SUCCESS != camAngleRet)
                        {
                            if (CamAngleRet.RET_INF_ROUNDDOWN == camAngleRet)
                            {
                                if (!bRoundDown)
                                {
                                    bErrFlg = true;
                                    break;
                                }
                                bRoundDownInfo = true;
                            }
                            else
                            {
                                bErrFlg = true;
                                break;
                            }
                        }

                        bEndChanged = true;
                        stStrokeDisp.dAngle = dNewEndAngle;
                    }

                    // ストローク値
                    if (3 == iForCol)
                    {
                        bRead = Double.TryParse(szCopyData, out dStrokeNum);
                        if (!bRead)
                        {
                            bErrFlg = true;
                            break;
                        }

                        if (double.IsNaN(dStrokeNum))
                        {
                            bErrFlg = true;
                            break;
                        }

                        double dReelLengthNum = 0;
                        string szUnitReelLengthVal = string.Empty;
                        m_dataAccessor.GetStrokeValue(ref dReelLengthNum, ref wDecLenStroke, ref szUnitReelLengthVal, false);

                        int iInteger = 0, iNum = 0;
                        profileDataMngNumString.GetNumberLength(szCopyData, ref iNum, ref iInteger, false);
                        if (15 < (iInteger + iNum))
                        {
                            bErrFlg = true;
                            break;
                        }

                        dRangeMin = -dReelLengthNum;
                        dRangeMax = dReelLengthNum;

                        if (dStrokeNum < dRangeMin || dStrokeNum > dRangeMax)
                        {
                            bErrFlg = true;
                            break;
                        }

                        // The stroke goes into the working entry for this row.
                        stStrokeDisp.dStroke = dStrokeNum;
                    }

                    if (iColKind <= ++iCopyDataCol)
                    {
                        iCopyDataCol = 0;
                    }

                    if (bErrFlg)
                    {
                        break;
                    }

                    if (1 == iForCol && 1 == iForRow)
                    {
                        bResultRow = true;
                    }
                }

                if (iRowKind <= ++iCopyDataRow)
                {
                    iCopyDataRow = 0;
                }

                if (bErrFlg)
                {
                    break;
                }

                if (iForRow <= m_iRowCount)
                {
                    // Only the angle and stroke are copied for rows inside the data.
                    stStrokePasteData[iForRow].dAngle = stStrokeDisp.dAngle;
                    stStrokePasteData[iForRow].dStroke = stStrokeDisp.dStroke;
                }
                else if (bEndChanged)
                {
                    // 新規行を挿入
                    stStrokePasteData.Insert(iForRow, stStrokeDisp);
                }

                //最終行の処理
                if (bEnd && iForRow >= m_iRowCount)
                {
                    if ((1 < iForRow) || (1 == iForRow && bEndChanged && !bStartChanged))
                    {
                        //先頭行と最終行の角度が揃っていない場合
                        if (stStrokePasteData[0].dAngle != stStrokePasteData[stStrokePasteData.Count() - 1].dAngle)
                        {
                            if (dNum1Cycle != stStrokePasteData[stStrokePasteData.Count() - 1].dAngle || 0d != stStrokePasteData[0].dAngle)
                            {
                                // 最終行を追加
                                stCamStroke stStrokePaste = new stCamStroke();
                                // Example: start 10 with last angle 350 appends a row at 10 with
                                // stroke 0.
                                stStrokePaste.dAngle = stStrokePasteData[0].dAngle;
                                stStrokePaste.dStroke = 0;

                                stStrokePasteData.Add(stStrokePaste);
                            }
                        }
                    }
                }

            }	// iForRow:

            if (bErrFlg)
            {
                ProfileDataMngMessageBox.ShowPasteErrorMsg();
                m_flexGrid.Focus();
                return;
            }

            if (bRoundDownInfo)
            {
                ProfileDataMngMessageBox.ShowPasteRoundDownInfoMsg();
                m_flexGrid.Focus();
            }

            // As in the section paste, stored data changes only after every row passed its checks;
            // the whole working list is rewritten from index 0.
            m_dataAccessor.ClearCamPasteData();
            for (int forCount = 0; forCount < stStrokePasteData.Count(); forCount++)
            {
                bool bLast = (forCount == (stStrokePasteData.Count() - 1)) ? true : false;
                stCamStroke stStrokeSet = new stCamStroke();
                stStrokeSet = stStrokePasteData[forCount];

                if (bLast)
                {
                    stStrokeSet.dAngle = stStrokePasteData[0].dAngle;
                }
                // Strokes are written from index 0; only the last call passes true as the save
                // flag.
                m_dataAccessor.SetStrokeData(forCount, ref stStrokeSet, bLast, true);
            }

            if (bResultRow)
            {
                PostMessage(m_parentHandle, 0x404, IntPtr.Zero, IntPtr.Zero);
            }

            UpdateGrid();

            this.Update();

            graphDataUpdate();
        }

        /// <summary>
        /// 改行・タブで区切った文字列を配列へ格納
        /// </summary>
        /// <param name="strValue">クリップボードから読み取った文字列</param>
        private List<List<string>> StringToRangeData(string strValue)
        {
            // Example: "1\t2\r\n3\t4" gives two rows, [1,2] and [3,4]. "5" with no CRLF gives one
            // row holding "5".
            System.Collections.Generic.List<System.Collections.Generic.List<string>> myEditData = new System.Collections.Generic.List<System.Collections.Generic.List<string>>();

            //改行コードで行を分ける
            string[] separator = { "\r\n" };
            // Rows are split on CRLF only. Text copied by RangeToString ends with CRLF, so the
            // split yields a trailing empty row, which RemoveEmptyData removes.
            string[] rows = strValue.Split(separator, StringSplitOptions.None);

            // Text with no CRLF becomes one row split on tabs; an empty string gives one row
            // holding one empty cell.
            if (rows.Length != 1)
            {
                for (int i = 0; i < rows.Length; i++)
                {
                    System.Collections.Generic.List<string> myData = new System.Collections.Generic.List<string>();

                    //タブでデータを分ける
                    string[] cols = rows[i].Split('\t');
                    for (int j = 0; j < cols.Length; j++)
                    {
                        myData.Add(cols[j]);
                    }
                    myEditData.Add(myData);
                }
            }
            else
            {
                System.Collections.Generic.List<string> myData = new System.Collections.Generic.List<string>();

                //タブでデータを分ける
                string[] cols = rows[0].Split('\t');
                for (int j = 0; j < cols.Length; j++)
                {
                    myData.Add(cols[j]);
                }
                myEditData.Add(myData);
            }
            return myEditData;
        }

        /// <summary>
        /// 空データ削除
        /// </summary>
        /// <param name="EditData">貼り付けデータ</param>
        private bool RemoveEmptyData(ref System.Collections.Generic.List<System.Collections.Generic.List<string>> EditData)
        {
            // Works on the caller's list object. Rows whose cells add up to zero characters are
            // removed, then leading columns that are empty in every row. Example: ["","1"],
            // ["","2"], ["",""] first loses the third row, then the empty first column, leaving
            // ["1"], ["2"].
            bool bRet = false;
            System.Collections.Generic.List<System.Collections.Generic.List<string>> result = EditData;
            if (result.Count == 0)
            {
                return bRet;
            }

            //空の行を削除
            for (int iNowRowCount = 0; iNowRowCount < result.Count; iNowRowCount++)
            {
                int iLengthInp = 0;
                for (int iLoopcockDataCount = 0; iLoopcockDataCount < result[iNowRowCount].Count; iLoopcockDataCount++)
                {
                    string szText = result[iNowRowCount][iLoopcockDataCount].ToString();
                    iLengthInp += szText.Length;
                }

                if (0 == iLengthInp)
                {
                    result.RemoveAt(iNowRowCount);
                    // Stepping back keeps the row that shifted into this index from being skipped.
                    iNowRowCount--;
                }
            }

            // Only shrinks capacity; the contents do not change.
            result.TrimExcess();

            // Returns false only when no rows were given or every row was empty; the caller checks
            // Count instead of this result.
            if (result.Count == 0)
            {
                return bRet;
            }

            //先頭の空の列を削除
            int forRow = 0;
            // forCol never advances, so each pass looks at whatever is now the first column.
            // Leading all-empty columns are removed until one column has text.
            for (int forCol = 0; forCol < result[forRow].Count; forCol--, forCol++)
            {
                int iLengthInp = 0;
                for (int iLoopcockDataCount = 0; iLoopcockDataCount < result.Count; iLoopcockDataCount++)
                {
                    // Callers pad every row to the same width first, so indexing each row at
                    // forCol stays in range.
                    string szText = result[iLoopcockDataCount][forCol];
                    iLengthInp += szText.Length;
                }

                if (0 != iLengthInp)
                {
                    break;
                }

                for (int forClearCol = 0; forClearCol < result.Count; forClearCol++)
                {
                    result[forClearCol].RemoveAt(forCol);
                }
            }

            // result is the same list object as EditData, so this assignment changes nothing for
            // the caller.
            EditData = result;
            bRet = true;
            return bRet;
        }

        /// <summary>
        /// WndProc calls this for message 0x409. It runs only while the grid itself has focus.
        /// </summary>
        public void Cut()
        {
            if (!m_flexGrid.Focused)
            {    // グリッドにフォーカスが当たっている場合のみ操作が可能
                return;
            }

            CellCut();
        }

        public PrintDocument GetFlexGridPrintDocument()
        {

            // Clears the footer and prints at actual size, then returns the grid's own
            // PrintDocument. Printing shows the grid as it is filled now; a print-mode instance
            // holds only the data rows.
            m_flexGrid.PrintParameters.Footer = "";
            m_flexGrid.PrintParameters.PrintGridFlags = PrintGridFlags.ActualSize;
            
            return m_flexGrid.PrintParameters.PrintDocument;
        }

        /// <summary>
        /// データコピー後、セル削除処理
        /// </summary>
        private void CellCut()
        {
            // Copy runs before the delete, so the clipboard keeps the text even when CellDelete
            // removes whole rows.
            CellCopy();
            CellDelete();
        }

        /// <summary>
        /// セル削除処理
        /// </summary>
        private void CellDelete()
        {
            CellRange range = m_flexGrid.Selection;

            int iStartRow = range.TopRow;
            int iEndRow = range.BottomRow;

            int iEndRowTemp = 0;
            double dNumTemp = 0;

            // Clearing stops at the last data row, so a selection that runs past the data only
            // changes existing rows.
            if (m_iRowCount > iEndRow)
            {
                iEndRowTemp = iEndRow;
            }
            else
            {
                iEndRowTemp = m_iRowCount;
            }

            // Only the leftmost selected column decides the action for the whole selection.
            int iInputCol = range.c1;

            // The mode is taken from the accessor's input type rather than m_setMethod.
            short iInputType = m_dataAccessor.GetInputType();

            int iRet = 0;

            // In line mode, deleting from the input column removes whole rows; from the output
            // column only the outputs are set to 0.
            if (0 == iInputType) //ライン
            {
                if (1 == iInputCol)
                {
                    // Row deletion gets the unclamped end row; the clamp applies only to the
                    // value-clearing loops.
                    iRet = m_dataAccessor.DeleteGridRows(iStartRow, iEndRow);
                }
                else
                {
                    m_dataAccessor.ClearCamPasteData();
                    for (int forCount = iStartRow; forCount <= iEndRowTemp; forCount++)
                    {
                        // Only the last row passes true as the save flag.
                        bool bEnd = (forCount == iEndRowTemp) ? true : false;

                        stCamStroke stStrokeArea = new stCamStroke();
                        // Line positions are zero-based, hence forCount - 1; the spline and
                        // section branches use grid row numbers directly.
                        m_dataAccessor.GetPositionData(forCount - 1, ref stStrokeArea);

                        //出力値をクリア
                        stStrokeArea.dStroke = dNumTemp;

                        m_dataAccessor.SetStrokeData(forCount - 1, ref stStrokeArea, bEnd, true);
                    }
                }
            }
            else if (2 == iInputType) // スプライン
            {
                // In spline mode, deleting from the input or output column removes rows; from the
                // stroke column only the strokes are zeroed.
                if (1 == iInputCol || 2 == iInputCol)
                {

                    iRet = m_dataAccessor.DeleteGridRows(iStartRow, iEndRow);
                }
                else
                {
                    m_dataAccessor.ClearCamPasteData();
                    for (int forCount = iStartRow; forCount <= iEndRowTemp; forCount++)
                    {
                        bool bEnd = (forCount == iEndRowTemp) ? true : false;

                        stCamStroke stStrokeArea = new stCamStroke();
                        // Spline strokes are read by grid row number.
                        m_dataAccessor.GetStrokeData(forCount, ref stStrokeArea);

                        //ストローク値をクリア
                        stStrokeArea.dStroke = dNumTemp;

                        m_dataAccessor.SetStrokeData(forCount, ref stStrokeArea, bEnd, true);
                    }
                }

                //先頭行が変わったか確認
                stCamStroke stStrokeArea_Next = new stCamStroke();
                m_dataAccessor.GetStrokeData(1, ref stStrokeArea_Next);

                if (szOldStartAngle != stStrokeArea_Next.dAngle.ToString())
                {
                    isStartChanged = true;
                }
            }
            else if (1 == iInputType) //セクション
            {
                // In section mode, columns 1 and 2 remove rows; other columns reset each selected
                // field of each row to its default.
                if (1 == iInputCol || 2 == iInputCol)
                {
                    // Row deletion gets the same unclamped span as the other modes.
                    iRet = m_dataAccessor.DeleteGridRows(iStartRow, iEndRow);
                }
                else
                {
                    for (int forCount = iStartRow; forCount <= iEndRowTemp; forCount++)
                    {
                        stCamCurve stCurveArea = new stCamCurve();
                        m_dataAccessor.GetCurveData(forCount, ref stCurveArea);

                        //列ごとに初期値に戻す
                        for (int iLoopCount = range.c1; iLoopCount <= range.c2; iLoopCount++)
                        {
                            if (3 == iLoopCount)
                            {
                                stCurveArea.dStroke = dNumTemp;
                            }
                            else if (4 == iLoopCount)
                            {
                                m_resourceController.GetString(GXW3StringID.STRID_PROFILE_CPLUSPLUS_CODE);

                                // Clearing the function gives the same defaults CamSectionPaste
                                // puts on a closing row: function 0, adjustments 2, acceleration
                                // ranges 0, and curve range 0 and 1.
                                stCurveArea.wFuncNo = 0;

                                stCurveArea.wVelAdjNo = 2;
                                stCurveArea.wAccAdjNo = 2;
                                stCurveArea.dAccRange[0] = 0d;
                                stCurveArea.dAccRange[1] = 0d;

                                stCurveArea.dCurveRange[0] = 0d;
                                stCurveArea.dCurveRange[1] = 1d;
                            }
                            else if (5 == iLoopCount)
                            {
                                if (12 == stCurveArea.wFuncNo)
                                {
                                    // Method columns return to the function 12 defaults (speed 0,
                                    // acceleration 1) only on function 12 rows. If column 4 is
                                    // also selected, the function is already 0 by now, so these
                                    // are skipped.
                                    stCurveArea.wVelAdjNo = 0;
                                }
                            }
                            else if (6 == iLoopCount)
                            {
                                if (1 == stCurveArea.wVelAdjNo)
                                {
                                    // A value is cleared only where it was entered by value; other
                                    // adjustments leave it as stored.
                                    stCurveArea.dVelocity = 0;
                                }
                            }
                            else if (7 == iLoopCount)
                            {
                                if (12 == stCurveArea.wFuncNo)
                                {
                                    stCurveArea.wAccAdjNo = 1;
                                }
                            }
                            else if (8 == iLoopCount)
                            {
                                if (1 == stCurveArea.wAccAdjNo)
                                {
                                    stCurveArea.dAccelerate = 0;
                                }
                            }
                        }

                        // Each curve is written at once with true as the save flag.
                        m_dataAccessor.SetCurveData(forCount, ref stCurveArea, true, false);
                    }
                }

                //先頭行が変わったか確認
                stCamCurve stCurveArea_Next = new stCamCurve();
                m_dataAccessor.GetCurveData(1, ref stCurveArea_Next);

                if (szOldStartAngle != stCurveArea_Next.dAngle.ToString())
                {
                    isStartChanged = true;
                }
            }

            // The grid refreshes only when the accessor reported success or no rows were deleted.
            if (0 == iRet)
            {
                // After this refresh the grid shows the stored state.
                UpdateGrid();
                graphDataUpdate();
            }

            //先頭行が変わった場合は通知する
            if (isStartChanged)
            {
                PostMessage(m_parentHandle, 0x404, IntPtr.Zero, IntPtr.Zero);
                // Reset so the next delete reports only its own start change.
                isStartChanged = false;
            }
        }

        /// <summary>
        /// Example: rows 1 to 3 selected gives true; rows 2 to 5 gives false.
        /// </summary>
        public bool CheckAnyTopCellChanged()
        {
            bool bRetValue = false;
            CellRange tempCr = m_flexGrid.Selection;

            // True when the selection includes row 1, the row holding the start angle.
            if (tempCr.TopRow <= 1 && tempCr.BottomRow >= 1)
            {
                bRetValue = true;
            }
            return bRetValue;
        }

        /// <summary>
        /// 角度チェック結果のメッセージ表示
        /// </summary>
        private bool ShowAngleMessageBox(CamAngleRet msgId)
        {
            // Maps a CamAngle result code to its message box, then returns focus to the grid. It
            // returns false only for success. Every other code returns true, including the
            // round-down notice and any code not listed, which shows no box.
            bool bRetValue = true;

            switch (msgId)
            {
                case CamAngleRet.RET_SUCCESS:
                    {
                        bRetValue = false;
                        break;
                    }

                case CamAngleRet.RET_INF_ROUNDDOWN:
                    {
                        // The round-down result shows the cycle decimal-over message, and the
                        // caller treats it as shown.
                        ProfileDataMngMessageBox.Show1CycleDecimalOverErrorMsg();
                        break;
                    }

                case CamAngleRet.RET_ERR_FIXED_FINAL_ROW:
                    {
                        ProfileDataMngMessageBox.ShowInputFinalPointErrorMsg(m_CamAngle.InterzoneNoAngle);
                        break;
                    }

                case CamAngleRet.RET_ERR_OVER_MAXDIGITS:
                    {
                        ProfileDataMngMessageBox.ShowInputDecimalOverErrorMsg();
                        break;
                    }

                case CamAngleRet.RET_ERR_RANGE01:
                    {
                        // A single range comes from the checker's MIN1 and MAX1 after the call.
                        ProfileDataMngMessageBox.ShowRangErrorMsg(m_CamAngle.MIN1, m_CamAngle.MAX1, 1e-15, 1e-15, -1);
                        break;
                    }
                case CamAngleRet.RET_ERR_RANGE02:
                    {
                        // Two ranges are shown together, from MIN1/MAX1 and MIN2/MAX2.
                        ProfileDataMngMessageBox.ShowRangErrorMsg(m_CamAngle.MIN1, m_CamAngle.MAX1, m_CamAngle.MIN2, m_CamAngle.MAX2, -1);
                        break;
                    }

                case CamAngleRet.RET_ERR_DEFAULT:
                    {
                        // Copy, cut and paste of cells work only while the grid itself has focus.
                        ProfileDataMngMessageBox.ShowInputDefaultErrorMsg();
                        break;
                    }
            }
            // Focus goes back to the grid in every case, so typing continues there after a message
            // box closes.
            m_flexGrid.Focus();
            return bRetValue;
        }

        protected override void WndProc(ref Message m)
        {
            // Custom messages 0x408, 0x409 and 0x410 run copy, cut and paste; all other messages
            // go to the base handler.
            switch (m.Msg)
            {
                case 0x408:
                    Copy();
                    return;

                case 0x409:
                    Cut();
                    return;

                case 0x410:
                    FlexGridCellPaste();
                    return;

                default:
                    base.WndProc(ref m);
                    return;
            }
        }

        /// <summary>
        /// Picks the paste routine by m_setMethod; any other value does nothing.
        /// </summary>
        private void FlexGridCellPaste()
        {
            switch (m_setMethod)
            {
                case 0:
                    CamLinePaste();
                    break;
                case 1:
                    CamSectionPaste();
                    break;
                case 2:
                    CamSplinePaste();
                    break;
                default:
                    break;
            }
        }

        public virtual void FlexGridEditDataCopy()
        {
            // These act on the in-cell editor's text, and only when that editor is a TextBox.
            TextBox editBox = (this.m_flexGrid.Editor as TextBox);
            if (null != editBox)
            {
                editBox.Copy();
            }
        }

        public virtual void FlexGridEditDataPaste()
        {
            TextBox editBox = (this.m_flexGrid.Editor as TextBox);
            if (null != editBox)
            {
                editBox.Paste();
            }
        }

        public virtual void FlexGridEditDataCut()
        {
            TextBox editBox = (this.m_flexGrid.Editor as TextBox);
            if (null != editBox)
            {
                editBox.Cut();
            }
        }

        /// <summary>
        /// フレックスグリッドを読み取り専用に設定
        /// </summary>
        public void SetFlexGridReadOnly()
        {
            //コンテキストメニューを無効にする
            for (int i = 0; i < this.ContextMenuStrip.Items.Count; i++)
            {
                // The items stay visible but cannot be clicked.
                this.ContextMenuStrip.Items[i].Enabled = false;
            }

            //編集不可にする
            m_flexGrid.AllowEditing = false;

            //KeyUpのイベントを削除する
            m_flexGrid.KeyUp -= new KeyEventHandler(this.m_flexGrid_KeyUp);
        }
        private void FlexGrid_MouseEnterCell(object sender, RowColEventArgs e)
        {
            // Only header cells show tooltips, since header captions may be trimmed with an
            // ellipsis.
            if (this.FlexGrid[e.Row, e.Col] != null && e.Row == 0)
            {
                // SetToolTip applies to the whole grid control, so the text is replaced as the
                // mouse enters each header cell and removed when it leaves.
                this.m_ToolTip.SetToolTip(this.FlexGrid, this.FlexGrid[e.Row, e.Col].ToString());
            }
        }

        private void FlexGrid_MouseLeaveCell(object sender, RowColEventArgs e)
        {
            // RemoveAll clears every tooltip set on this ToolTip component.
            this.m_ToolTip.RemoveAll();
        }

        /// <summary>
        /// PostMessage queues the message and returns at once, so the parent handles notifications
        /// after the current handler ends.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "PostMessage", CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
    }
}
