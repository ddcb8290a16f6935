/*
 * Exports the ladder grid shown in an editor control as a static HTML page, with a companion style
 * sheet and one PNG image per distinct cell appearance. Initialize reads font, colour and display
 * options from the grid model, sizes a normal cell and creates the output folder with its img and
 * css subfolders. GenerateTable then loads every ladder block and walks the grid row by row. For
 * each cell it looks up a list of tag templates by the cell's renderer key in a static dictionary
 * and builds nested HTML elements, saving each new image name once. OutputCss derives the styles
 * from the same cached measurements, and SaveFile and SaveCssFile write them to disk. Dispose
 * drops the references to the grid control, model and grid info.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Drawing;

using Mileria.GXW3.Domain.Managed.Grid;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.Block;
using Mileria.GXW3.Domain.Managed.Lang.Ladder.GridModel.LadderCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.Progress;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;

using Syncfusion.Windows.Forms.Grid;
#endregion

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Html
{
    /// <summary>
    /// LD のhtml出力を擬人化するクラスです。
    /// </summary>
    internal class LDHtml : IDisposable
    {
        #region メンバー変数

        /// <summary>
        /// POU名
        /// </summary>
        protected string m_pouName;

        /// <summary>
        /// 出力先HTMLファイルパス
        /// </summary>
        /// 
        protected string m_htmlOutputDir;

        /// <summary>
        /// 出力先HTMLファイル名
        /// </summary>
        /// 
        protected string m_htmlOutputName;

        /// <summary>
        /// 出力先CSSファイル相対パス
        /// </summary>
        /// 
        protected string m_cssFileRelativeDir;

        /// <summary>
        /// 出力先CSSファイル名
        /// </summary>
        /// 
        protected string m_cssFileName;

        /// <summary>
        /// img 相対パス
        /// </summary>
        /// 
        protected string m_imgFileRelativeDir;

        /// <summary>
        /// img 相対パス + '/'
        /// </summary>
        /// 
        protected string m_imgFileRelativeDirSlash;

        /// <summary>
        /// 通常セル画像サイズ
        /// </summary>
        /// 
        protected Rectangle m_normalCellSize;

        /// <summary>
        /// 画像名リスト
        /// </summary>
        /// 
        private HashSet<string> m_hashSavedImageName;

        /// <summary>
        /// グリッドコントロール
        /// </summary>
        /// 
        protected LDEditorGridControl m_gridControl;

        /// <summary>
        /// グリッドコントロールモデル
        /// </summary>
        /// 
        protected LDEditorGridModel m_gridModel;

        /// <summary>
        /// グリッドイメージ情報
        /// </summary>
        /// 
        protected LDLoadBlockManager.GridInfo m_gridInfo;

        /// <summary>
        /// テーブル文字列
        /// </summary>
        /// 
        private StringBuilder m_table;

        /// <summary>
        /// 出力エンコード
        /// </summary>
        /// 
        protected Encoding m_outputEncoding;

        /// <summary>
        /// 解放フラグ
        /// </summary>
        /// 
        protected bool m_bDisposed;

        /// <summary>
        /// フォントサイズ
        /// </summary>
        /// 
        protected int m_fontSize;

        /// <summary>
        /// フォント名
        /// </summary>
        /// 
        protected string m_fontName;

        /// <summary>
        /// 線色
        /// </summary>
        /// 
        protected string m_lineColor;

        /// <summary>
        /// 通常背景色
        /// </summary>
        /// 
        protected string m_normalBackColor;

        /// <summary>
        /// デバイスコメント色
        /// </summary>
        /// 
        protected string m_globalCommentColor;

        /// <summary>
        /// ラベル色
        /// </summary>
        /// 
        protected string m_labelColor;

        /// <summary>
        /// デバイス色
        /// </summary>
        /// 
        protected string m_deviceColor;

        /// <summary>
        /// ステートメント色
        /// </summary>
        /// 
        protected string m_statementColor;

        /// <summary>
        /// ステートメント背景色
        /// </summary>
        /// 
        protected string m_statementBackColor;

        /// <summary>
        /// デバイスコメント表示設定
        /// </summary>
        /// 
        protected bool m_isDeviceCommentVisible;

        /// <summary>
        /// デバイス表示設定
        /// </summary>
        /// 
        protected bool m_isDeviceVisible;

        /// <summary>
        /// デバイスコメント行数
        /// </summary>
        /// 
        protected int m_deviceCommentLines;

        /// <summary>
        /// ラベル行数
        /// </summary>
        /// 
        protected int m_labelLines;

        /// <summary>
        /// モニタ行数
        /// </summary>
        /// 
        protected int m_monitorLine;

        /// <summary>
        /// グリッド表示設定
        /// </summary>
        /// 
        protected bool m_gridDisplay = true;

        /// <summary>
        /// ラベル・デバイス表示設定
        /// </summary>
        /// 
        protected bool m_dispLabelDevice = true;

        #endregion

        #region tag rendering key

        /// <summary>
        /// Filled once by the static constructor and shared by every instance. GenerateTable reads
        /// each template list by position: 0 is the td, 1 the layout div, 2 the img, 3 the span
        /// with class and title, 4 the anchor, 5 pre, 6 code, 7 an inner div whose class is the
        /// slot's contents, 8 the text contents (which also gates slots 3 to 9), and 9 the comment.
        /// A null list (hidden, icon and fold keys) means the cell emits no td at all. A key that
        /// is absent makes the dictionary indexer throw KeyNotFoundException during GenerateTable.
        /// </summary>
        private static Dictionary<LadderViewCellCommon.ViewCellKey, List<Tag>> m_dicTagPatternOfRenderKey;
        #endregion

        #region Tag

        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getDevTypeSingle(ViewCell cell)
        {
            // Only a SingleCellElementViewCell is recognised here; any other cell type yields
            // null. The two names returned are the ones OutputCss styles as .Label and .Device.
            if (cell is SingleCellElementViewCell)
            {
                // The check is against string.Empty, so both a non-empty name and a null LabelName
                // classify the cell as a label; only an exactly empty label name falls back to
                // Device.
                if (((SingleCellElementViewCell)cell).LabelName != string.Empty)
                {
                    return "Label";
                }
                else
                {
                    return "Device";
                }
            }
            // A null result lets the same delegate be paired with a template without first
            // checking the cell's type.
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getDevTypeArgument(ViewCell cell)
        {
            // Same label-before-device rule as getDevTypeSingle, applied to argument cells.
            // getContentsArgument uses the same test, so the class chosen here always matches the
            // text that is shown.
            if (cell is ArgumentViewCell)
            {
                if (((ArgumentViewCell)cell).LabelName != string.Empty)
                {
                    return "Label";
                }
                else
                {
                    return "Device";
                }
            }
            // Any cell that is not an ArgumentViewCell yields null.
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getDevTypePointer(ViewCell cell)
        {
            // Pointer cells follow the same rule: a non-empty (or null) LabelName gives "Label",
            // and an empty one gives "Device".
            if (cell is PointerViewCell)
            {
                if (((PointerViewCell)cell).LabelName != string.Empty)
                {
                    return "Label";
                }
                else
                {
                    return "Device";
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getDevTypeVariable(ViewCell cell)
        {
            // Variable cells use the same label-first classification as the other device-bearing
            // cells.
            if (cell is VariableViewCell)
            {
                if (((VariableViewCell)cell).LabelName != string.Empty)
                {
                    return "Label";
                }
                else
                {
                    return "Device";
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getDevTypeMcNest(ViewCell cell)
        {
            // MC nest number cells are classified the same way, so their text can take the .Label
            // or the .Device colour.
            if (cell is McNestNoViewCell)
            {
                if (((McNestNoViewCell)cell).LabelName != string.Empty)
                {
                    return "Label";
                }
                else
                {
                    return "Device";
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getDevTypeMcName(ViewCell cell)
        {
            // MC name cells are classified the same way; the result is null for every other cell
            // type.
            if (cell is McNameViewCell)
            {
                if (((McNameViewCell)cell).LabelName != string.Empty)
                {
                    return "Label";
                }
                else
                {
                    return "Device";
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getCommentSingle(ViewCell cell)
        {
            // Returns the comment text unchanged, which may be empty. GenerateTable emits the
            // comment element only when the value is neither null nor empty.
            if (cell is SingleCellElementViewCell)
            {
                return ((SingleCellElementViewCell)cell).Comment;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getCommentArgument(ViewCell cell)
        {
            // Argument cells carry their own comment. A non-argument cell gives null, and the
            // comment block is then skipped.
            if (cell is ArgumentViewCell)
            {
                return ((ArgumentViewCell)cell).Comment;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getCommentPointer(ViewCell cell)
        {
            // Pointer cell comment; null for other cell types.
            if (cell is PointerViewCell)
            {
                return ((PointerViewCell)cell).Comment;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getCommentVariable(ViewCell cell)
        {
            // Variable cell comment; null for other cell types.
            if (cell is VariableViewCell)
            {
                return ((VariableViewCell)cell).Comment;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getCommentMcNest(ViewCell cell)
        {
            // MC nest number comment; null for other cell types.
            if (cell is McNestNoViewCell)
            {
                return ((McNestNoViewCell)cell).Comment;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getCommentMcName(ViewCell cell)
        {
            // MC name comment; null for other cell types.
            if (cell is McNameViewCell)
            {
                return ((McNameViewCell)cell).Comment;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsDst(ViewCell cell)
        {
            // A destination operand cell shows its Operator string. An empty operator suppresses
            // the whole text block through the slot-8 check in GenerateTable.
            if (cell is DstViewCell)
            {
                return ((DstViewCell)cell).Operator;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsIst(ViewCell cell)
        {
            // Stays null unless the cell is an IstViewCell.
            string source = null;
            if (cell is IstViewCell)
            {
                
                IstViewCell istCell = cell as IstViewCell;
                // Each call opens and disposes its own EntityProvider, so every use of this
                // delegate (the slot-8 check, the contents and any other slot bound to it) reads
                // the program source again by the cell's block id.
                using (Mileria.GXW3.Entity.Managed.EntityProvider prov = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    // The element found by id is treated as an inline structured-text block, and
                    // its ProgramSource becomes the text placed inside the pre and code elements.
                    source = ((IStBody)(prov.FindElement(istCell.IstBlockId) as IIstBlock)).ProgramSource;
                }
            }
            else
            {
                return null;
            }
            return source;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsNote(ViewCell cell)
        {
            // Note cells show their Text as is; an empty note produces no span, because the slot-8
            // check fails.
            if (cell is NoteViewCell)
            {
                return ((NoteViewCell)cell).Text;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsPIStatement(ViewCell cell)
        {
            // PI statement cells are rendered like notes, from their Text.
            if (cell is PIStatementViewCell)
            {
                return ((PIStatementViewCell)cell).Text;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsSingle(ViewCell cell)
        {
            // Yields the visible name of a single-element cell: the label when LabelName differs
            // from string.Empty, otherwise the device name.
            if (cell is SingleCellElementViewCell)
            {
                SingleCellElementViewCell singleCell = cell as SingleCellElementViewCell;
                // Same comparison as getDevTypeSingle, so the displayed text and the chosen class
                // name always agree.
                if (singleCell.LabelName != string.Empty)
                {
                    return singleCell.LabelName;
                }
                else
                {
                    return singleCell.DeviceName;
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsArgument(ViewCell cell)
        {
            // Argument cell text follows the same label-first rule.
            if (cell is ArgumentViewCell)
            {
                ArgumentViewCell argumentCell = cell as ArgumentViewCell;
                if (argumentCell.LabelName != string.Empty)
                {
                    return argumentCell.LabelName;
                }
                else
                {
                    return argumentCell.DeviceName;
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsPointer(ViewCell cell)
        {
            // Pointer cell text follows the same label-first rule.
            if (cell is PointerViewCell)
            {
                PointerViewCell pointerCell = cell as PointerViewCell;
                if (pointerCell.LabelName != string.Empty)
                {
                    return pointerCell.LabelName;
                }
                else
                {
                    return pointerCell.DeviceName;
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsVariable(ViewCell cell)
        {
            // Variable cell text follows the same label-first rule.
            if (cell is VariableViewCell)
            {
                VariableViewCell variableCell = cell as VariableViewCell;
                if (variableCell.LabelName != string.Empty)
                {
                    return variableCell.LabelName;
                }
                else
                {
                    return variableCell.DeviceName;
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsMcNest(ViewCell cell)
        {
            // MC nest number text follows the same label-first rule.
            if (cell is McNestNoViewCell)
            {
                McNestNoViewCell mcNestNoCell = cell as McNestNoViewCell;
                if (mcNestNoCell.LabelName != string.Empty)
                {
                    return mcNestNoCell.LabelName;
                }
                else
                {
                    return mcNestNoCell.DeviceName;
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsMcName(ViewCell cell)
        {
            // MC name text follows the same label-first rule.
            if (cell is McNameViewCell)
            {
                McNameViewCell mcNameCell = cell as McNameViewCell;
                if (mcNameCell.LabelName != string.Empty)
                {
                    return mcNameCell.LabelName;
                }
                else
                {
                    return mcNameCell.DeviceName;
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsSrc(ViewCell cell)
        {
            // A source operand cell shows its Operator string, and the SrcCellKey template renders
            // it under the "RET" names.
            if (cell is SrcViewCell)
            {
                return ((SrcViewCell)cell).Operator;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsStatement(ViewCell cell)
        {
            // Statement cells show their Text; an empty statement suppresses the span.
            if (cell is StatementViewCell)
            {
                return ((StatementViewCell)cell).Text;
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsStepNo(ViewCell cell)
        {
            // Step numbers appear only on real program rows.
            if (cell is StepNoViewCell)
            {
                StepNoViewCell stepCell = cell as StepNoViewCell;
                // END and MEDIUM block rows, and any negative step number, return null. For
                // example, StepNo -1 gives null, so slot 8 is empty and GenerateTable writes no
                // span for that cell.
                if (CellBlockData.END != stepCell.Blockdata && CellBlockData.MEDIUM != stepCell.Blockdata && stepCell.StepNo >= 0)
                {
                    return stepCell.StepNo.ToString();
                }
            }
            return null;
        }
        /// <summary>
        /// 出力後のhtml文字列を取得する
        /// </summary>
        /// <param name="cell">セル</param>
        /// <returns>出力後のhtml文字列</returns>
        protected static string getContentsCommand(ViewCell cell)
        {
            // Command cells show the command name; the COMMAND template gives the span the fixed
            // class "Command".
            if (cell is CommandViewCell)
            {
                return ((CommandViewCell)cell).CommandName;
            }
            return null;
        }

        #endregion

        #region コンストラクタ･デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// 
        /// <param name="pouName">名</param>
        /// <param name="outputDir">出力ディレクトリ</param>
        /// <param name="outputName">出力ファイル名</param>
        /// <param name="gridControl">グリッドコントロール</param>
        /// <param name="gridModel">グリッドコントロールモデル</param>
        /// 
        public LDHtml(string pouName, string outputDir, string outputName, LDEditorGridControl gridControl, LDEditorGridModel gridModel)
        {
            // The POU name is later written into the table's class and id attributes by
            // OutputHeader.
            m_pouName = pouName;
            m_htmlOutputDir = outputDir;
            m_htmlOutputName = outputName;
            // Both relative folders start with a backslash because they are appended directly to
            // m_htmlOutputDir to form file-system paths.
            m_cssFileRelativeDir = "\\css";
            // The style sheet is named after the page. For example, "Main.html" gives
            // "MainBaseStyle.css", so pages exported to the same folder do not overwrite each
            // other's base styles.
            m_cssFileName = Path.GetFileNameWithoutExtension(outputName) + "BaseStyle.css";
            m_imgFileRelativeDir = "\\img";
            // Turns "\img" into "./img/", the form used in img src attributes, which need forward
            // slashes and a path relative to the HTML file.
            m_imgFileRelativeDirSlash = "." + m_imgFileRelativeDir.Replace('\\', '/') + "/";
            m_gridControl = gridControl;
            m_gridModel = gridModel;
            // Holds the image file names already written during this export. It lives for the
            // whole GenerateTable run, so each distinct name is drawn and saved only once.
            m_hashSavedImageName = new HashSet<string>();
            m_table = new StringBuilder();
            // UTF-8 matches the charset meta tag written by OutputHeader; SaveFile uses this
            // encoding for the page.
            m_outputEncoding = Encoding.GetEncoding("utf-8");
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        /// 
        ~LDHtml()
        {
            // Dispose(bool) does not branch on its argument, so finalization also runs
            // ReleaseMemoryMap when Dispose was never called.
            Dispose(false);
        }
        #endregion

        #region メソッド

        /// <summary>
        /// メモリーマップを開放する
        /// </summary>
        /// 
        protected virtual void ReleaseMemoryMap()
        {
            // 管理対象リソースの開放       

            m_gridControl = null;
            // After this, Initialize, GenerateTable, SaveImg and CreateInOutList can no longer
            // run, because each dereferences the grid model or control. OutputCss, OutputTable and
            // SaveFile still work, since they read only cached strings and numbers.
            m_gridModel = null;
            // The grid info is rebuilt by Initialize, so a disposed instance would need Initialize
            // again only if the model and control were restored.
            m_gridInfo = null;
        }
 
        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// 
        public virtual void Dispose()
        {
            // The m_bDisposed flag inside Dispose(bool) makes repeated Dispose calls release the
            // references only once.
            Dispose(true);

            // Dispose した後で、ファイナライザの実行を Runtime に伝える
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Disposeメソッド
        /// </summary>
        /// 
        /// <param name="disposing">マネージコードと非マネージコードの解放が呼ばれたか、ファイナライザから呼ばれたかのフラグ</param>
        /// 
        protected virtual void Dispose(bool disposing)
        {
            // 解放されているかのチェック
            if (!this.m_bDisposed)
            {
                // 非マネージコードの解放
                ReleaseMemoryMap();

                // Dispose されていることを記録しておきます。
                m_bDisposed = true;
            }
        }

        /// <summary>
        /// 初期化を行います。
        /// </summary>
        /// 
        /// <exception cref="LDApplicationException">html出力失敗エラー</exception>
        /// 
        public virtual void Initialize()
        {
            // The LD body is fetched only for its label display type, which decides m_labelLines
            // further down.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = m_gridModel.PlatformAdapter.GetLdBodyElement(m_gridModel.LdBodyId);
            // A fixed 17-pixel row height is used only to estimate how many rows the grid info
            // should cover.
            int cellHeight = 17;
            m_gridInfo = new LDLoadBlockManager.GridInfo();
            // For example, a control 400 pixels high gives 400 / 17 + 1 = 24 rows, because integer
            // division truncates.
            m_gridInfo.RowCount = m_gridControl.Height / cellHeight + 1;
            int viewRowCount = m_gridControl.ViewLayout.VisibleCellsRange.Height;
            // If the estimate is smaller than the number of rows actually visible, it is replaced
            // by the visible count plus 10. For example, 30 visible rows give 40.
            if (m_gridInfo.RowCount < viewRowCount)
            {
                m_gridInfo.RowCount = viewRowCount + 10;
            }
            // The view id and top row tie the grid info to this control's current view;
            // GenerateTable passes it to GetViewCell for every cell.
            m_gridInfo.ViewID = m_gridControl.LDEditorGridControlID;
            m_gridInfo.TopRowIndex = m_gridControl.TopRowIndex;

            // フォント関連のパラメータの生成
            m_fontName = m_gridModel.FontColor.StringFontName;

            // デフォルトフォントの高さを取得します。
            if (m_gridModel.PlatformAdapter.LadderOptionAccessor.AutoScaleFontSize == false || 0 >= m_gridModel.GetDefaultFontSize())
            {
                // The configured string font size is used when auto scaling is off or the model
                // reports no positive default size; otherwise the model's default size is used.
                using (Font stdFont = new Font(m_fontName, m_gridModel.FontColor.StringFontSize, m_gridModel.FontColor.StringFontStyle))
                {
                    // GetHeight returns the font's line spacing in pixels, truncated to an int
                    // here. This value is used everywhere in OutputCss as the height of one text
                    // line.
                    m_fontSize = (int)stdFont.GetHeight();
                }
            }
            else
            {
                // Auto-scaled case: the same measurement, taken from the model's default font
                // size.
                using (Font stdFont = new Font(m_fontName, m_gridModel.GetDefaultFontSize(), m_gridModel.FontColor.StringFontStyle))
                {
                    m_fontSize = (int)stdFont.GetHeight();
                }
            }

            // One normal cell is one pixel narrower than the default width of the right bus-line
            // column. This width is the base for every width in OutputCss and for the image
            // bitmaps.
            int width = m_gridModel.GetDefaultColWidth(LadderEditorDefine.COL_BUS_LINE_RIGHT) - 1;
            // The cell height allows one extra text line on top of the grid row height. For
            // example, a 20-pixel row with a 13-pixel font gives 33.
            int height = m_gridModel.GetCellRowHeight() + m_fontSize;
            m_normalCellSize = new Rectangle(0, 0, width, height);

            // 画像背景色 
            m_lineColor = ColorTranslator.ToHtml(m_gridModel.FontColor.LineColor);
            // ColorTranslator.ToHtml yields either a "#RRGGBB" string or a known colour name; both
            // can be written straight into CSS values.
            m_normalBackColor = ColorTranslator.ToHtml(m_gridModel.FontColor.NormalBackColor);
            m_globalCommentColor = ColorTranslator.ToHtml(m_gridModel.FontColor.GlobalDeviceCommentColor);
            m_deviceColor = ColorTranslator.ToHtml(m_gridModel.FontColor.DeviceColor);
            m_labelColor = ColorTranslator.ToHtml(m_gridModel.FontColor.GlobalLabelColor);
            m_statementColor = ColorTranslator.ToHtml(m_gridModel.FontColor.StatementColor);
            m_statementBackColor = ColorTranslator.ToHtml(m_gridModel.FontColor.StatementBackColor);

            // Cached option values let OutputCss and SaveFile run without the grid model.
            m_isDeviceVisible = m_gridModel.Option.IsDeviceVisible;
            m_isDeviceCommentVisible = m_gridModel.Option.IsDeviceCommentVisible;
            m_deviceCommentLines = m_gridModel.Option.DeviceCommentLines;
            // Hiding device comments forces zero comment lines. OutputCss then also skips every
            // comment rule, and GenerateTable skips every comment element.
            if (!m_isDeviceCommentVisible)
                m_deviceCommentLines = 0;
            // The label line count depends on the body's device/label display type; it feeds the
            // .Label height and most vertical offsets in OutputCss.
            m_labelLines = m_gridModel.Option.GetLabelLines(ldBody.DevLblDispType);
            // When the monitor line is always shown, one more font line is added to the cell
            // height. For example, 33 + 1 × 13 = 46.
            if (Monitor_Line_Value.Allways_Show == m_gridModel.Option.MonitorOption.MonitorLineDispMode)
            {
                m_monitorLine = 1;
                m_normalCellSize.Height += m_monitorLine * m_fontSize;
            }
            else
            {
                m_monitorLine = 0;
            }

            // Takes the same option as m_isDeviceVisible; in OutputCss it adds one line for the
            // device name to the label-related offsets.
            m_dispLabelDevice = m_gridModel.Option.IsDeviceVisible;

            // Decides whether dotted cell borders are written to the CSS, and whether SaveImg
            // draws one pixel past the bitmap edge.
            m_gridDisplay = m_gridModel.Option.IsDisplayGrid;
            // Directory creation runs last, so the display fields are already set even when this
            // step fails.
            try
            {
                CreateOutputPath();
            }
            catch
            {
                // Any failure, whatever its type, is reported as FAULT_SAVE_HTML; the original
                // exception is not kept.
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
            }
        }


        /// <summary>
        /// パスの生成を行います。
        /// </summary>
        /// 
        protected virtual void CreateOutputPath()
        {
            // 指定パス以下に存在するディレクトリを生成
            // 指定されたパスが既に存在する場合や、
            // Win32のAPIで定義されている以上の長さが指定された場合は、今の所はそのまま無視する
            Directory.CreateDirectory(m_htmlOutputDir);

            // 画像出力用パス
            // 画像パスが既に存在する場合は無視する
            Directory.CreateDirectory(m_htmlOutputDir + m_imgFileRelativeDir);

            // CSS出力用パス
            // CSSパスが既に存在する場合は無視する
            Directory.CreateDirectory(m_htmlOutputDir + m_cssFileRelativeDir);
        }
        /// <summary>
        /// html 文字列のヘッダ文字列を出力します。
        /// </summary>
        /// <returns>htmlのヘッダ文字列</returns>
        /// 
        public string OutputHeader()
        {
            // Builds the page head and opens the table; OutputFooter closes what is opened here.
            StringBuilder headerText = new StringBuilder();
            // Gives "./css/<name>BaseStyle.css", a link relative to the HTML file that points at
            // the file SaveCssFile writes.
            string cssFile = "." + m_cssFileRelativeDir.Replace('\\', '/') + "/" + m_cssFileName;

            // The base style sheet is linked before ./css/UserStyle.css, so rules in the second
            // file win when their specificity is equal; SaveCssFile writes only the base file. The
            // title is the page file name without its extension, and the POU name is used as both
            // the class and the id of the table.
            headerText.AppendFormat(
                    @"<!DOCTYPE HTML>
<html>
<head>
<meta charset=""utf-8"">
<meta name=""robots"" content=""noindex,nofollow"">
<link href=""{0}"" rel=""stylesheet"" type=""text/css"">
<link href=""./css/UserStyle.css"" rel=""stylesheet"" type=""text/css"">
<title>{1}</title>
</head>
<body>
<table class =""{2}"" id=""{2}"">
",
                        cssFile,
                        Path.GetFileNameWithoutExtension(m_htmlOutputName),
                        m_pouName
                );
            // The returned text ends inside the open table element, ready for the rows from
            // OutputTable.
            return headerText.ToString();
        }

        /// <summary>
        /// htmlのフッタ文字列を出力します。
        /// </summary>
        /// <returns>htmlのフッタ文字列</returns>
        /// 
        public string OutputFooter()
        {
            // Closes the table, body and html elements opened by OutputHeader.
            StringBuilder footerText = new StringBuilder();
            footerText.Append(@"</table>
</body>
</html>
");
            // Always the same fixed text.
            return footerText.ToString();
        }

        /// <summary>
        /// html 文字列のテーブル部分を出力します。
        /// </summary>
        /// <returns>htmlのテーブル</returns>
        /// 
        public string OutputTable()
        {
            // m_table is created in the constructor, so this returns an empty string until
            // GenerateTable appends rows, not null.
            if (m_table == null)
                return null;
            // Returns everything AppendText has collected, starting with the zero-height initial
            // row.
            return m_table.ToString();
        }

        /// <summary>
        /// html 文字列のテーブル部分を生成します。
        /// </summary>
        /// <param name="progressDialog">プログレスダイアログ</param>
        /// <param name="progressDialogRet">プログレスダイアログのDialogResult</param>
        /// <param name="dispStringLine">表示文字列</param>
        /// <param name="isCheckIdentify">実行プログラムを変換して出力するか</param>
        /// <param name="szDialogDispString">ダイアログ表示文</param>
        /// <param name="szTargetFileName">ターゲットファイル名</param>
        /// <exception cref="LDApplicationException">html出力実行前提条件エラー</exception>
        /// 
        public void GenerateTable(ref GXWorks3StandardProgressAdapter progressDialog, ref System.Windows.Forms.DialogResult progressDialogRet, string dispStringLine, bool isCheckIdentify, string szDialogDispString, string szTargetFileName)
        {
            // The view model of this control supplies both the block loading and the cells read
            // for every row.
            LadderViewModel ladderViewModel = m_gridModel.GetLadderViewModel(m_gridControl.LDEditorGridControlID);

            // プログレスダイアログを必要時のみ作成。
            if (progressDialog == null) { return; }

            // Only reached when a progress dialog was supplied; with a null dialog the method
            // returns first and the table stays empty.
            int totalRowCount = ladderViewModel.GetTotalRowCount();
            //　全ブロックを読込む
            ladderViewModel.LoadLadderBlock(0, totalRowCount, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon.Direction.DOWN, false, false);
            // The count is read again after every block is loaded, so the loop bound and the
            // progress maximum reflect the fully loaded ladder.
            totalRowCount = ladderViewModel.GetTotalRowCount();
            // The translation check happens before any row is appended, so an untranslated block
            // leaves the table empty.
            if (isCheckIdentify)
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILdBody ldBody = m_gridModel.PlatformAdapter.GetLdBodyElement(m_gridModel.LdBodyId);
                // Requests every block of the body, from index 0 forward, in one list.
                IList<LadderBlock> ladderBlocks = ldBody.GetBlockItemsList(0, ldBody.GetBlockCount(string.Empty), Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.SearchDirection.Forward, true, null);

                foreach (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.LadderBlock lbBlock in ladderBlocks)
                {
                    if (lbBlock.Translated == false)
                    {
                        // The first untranslated block stops the export with the HTML precondition
                        // error.
                        throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_PRECONDITION);
                    }
                }
            }
            // The progress value is later set to the row index, which starts at ROW_OFFSET, so the
            // bar never starts at zero.
            progressDialog.Maximum = totalRowCount;

            // trの高さを0にしているのは、セル高さ指定をCSSだけにすると、可変長framablockのhtmlサイズがとても大きくなってしまう現象への対処
            HtmlElement initialTr = new HtmlElement("tr", new Attribute("class", "trInitial"));
            // With table-layout: fixed, which OutputCss sets, column widths come from the first
            // row. This row has one plain single-column td for each exported column, so later
            // colspan and rowspan cells cannot distort the widths. Its .trInitial class gives it
            // zero height.
            initialTr.HasNewLine = true;
            for (int colIndex = LadderEditorDefine.COL_POINTER_CELL; colIndex <= m_gridControl.ColCount; ++colIndex)
            {
                initialTr.AddChild(new HtmlElement("td"));
                initialTr.HasNewLine = true;
            }
            // This is the first call to AppendText, so the initial row becomes the table's first
            // row.
            AppendText(initialTr, true);
            // The element's text is already in m_table, so the element tree can be released.
            initialTr.DeleteElement();

            // Rows run from ROW_OFFSET to totalRowCount inclusive, over grid row numbers rather
            // than zero-based indexes.
            for (int rowIndex = LadderEditorDefine.ROW_OFFSET; rowIndex <= totalRowCount; ++rowIndex)
            {
                // The progress text is built from dispStringLine with the target file name, the
                // current row and the total row count as format arguments 0, 1 and 2.
                progressDialog.Value = rowIndex;
                progressDialog.ProcessName = szDialogDispString + string.Format(dispStringLine, szTargetFileName, rowIndex, totalRowCount);
                // Cancel is checked once per row. Rows already appended stay in m_table, so a
                // later SaveFile would write a partial table.
                if (System.Windows.Forms.DialogResult.Cancel == progressDialogRet)
                {
                    progressDialog.Close();
                    return;
                }

                // Rows reported as closed are left out in the normal export; with isCheckIdentify
                // every row is written.
                if (isCheckIdentify == false && m_gridModel.IsCloseRow(rowIndex))
                {
                    continue;
                }
                HtmlElement tr = new HtmlElement("tr");
                tr.HasNewLine = true;

                for (int colIndex = LadderEditorDefine.COL_POINTER_CELL; colIndex <= m_gridControl.ColCount; ++colIndex)
                {
                    // Grid column numbers are shifted by COL_OFFSET into view-model columns, and
                    // the grid info from Initialize is passed along.
                    ViewCell viewCell = m_gridModel.BlockManeger.GetViewCell(m_gridInfo, rowIndex, colIndex - LadderEditorDefine.COL_OFFSET, ladderViewModel);
                    // The grid style is read at the grid coordinates; its CellValue supplies the
                    // comment storage type for statement and note cells below.
                    GridStyleInfo style = m_gridControl.Model[rowIndex, colIndex];

                    // The lookup throws if the renderer key has no entry at all; a key mapped to
                    // null is handled just below.
                    List<Tag> tags = m_dicTagPatternOfRenderKey[viewCell.RendererKey];
                    HtmlElement rendering = null;

                    // A null template (hidden, icon or fold cell) writes nothing, so that position
                    // is covered only by the colspan or rowspan of the cell that spans it.
                    if (tags != null)
                    {
                        // With isCheckIdentify, step-number cells are dropped entirely, because
                        // their td template carries the value "STEPNO".
                        if (isCheckIdentify && tags[0].Attribute != null && tags[0].Attribute != null && tags[0].Attribute[0].Value.Equals("STEPNO"))
                            continue;

                        // tdElement
                        if (tags[0] != null)
                        {
                            // The td is named by slot 0 and receives that slot's first attribute.
                            rendering = tr.AddChild(new HtmlElement(tags[0].Name));
                            if (tags[0].Attribute != null)
                            {
                                rendering.AddAttribute(tags[0].Attribute[0]);
                            }

                            // Only spans of two or more are written. For example, a cell two
                            // columns wide gets colspan="2", and a one-column cell gets no
                            // attribute.
                            if (viewCell.Dimension.ColSize >= 2)
                            {
                                rendering.AddAttribute(new Attribute("colspan", (viewCell.Dimension.ColSize.ToString())));
                            }

                            // A folded cell never receives a rowspan, so a folded function or
                            // function block occupies one row even though its Dimension reports
                            // several.
                            if (viewCell.Dimension.RowSize >= 2 && !viewCell.IsFolding)
                            {
                                rendering.AddAttribute(new Attribute("rowspan", (viewCell.Dimension.RowSize.ToString())));
                            }
                        }

                        // divElement
                        if (tags[1] != null)
                        {
                            // The layout div nests inside the td; its class chooses between the
                            // NormalLayout, CenterLayout and other rule sets in OutputCss.
                            rendering = rendering.AddChild(new HtmlElement(tags[1].Name));
                            if (tags[1].Attribute != null)
                            {
                                rendering.AddAttribute(tags[1].Attribute[0]);
                                // A note-style layout marks the whole row with trNote, which
                                // OutputCss shrinks to a 1em cell height.
                                if (tags[1].Attribute[0].Value == "NoteLayout")
                                {
                                    tr.AddAttribute(new Attribute("class", "trNote"));
                                }
                            }
                        }

                        // Keeps the layout div. The span and the comment are attached to it later,
                        // so they become siblings of the image and not its children.
                        HtmlElement directChildren = rendering;

                        // imgElement
                        if (tags[2] != null)
                        {
                            rendering = rendering.AddChild(new HtmlElement(tags[2].Name));
                            if (tags[2].Attribute != null)
                            {
                                // The file name combines the base name from slot 2 with suffixes
                                // for the cell's connections and state, so cells that look alike
                                // share one file.
                                string imgName = GenerateImgName(viewCell, tags[2].Attribute[0].Value);

                                // HashSet.Add returns false for a name already saved. The first
                                // cell with a given name is the one drawn, and later cells only
                                // reference that file.
                                if (m_hashSavedImageName.Add(imgName))
                                {
                                    // The image is drawn at the normal cell size into the img
                                    // folder under the output directory.
                                    SaveImg(viewCell, rowIndex, colIndex, m_normalCellSize, m_htmlOutputDir + m_imgFileRelativeDir + "\\" + imgName);
                                }
                                // The src value is relative, for example "./img/LD.png" for a name
                                // "LD.png", and the second attribute of slot 2 is copied
                                // unchanged.
                                rendering.AddAttribute(new Attribute(tags[2].Attribute[0].Name, m_imgFileRelativeDirSlash + imgName));
                                rendering.AddAttribute(tags[2].Attribute[1]);
                            }
                        }

                        // fbblockのとき
                        if (viewCell is PouViewCell)
                        {
                            // Function and function block rows get the trFbFunTitle class, whose
                            // cell height matches the title box in the CSS. The returned element
                            // becomes the new insertion point.
                            tr.AddAttribute(new Attribute("class", "trFbFunTitle"));
                            rendering = GeneratePouViewElement(rendering, viewCell, rowIndex);
                        }

                        // The text part (slots 3 to 9) is written only when the template has no
                        // contents slot or the contents are non-empty. For example, a step cell on
                        // an END row yields null and gets no span.
                        if (tags[8] == null || !String.IsNullOrEmpty(tags[8].DelContents(viewCell)))
                        {
                            // spanElement
                            if (tags[3] != null)
                            {
                                // The span is attached to the layout div kept in directChildren,
                                // not to the img created just before.
                                rendering = directChildren.AddChild(new HtmlElement(tags[3].Name));
                                // The storage type is read from the grid style's CellValue and
                                // cast to the same type as the view cell; it sets the element's
                                // m_bShuhen flag.
                                if (viewCell is PIStatementViewCell)
                                    rendering.m_bShuhen = CommentStorageType.Shuhen == ((PIStatementViewCell)style.CellValue).StorageType;
                                else if (viewCell is StatementViewCell)
                                    rendering.m_bShuhen = CommentStorageType.Shuhen == ((StatementViewCell)style.CellValue).StorageType;
                                else if (viewCell is NoteViewCell)
                                    rendering.m_bShuhen = CommentStorageType.Shuhen == ((NoteViewCell)style.CellValue).StorageType;
                                // Templates may have no attributes, so both null and an empty list
                                // are checked before the first one is copied.
                                if (tags[3].Attribute != null && tags[3].Attribute.Count != 0)
                                {
                                    rendering.AddAttribute(tags[3].Attribute[0]);
                                }
                                if (tags[3].DelDevClass != null)
                                {
                                    // The class comes from the cell at run time. For
                                    // device-bearing cells it is "Label" or "Device", from the
                                    // getDevType delegates.
                                    rendering.AddAttribute(new Attribute("class", tags[3].DelDevClass(viewCell)));
                                }
                                if (tags[3].DelTitle != null)
                                {
                                    // The title repeats the cell's text, so names clipped by the
                                    // CSS ellipsis can be read on hover.
                                    rendering.AddAttribute(new Attribute("title", tags[3].DelTitle(viewCell)));
                                }
                            }

                            // divElement
                            if (tags[7] != null)
                            {
                                // An inner div whose class is the contents of slot 7, evaluated
                                // for this cell.
                                rendering = rendering.AddChild(new HtmlElement("div", new Attribute("class", tags[7].DelContents(viewCell))));
                            }

                            // aElement
                            if (tags[4] != null)
                            {
                                // The anchor nests inside whatever element is current at this
                                // point, normally the span.
                                rendering = rendering.AddChild(new HtmlElement(tags[4].Name));
                                if (tags[4].Attribute != null)
                                {
                                    rendering.AddAttribute(tags[4].Attribute[0]);
                                }
                            }

                            // preElement
                            if (tags[5] != null)
                            {
                                // pre and code are used by the IST template, so structured-text
                                // source keeps its line breaks and spacing.
                                rendering = rendering.AddChild(new HtmlElement(tags[5].Name));
                            }

                            // codeElement
                            if (tags[6] != null)
                            {
                                rendering = rendering.AddChild(new HtmlElement(tags[6].Name));
                            }

                            // labelElement
                            if (tags[8] != null)
                            {
                                // The text is placed in the innermost element created so far.
                                rendering.Contents = tags[8].DelContents(viewCell);
                            }

                            // kaneContents
                            if (tags[9] != null && m_isDeviceCommentVisible && !viewCell.IsFolding && tags[9].Attribute != null)
                            {
                                // The comment is written only when comments are visible, the cell
                                // is not folded, and slot 9 has an attribute. It is added to the
                                // layout div next to the span, with the full text repeated in its
                                // title.
                                var comment = tags[9].DelComment(viewCell);
                                if (!string.IsNullOrEmpty(comment))
                                {
                                    rendering = directChildren.AddChild(new HtmlElement(tags[9].Name));
                                    rendering.AddAttribute(tags[9].Attribute[0]);
                                    rendering.AddAttribute(new Attribute("title", comment));
                                    rendering.Contents = comment;
                                }
                            }
                        }
                    }
                }

                // Each row is serialised and appended as soon as it is complete.
                AppendText(tr);
                // Releases the row's element tree, which is no longer needed once its text is in
                // m_table.
                tr.DeleteElement();
            }
        }

        /// <summary>
        /// テーブルに文字列を追加します。
        /// </summary>
        /// <param name="htmlElement">HtmlElement</param>
        /// <param name="bInit">文字列の初期化フラグ(Default:false)</param>
        /// 
        protected virtual void AppendText(HtmlElement htmlElement, bool bInit = false)
        {
            // Every row, the initial row included, passes through this method, so an override can
            // redirect or post-process the table text.
            m_table.Append(htmlElement.ToString(0));
        }

        /// <summary>
        /// In/OutComment表示リストを作成する
        /// </summary>
        /// <param name="cell">ViewCell</param>
        /// <param name="argRowList">in/outコメント表示リスト</param>
        /// <param name="noteRowList">NOTEフラグリスト</param>
        ///
        protected void CreateInOutList(ViewCell cell, List<bool> argRowList, List<bool> noteRowList, int rowIndex)
        {
            // Builds two parallel per-row lists for a function or function block cell. noteRowList
            // records for each grid row the cell covers whether the last column holds a note.
            // argRowList records for each row whether an argument starts there (true) or whether
            // it is the title, a note or a continuation row (false).
            LadderViewModel ladderViewModel = m_gridModel.GetLadderViewModel(m_gridControl.LDEditorGridControlID);

            // The block at this row is expected to be a PouCompositeGrid, whose InGrids and
            // OutGrids describe the arguments.
            Id ldBlockId = ladderViewModel.GetLadderBlockID(rowIndex);
            PouCompositeGrid compositeGrid = ladderViewModel.LadderModel.GetLadderBlock(ldBlockId) as PouCompositeGrid;

            // This ends equal to the cell's RowSize, one count for each entry added to
            // noteRowList.
            int colSize = 0;
            for (int i = 0; i < cell.Dimension.RowSize; ++i)
            {
                LDEditorGridControl ldEditorGridControl = m_gridControl;
                // Resolves the same block id as above, so the probe below looks at column 4, row 0
                // of this POU's own block.
                Id labelBlockId = ladderViewModel.GetLadderBlockID(rowIndex);
                ViewCell labelViewCell = ladderViewModel.GetCell(labelBlockId, new GridPos(4, 0));
                int labelOffset = 0;
                // When the block starts with a PI statement, every row probed for notes is moved
                // down by one to skip it.
                if (labelViewCell is PIStatementViewCell)
                {
                    labelOffset++;
                }
                // Notes are looked for in the model's last column.
                int col = ldEditorGridControl.EditorGridModel.GetColCount() - 1;
                ViewCell viewCell = ladderViewModel.GetCell(ldBlockId, new GridPos(col, i + labelOffset));
                // A row counts as a note row when the last column holds the note itself or a
                // hidden cell covered by a note.
                if (viewCell is NoteViewCell
                    || (viewCell is HiddenViewCell && ((HiddenViewCell)viewCell).HiddenBy is NoteCell))
                {
                    noteRowList.Add(true);
                }
                else
                {
                    noteRowList.Add(false);
                }
                colSize++;
            }

            // Argument rows are counted up to colSize minus this offset. A function block with
            // public variables keeps its last row for the public variable block.
            PouCompositeGrid icompGrid = compositeGrid;
            int offset = 0;
            if (icompGrid is FunctionBlockCompositeGrid && (0 < ((FunctionBlockCompositeGrid)icompGrid).FunctionBlock.FunctionBlockDef.Publics.Count))
            {
                offset = 1;
            }
            // i_argRow indexes the argument pair (the nth input with the nth output) being placed.
            int i_argRow = 0;
            int emptyArgRow = 0;

            // Entry 0 stands for the title row and is never an argument.
            argRowList.Add(false);
            // Worked example with no notes and a RowSize of 4: inputs of 1 and 1 rows, and one
            // output of 2 rows. Pair 0 takes max(1, 2) = 2 rows, giving true, false. Pair 1 has
            // only an input of 1 row, giving true. The result is [false, true, false, true]. i
            // advances inside the body, not in the loop header.
            for (int i = 1; i < colSize - offset; )
            {
                emptyArgRow = 0;
                // Stops as soon as both input and output lists are exhausted, so argRowList can be
                // shorter than noteRowList.
                if (icompGrid.InGrids.Count() <= i_argRow && icompGrid.OutGrids.Count() <= i_argRow)
                {
                    break;
                }
                // A note row holds no argument. It gets a false entry and is skipped without
                // consuming an argument pair.
                if (noteRowList[i])
                {
                    argRowList.Add(false);
                    i++;
                    continue;
                }
                // At least one side still has an argument here, so this row starts the current
                // pair.
                if (icompGrid.InGrids.Count() > i_argRow
                    || icompGrid.OutGrids.Count() > i_argRow)
                {
                    argRowList.Add(true);
                }
                int argRowSize = 0;
                int artRowSize = 0;
                // With only an output left, the output's height is used; with only an input left,
                // the input's.
                if (icompGrid.InGrids.Count() <= i_argRow)
                {
                    artRowSize = icompGrid.OutGrids[i_argRow].Dimension.RowSize;
                }
                else if (icompGrid.OutGrids.Count() <= i_argRow)
                {
                    artRowSize = icompGrid.InGrids[i_argRow].Dimension.RowSize;
                }
                else
                {
                    // When both sides exist, the taller argument decides how many rows the pair
                    // occupies.
                    if (icompGrid.InGrids[i_argRow].Dimension.RowSize
                        > icompGrid.OutGrids[i_argRow].Dimension.RowSize)
                    {
                        artRowSize = icompGrid.InGrids[i_argRow].Dimension.RowSize;
                    }
                    else
                    {
                        artRowSize = icompGrid.OutGrids[i_argRow].Dimension.RowSize;
                    }
                }

                // Notes lying inside the pair's rows each add one extra row. The index is shifted
                // by the number of notes found so far; it must stay below noteRowList.Count, so
                // the cell's RowSize has to cover every argument row and every note.
                int noteOffset = 0;
                for (int j = i; j < i + artRowSize; j++)
                {
                    argRowSize++;
                    // For example, a 2-row argument with a note after its first row counts 3 rows.
                    if (noteRowList[j + noteOffset])
                    {
                        argRowSize++;
                        noteOffset++;
                    }
                }
                // Every row of the pair after the first is a continuation row marked false.
                for (int j = 1; j < argRowSize; j++)
                {
                    argRowList.Add(false);
                }
                emptyArgRow = argRowSize - 1;
                i_argRow++;
                // Moves past all rows the pair used, notes included, to the row where the next
                // pair starts.
                i += emptyArgRow + 1;
            }
        }
        /// <summary>
        ///　pouViewcellのcssタグの作成を行います。
        /// </summary>
        /// <param name="root">主要rootタグ</param>
        /// <param name="cell">ViewCell</param>
        /// <param name="rowIndex">行index</param>
        /// <returns>出力後のpouタグHtmlElement</returns>
        ///
        private HtmlElement GeneratePouViewElement(HtmlElement root, ViewCell cell, int rowIndex)
        {
            // A null result is passed back to GenerateTable as its next insertion point.
            if (root == null || cell == null)
            {
                return null;
            }

            // rendering moves down as nested elements are created; directChildren stays on root so
            // argument rows are added below the title as its siblings.
            HtmlElement rendering = root;
            HtmlElement directChildren = rendering;

            // Function block title: a table-like box holding two side-by-side cells, the instance
            // name and the type in parentheses, with an optional line for the title below them.
            if (cell is FunctionBlockViewCell)
            {
                FunctionBlockViewCell fbCell = cell as FunctionBlockViewCell;

                HtmlElement fbtitle;
                fbtitle = rendering.AddChild(new HtmlElement("div", new Attribute("class", "FbFunTitle")));
                HtmlElement fb = fbtitle.AddChild(new HtmlElement("div"));

                rendering = fb.AddChild(new HtmlElement("div", new Attribute("class", "FbTitleLabel")));
                rendering = rendering.AddChild(new HtmlElement("div", new Attribute("class", "Label")));
                rendering.AddAttribute(new Attribute("title", fbCell.InstanceName));
                // The instance name also goes into the title attribute, because the .FbFunTitle
                // .Label rule clips it with an ellipsis.
                rendering.Contents = fbCell.InstanceName;

                rendering = fb.AddChild(new HtmlElement("div", new Attribute("class", "FbTitleType")));
                rendering = rendering.AddChild(new HtmlElement("div"));
                // For example, a function block type "MyFb" is shown as "(MyFb)".
                rendering.Contents = "(" + fbCell.DataName + ")";

                // The title line is added only when Title differs from string.Empty.
                if (fbCell.Title != string.Empty)
                {
                    rendering = fbtitle.AddChild(new HtmlElement("div", new Attribute("class", "FbfunTitleName")));
                    rendering.AddAttribute(new Attribute("title", fbCell.Title));
                    rendering = rendering.AddChild(new HtmlElement("div"));
                    rendering.Contents = fbCell.Title;
                }
            }
            else if (cell is FunctionViewCell)
            {
                // A function has no instance, so its title box shows only the type name.
                FunctionViewCell fnCell = cell as FunctionViewCell;

                HtmlElement fntitle;
                fntitle = rendering.AddChild(new HtmlElement("div", new Attribute("class", "FbFunTitle")));

                rendering = fntitle.AddChild(new HtmlElement("div", new Attribute("class", "FunTitleType")));
                rendering.Contents = fnCell.DataName;

                if (fnCell.Title != string.Empty)
                {
                    rendering = fntitle.AddChild(new HtmlElement("div", new Attribute("class", "FbfunTitleName")));
                    rendering.AddAttribute(new Attribute("title", fnCell.Title));
                    rendering = rendering.AddChild(new HtmlElement("div"));
                    rendering.Contents = fnCell.Title;
                }
            }

            // Input and output variables are read through the common PouViewCell base for both
            // functions and function blocks.
            PouViewCell pouCell = cell as PouViewCell;
            // A folded cell stops after its title: no argument rows are written, which matches the
            // missing rowspan in GenerateTable.
            if (cell.IsFolding)
                return rendering;

            // The same block lookup as CreateInOutList; the argument counts bound which input and
            // output labels exist.
            LadderViewModel ladderViewModel = m_gridModel.GetLadderViewModel(m_gridControl.LDEditorGridControlID);

            Id ldBlockId = ladderViewModel.GetLadderBlockID(rowIndex);
            PouCompositeGrid compositeGrid = ladderViewModel.LadderModel.GetLadderBlock(ldBlockId) as PouCompositeGrid;

            int inArgSize = 0;
            int outArgSize = 0;
            // If the block is not a PouCompositeGrid, both counts stay 0, and argument rows get
            // empty FbFunArgument divs.
            if (compositeGrid != null)
            {
                inArgSize = compositeGrid.InGrids.Count;
                outArgSize = compositeGrid.OutGrids.Count;
            }

            int i_inArg = 0;
            int i_outArg = 0;

            List<bool> notehtmlList = new List<bool>();
            List<bool> inouthtmlList = new List<bool>();
            // Both lists are filled for every grid row the cell covers; see CreateInOutList for
            // their meaning.
            CreateInOutList(cell, inouthtmlList, notehtmlList, rowIndex);
            // Index 0 is the title row, already written above. The loop stops at the shorter list,
            // because argRowList ends once the arguments run out.
            for (int i = 1; i < notehtmlList.Count() && i < inouthtmlList.Count(); i++)
            {
                // A note row inside the function box gets a 1em div and a 2-pixel div. OutputCss
                // sizes them to follow the shortened note row in the grid, which keeps the
                // argument rows aligned.
                if (notehtmlList[i])
                {
                    directChildren.AddChild(new HtmlElement("div", new Attribute("class", "FbFunDummyNote")));
                    directChildren.AddChild(new HtmlElement("div", new Attribute("class", "FbFunDummyNoteLine")));
                }
                else if (!inouthtmlList[i])
                {
                    // A continuation row of a multi-row argument gets an empty argument div of one
                    // cell's height.
                    directChildren.AddChild(new HtmlElement("div", new Attribute("class", "FbFunArgument")));
                }
                else
                {
                    // A row where an argument pair starts: the input label goes in the left half
                    // and the output label in the right half. Both counters advance together, so
                    // the nth pair row shows the nth input and the nth output.
                    HtmlElement fbArgument = directChildren.AddChild(new HtmlElement("div", new Attribute("class", "FbFunArgument")));
                    if (i_inArg < inArgSize)
                    {
                        HtmlElement fbInput = fbArgument.AddChild(new HtmlElement("div", new Attribute("class", "FbFunInput")));
                        rendering = fbInput.AddChild(new HtmlElement("div", new Attribute("class", "Label")));
                        // The title attribute carries the full label, because the box width clips
                        // long names.
                        rendering.AddAttribute(new Attribute("title", pouCell.InputVars[i_inArg].LabelName.ToString()));
                        rendering.Contents = pouCell.InputVars[i_inArg].LabelName;
                        // An input comment is shown under its label only when it is non-empty and
                        // device comments are visible.
                        if (pouCell.InputVars[i_inArg].Comment != string.Empty && m_isDeviceCommentVisible)
                        {
                            rendering = fbInput.AddChild(new HtmlElement("div", new Attribute("class", "comment")));
                            rendering.AddAttribute(new Attribute("title", pouCell.InputVars[i_inArg].Comment));
                            rendering.Contents = pouCell.InputVars[i_inArg].Comment;
                        }
                    }
                    if (i_outArg < outArgSize)
                    {
                        HtmlElement fbOutput = fbArgument.AddChild(new HtmlElement("div", new Attribute("class", "FbFunOutput")));
                        rendering = fbOutput.AddChild(new HtmlElement("div", new Attribute("class", "Label")));
                        rendering.AddAttribute(new Attribute("title", pouCell.OutputVars[i_outArg].LabelName.ToString()));
                        rendering.Contents = pouCell.OutputVars[i_outArg].LabelName;
                        // The same rule applies to output comments, which CSS anchors to the right
                        // edge.
                        if (pouCell.OutputVars[i_outArg].Comment != string.Empty && m_isDeviceCommentVisible)
                        {
                            rendering = fbOutput.AddChild(new HtmlElement("div", new Attribute("class", "comment")));
                            rendering.AddAttribute(new Attribute("title", pouCell.OutputVars[i_outArg].Comment));
                            rendering.Contents = pouCell.OutputVars[i_outArg].Comment;
                        }
                    }
                    i_inArg++;
                    i_outArg++;
                }
            }

            // After the argument rows, a function block with public variables gets one block
            // listing each name and value.
            if (cell is FunctionBlockViewCell)
            {
                FunctionBlockViewCell fbCell = cell as FunctionBlockViewCell;
                if (0 < fbCell.PublicVars.Count)
                {
                    HtmlElement fbVarPublic = directChildren.AddChild(new HtmlElement("div", new Attribute("class", "FbVarPublic")));
                    string publicVarTitle = string.Empty;
                    for (int j = 0; j < fbCell.PublicVars.Count; j++)
                    {
                        HtmlElement fbFrame = fbVarPublic.AddChild(new HtmlElement("div", new Attribute("class", "FbFrame")));
                        HtmlElement fbFunInput = fbFrame.AddChild(new HtmlElement("div", new Attribute("class", "FbFunInput")));
                        rendering = fbFunInput.AddChild(new HtmlElement("div", new Attribute("class", "PublicLabel")));
                        rendering.Contents = fbCell.PublicVars[j].LabelName;
                        HtmlElement fbFunOutput = fbFrame.AddChild(new HtmlElement("div", new Attribute("class", "FbFunOutput")));
                        rendering = fbFunOutput.AddChild(new HtmlElement("div", new Attribute("class", "PublicValue")));
                        rendering.Contents = fbCell.PublicVars[j].Value;
                        // Builds a hover title such as "A:1, B, " for A with value "1" and B with
                        // an empty value.
                        publicVarTitle += fbCell.PublicVars[j].LabelName + (string.Empty != fbCell.PublicVars[j].Value ? (":" + fbCell.PublicVars[j].Value) : "") + ", ";
                    }
                    // Drops the trailing ", ", giving "A:1, B".
                    if (publicVarTitle.Length >= 2)
                    {
                        publicVarTitle = publicVarTitle.Substring(0, publicVarTitle.Length - 2);
                    }
                    fbVarPublic.AddAttribute(new Attribute("title", publicVarTitle));
                }
            }
            // Returns the last element created; after a folded title this is the last title
            // element.
            return rendering;
        }
        /// <summary>
        /// cssファイルの文字列を出力します。
        /// </summary>
        /// <returns>cssファイルの文字列</returns>
        ///
        public StringBuilder OutputCss()
        {
            // 5000 is only the initial capacity; the builder grows as rules are added.
            StringBuilder cssText = new StringBuilder(5000);
            // Width and height come from Initialize, and the height already includes any monitor
            // line. Before Initialize both are 0 and the colours are null.
            int width = m_normalCellSize.Width;
            int height = m_normalCellSize.Height;
            int deviceHeight = 0;
            // deviceHeight adds one line for the device name to the offsets below whenever devices
            // are shown.
            if (m_dispLabelDevice)
            {
                deviceHeight = 1;
            }

            int gridDisplayced = 0;
            // One extra pixel per argument row allows for the dotted border drawn when the grid is
            // displayed.
            if(m_gridDisplay == true)
            {
                gridDisplayced = 1;
            }

            // For example, 2 label lines with devices shown give 2 + 1 + 1 = 4; the function title
            // box then gets 4 + 1 = 5em.
            int labelDisplayLines = m_labelLines + deviceHeight + 1;

            // Labels wrap inside a box exactly m_labelLines lines high, for example "2em"; the
            // format arguments are colour, height and width.
            cssText.AppendFormat(
                    @".Label {{
	height: {1};
	width: {2}px;
	word-break: break-all;
	overflow: hidden;
	color: {0};
}}
",
                m_labelColor,
                m_labelLines.ToString() + "em",
                width
            );

            // Device names stay on one line and are cut with an ellipsis at the cell width.
            cssText.AppendFormat(
                @".Device {{
	width: {0}px;
	white-space: nowrap;
	overflow: hidden;
	text-overflow: ellipsis;
	color: {1};
}}

",
                width,
                m_deviceColor
            );

            // Operators use the device colour and the same one-line ellipsis rule.
            cssText.AppendFormat(
                @".Operator {{
	width: {0}px;
	white-space: nowrap;
	overflow: hidden;
	text-overflow: ellipsis;
	color: {1};
}}

",
                width,
                m_deviceColor
            );

            // Statements and notes set no colour here; .NoteLayout below supplies their colours.
            cssText.AppendFormat(
                @".Statement {{
	white-space: nowrap;
	overflow: hidden;
	text-overflow: ellipsis;
}}

"
            );

            cssText.AppendFormat(
                @".Note {{
	white-space: nowrap;
	overflow: hidden;
	text-overflow: ellipsis;
}}

"
            );

            // Text drawn directly in the body uses the line colour, over the normal background.
            cssText.AppendFormat(
                    @"body {{
	background: {0};
	color: {1};
}}

",
                        m_normalBackColor,
                        m_lineColor                                             
                );

            // These rules exist only when comments are visible; GenerateTable and
            // GeneratePouViewElement skip comment elements under the same condition.
            if (m_isDeviceCommentVisible)
            {
                cssText.AppendFormat(
                        @".comment {{
	word-break: break-all;
	overflow: hidden;
	color: {0};
}}

",
                    m_globalCommentColor
                );

                // The top is in pixels: (labels + 2 × deviceHeight + monitor) × font size + 19.
                // With 2 label lines, devices shown, no monitor line and a 13-pixel font this
                // gives (2 + 2 + 0) × 13 + 19 = 71px.
                cssText.AppendFormat(
                        @".NormalLayout .comment {{
	top: {2}px;
	left: 1px;
	z-index: 3;
	width: {0}px;
	height: {1};
	text-align: left;
	position: absolute;
}}

",
                    width,
                    (m_deviceCommentLines.ToString() + "em"),
                    (m_labelLines + deviceHeight * 2 + m_monitorLine) * m_fontSize + 19
                );

                // Centre-layout comments are placed in em instead. With the same values this is 2
                // + 1 + 0 + 1 = 4em.
                cssText.AppendFormat(
                        @".CenterLayout .comment {{
	top: {2};
	left: 1px;
	z-index: 3;
	width: {0}px;
	height: {1};
	text-align: left;
	position: absolute;
}}

",
                    width,
                    m_deviceCommentLines.ToString() + "em",
                    (m_labelLines + deviceHeight + m_monitorLine + 1).ToString() + "em"
                );

                // Has the same specificity as the .CenterLayout .comment rule and comes after it,
                // so it wins for elements both match. This offset leaves out the monitor line, for
                // example 2 + 1 + 2 = 5em.
                cssText.AppendFormat(
                        @".VARIABLE .comment {{
	top: {0};
}}

",
                    (m_labelLines + deviceHeight + 2).ToString() + "em"
                );

                // Argument comments sit one line higher than variable comments, for example 4em,
                // and also leave out the monitor line.
                cssText.AppendFormat(
                        @".ARG .comment {{
	top: {0};
}}

",
                    (m_labelLines + deviceHeight + 1).ToString() + "em"
                );

                // MC nest number comments add the monitor line, for example 2 + 1 + 0 + 2 = 5em.
                cssText.AppendFormat(
                        @".MCNESTNO .comment {{
	top: {0};
}}

",
                    (m_labelLines + deviceHeight + m_monitorLine + 2).ToString() + "em"
                );

                // MC name comments use the same offset as MC nest numbers.
                cssText.AppendFormat(
                        @".MCNAME .comment {{
	top: {0};
}}

",
                    (m_labelLines + deviceHeight + m_monitorLine + 2).ToString() + "em"
                );

                // Input comments inside a function box start below the label and are 9 pixels
                // narrower than a cell, for example 60px for a 69-pixel cell.
                cssText.AppendFormat(
                        @".FbFunInput .comment {{
	position: absolute;
	top: {2};
	left: 1px;
	height: {0};
	width: {1}px;
	text-align: left;
	overflow: hidden;
	word-break: break-all;
}}

",
                    m_deviceCommentLines.ToString() + "em",
                    (width - 9),
                    (m_labelLines + deviceHeight + 2).ToString() + "em"
                );

                // Output comments mirror the input rule but are anchored to the right edge.
                cssText.AppendFormat(
                        @".FbFunOutput .comment {{
	position: absolute;
	top: {2};
	right: 1px;
	height: {0};
	width: {1}px;
	text-align: left;
	overflow: hidden;
	word-break: break-all;
}}

",
                    m_deviceCommentLines.ToString() + "em",
                    (width - 9),
                    (m_labelLines + deviceHeight + 2).ToString() + "em"
                );
            }

            // Font size and line height are both the measured font height in pixels, so each em
            // offset above equals one text line. The table width is a constant, not derived.
            cssText.AppendFormat(
                @"table {{
	border-collapse: collapse;
	border: 1px #000000 solid;
	font-family: {0}, tahoma, arial, sans-serif;
	font-size: {1}px;
	line-height: {1}px;
	table-layout: fixed;
	width: {2}px;
}}

",
                m_fontName,
                m_fontSize,
                69
            );
            // Dotted borders are written for rows and cells only when grid display is on.
            if (m_gridDisplay)
            {
                cssText.Append(
                    @"tr {
	border-style: dotted;
	border-width: 1px;
}
");
            }
            // The td rule is written in parts so that the border lines can be left out.
            cssText.AppendFormat(
                    @"td {{
"
                    );
            if (m_gridDisplay)
            {
                cssText.Append(
                    @"	border-style: dotted;
	border-width: 1px;
");
            }
            // Every td gets the normal cell size, for example 46px by 69px. position: relative
            // makes the absolutely positioned images and labels inside it measure from the cell.
            cssText.AppendFormat(
                    @"	position: relative;
	height: {0}px;
	width: {1}px;
	max-width: {1}px;
	padding: 0px;
	overflow: hidden;
}}

",
                height,
                width
            );


            // Images sit at the cell's top-left corner at z-index 2, under the text layers at
            // z-index 3.
            cssText.AppendFormat(
                    @"img {{
	position: absolute;
	top: 0px;
	left:0px;
	z-index: 2;
}}

"
                    );

            // In the normal layout (contacts and coils), device text is centred at the top of the
            // cell above the image.
            cssText.AppendFormat(
                                @".NormalLayout .Device {{
	position: absolute;
	top: 0px;
	left: 0px;
	z-index: 3;
	width: {0}px;
	text-align: center;
	margin-left: auto;
	margin-right: auto;
}}

",
                    width
            );

            // Labels in the normal layout use the same top-centred placement.
            cssText.AppendFormat(
                                @".NormalLayout .Label {{
	position: absolute;
	top: 0px;
	left: 0px;
	z-index: 3;
	width: {0}px;
	text-align: center;
	margin-left: auto;
	margin-right: auto;
}}

",
                    width
            );

            // Operators in the normal layout use the same top-centred placement.
            cssText.AppendFormat(
                                @".NormalLayout .Operator {{
	position: absolute;
	top: 0px;
	left: 0px;
	z-index: 3;
	width: {0}px;
	text-align: center;
	margin-left: auto;
	margin-right: auto;
}}

",
                    width
            );

            // In the centre layout, device text starts one font line down, for example 13px.
            cssText.AppendFormat(
                                @".CenterLayout .Device {{
	position: absolute;
	top: {1}px;
	left: 1px;
	z-index: 3;
	width: {0}px;
	text-align: center;
	margin-left: auto;
	margin-right: auto;
}}

",
                    width,
                    m_fontSize
            );

            // Labels are 10 pixels narrower and shifted 5 pixels right, so 5 + (width − 10) + 5
            // keeps them centred in the cell.
            cssText.AppendFormat(
                                @".CenterLayout .Label {{
	position: absolute;
	top: {1}px;
	left: {2}px;
	z-index: 3;
	width: {0}px;
	text-align: center;
	margin-left: auto;
	margin-right: auto;
}}

",
                    width - 10,
                    m_fontSize,
                    5
            );

            // Operators start below the labels and device line, for example 2 + 1 = 3em.
            cssText.AppendFormat(
                                @".CenterLayout .Operator {{
	position: absolute;
	top: {1};
	left: 1px;
	z-index: 3;
	width: {0}px;
	text-align: center;
	margin-left: auto;
	margin-right: auto;
}}

",
                    width,
                    (m_labelLines + deviceHeight).ToString() + "em"
                );

            // Command names start one font line down, like device text.
            cssText.AppendFormat(
                                @".CenterLayout .Command {{
	position: absolute;
	top: {1}px;
	left: 1px;
	z-index: 3;
	width: {0}px;
	text-align: center;
	margin-left: auto;
	margin-right: auto;
}}

",
                    width,
                    m_fontSize
            );
            // Step numbers are right-aligned and start below the label lines, for example 13 × 2 =
            // 26px.
            cssText.AppendFormat(
                    @".CenterLayout .step {{
	position: absolute;
	top: {0}px;
	right: 1px;
}}

",
                m_fontSize * m_labelLines
            );
            // The two pseudo-element rules wrap step numbers in parentheses, so "12" is shown as
            // "(12)".
            cssText.AppendFormat(
                    @".CenterLayout .step:before {{
	content: ""("";
}}
"
                    );
            cssText.AppendFormat(
                    @".CenterLayout .step:after {{
	content: "")"";
}}

"
                    );

            // Function block and function boxes get a solid black frame.
            cssText.AppendFormat(
                    @".FbLayout {{
	border: 1px solid #000000;
}}
"
                    );
            cssText.AppendFormat(
                    @".FunLayout {{
	border: 1px solid #000000;
}}

");

            // The title box is the label block plus one line high and two cells wide minus the
            // frame, for example 5em by 136px.
            cssText.AppendFormat(
                        @".FbFunTitle {{
	height: {0};
	width: {1}px;
	text-align: center;
	background-image: linear-gradient(0deg, #888888, #EFEFEF);
	display: table;
}}

",
                    (labelDisplayLines + 1).ToString() + "em",
                    width * 2 - 2
            );
            // With the title shown as a table, the instance name and the type each take one
            // cell-wide table cell side by side.
            cssText.AppendFormat(
                        @".FbTitleLabel {{
	width: {0}px;
	display: table-cell;
}}

",
                    width
            );
            cssText.AppendFormat(
                        @".FbTitleType {{
	width: {0}px;
	display: table-cell;
}}

",
                    width
            );
            // Each line of the title is one em high and never wraps.
            cssText.AppendFormat(
                        @".FbFunTitle div {{
	height: 1em;
	white-space: nowrap;
	overflow: hidden;
}}

"
            );
            cssText.AppendFormat(
                        @".FbFunTitle .Label {{
	text-overflow: ellipsis;
}}

"
            );
            // The optional title line spans the same width as the title box.
            cssText.AppendFormat(
                    @".FbfunTitleName {{
	width: {0}px;
}}

",
                    width * 2 - 2
            );
            cssText.AppendFormat(
                    @".FbfunTitleName div {{
	text-align: left;
	overflow: hidden;
	text-overflow: ellipsis;
}}

"
                    );
            // Each argument row is two cells wide and one cell high plus the grid border pixel,
            // for example 46 + 1 = 47px.
            cssText.AppendFormat(
                        @".FbFunArgument {{
	position: relative;
	height: {1}px;
	width: {0}px;
	display: table;
}}

",
                    width * 2,
                    height + gridDisplayced
            );
            // Inside argument rows, labels are black instead of the global label colour.
            cssText.AppendFormat(
                        @".FbFunArgument .Label {{
	color: #000000;
}}
"
            );
            // Input and output halves are each one pixel narrower than a cell.
            cssText.AppendFormat(
                        @".FbFunInput {{
	width: {0}px;
	display: table-cell;
}}

",
                    width - 1
            );
            cssText.AppendFormat(
                        @".FbFunOutput {{
	width: {0}px;
	display: table-cell;
}}

",
                    width - 1
            );
            // The public variable block has the same height as one argument row.
            cssText.AppendFormat(
                        @".FbVarPublic {{
	height: {0}px;
}}

",
                    height + gridDisplayced
            );
            cssText.AppendFormat(
                        @".PublicLabel {{
	width: {0}px;
	overflow: hidden;
	text-overflow: ellipsis;
}}
",
                    width
            );

            // Public variable values are shown in blue.
            cssText.AppendFormat(
                        @".PublicValue {{
	color: #0000FF;
	width: {0}px;
	overflow: hidden;
}}
",
                    width
            );

            // Input labels start one font line down at the left; output labels at the right,
            // right-aligned. Both are 9 pixels narrower than a cell.
            cssText.AppendFormat(
                        @".FbFunInput .Label {{
	position: absolute;
	top: {0}px;
	left: 2px;
	width: {1}px;
	text-align: left;
}}

",
                    m_fontSize,
                    width - 9
            );
            cssText.AppendFormat(
                        @".FbFunOutput .Label {{
	position: absolute;
	top: {0}px;
	right: 2px;
	width: {1}px;
	text-align: right;
}}

",
                    m_fontSize,
                    width - 9
            );

            // The dummy note rows inside a function box match the 1em note row height, plus a
            // 2-pixel line.
            cssText.AppendFormat(
                        @".FbFunDummyNote {{
	height: 1em;
}}

"
            );

            cssText.AppendFormat(
                        @".FbFunDummyNoteLine {{
	height: 2px;
}}

"
            );
            // IST source scrolls inside a box two pixels shorter than a cell, leaving room for its
            // one-pixel frame.
            cssText.AppendFormat(
                        @".IstLayout {{
	overflow:scroll;
	height: {0}px;
	width: 100%;
	background: #fffafe;
	border: 1px solid #000000;
}}

",
                    height - 2
            );
            // Notes and statements use the statement text and background colours, with a one-em
            // height.
            cssText.AppendFormat(
                        @".NoteLayout {{
	border: 1px solid #2e8b57;
	height: 1em;
	width: 100%;
	background: {0};
	color: {1};
}}

",
                    m_statementBackColor,
                    m_statementColor
            );
            // A row holding a note is reduced to one em.
            cssText.AppendFormat(
                        @".trNote td {{
	height: 1em;
}}

"
            );
            // Function title rows get the same height as the .FbFunTitle box, so the title fits
            // the row.
            cssText.AppendFormat(
                        @".trFbFunTitle td{{
	height: {0};
}}

",
                    (labelDisplayLines + 1).ToString() + "em"
            );
            // On a note row the step number is pinned to the top, because the row is only one em
            // high.
            cssText.AppendFormat(
                        @".trNote .step {{
	position: absolute;
	top: 0px;
	right: 1px;
}}

"
            );
            // Gives the column-sizing initial row zero height, so it does not show.
            cssText.AppendFormat(
                        @".trInitial td {{
	height: 0px;
}}

"
            );
            // Returned as a StringBuilder, which SaveCssFile writes directly without converting it
            // first.
            return cssText;
        }

        /// <summary>
        /// cssファイルの保存を行います。
        /// </summary>
        /// <exception cref="LDApplicationException">htmlのファイル保存エラー</exception>
        ///
        public virtual void SaveCssFile()
        {
            // All three parts of the path must be set; a missing part is reported as
            // FAULT_SAVE_HTML before any file is touched.
            if (m_htmlOutputDir == null || m_cssFileRelativeDir == null || string.IsNullOrEmpty(m_cssFileName))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
            }

            // Despite its name, imagePath holds the style sheet path, for example
            // "<dir>\css\MainBaseStyle.css".
            string imagePath = m_htmlOutputDir + m_cssFileRelativeDir + "\\" + m_cssFileName;
            // The CSS is rebuilt from the cached fields each time, so it reflects the last
            // Initialize.
            StringBuilder cssText = OutputCss();

            StreamWriter sw = null;

            try
            {
                // An existing file is overwritten (append is false) and written as UTF-8.
                sw = new StreamWriter(imagePath, false, Encoding.GetEncoding("utf-8"));
                sw.Write(cssText);
            }
            catch (PathTooLongException)
            {
                // Paths that are too long get their own error code; every other failure becomes
                // FAULT_SAVE_HTML.
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH);
            }
            catch
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
            }
            finally
            {
                // The writer is closed even when the write failed, which releases the file handle.
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }
        /// <summary>
        /// 画像名を生成します。
        /// </summary>
        /// <param name="cell">ViewCell</param>
        /// <param name="baseName">ベース名</param>
        /// <returns>画像名</returns>
        ///
        private string GenerateImgName(ViewCell cell, string baseName)
        {
            // A null cell or base name yields null.
            if (cell == null || baseName == null)
            {
                return null;
            }

            StringBuilder imgName = new StringBuilder();
            // Suffixes are added in a fixed order: UP, DOWN, MCRROW, FOLDING, INVALID, BROKEN,
            // then ".png". For example, base "LD" connected to the upper left and marked broken
            // gives "LDUPBROKEN.png".
            imgName.Append(baseName);
            // Left-side connections change the drawn lines, so they are part of the name; cells
            // that look different then never share one file.
            if (cell.IsConnectedToLeftTop)
            {
                imgName.Append("UP");
            }
            if (cell.IsConnectedToLeftBottom)
            {
                imgName.Append("DOWN");
            }
            // Rows inside an MCR range get their own image variant.
            if (cell.IsMCRRow)
            {
                imgName.Append("MCRROW");
            }

            // 折り畳みされているFB/FUN用セルは"FOLDING"の文字列を付与する
            if (cell.IsFolding)
            {
                imgName.Append("FOLDING");
            }            

            // 無効化の付与
            if (cell.IsNopTemporary)
            {
                // Temporarily disabled cells are stored as separate INVALID images.
                imgName.Append("INVALID");
            }
            // 壊れた命令の付与
            if (cell.IsBroken)
            {
                imgName.Append("BROKEN");
            }
            // The ".png" extension matches the format Bitmap.Save falls back to for an in-memory
            // bitmap.
            imgName.Append(".png");
            return imgName.ToString();
        }
        /// <summary>
        /// 画像ファイルの保存を行います。
        /// </summary>
        /// <param name="cell">ViewCell</param>
        /// <param name="rowIndex">行index</param>
        /// <param name="colIndex">列index</param>
        /// <param name="drawSize">画像サイズ</param>
        /// <param name="outputPath">出力先ディレクトリ</param>
        /// <exception cref="LDApplicationException">htmlのファイル保存エラー</exception>
        ///
        public virtual void SaveImg(ViewCell cell, int rowIndex, int colIndex, Rectangle drawSize, string outputPath)
        {
            // The bitmap is always one normal cell in size; anything drawn outside it, even for
            // wider cells, is clipped.
            using (Bitmap bitmap = new Bitmap(drawSize.Width, drawSize.Height))
            {
                using (Graphics g = Graphics.FromImage(bitmap))
                {
                    Rectangle rectangle;
                    // With the grid displayed, the drawing rectangle is one pixel larger each way,
                    // so its last column and row fall outside the bitmap.
                    if(m_gridDisplay)
                    {
                        rectangle = new Rectangle(new Point(0, 0), new Size(drawSize.Width + 1, drawSize.Height + 1));
                    }
                    else
                    {
                        rectangle = new Rectangle(new Point(0, 0), new Size(drawSize.Width, drawSize.Height));
                    }

                    // style is taken at the cell's real column. From here on colIndex holds the
                    // model's last column index, which is what OnDrawItem receives.
                    GridStyleInfo style = m_gridControl.Model[rowIndex, colIndex];
                    colIndex = m_gridModel.GetColCount() - 1;
                    // Each branch blanks the cell's text before drawing, so the image holds only
                    // the ladder symbol; the HTML spans carry the text. The finally blocks restore
                    // the saved values even when drawing throws.
                    if (style.CellValue is SingleCellElementViewCell)
                    {
                        SingleCellElementViewCell cellValue = style.CellValue as SingleCellElementViewCell;
                        string BK_DeviceName = cellValue.DeviceName;
                        string BK_LabelName = cellValue.LabelName;
                        string BK_Comment = cellValue.Comment;
                        try
                        {
                            cellValue.DeviceName = "";
                            cellValue.LabelName = "";
                            cellValue.Comment = "";
                            m_gridControl.OnDrawItem(g, rowIndex, colIndex, rectangle, style);
                        }
                        finally
                        {
                            cellValue.DeviceName = BK_DeviceName;
                            cellValue.LabelName = BK_LabelName;
                            cellValue.Comment = BK_Comment;
                        }
                    }
                    else if (style.CellValue is ArgumentViewCell)
                    {
                        // Argument cells also have their ArgNumber set to the element's argument
                        // count while drawing, and restored afterwards.
                        ArgumentViewCell cellValue = style.CellValue as ArgumentViewCell;
                        string BK_DeviceName = cellValue.DeviceName;
                        string BK_LabelName = cellValue.LabelName;
                        string BK_Comment = cellValue.Comment;
                        int BK_ArgNumber = cellValue.ArgNumber;
                        try
                        {
                            cellValue.DeviceName = "";
                            cellValue.LabelName = "";
                            cellValue.Comment = "";
                            cellValue.ArgNumber = cellValue.Element.Args.Count;
                            m_gridControl.OnDrawItem(g, rowIndex, colIndex, rectangle, style);
                        }
                        finally
                        {
                            cellValue.DeviceName = BK_DeviceName;
                            cellValue.LabelName = BK_LabelName;
                            cellValue.Comment = BK_Comment;
                            cellValue.ArgNumber = BK_ArgNumber;
                        }
                    }
                    else if (style.CellValue is VariableViewCell)
                    {
                        VariableViewCell cellValue = style.CellValue as VariableViewCell;
                        string BK_DeviceName = cellValue.DeviceName;
                        string BK_LabelName = cellValue.LabelName;
                        string BK_Comment = cellValue.Comment;
                        try
                        {
                            cellValue.DeviceName = "";
                            cellValue.LabelName = "";
                            cellValue.Comment = "";
                            m_gridControl.OnDrawItem(g, rowIndex, colIndex, rectangle, style);
                        }
                        finally
                        {
                            cellValue.DeviceName = BK_DeviceName;
                            cellValue.LabelName = BK_LabelName;
                            cellValue.Comment = BK_Comment;
                        }
                    }
                    else if (style.CellValue is McNestNoViewCell)
                    {
                        McNestNoViewCell cellValue = style.CellValue as McNestNoViewCell;
                        string BK_DeviceName = cellValue.DeviceName;
                        string BK_LabelName = cellValue.LabelName;
                        string BK_Comment = cellValue.Comment;
                        try
                        {
                            cellValue.DeviceName = "";
                            cellValue.LabelName = "";
                            cellValue.Comment = "";
                            m_gridControl.OnDrawItem(g, rowIndex, colIndex, rectangle, style);
                        }
                        finally
                        {
                            cellValue.DeviceName = BK_DeviceName;
                            cellValue.LabelName = BK_LabelName;
                            cellValue.Comment = BK_Comment;
                        }
                    }
                    else if (style.CellValue is McNameViewCell)
                    {
                        McNameViewCell cellValue = style.CellValue as McNameViewCell;
                        string BK_DeviceName = cellValue.DeviceName;
                        string BK_LabelName = cellValue.LabelName;
                        string BK_Comment = cellValue.Comment;
                        try
                        {
                            cellValue.DeviceName = "";
                            cellValue.LabelName = "";
                            cellValue.Comment = "";
                            // MC name cells are drawn into a rectangle four cells wide, but only
                            // the first cell's width fits in the bitmap.
                            Rectangle McNemaRectangle = new Rectangle(new Point(0, 0), new Size(drawSize.Width * 4, drawSize.Height));
                            m_gridControl.OnDrawItem(g, rowIndex, colIndex, McNemaRectangle, style);
                        }
                        finally
                        {
                            cellValue.DeviceName = BK_DeviceName;
                            cellValue.LabelName = BK_LabelName;
                            cellValue.Comment = BK_Comment;
                        }
                    }
                    else if (style.CellValue is CommandViewCell)
                    {
                        // Command cells blank only the command name.
                        CommandViewCell cellValue = style.CellValue as CommandViewCell;
                        string BK_CommandName = cellValue.CommandName;
                        try
                        {
                            cellValue.CommandName = "";
                            m_gridControl.OnDrawItem(g, rowIndex, colIndex, rectangle, style);
                        }
                        finally
                        {
                            cellValue.CommandName = BK_CommandName;
                        }
                    }
                    else if (style.CellValue is DstViewCell)
                    {
                        // Destination and source cells blank only their operator.
                        DstViewCell cellValue = style.CellValue as DstViewCell;
                        string BK_Operator = cellValue.Operator;
                        try
                        {
                            cellValue.Operator = "";
                            m_gridControl.OnDrawItem(g, rowIndex, colIndex, rectangle, style);
                        }
                        finally
                        {
                            cellValue.Operator = BK_Operator;
                        }
                    }
                    else if (style.CellValue is SrcViewCell)
                    {
                        SrcViewCell cellValue = style.CellValue as SrcViewCell;
                        string BK_Operator = cellValue.Operator;
                        try
                        {
                            cellValue.Operator = "";
                            m_gridControl.OnDrawItem(g, rowIndex, colIndex, rectangle, style);
                        }
                        finally
                        {
                            cellValue.Operator = BK_Operator;
                        }
                    }
                    else
                    {
                        // All other cell types are drawn unchanged.
                        m_gridControl.OnDrawItem(g, rowIndex, colIndex, rectangle, style);
                    }
                }

                // The null path is checked only after drawing, so a null path still costs the
                // drawing before FAULT_SAVE_HTML is thrown.
                if (outputPath == null)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
                }
                try
                {
                    // No format is given. For a bitmap created in memory, GDI+ saves as PNG.
                    bitmap.Save(outputPath);
                }
                catch (PathTooLongException)
                {
                    // The same error mapping as SaveCssFile: too-long paths get their own code,
                    // and other failures become FAULT_SAVE_HTML.
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH);
                }
                catch
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
                }
            }
        }
        /// <summary>
        /// ファイル保存を行います。
        /// </summary>
        /// <exception cref="LDApplicationException">htmlのファイル保存エラー</exception>
        /// 
        public void SaveFile()
        {
            // Both the directory and the file name are required before anything is written.
            if (m_htmlOutputDir == null || string.IsNullOrEmpty(m_htmlOutputName))
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
            }

            // Unlike the image and CSS paths, the page path is built with Path.Combine.
            string filePath = Path.Combine(m_htmlOutputDir, m_htmlOutputName);
            // The page is assembled from header, table and footer at save time, so GenerateTable
            // must already have run for the page to contain rows.
            StringBuilder htmlText = GetOutputText();

            StreamWriter sw = null;

            try
            {
                // An existing page is overwritten using the UTF-8 encoding chosen in the
                // constructor.
                sw = new StreamWriter(filePath, false, m_outputEncoding);
                sw.Write(htmlText);
            }
            catch (PathTooLongException)
            {
                // Too-long paths get their own error code; every other failure becomes
                // FAULT_SAVE_HTML.
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_EXPORT_HTML_LONGPATH);
            }
            catch
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.FAULT_SAVE_HTML);
            }
            finally
            {
                if (sw != null)
                {
                    // The writer is closed in every case, which releases the file handle.
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// html文字列の出力を行います。
        /// </summary>
        /// <returns>出力した文字列</returns>
        /// 
        protected virtual StringBuilder GetOutputText()
        {
            // Header, table and footer are joined in this order; the header leaves the table open
            // and the footer closes it.
            StringBuilder htmlText = new StringBuilder();
            htmlText.Append(OutputHeader());
            // Appending a null string adds nothing, so a null OutputTable result from an override
            // still produces a valid page shell.
            htmlText.Append(OutputTable());
            htmlText.Append(OutputFooter());
            return htmlText;
        }
        #endregion

        #region tag rendering key Dictionary
        /// <summary>
        /// Runs once before first use of the class. Every non-null list has exactly ten entries,
        /// because GenerateTable reads indexes up to 9 without a bounds check; a shorter list would
        /// throw ArgumentOutOfRangeException.
        /// </summary>
        static LDHtml()
        {
            // Keys are renderer keys, and each value gives the element structure for that cell
            // kind.
            m_dicTagPatternOfRenderKey = new Dictionary<LadderViewCellCommon.ViewCellKey, List<Tag>>();

            // The full pattern for single-element cells: td, normal layout, image, span classed
            // Label or Device, anchor, an inner div named by the contents, the text, and the
            // device comment.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.LDCellKey,
                new List<Tag>
                {
                    new tagTd("LD"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LD"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagSpanTag("device_a"),
                    null,
                    null,
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment", getCommentSingle),
                });

            // Same pattern as LD; only the td, image and anchor names differ, which gives these
            // cells their own CSS hooks and image files.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.LDPCellKey,
                new List<Tag>
                {
                    new tagTd("LDP"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDP"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagSpanTag("device_p"),
                    null,
                    null,
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment", getCommentSingle),
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.LDFCellKey,
                new List<Tag>
                {
                    new tagTd("LDF"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDF"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagSpanTag("device_f"),
                    null,
                    null,
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment", getCommentSingle),
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.LDICellKey,
                new List<Tag>
                {
                    new tagTd("LDI"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDI"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagSpanTag("device_b"),
                    null,
                    null,
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment", getCommentSingle),
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.LDPICellKey,
                new List<Tag>
                {
                    new tagTd("LDPI"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDPI"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagSpanTag("device_pb"),
                    null,
                    null,
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment", getCommentSingle),
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.LDFICellKey,
                new List<Tag>
                {
                    new tagTd("LDFI"),
                    new tagDiv("NormalLayout"),
                    new tagImg("LDFI"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagSpanTag("device_fb"),
                    null,
                    null,
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment", getCommentSingle),
                });

            // Cells with no device get only a td, a centre-layout div and an image, with no text
            // or comment.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.MEPCellKey,
                new List<Tag>
                {
                    new tagTd("MEP"),
                    new tagDiv("CenterLayout"),
                    new tagImg("MEP"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.MEFCellKey,
                new List<Tag>
                {
                    new tagTd("MEF"),
                    new tagDiv("CenterLayout"),
                    new tagImg("MEF"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.INVCellKey,
                new List<Tag>
                {
                    new tagTd("INV"),
                    new tagDiv("CenterLayout"),
                    new tagImg("INV"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });

            // The EGP and EGF cells reuse the single-element pattern with their own names.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.EGPCellKey,
                new List<Tag>
                {
                    new tagTd("EGP"),
                    new tagDiv("NormalLayout"),
                    new tagImg("EGP"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagSpanTag("device_egp"),
                    null,
                    null,
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment", getCommentSingle),
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.EGFCellKey,
                new List<Tag>
                {
                    new tagTd("EGF"),
                    new tagDiv("NormalLayout"),
                    new tagImg("EGF"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagSpanTag("device_egf"),
                    null,
                    null,
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment", getCommentSingle),
                });

            // Arguments use the centre layout, with the argument-specific delegates for class,
            // text and comment.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.ArgumentCellKey,
                new List<Tag>
                {
                    new tagTd("ARG"),
                    new tagDiv("CenterLayout"),
                    new tagImg("ARG"),
                    new tagDivDev(getDevTypeArgument, getContentsArgument),
                    new tagSpanTag("device_arg"),
                    null,
                    null,
                    new tagContents(getContentsArgument),
                    new tagContents(getContentsArgument),
                    new tagComment("comment", getCommentArgument),
                });

            // Blank cells still emit an image, so empty grid positions keep the drawn background
            // and lines.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.BlankCellKey,
                new List<Tag>
                {
                    new tagTd("BLANK"),
                    new tagDiv("CenterLayout"),
                    new tagImg("BLANK"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });

            // The fixed class "Command" matches the .CenterLayout .Command rule. Without an anchor
            // slot, the command name is placed directly in the span.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.CommandCellKey,
                new List<Tag>
                {
                    new tagTd("COMMAND"),
                    new tagDiv("CenterLayout"),
                    new tagImg("COMMAND"),
                    new tagDivDev("Command", null),
                    null,
                    null,
                    null,
                    null,
                    new tagContents(getContentsCommand),
                    null,
                });

            // Destination operands use the fixed class "Operator", with text from getContentsDst.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.DstCellKey,
                new List<Tag>
                {
                    new tagTd("DST"),
                    new tagDiv("CenterLayout"),
                    new tagImg("DST"),
                    new tagDivDev("Operator", getContentsDst),
                    null,
                    null,
                    null,
                    null,
                    new tagContents(getContentsDst),
                    null,
                });

            // Function blocks and functions have no image or text slots; GeneratePouViewElement
            // builds their inner markup instead.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.FunctionBlockCellKey,
                new List<Tag>
                {
                    new tagTd("FUNCTIONBLOCK"),
                    new tagDiv("FbLayout"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.FunctionCellKey,
                new List<Tag>
                {
                    new tagTd("FUNCTION"),
                    new tagDiv("FunLayout"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });

            // END and FEND rows are drawn as images only.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.EndCellKey,
                new List<Tag>
                {
                    new tagTd("END"),
                    new tagDiv("CenterLayout"),
                    new tagImg("END"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.FEndCellKey,
                new List<Tag>
                {
                    new tagTd("FEND"),
                    new tagDiv("CenterLayout"),
                    new tagImg("FEND"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });

            // Hidden cells sit under another cell's span and emit nothing.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.HiddenCellKey, null);

            // Horizontal line cells are drawn as images only.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.HLineCellKey,
                new List<Tag>
                {
                    new tagTd("HLINE"),
                    new tagDiv("CenterLayout"),
                    new tagImg("HLINE"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });

            // IST source is placed in pre and code inside a scrolling IstLayout div, with no
            // image.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.IstCellKey,
                new List<Tag>
                {
                    new tagTd("IST"),
                    new tagDiv("IstLayout"),
                    null,
                    new tagDivDev("IstSource", getContentsIst),
                    null,
                    new tagPre(),
                    new tagCode(),
                    null,
                    new tagContents(getContentsIst),
                    null,
                });

            // Notes use NoteLayout, which also marks their row as trNote in GenerateTable.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.NoteCellKey,
                new List<Tag>
                {
                    new tagTd("NOTE"),
                    new tagDiv("NoteLayout"),
                    null,
                    new tagDivDev("Note", getContentsNote),
                    null,
                    null,
                    null,
                    null,
                    new tagContents(getContentsNote),
                    null,
                });

            // PI statements share the note layout and row marking.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.PIStatementCellKey,
                new List<Tag>
                {
                    new tagTd("PISTATEMENT"),
                    new tagDiv("NoteLayout"),
                    null,
                    new tagDivDev("Note", getContentsPIStatement),
                    null,
                    null,
                    null,
                    null,
                    new tagContents(getContentsPIStatement),
                    null,
                });

            // Icon and fold cells emit nothing.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.IconCellKey, null);

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.FoldCellKey, null);

            // Pointers show device text and comment but no image.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.PointerCellKey,
                new List<Tag>
                {
                    new tagTd("POINTER"),
                    new tagDiv("CenterLayout"),
                    null,
                    new tagDivDev(getDevTypePointer, getContentsPointer),
                    new tagSpanTag("device_ptr"),
                    null,
                    null,
                    new tagContents(getContentsPointer),
                    new tagContents(getContentsPointer),
                    new tagComment("comment", getCommentPointer),
                });

            // Step numbers use the anchor slot for the element that the .CenterLayout .step rules
            // position and wrap in parentheses. Their "STEPNO" td value is what the
            // isCheckIdentify filter in GenerateTable matches.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.StepNoCellKey,
                new List<Tag>()
                {
                    new tagTd("STEPNO"),
                    new tagDiv("CenterLayout"),
                    null,
                    null,
                    new tagSpanTag("step"),
                    null,
                    null,
                    null,
                    new tagContents(getContentsStepNo),
                    null,
                });
            // Source operand cells are named "RET" in the td and the image, and show their
            // operator text.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.SrcCellKey,
                new List<Tag>
                {
                    new tagTd("RET"),
                    new tagDiv("CenterLayout"),
                    new tagImg("RET"),
                    new tagDivDev("Operator", getContentsSrc),
                    null,
                    null,
                    null,
                    null,
                    new tagContents(getContentsSrc),
                    null,
                });
            // Variables use the single-element-like pattern with the variable delegates; the
            // .VARIABLE .comment rule places their comment.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.VariableCellKey,
                new List<Tag>
                {
                    new tagTd("VARIABLE"),
                    new tagDiv("CenterLayout"),
                    new tagImg("VARIABLE"),
                    new tagDivDev(getDevTypeVariable, getContentsVariable),
                    new tagSpanTag("device_var"),
                    null,
                    null,
                    new tagContents(getContentsVariable),
                    new tagContents(getContentsVariable),
                    new tagComment("comment", getCommentVariable),
                });
            
            // Statements share the note layout, with their Text as contents.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.StatementCellKey,
                new List<Tag>
                {
                    new tagTd("STATEMENT"),
                    new tagDiv("NoteLayout"),
                    null,
                    new tagDivDev("Statement", getContentsStatement),
                    null,
                    null,
                    null,
                    null,
                    new tagContents(getContentsStatement),
                    null,
                });

            // Coils use the normal layout pattern, like contacts.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.CoilCellKey,
                new List<Tag>
                {
                    new tagTd("COIL"),
                    new tagDiv("NormalLayout"),
                    new tagImg("COIL"),
                    new tagDivDev(getDevTypeSingle, getContentsSingle),
                    new tagSpanTag("device_c"),
                    null,
                    null,
                    new tagContents(getContentsSingle),
                    new tagContents(getContentsSingle),
                    new tagComment("comment", getCommentSingle),
                });

            // MC nest number and MC name cells use the centre layout, with comment offsets that
            // include the monitor line.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.McNestNoKey,
                new List<Tag>
                {
                    new tagTd("MCNESTNO"),
                    new tagDiv("CenterLayout"),
                    new tagImg("MCNESTNO"),
                    new tagDivDev(getDevTypeMcNest, getContentsMcNest),
                    new tagSpanTag("device_mcns"),
                    null,
                    null,
                    new tagContents(getContentsMcNest),
                    new tagContents(getContentsMcNest),
                    new tagComment("comment", getCommentMcNest),
                });

            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.McNameKey,
                new List<Tag>
                {
                    new tagTd("MCNAME"),
                    new tagDiv("CenterLayout"),
                    new tagImg("MCNAME"),
                    new tagDivDev(getDevTypeMcName, getContentsMcName),
                    new tagSpanTag("device_mcnm"),
                    null,
                    null,
                    new tagContents(getContentsMcName),
                    new tagContents(getContentsMcName),
                    new tagComment("comment", getCommentMcName),
                });
            // Cells that cannot be edited are drawn as images only.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.DisableEditKey,
                new List<Tag>
                {
                    new tagTd("DISABLE"),
                    new tagDiv("CenterLayout"),
                    new tagImg("DISABLE"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });
            // Null cells emit a bare td with no layout div, image or text.
            m_dicTagPatternOfRenderKey.Add(LadderViewCellCommon.ViewCellKey.NullCellKey,
                new List<Tag>
                {
                    new tagTd("NULLCELL"),
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                    null,
                });
        }
        #endregion
    }
}
