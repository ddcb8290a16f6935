/*
 * Produces the monitor-mode HTML export of one ladder grid. Each grid row becomes a table row
 * whose cells are built from a tag pattern chosen by the cell's renderer key. The device values to
 * monitor are collected into a shared StringBuilder and later written out as a script data file,
 * alongside a stylesheet and a config script. Initialize must run first: it sizes the grid info,
 * reads fonts, colours and options, and derives the cell size and the relative path prefix.
 * ScanGrid then loads every ladder block, walks the requested rows with progress and cancel
 * handling, and passes each row to GenerateGridRowMonitorHtml, which sets each cell's step number
 * and folding state, resolves its device and saves a monitor image once per name. The Save methods
 * write the page, data, CSS and config files and report write failures as an IOResult.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;


using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using System.IO;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell.LadderViewCellCommon;
using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Utility.Managed.StaticConverter;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using System.Runtime.InteropServices;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.HardwareInfo.Managed;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using IOResult = Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common.LadderEditorDefine.IOResult;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
    /// <summary>
    /// LD出力モニタHTMLクラス
    /// </summary>
    internal partial class LDMonitorHtml:LDHtml
    {
        // index=0:命令を実行するデバイス  index=1:リファレンス機能を持つデバイス  index=2:img文字列  index=3:TDミラーのIMG  index=4:モニタするデバイス
        private static readonly Dictionary<ViewCellKey, List<Tag>> m_dicMonitorTagPatternOfRenderKey;   //key: オブジェクトのタイプ名, value: モニタ出力パターンのリスト
        /// <summary>
        /// Built in Initialize as one "../" per non-empty segment of the backslash-separated
        /// program path, so "asset\subP" gives "../../".
        /// </summary>
        private string m_monitorPathHead;                   //モニタ表示用ファイルのパスのHeader,例えば、path="/asset/subP/subP.svg",m_monitorPathHead="../../". 
        /// <summary>
        /// Computed once at the end of Initialize by CalculateHLineHeight, from the label line
        /// count, the optional device line and the symbol height.
        /// </summary>
        private int m_hLineHeight;                          //縦線要素の高さ
        private FontStyle m_fontStyle;                      //デバイスフォントスタイル
        /// <summary>
        /// Set only by the constructor.
        /// </summary>
        private bool m_bSplittedHtml;                       //出力が分割であるかどうかのフラグ
        private string m_monitorColor;                      //モニタの文字色
        /// <summary>
        /// Copied from the project's monitor option in InitializeOption.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Value m_monValueDispMode; //モニタ値表示
        /// <summary>
        /// Copied from MonitorOption in InitializeOption.
        /// </summary>
        private bool m_bufferLinkMemoryMoniteringCheck;     //バッファメモリ関連チェック
        /// <summary>
        /// Copied from MonitorOption in InitializeOption.
        /// </summary>
        private bool m_deviceNameReverseCheck;              //デバイス文字逆チェック   
        /// <summary>
        /// InitializeOption assigns the enum's default value here, and the monitor line count is
        /// fixed at one there.
        /// </summary>
        private Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Line_Value m_monitorLineDispMode; // モニタ値行表示モード

        #region

        //「命令を実行するデバイス」のimgファイル名に付加される文字列
        private readonly string m_imgAppendStringBitOff = "BITOFF";      //「命令を実行するデバイス」のimgファイル名に付加される文字列  OFFの場合
        private readonly string m_imgAppendStringBitOn = "BITON";        //「命令を実行するデバイス」のimgファイル名に付加される文字列  ONの場合

        /// <summary>
        /// Joined with the selected folder by SaveMonitorConfigFile to locate the config script.
        /// </summary>
        private readonly string m_jsFileRelativeDir = "js";              //jsファイル相対パス
        /// <summary>
        /// Written by SaveMonitorDataFile directly into the HTML output folder, next to the page.
        /// </summary>
        private readonly string m_monitorDataName = "data.js";           //モニタデータファイル
        /// <summary>
        /// Only written when it does not already exist under the js folder.
        /// </summary>
        private readonly string m_cfgFileName = "config.js";             //cfgファイル名
        private readonly string m_imgExtension = ".png";                 //img拡張子
        /// <summary>
        /// Placed between the image folder and the image file name when GenerateGridRowMonitorHtml
        /// builds an image path.
        /// </summary>
        private readonly string m_imgPathMark = "\\";                    //img保存フォルダパス区切り
        private readonly string m_nullString = "null";                   //例: <BODY onload="getDeviceStyle('null','{device::M::1}')"> 

        private readonly string m_imgFuncName = "getImagePath";          //モニタデータファイルに出力する画像取得関数名
        private readonly string m_monFuncName = "getMonVal";             //モニタデータファイルに出力するモニタ値取得関数名

        private readonly string m_monBitClassFuncName = "getMonBitValClassName";             //モニタデータファイルに出力するモニタ値取得関数名
        private readonly string m_monPublicBitClassFuncName = "getPublicMonBitValClassName"; //モニタデータファイルに出力するモニタ値取得関数名


        private readonly string m_styleFuncName = "getDeviceStyle";
        /// <summary>
        /// Matches the .MonBitLocation and .BitOnMonValue rules that OutputMonitorCss appends to
        /// the stylesheet.
        /// </summary>
        private readonly string m_monBitOnClass = "MonBitLocation BitOnMonValue"; //モニタデータファイルの出力bit ON
        /// <summary>
        /// Matches the .MonBitLocation and .BitOffMonValue rules; the OFF class has a transparent
        /// background.
        /// </summary>
        private readonly string m_monBitOffClass = "MonBitLocation BitOffMonValue";//モニタデータファイルの出力bit OFF
        private readonly string m_imgBitOn = "BITON";                             //ON静的イメージ画像文字列
        private readonly string m_imgBitOff = "BITOFF";                           //OFF静的イメージ画像文字列
        private readonly string m_colon = ":";                                              //コロン

        private readonly string m_leftBracket = "(";                                        //左括弧
        private readonly string m_rightBracket = ")";                                       //右括弧

        private readonly string m_leftCurlyBracket = "{";                                   //左大括弧
        private readonly string m_rightCurlyBracket = "}";                                  //右大括弧

        private readonly string m_singleQuotes = "'";                                          //シングルクオート

        private readonly string m_markComma = ", ";                                         //コンマ記号

        private readonly string m_strPlus = " + ";                                         //プラス記号

        private readonly string m_strUnderLine = "_";                                       //アンダーラインの文字列

        //モニタデータのデバイスデータ種類
        private readonly string m_typeBit = "bit";                                          //tag[0]="bit"
        private readonly string m_typeWord = "word";                                        //tag[0]="word"
        private readonly string m_typeUWord = "uword";                                      //tag[0]="uword"
        private readonly string m_typeDWord = "dword";                                      //tag[0]="dword"
        private readonly string m_typeUDWord = "udword";                                    //tag[0]="udword"
        private readonly string m_typeSingle = "single";                                    //tag[0]="single"
        private readonly string m_typeQWord = "qword";                                      //tag[0]="qword"
        private readonly string m_typeUQWord = "uqword";                                    //tag[0]="uqword"
        private readonly string m_typeDouble = "double";                                    //tag[0]="double"

        private readonly float VLINE_OFFSETX = 0.5f;                                        //縦線のオフセット量

        /// <summary>
        /// Added to the label and device text height in CalculateHLineHeight.
        /// </summary>
        private readonly int SYMBOL_HEIGHT = 7;                                             // 要素の縦のサイズ
        private readonly int SYMBOL_WIDTH = 7;                                              //フェライトインダクタ,抵抗記号の幅
        private readonly int PADDING_WIDTH = 2;                                             //要素間の隙間
        private readonly int ARROW_SIZE_BASE = 7;                                           //矢印の底面の長さ7
        private readonly int ARROW_SIZE_APEX_TO_BOWL = 5;                                   //矢印の頂点から底面までの長さ
        private readonly int INV_WIDTH = 10;                                                //負理論演算子

        private readonly int SHADOW_WIDTH = 2;                                              //空行の影のプラス幅



        private readonly float INV_LINE_WIDTH = 2.0f;                                       //反転線の幅

        /// <summary>
        /// Only added to the line height when the label and device line is displayed.
        /// </summary>
        private readonly int BOTTOM_MARGIN = 4;                                             //文字の下方の余白サイズ

        private readonly int COMMANDCELL_SIDEMARGIN = 5;                                    //命令セルの影の左右方の余白サイズ

        private readonly int CSS_CACHE = 5000;                                              //cssファイルcahceの値

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="pouName">POU名</param>
        /// <param name="outputDir">出力フォルダのパス</param>
        /// <param name="outputName">出力ファイル名</param>
        /// <param name="gridControl">編集画面</param>
        /// <param name="gridModel">描画情報</param>
        /// <param name="bSplittedHtml">html出力が分割であるかどうか</param>
        internal LDMonitorHtml(string pouName, string outputDir, string outputName,
            LDEditorGridControl gridControl, LDEditorGridModel gridModel, bool bSplittedHtml)
            : base(pouName, outputDir, outputName, gridControl, gridModel)
        {
            //出力が分割である場合、true
            m_bSplittedHtml = bSplittedHtml;
        }
        #endregion

        #region デストラクタ
        /// <summary>
        /// デストラクタ
        /// </summary>
        ~LDMonitorHtml()
        {
            // Follows the dispose pattern, in which false signals a call from the finalizer rather
            // than from Dispose().
            Dispose(false);
        }
        #endregion
        #region 初期化
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="szProgramRelativePath">保存先プログラムの相対パス</param>
        internal void Initialize(string szProgramRelativePath)
        {
            // Fixed pixel height used only to estimate how many rows fit the control; a 340 px
            // control gives 340 / 17 + 1 = 21 rows.
            Int32 iRowHeight = 17;
            m_gridInfo = new LDLoadBlockManager.GridInfo();
            m_gridInfo.RowCount = m_gridControl.Height / iRowHeight + 1;

            int iVisibleRowCount = m_gridControl.ViewLayout.VisibleCellsRange.Height;
            // If the estimate is below what the view actually shows, the visible count plus a
            // margin of ten rows is used instead.
            if (m_gridInfo.RowCount < iVisibleRowCount)
            {
                m_gridInfo.RowCount = iVisibleRowCount + 10;
            }
            m_gridInfo.ViewID = m_gridControl.LDEditorGridControlID;
            // After this, font setup must run before InitializeOption, which enlarges the cell
            // size that InitializeFont creates; the line height is computed last because it reads
            // option fields.
            m_gridInfo.TopRowIndex = m_gridControl.TopRowIndex;

            //フォントと背景色を初期化
            InitializeFontColor();
            //オプション設定を初期化
            InitializeOption();

            //cssファイル名を指定
            m_cssFileName = "BaseStyle.css";

            //プログラム相対パスに従って、モニタ用ファイル群のパスのheadをセットする。
            string[] pathArray = szProgramRelativePath.Split('\\');
            // Cleared first so that a repeated Initialize does not keep adding "../" to the
            // previous prefix.
            m_monitorPathHead = string.Empty;

            foreach(string tempStr in pathArray)
            {
                // Empty segments from leading, trailing or doubled backslashes add no level;
                // "asset\subP\" splits into "asset", "subP", "" and still gives "../../".
                if(!string.IsNullOrEmpty(tempStr))
                {
                    m_monitorPathHead += "../";
                }
            }

            //縦線要素の高さを計算
            m_hLineHeight = CalculateHLineHeight();
        }
        #endregion

        #region フォントと背景色を初期化
        /// <summary>
        /// フォントと背景色を初期化
        /// </summary>
        private void InitializeFontColor()
        {
            // The two steps are independent; the colours do not depend on the font.
            InitializeFont();
            InitializeColor();
        }
        #endregion

        #region フォントを初期化
        /// <summary>
        /// フォントを初期化
        /// </summary>
        private void InitializeFont()
        {
            //フォント名
            m_fontName = m_gridModel.FontColor.StringFontName;
            // A temporary font is used only to measure the line height and is disposed at once;
            // the height is truncated to an int.
            using (Font font = new Font(m_fontName, m_gridModel.FontColor.StringFontSize, m_gridModel.FontColor.StringFontStyle))
            {
                //文字サイズ
                m_fontSize = (int)font.GetHeight();
            }
            // The cell width is taken from the right bus line column's default width, minus one
            // pixel.
            int cellWidth = m_gridModel.GetDefaultColWidth(LadderEditorDefine.COL_BUS_LINE_RIGHT) - 1;
            // The cell height is one grid row plus one font line; with a row of 20 and a font of
            // 12 this gives 32, and InitializeOption later adds another 12 for the monitor line.
            int cellHeight
                = m_gridModel.GetCellRowHeight() + m_fontSize;
            //セルのサイズ
            m_normalCellSize = new Rectangle(0, 0, cellWidth,cellHeight);
            //対象セルのデバイスフォントスタイル
            m_fontStyle = m_gridModel.FontColor.StringFontStyle;
        }
        #endregion

        #region 色を初期化
        /// <summary>
        /// 色を初期化
        /// </summary>
        private void InitializeColor()
        {
            //線色
            m_lineColor = ColorTranslator.ToHtml(m_gridModel.FontColor.LineColor);
            //グローバル線　補助線normal
            m_normalBackColor = ColorTranslator.ToHtml(m_gridModel.FontColor.NormalBackColor);
            //モニタ値の文字色
            m_monitorColor = ColorTranslator.ToHtml(m_gridModel.FontColor.MonitorColor);
            //グローバルデバイスコメント
            m_globalCommentColor = ColorTranslator.ToHtml(m_gridModel.FontColor.GlobalDeviceCommentColor);
            //デバイス 
            m_deviceColor = ColorTranslator.ToHtml(m_gridModel.FontColor.DeviceColor);
            //グローバルラベル  
            m_labelColor = ColorTranslator.ToHtml(m_gridModel.FontColor.GlobalLabelColor);
            // ステートメント色
            m_statementColor = ColorTranslator.ToHtml(m_gridModel.FontColor.StatementColor);
            // ステートメントの背景色
            m_statementBackColor = ColorTranslator.ToHtml(m_gridModel.FontColor.StatementBackColor);
        }
        #endregion

        #region オプション設定を初期化
        /// <summary>
        /// オプション設定を初期化
        /// </summary>
        private void InitializeOption()
        {
            //LDBodyエレメント
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody
                        = m_gridModel.PlatformAdapter.GetLdBodyElement(m_gridModel.LdBodyId);

            // デバイスコメント
            m_isDeviceCommentVisible = m_gridModel.Option.IsDeviceCommentVisible;
            // The line count is forced to zero when comments are hidden, so that it never carries
            // the option's stored count while comments are off.
            if (m_isDeviceCommentVisible)
            {
                m_deviceCommentLines = m_gridModel.Option.DeviceCommentLines;
            }
            else
            {
                m_deviceCommentLines = 0;
            }

            //グローバルデバイス
            m_isDeviceVisible = m_gridModel.Option.IsDeviceVisible;

            //ラベルとデバイス
            m_dispLabelDevice = m_gridModel.Option.IsDeviceVisible;

            //ラベル行数
            m_labelLines = m_gridModel.Option.GetLabelLines(ldBody.DevLblDispType);

            // モニタ値表示
            m_monValueDispMode = m_gridModel.Option.MonitorOption.MonValueDispMode;

            // モニタ値行
            m_monitorLineDispMode = default(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Monitor_Line_Value);
            // A single monitor value line is always reserved.
            m_monitorLine = 1;
            // This relies on InitializeFont having already set m_normalCellSize and m_fontSize; it
            // adds one font line per monitor line.
            m_normalCellSize.Height += m_monitorLine * m_fontSize;

            //グリッド
            m_gridDisplay = m_gridModel.Option.IsDisplayGrid;

            //バッファメモリ関連チェック
            m_bufferLinkMemoryMoniteringCheck = m_gridModel.Option.MonitorOption.BufferLinkMemoryMoniteringCheck;

            //デバイス文字逆チェック
            m_deviceNameReverseCheck = m_gridModel.Option.MonitorOption.DeviceNameReverseCheck;
        }
        #endregion

        #region 縦線要素の高さを計算
        /// <summary>
        /// 縦線要素の高さを計算
        /// </summary>
        /// <returns>縦線要素の高さ</returns>
        private int CalculateHLineHeight()
        {
            // Reads m_labelLines and m_dispLabelDevice, so this must run after InitializeOption.
            int hLineHeight = 0;
            using (Font font = new Font(m_fontName, m_gridModel.FontColor.StringFontSize, m_gridModel.FontColor.StringFontStyle))
            {
                // Uses font.Height here, while InitializeFont uses GetHeight(); the two measures
                // can differ slightly.
                hLineHeight += font.Height * m_labelLines;
                if (m_dispLabelDevice)
                {
                    // For example, with a font height of 15, two label lines and the device line
                    // shown: 30 + 15 + 4 = 49, then + 7 - 1 gives 55.
                    hLineHeight += font.Height;
                    hLineHeight += BOTTOM_MARGIN;
                }
            }

            int symbolHeight = SYMBOL_HEIGHT;
            hLineHeight = hLineHeight + symbolHeight - 1;
            return hLineHeight;
        }
        #endregion

        #region LDViewCell種類チェック
        /// <summary>
        /// LDViewCell種類チェック
        /// </summary>
        private static bool getIsDeviceType(ViewCell cell)
        {
            // True only for a single-cell element shown by device, that is, one whose label name
            // is exactly empty; a null label name or any other cell type gives false.
            if (cell is SingleCellElementViewCell)
            {
                if ((cell as SingleCellElementViewCell).LabelName == string.Empty)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #endregion


        /// <summary>
        /// Applies the same empty-label test to ArgumentViewCell. The Pointer, Variable, McNest and
        /// McName helpers below repeat it for their own types.
        /// </summary>
        private static bool getIsDeviceTypeArgument(ViewCell cell)
        {
            if (cell is ArgumentViewCell)
            {
                if ((cell as ArgumentViewCell).LabelName == string.Empty)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        private static bool getIsDeviceTypePointer(ViewCell cell)
        {
            if (cell is PointerViewCell)
            {
                if ((cell as PointerViewCell).LabelName == string.Empty)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        private static bool getIsDeviceTypeVariable(ViewCell cell)
        {
            if (cell is VariableViewCell)
            {
                if ((cell as VariableViewCell).LabelName == string.Empty)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        private static bool getIsDeviceTypeMcNest(ViewCell cell)
        {
            if (cell is McNestNoViewCell)
            {
                if ((cell as McNestNoViewCell).LabelName == string.Empty)
                {
                    return true;
                }
                return false;
            }
            return false;
        }

        private static bool getIsDeviceTypeMcName(ViewCell cell)
        {
            if (cell is McNameViewCell)
            {
                if ((cell as McNameViewCell).LabelName == string.Empty)
                {
                    return true;
                }
                return false;
            }
            return false;
        }
        #region 一行目に空白行HTMLを生成
        /// <summary>
        /// 一行目に空白行HTMLを生成
        /// </summary>
        internal void GenerateHtmlBlankRow()
        {
            // One empty td per column, over the same column range as GenerateGridRowMonitorHtml,
            // so this initial row has as many cells as the data rows.
            HtmlElement tr = new HtmlElement("tr", new Attribute("class", "trInitial"));
            tr.HasNewLine = true;

            for (int iCol = LadderEditorDefine.COL_POINTER_CELL ; iCol <= m_gridControl.ColCount; iCol++)
            {
                //<td></td>
                tr.AddChild(new HtmlElement("td"));
                tr.HasNewLine = true;
            }
            //空白行をhtmlファイルに追加
            AppendText(tr, true);
            // The element tree is only needed until its text is appended, so it is torn down right
            // after.
            tr.DeleteElement();
        }
        #endregion

        #region グリッド内容をスキャンする

        /// <summary>
        /// グリッド内容をスキャンする
        /// </summary>
        internal void ScanGrid(ref StringBuilder sbDeviceData
                             , int iStartLine        //スキャン開始行位置
                             , int iExportLineCount //スキャン行数
                             , ref GXWorks3StandardProgressAdapter progressDialog //進捗画面
                             , ref DialogResult progressDialogRet
                             , string szDialogDispString
                             , string dispStringLine
                             , string szTargetFileName
                             , ref int iExportedLine
                             , int iProgressTotalRowCount
            )
        {
            //LadderViewModelを取得する
            LadderViewModel ldViewModel = m_gridModel.GetLadderViewModel(m_gridControl.LDEditorGridControlID);
            // Without a progress dialog nothing is exported, not even the block load below.
            if (progressDialog == null)
            {
                return;
            }

            // 全行をロードしないとモニター値の検索に影響を与えるので、すべてのブロックをロードする
            int rowCount = ldViewModel.GetTotalRowCount();
            // Every block is loaded, not just the visible ones, because monitor value lookups
            // depend on all rows being present.
            ldViewModel.LoadLadderBlock(0, rowCount, GridModelCommon.Direction.DOWN, false, false);
            // The count is read again after the load. That value becomes the default export length
            // and the total row count passed to each row.
            rowCount = ldViewModel.GetTotalRowCount();
            if (iExportLineCount == 0)
            {
                // A count of zero means the post-load row count, starting from iStartLine.
                iExportLineCount = rowCount;
            }

            // 保存済みデバイスのリスト
            HashSet<string> hsAssignedReferenceDev = new HashSet<string>();

            // BLOCK情報クリア
            Id blockId      = null;

            // MC命令メタデータ
            ArgumentViewCell viewCellMC = null;

            // iProgressTotalRowCount must be nonzero. With 50 rows already exported out of 200 the
            // start percentage is 25, using integer division.
            int oldPercent = iExportedLine * 100 / iProgressTotalRowCount;
            for (int row = iStartLine; row < iStartLine + iExportLineCount; row++)
            {
                //処理中断か完了かの判断
                int exportedLine = iExportedLine + 1;

                // This is the percentage of the row about to be exported, which counts exports
                // from earlier calls through iExportedLine.
                int newPercent = exportedLine * 100 / iProgressTotalRowCount;

                // パーセンテージの更新は、値が変わった時しか行わない。
                if (newPercent != oldPercent)
                {
                    // The dialog is only touched when the whole percentage changes; with 1000
                    // total rows it updates about every tenth row.
                    progressDialog.ProcessName = szDialogDispString + string.Format(dispStringLine, szTargetFileName, exportedLine, iProgressTotalRowCount);
                    progressDialog.Value = exportedLine;
                    oldPercent = newPercent;
                }

                // 途中でキャンセルされた場合、エクスポートはおしまい。
                if (DialogResult.Cancel == progressDialogRet)
                {
                    // On cancel the dialog is closed and the remaining rows are skipped; device
                    // data already appended to sbDeviceData stays there.
                    progressDialog.Close();
                    return;
                }

                //指定行のブロックIDを取得する
                Id blockIdNew = ldViewModel.GetLadderBlockID(row - LadderEditorDefine.ROW_OFFSET);

                // The remembered MC argument is dropped when the block changes, so MC nest and
                // name cells only resolve against an MC instruction from their own block.
                if (blockId != blockIdNew)
                {
                    viewCellMC = null;
                    blockId = blockIdNew;
                }

                //グリッドの指定行のHtml出力を行う。
                GenerateGridRowMonitorHtml(row, rowCount, ldViewModel, ref sbDeviceData, ref hsAssignedReferenceDev, blockId, ref viewCellMC);
                // iExportedLine is passed by ref, so progress carries over between calls that
                // export consecutive parts of the same grid.
                iExportedLine++;
            }
        }
        #endregion

        #region SaveMonitorHtmlFile
        /// <summary>
        /// SaveMonitorHtmlFile
        /// </summary>
        internal IOResult SaveMonitorHtmlFile()
        {
            //入口条件チェック
            if (null == m_htmlOutputDir || String.IsNullOrEmpty(m_htmlOutputName))
            {
                // The folder is only tested for null here, while the file name must also be
                // non-empty.
                return IOResult.PathNoExist;
            }

            //ファイルパス名を生成
            string szPath = Path.Combine(m_htmlOutputDir, m_htmlOutputName);

            //IO処理結果ステータス
            IOResult ret = IOResult.Success;

            // The page text is built before the file is opened, so failures inside the try block
            // come from writing it.
            StringBuilder sb = GetMonitorOutputText();

            StreamWriter sw = null;
            try
            {
                //指定ディレクトリ・ファイル存在しなければ、新規に生成
                sw = new StreamWriter(szPath, false, m_outputEncoding);
                // An existing file is overwritten, because append is false; the page uses the
                // configured output encoding, unlike the data, CSS and config files, which use
                // UTF-8.
                sw.Write(sb);
            }
            catch (PathTooLongException)
            {
                // A path that is too long is reported separately; every other exception becomes
                // OtherError.
                ret = IOResult.PathTooLong;
            }
            catch
            {
                ret = IOResult.OtherError;
            }
            finally
            {
                if (sw != null)
                {
                    // Closing in finally releases the file handle even when the write failed.
                    sw.Close();
                }
            }

            return ret;
        }
        #endregion

        #region SaveMonitorDataFile
        /// <summary>
        /// SaveMonitorDataFile
        /// </summary>
        internal IOResult SaveMonitorDataFile(StringBuilder sbDeviceData)
        {
            //入口条件チェック
            if (string.IsNullOrEmpty(m_htmlOutputDir))
            {
                // Unlike the page save, an empty folder string is also rejected here.
                return IOResult.PathNoExist;
            }

            //IO処理結果ステータス
            IOResult ret = IOResult.Success;

            //ファイルパス名を生成
            string szPath = Path.Combine(m_htmlOutputDir, m_monitorDataName);

            //モニタJSデータの出力
            StringBuilder sb = OutputMonitorData(sbDeviceData);

            StreamWriter sw = null;
            try
            {
                //指定ディレクトリ・ファイル存在しなければ、新規に生成
                sw = new StreamWriter(szPath, false, UnicodeEncoding.GetEncoding("utf-8"));
                sw.Write(sb);
            }
            catch (PathTooLongException)
            {
                ret = IOResult.PathTooLong;
            }
            catch
            {
                ret = IOResult.OtherError;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return ret;
        }
        #endregion

        /// <summary>
        /// Style sheet of the monitor page: the editor page's styles plus the monitor value ones.
        /// </summary>
        private StringBuilder OutputMonitorCss()
        {
            // Starts from the editor's base stylesheet and appends the monitor value rules.
            StringBuilder cssText = OutputCss();
            // Doubled braces are literal braces in the format string. {0} becomes the cell width,
            // so a width of 79 gives "width: 79px" for the clipped, non-wrapping value text.
            cssText.AppendFormat(
                @".MonValue, .PublicMonValue {{
	width: {0}px;
	white-space: nowrap;
	overflow: hidden;
}}
.MonBitLocation {{
	display: inline-block;
}}
.BitOnMonValue {{
	background-color: #00FFFF;
}}
.BitOffMonValue {{
	background-color: transparent;
}}
",
                m_normalCellSize.Width);
            return cssText;
        }

        #region SaveMonitorCssFile
        /// <summary>
        /// SaveMonitorCssFile
        /// </summary>
        internal IOResult SaveMonitorCssFile(string szSelectedFolder)
        {
            //入口条件チェック
            if (null == szSelectedFolder || null == m_cssFileRelativeDir || String.IsNullOrEmpty(m_cssFileName))
            {
                return IOResult.PathNoExist;
            }

            //フォルダパス名を生成
            string szPath = szSelectedFolder + "\\" + m_cssFileRelativeDir + "\\" + m_cssFileName;

            //ファイルが存在したら、出力しない
            if (File.Exists(szPath))
            {
                // An existing stylesheet is kept as is and counts as success; changes to
                // OutputMonitorCss only reach disk once the old file is gone.
                return IOResult.Success;
            }

            //IO処理結果ステータス
            IOResult ret = IOResult.Success;
            // The stylesheet is only generated when it will actually be written.
            StringBuilder sb = OutputMonitorCss();

            StreamWriter sw = null;
            try
            {
                //指定ディレクトリ・ファイル存在しなければ、新規に生成
                sw = new StreamWriter(szPath, false, UnicodeEncoding.GetEncoding("utf-8"));
                sw.Write(sb);
            }
            catch (PathTooLongException)
            {
                ret = IOResult.PathTooLong;
            }
            catch
            {
                ret = IOResult.OtherError;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return ret;
        }
        #endregion

        #region SaveMonitorConfigFile
        /// <summary>
        /// SaveMonitorConfigFile
        /// </summary>
        internal IOResult SaveMonitorConfigFile(string szSelectedFolder)
        {
            //入口条件チェック
            if (null == szSelectedFolder || null == m_jsFileRelativeDir || String.IsNullOrEmpty(m_cfgFileName))
            {
                return IOResult.PathNoExist;
            }

            //フォルダパス名を生成
            string szPath = szSelectedFolder + "\\" + m_jsFileRelativeDir + "\\" + m_cfgFileName;

            //ファイルが存在したら、出力しない
            if (File.Exists(szPath))
            {
                // As with the stylesheet, an existing config script is left untouched and counts
                // as success.
                return IOResult.Success;
            }

            //IO処理結果ステータス
            IOResult ret = IOResult.Success;
            // Only generated when the file is absent.
            StringBuilder sb = OutputMonitorConfig();

            StreamWriter sw = null;
            try
            {
                //指定ディレクトリ・ファイル存在しなければ、新規に生成
                sw = new StreamWriter(szPath, false, UnicodeEncoding.GetEncoding("utf-8"));
                sw.Write(sb);
            }
            catch (PathTooLongException)
            {
                ret = IOResult.PathTooLong;
            }
            catch
            {
                ret = IOResult.OtherError;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

            return ret;
        }
        #endregion

        #region グリッド描画

        #region 指定行のHtml出力を行う。

        /// <summary>
        /// 指定行のHtml出力を行う。
        /// </summary>
        /// <param name="rowIndex">行</param>
        private void GenerateGridRowMonitorHtml(int rowIndex, int totalRow, LadderViewModel ldViewModel, ref StringBuilder sbDeviceData, ref HashSet<string> hashSavedDevice, Id blockId, ref ArgumentViewCell viewCellMC)
        {
            //ＬＤグリッドモデルから必要な情報を取得する
            Dictionary<Variable, string> dicSavedLabel = ldViewModel.LadderModel.dicSavedLabel;

            //保存済み画像
            HashSet<string> hashSavedImage = ldViewModel.LadderModel.hashSavedImage;

            //非表示行の場合、モニタ描画しない
            if (m_gridModel.IsCloseRow(rowIndex))
            {
                // A closed (folded) row produces no table row at all.
                return;
            }

            // LDBody ID と POUID
            ulong ldBody = this.m_gridModel.LdBodyId;
            // The POU id is looked up once per row and passed to SetCellStates to fetch step
            // numbers.
            ulong pouID = m_gridModel.PlatformAdapter.GetParentPouId(ldBody);

            // The editor control two levels up supplies the statement row count and block data
            // used by SetCellStates.
            LDEditorControl ldEditorControl = m_gridControl.Parent.Parent as LDEditorControl;

            //ステートメント : TR出力
            HtmlElement tr = new HtmlElement("tr");
            tr.HasNewLine = true;

            // Same column range as GenerateHtmlBlankRow; the COL_OFFSET subtraction converts grid
            // columns to block manager columns.
            for (int col = LadderEditorDefine.COL_POINTER_CELL; col <= m_gridControl.ColCount; col++)
            {
                //指定位置のViewCellを取得してチェック
                ViewCell cell = m_gridModel.BlockManeger.GetViewCell(m_gridInfo, rowIndex, col - LadderEditorDefine.COL_OFFSET, ldViewModel);

                // セルの状態を設定する
                SetCellStates(cell, rowIndex, ldViewModel, blockId, pouID, ldEditorControl, m_gridControl);

                // The indexer requires every renderer key to be present in the pattern table; a
                // key mapped to null adds nothing to the row for that cell.
                List<Tag> monitorTags = m_dicMonitorTagPatternOfRenderKey[cell.RendererKey];
                if (monitorTags != null)
                {
                    if (cell is ArgumentViewCell)
                    {
                        ArgumentViewCell tempCell = cell as ArgumentViewCell;
                        // The MC instruction's argument at offset 1 is remembered, so that later
                        // MC nest number and MC name cells in the same block can resolve their
                        // device from it.
                        if ("MC" == tempCell.Element.OperatorType && 1 == tempCell.Offset)
                        {
                            viewCellMC = tempCell;
                        }
                    }

                    MonitorValueInfo value = null;
                    // The device is resolved in one of three ways: MC cells use the remembered MC
                    // argument, variable-argument cells use their grid position, and every other
                    // cell uses pattern entry 4, the monitored device.
                    if ((cell is McNestNoViewCell) || (cell is McNameViewCell))
                    {
                        GetMCAssignedDevice(ldBody, cell, viewCellMC, ref dicSavedLabel, out value);
                    }
                    else if (cell is VariableViewCell)
                    {
                        // 可変引数リスト用
                        GridPos gridPos = this.m_gridControl.GetGridPos(rowIndex, col, blockId);
                        GetVariableAssignedDevice(ldBody, cell as VariableViewCell, gridPos, blockId, ldViewModel, ref dicSavedLabel, out value);
                    }
                    else
                    {
                        GetAssignedDevice(monitorTags[4], ldBody, cell, ref dicSavedLabel, out value);
                    }

                    //モニタ用画像ファイル名を取得
                    string monitorImgName = string.Empty;
                    // Entry 2 is the image string; an image name is only generated when that entry
                    // carries attributes.
                    if (monitorTags[2] != null && monitorTags[2].Attribute != null)
                    {
                        //モニタ用画像使用する場合には、モニタ用画像ファイル名を取得処理
                        monitorImgName = GenerateMonitorImgName(cell, monitorTags[2].Attribute[0].Value);
                        //同名画像ファイルは１つしか生成しない
                        if (!String.IsNullOrEmpty(monitorImgName) && !hashSavedImage.Contains(monitorImgName))
                        {
                            StringBuilder sbMonitorImgFilePath = new StringBuilder();
                            sbMonitorImgFilePath.Append(ldViewModel.LadderModel.szSelectedFolder);
                            sbMonitorImgFilePath.Append(m_imgFileRelativeDir);
                            sbMonitorImgFilePath.Append(m_imgPathMark);
                            sbMonitorImgFilePath.Append(monitorImgName);
                            SaveMonitorImg(cell, rowIndex, col, m_normalCellSize, sbMonitorImgFilePath);
                            // The name is recorded only after SaveMonitorImg has been called for
                            // it.
                            hashSavedImage.Add(monitorImgName);
                        }
                    }
                    //該当CellのHTML要素を生成して、Appendする
                    tr = GenerateMonitorHtmlElement(ldBody, cell, rowIndex, col, tr, monitorImgName, value, ref hashSavedDevice, ref dicSavedLabel, ref sbDeviceData);
                }

            }
            //行を改行
            AppendText(tr, false);
            //HtmlElementを破壊
            tr.DeleteElement();

        }
        #endregion


        private void SetCellStates(ViewCell cell, int rowIndex, LadderViewModel ldViewModel, Id blockId, ulong ulPouID, LDEditorControl ldEditorControl, LDEditorGridControl grid)
        {

            // Without a block id the cell is left exactly as it is, including its folding state.
            if (blockId == null)
            {
                return;
            }

            //行Indexを補正する
            GridModelCommon.BlockGridRowInfo blockInfo = ldViewModel.GetLadderBlockRow(blockId);

            //ステートメントが含まれる指定ブロックの行数を取得する
            int stmtRow = ldEditorControl.GetNotePiStatementRow(ldViewModel, blockInfo, grid, blockId);
            // A step number of -1 means it has not been fetched yet, so it is read from the
            // project by POU and block.
            if ((cell is StepNoViewCell) && ((cell as StepNoViewCell).StepNo == -1))
            {
                // ステップ番号、プロジェクトから取得する
                StepNoViewCell stepnoCell = cell as StepNoViewCell;
                stepnoCell.StepNo = m_gridModel.PlatformAdapter.GetStepNo(ulPouID, blockId);

                // ステップ番号、ブロック種別から「表示」or「空白」が決まる
                stepnoCell.Blockdata = ldEditorControl.GetCellBlockData(rowIndex, ldViewModel, m_gridControl);
                // In a block whose data is NONE and that has more than one row besides its
                // statement rows, the step number is replaced by Undefined_step. For example, 4
                // block rows with 2 statement rows leaves 2 rows, which is more than 1.
                if (CellBlockData.NONE == stepnoCell.Blockdata
                    && 1 < ldViewModel.GetLadderBlockRowCount(blockId) - stmtRow)
                {
                    // 通常ブロックで1行超なので、ブロック番号を設定する
                    stepnoCell.StepNo = LadderEditorDefine.Undefined_step;
                }
            }

            //ステートメントの場合
            if (blockInfo.Top + LadderEditorDefine.ROW_OFFSET == rowIndex)
            {
                //グリッドオフセット
                rowIndex += stmtRow;
            }
            else if (stmtRow == 2 && blockInfo.Top + LadderEditorDefine.ROW_OFFSET + 1 == rowIndex)
            {
                //行番号は補正を行います
                rowIndex++;
            }

            // 折りたたみ行、または次の行が折りたたみ行の場合、折りたたみ状態にする
            if (this.m_gridModel.IsCloseRow(rowIndex))
            {
                // The row index used from here on may have been shifted past the statement rows
                // above, so folding is tested on the corrected row.
                cell.IsFolding = true;
                return;
            }
            // A cell is also marked folded when the row below it is closed, but the next row is
            // only checked while the index is below the grid's row count.
            if ((grid.RowCount > rowIndex) && (this.m_gridModel.IsCloseRow(rowIndex + 1)))
            {
                cell.IsFolding = true;
                return;
            }
            // The flag is cleared explicitly, because the same ViewCell object may carry a folded
            // state from an earlier pass.
            cell.IsFolding = false;
        }
        #endregion
    }
}
