/*
 * Connects the ST editor user control to its wrapped text edit control (textEditCtrl). It covers
 * editing commands, display options, colors and fonts, zoom, saving and restoring per-body view
 * state, checks for undefined-label registration, caret-driven status and watch updates, and drag
 * and drop. Colors flow from m_colorFont through SetFontColorInfo, which uses two lookup tables to
 * reach the text control's style names and setter methods. Caret moves do not act at once; they
 * re-arm several timers whose Elapsed handlers do the work a little later. SaveState writes a
 * RestoreInfo keyed by StBodyID, and RestoreEditor reads it back for the same body.
 */
using System;
using Mileria.GXW3.WorkWindow.Program.ST.Analyze;
using System.Linq;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Domain.Managed.Lang.Exceptions;
using Mileria.GXW3.Controller.Project.Managed.DataOperationController;
using Mileria.GXW3.Controller.Action.Managed.MessageBoxController;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Controller.Library.Managed;
using System.Windows.Forms;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.WorkWindow.Program.ST.Model;
using Mileria.GXW3.Controller.Project.Managed;
using static Mileria.GXW3.WorkWindow.Program.ST.Model.Option;
using Mileria.TextEditCtrl;
using System.Drawing;
using System.Collections.Generic;
using Mileria.GXW3.Standard.Managed;
using System.Runtime.InteropServices;
using System.Timers;
using Mileria.GXW3.Controller.SymbolPos.Managed.Common;
using Mileria.GXW3.Utility.Managed.Predicate;
using Mileria.GXW3.Controller.Print.Managed;
using Mileria.GXW3.Controller.Print.Managed.Common;
using Mileria.GXW3.Utility.Managed.TerminalCommunication;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Domain.Managed.Lang.DataTypes;
using System.Text;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using SystemInfo = Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using ISfcBody = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISfcBody;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    public partial class StEditorControl : System.Windows.Forms.UserControl, Mileria.GXW3.Controller.Offline.AutoComplete.Managed.IAutoCompleteCallback
    {
        void RegistAutoComplete()
        {
            // Registration is skipped when no body is bound (StBodyID of 0) or no auto-complete
            // interface exists. In that case m_bAutoCompleteDataCreated keeps its previous value.
            if (StBodyID != 0 && m_autoCompleteIF != null)
            {
                m_autoCompleteIF.Register(this);
                m_bAutoCompleteDataCreated = false;
            }
        }

        /// <summary>
        /// Reads the RestoreInfo that SaveState filled for the same StBodyID. For inline ST
        /// (isInlineSt true) the zoom and top-row steps are skipped, but bookmarks are still
        /// restored, and so are collapses when the outline is shown.
        /// </summary>
        void RestoreEditor(bool isInlineSt = false)
        {
            // 最後に保存した状態を元に戻す

            RestoreInfo restoreInfo = new RestoreInfo(StBodyID);

            // 表示倍率の復元
            if (!isInlineSt)
            {
                // Restores the zoom first, before any rows are positioned.
                DispScale = restoreInfo.DispScale;
            }
            // アウトラインの折りたたみ・展開の復元
            if (IsShowOutline())
            {
                // Each offset here came from GetCollapsedOffsetArray in SaveState. Collapses are
                // only reapplied when the outline column is visible.
                foreach (int offset in restoreInfo.Collapses)
                {
                    textEditCtrl.CollapseExpandBlock(offset);
                }
            }
            // ブックマークの復元
            foreach (int row in restoreInfo.Bookmarks)
            {
                // Rows come from GetBookmarkRowArray in SaveState.
                SetBookmark(row);
            }

            // 最上部行の復元
            if (!isInlineSt)
            {
                // Restores the top visible row; the GotoLine call that follows then moves the
                // current row there too.
                textEditCtrl.SetTopRow(restoreInfo.TopRow);
                // GotoLine()しないと、CurrentRowが先頭行のままになってしまう
                textEditCtrl.GotoLine(restoreInfo.TopRow, true);
            }
        }

        /// <summary>
        /// Thin wrapper that RestoreEditor uses for each saved bookmark row.
        /// </summary>
        void SetBookmark(int iRow)
        {
            textEditCtrl.AddBookmark(iRow);
        }

        void SetEditorOption()
        {
            // Line numbers and error marks are set only on the left column. The remaining flags
            // are set without a column argument.
            textEditCtrl.SetLineNumbers(m_option.IsOptionEffective(Option.Type.LineNumber), ViewColumn.Left);
            textEditCtrl.SetHighlight(m_option.IsOptionEffective(Option.Type.HighLight));
            textEditCtrl.SetErrorVisible(m_option.IsOptionEffective(Option.Type.ErrorVisible), ViewColumn.Left);
            textEditCtrl.SetAutoIndent(m_option.IsOptionEffective(Option.Type.AutoIndent));
            textEditCtrl.SetTabSize(m_option.GetTabSize());
            textEditCtrl.SetAutoFormat(m_option.IsOptionEffective(Option.Type.AutoFormat));
            //小括弧ハイライト
            textEditCtrl.SetBracketHighLight(m_option.IsOptionEffective(Option.Type.BracketHighLight));
            // The EntityProvider is disposed by the using block even when the early return below
            // is taken.
            using (EntityProvider entityprovider = new EntityProvider())
            {
                // When the body is an IIstBlock, the method returns here. The
                // line-modification-marking option below is then never applied from the options.
                // This is why that step must stay last.
                if (entityprovider.FindElement(m_stBodyID) is IIstBlock)
                {
                    return;
                }
            }

            // Inline ST以外のときはプロパティから取得した表示/非表示設定を適用
            textEditCtrl.SetLineModificationMarking(m_option.IsOptionEffective(Option.Type.LineModificationMarking));
        }

        /// <summary>
        /// フォント情報の設定を行います
        /// </summary>
        private void SetFontInfo()
        {
            // The new font is created and stored before the old one is disposed, so m_colorFont
            // never points at a disposed object.
            var newFont = new ColorFont(m_bPrint);
            var oldFont = this.m_colorFont;
            this.m_colorFont = newFont;
            // An empty target list means only the font face and size are pushed here; no colors
            // are set at this step.
            this.SetFontColorInfo(true, new int[0]);
            // Only the new font is subscribed. Later font or color changes call SetFontColorInfo
            // with just the changed targets, and the handler reports success through e.Result.
            this.m_colorFont.Changed += (s, e) =>
                {
                    this.SetFontColorInfo(e.IsFontChanged, e.ChangedColorTargets);
                    e.Result = true;
                };
            // The previous font, if any, is disposed only after the swap.
            if (oldFont != null)
            {
                oldFont.Dispose();
                oldFont = null;
            }
        }

        /// <summary>
        /// 印刷用の場合、フォント情報を通常のカラーフォントで再設定します
        /// </summary>
        protected void ReSetFontColorInfo()
        {
            // Only acts when the control was built for printing. It swaps in a non-print ColorFont
            // and reapplies the font and every value of ColorTargetType.
            if (this.m_bPrint)
            {
                var newFont = new ColorFont(false);
                var oldFont = this.m_colorFont;
                this.m_colorFont = newFont;
                // Passes every enum value as an int, so all colors from the new font are pushed in
                // one call.
                this.SetFontColorInfo(true, Enum.GetValues(typeof(ColorTargetType)).Cast<int>());
                if (oldFont != null)
                {
                    oldFont.Dispose();
                    oldFont = null;
                }
            }
        }

        /// <summary>
        /// Applies the current m_colorFont to the text control. A color target can map to style
        /// names in textSchemaMaping, to a setter in fontChangeDelegateMap, to both, or to neither.
        /// Targets found in neither table are ignored. Every color is applied to both the left and
        /// right columns.
        /// </summary>
        private void SetFontColorInfo(bool fontChange, IEnumerable<int> colorChangeTargets)
        {
            // エディタ描画モジュールホルダが保持しているスキーマとフォント変更部位のマッピングテーブル
            var textSchemaMaping = new Dictionary<int, List<string>>()
                {
                    { (int)ColorTargetType.NormalText, new List<string>() { "DefaultStyle" } },	// 基本
					{ (int)ColorTargetType.Keyword, new List<string>() { "ReservedWordStyle" } },// 予約語
					{ (int)ColorTargetType.Operator, new List<string>() { "OperatorStyle" } },		// 演算子
					{ (int)ColorTargetType.ConstantValue, new List<string>() { "NumberStyle" } },			// 数値
					{ (int)ColorTargetType.ConstantString, new List<string>() { "StringDefaultStyle", "StringDelimiterStyle"} },	// 文字列
					{ (int)ColorTargetType.Comment, new List<string>() { "CommentDefaultStyle",	"CommentDelimiterStyle" } },	// コメント
					{ (int)ColorTargetType.Device, new List<string>() { "DeviceStyle" } },			// デバイス名
					{ (int)ColorTargetType.GlobalLabel, new List<string>() { "GlobalLabelStyle" } },// グローバルラベル名
					{ (int)ColorTargetType.LocalLabel, new List<string>() { "LocalLabelStyle" } },	// ローカルラベル名
					{ (int)ColorTargetType.CollapseText, new List<string>() { "CollapsibleTextStyle" } },	// 折りたたみ対象テキスト
					{ (int)ColorTargetType.MonitorValue, new List<string>() { "MonitorValueStyle", "MonitorValueFillStyle" } },// モニタ値
					{ (int)ColorTargetType.StandardSafety, new List<string>() { "StandardSafetyStyle" } },
                };
            // フォント要素変更のデリゲートマッピングテーブル
            var fontChangeDelegateMap = new Dictionary<int, Action<Color, ViewColumn>>()
                {
                    { (int)ColorTargetType.NormalBack, (color, column) => this.textEditCtrl.SetBackColor(this.BackColor.IsEmpty ? color : this.BackColor, column) },
                    { (int)ColorTargetType.LineNumberText, this.textEditCtrl.SetLineNumberTextColor },
                    { (int)ColorTargetType.Outline, this.textEditCtrl.SetOutlineColor },
                    { (int)ColorTargetType.CurrentLineHighlight, this.textEditCtrl.SetCurrentLineBackColor },
                    { (int)ColorTargetType.ErrorUnderline, this.textEditCtrl.SetErrorUnderLineColor },
                    { (int)ColorTargetType.BracketHighlightText, this.textEditCtrl.SetBracketHighlightTextColor },
                    { (int)ColorTargetType.BracketHighlightBack, this.textEditCtrl.SetBracketHighlightBackColor },
					{ (int)ColorTargetType.LineModificationMarkingUnsaved, this.textEditCtrl.SetLineModificationMarkingUnsavedColor },
					{ (int)ColorTargetType.IncrementalSearchHighlight, this.textEditCtrl.SetIncrementalSearchHighlightColor },
                };
            // For example, a font size of 10 with DispScale 150 is resized to 10 * 150 / 100 = 15.
            if (fontChange)
            {
                this.textEditCtrl.SetFont(this.m_colorFont.GetFont());
                this.textEditCtrl.ResizeFont(this.m_colorFont.FontSize * this.DispScale / 100);
            }

            // Each target's color is read once from m_colorFont. That value is then used for both
            // the delegate and the schema paths.
            foreach (var targetColor in colorChangeTargets)
            {
                // フォント変更を通知する
                var imageColor = this.m_colorFont.GetColor(targetColor);
                Action<Color, ViewColumn> action;
                // NormalBack goes through a lambda, so an explicitly set BackColor wins over the
                // font's background color; an empty BackColor falls back to the font color.
                if (fontChangeDelegateMap.TryGetValue(targetColor, out action))
                {
                    // For ErrorUnderline in print mode, the setter is also called with the color
                    // from a temporary non-print ColorFont. That temporary font is disposed right
                    // after.
                    if (this.m_bPrint && targetColor == (int)ColorTargetType.ErrorUnderline)
                    {
                        using (var errColor = new ColorFont(false))
                        {
                            var printColor = errColor.GetColor(targetColor);
                            action(printColor, ViewColumn.Left);
                            action(printColor, ViewColumn.Right);
                        }
                    }
                    // Both columns get the color from m_colorFont. For ErrorUnderline in print
                    // mode, these calls come after the non-print ones above.
                    action(imageColor, ViewColumn.Left);
                    action(imageColor, ViewColumn.Right);
                }

                List<string> schemaMaps;
                // Strings and comments set two styles each (default and delimiter), and monitor
                // values set text and fill.
                if (textSchemaMaping.TryGetValue(targetColor, out schemaMaps))
                {
                    foreach (var schemaMap in schemaMaps)
                    {
                        this.textEditCtrl.SetTextSchemaColor(schemaMap, imageColor, ViewColumn.Left);
                        this.textEditCtrl.SetTextSchemaColor(schemaMap, imageColor, ViewColumn.Right);
                    }
                }
            }
        }

        /// <summary>
        /// カラーフォントに色設定レイヤーを登録する
        /// </summary>
        /// <param name="priority">優先度</param>
        /// <param name="colorFontDataId">カラーフォントデータID</param>
        /// <param name="targetMap">対象マップ</param>
        public void SetColorLayer(int priority, uint colorFontDataId, Dictionary<int, string> targetMap)
        {
            // Forwards to m_colorFont, so SetFontInfo must have run first. Otherwise m_colorFont
            // is null.
            this.m_colorFont.SetColorLayer(priority, colorFontDataId, targetMap);
        }

        /// <summary>
        /// STエディタの背景色を取得または設定します。
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return this.m_backColor;
            }
            set
            {
                // OnBackColorChanged runs only when the value really changes. Setting Color.Empty
                // means "use the font's NormalBack color".
                if (value != this.m_backColor)
                {
                    this.m_backColor = value;
                    this.OnBackColorChanged(new EventArgs());
                }
            }
        }

        /// <summary>
        /// STエディタの背景色が変更された際に発生するイベント
        /// </summary>
        /// <param name="e">イベントパラメータ</param>
        protected override void OnBackColorChanged(EventArgs e)
        {
            // A non-empty BackColor is applied to both columns. When it is empty, the NormalBack
            // color from the font is used, if a font exists. The base handler is called in every
            // case.
            if (!this.BackColor.IsEmpty)
            {
                this.textEditCtrl.SetBackColor(this.BackColor, ViewColumn.Left);
                this.textEditCtrl.SetBackColor(this.BackColor, ViewColumn.Right);
            }
            else if (this.m_colorFont != null)
            {
                var backColor = this.m_colorFont.GetColor((int)ColorTargetType.NormalBack);
                this.textEditCtrl.SetBackColor(backColor, ViewColumn.Left);
                this.textEditCtrl.SetBackColor(backColor, ViewColumn.Right);
            }
            base.OnBackColorChanged(e);
        }

        public void ResizeFont(int fontSize)
        {
            // Passes the size straight through. Unlike SetFontColorInfo, DispScale is not applied
            // here.
            textEditCtrl.ResizeFont(fontSize);
        }

        /// <summary>
        /// ボディを保存する
        /// </summary>
        public void SaveSource()
        {
            // m_programSource is used without a null check here; SaveState does the check before
            // calling this.
            m_programSource.SaveBody();
        }

        /// <summary>
        /// 表示倍率、ブックマーク位置、アウトラインの折りたたみ位置、最上部のカーソル位置の情報を保存する
        /// </summary>
        public void SaveState()
        {
            // With no program source bound, nothing is saved: not the body and not the view state.
            if (null == m_programSource)
            {
                return;
            }
            // The body is saved first; the view state is then written into the RestoreInfo that
            // RestoreEditor reads for this StBodyID.
            SaveSource();
            // 表示倍率、ブックマーク位置、アウトラインの折りたたみ位置、最上部のカーソル位置の情報をキャッシュに保存する
            RestoreInfo restoreInfo = new RestoreInfo(StBodyID);
            restoreInfo.DispScale = (UInt16)DispScale;
            restoreInfo.Collapses = textEditCtrl.GetCollapsedOffsetArray();
            restoreInfo.Bookmarks = textEditCtrl.GetBookmarkRowArray();
            restoreInfo.TopRow = textEditCtrl.GetTopRow();
        }

        /// <summary>
        /// ステータスバー情報を返す
        /// </summary>
        /// <returns>ステータスバー情報</returns>
        private IStatusBarInfo GetStatusBarInfo()
        {
            // The result is cached after the first successful lookup. If the SystemInfo root is
            // missing, null is returned and the lookup is tried again on the next call.
            if (m_statusBarInfo != null)
            {
                return m_statusBarInfo;
            }
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot root = entityProvider.FindRoot("SystemInfo");
                if (root != null)
                {
                    IElement[] systemInfos = root.FindDescendants(SystemInfo.Types.StatusBarInfo);
                    // Takes the first StatusBarInfo element; an empty result array makes this
                    // index throw.
                    m_statusBarInfo = systemInfos[0] as IStatusBarInfo;
                }
            }
            return m_statusBarInfo;
        }

        // プロジェクトを返す
        private IProject GetProject()
        {
            // Same lookup pattern as GetStatusBarInfo but without caching. It returns null when
            // the Project root is missing.
            IProject project = null;
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IRoot root = entityProvider.FindRoot("Project");
                if (root != null)
                {
                    project = root.FindDescendants(ProjectInfo.Project.Types.Project)[0] as IProject;
                }
            }
            return project;
        }

        public void ToggleBookmark()
        {
        }

        /// <summary>
        /// 表示倍率を増やす
        /// </summary>
        public void IncreaseZoom()
        {
            // When GetZoomInfo returns null, the zoom methods do nothing and the Can* checks
            // return false.
            IZoomInfo zoomInfo = GetZoomInfo();
            if (zoomInfo != null)
            {
                zoomInfo.ZoomIn();
            }
        }

        /// <summary>
        /// 表示倍率を増やせるか
        /// </summary>
        public bool CanIncreaseZoom()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            return zoomInfo != null && zoomInfo.CanZoomIn;
        }

        /// <summary>
        /// 表示倍率を減らす
        /// </summary>
        public void DecreaseZoom()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            if (zoomInfo != null)
            {
                zoomInfo.ZoomOut();
            }
        }

        /// <summary>
        /// 表示倍率を減らせるか
        /// </summary>
        public bool CanDecreaseZoom()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            return zoomInfo != null && zoomInfo.CanZoomOut;
        }

        /// <summary>
        /// アウトライン領域の表示切り替え
        /// </summary>
        public void ToggleOutlineArea()
        {
            // Flips the outline column on the left view only. The wait cursor is shown while the
            // control redraws.
            using (WaitCursor cursol = new WaitCursor())
            {
                bool bShowOutline = IsShowOutline();
                textEditCtrl.SetShowOutline(!bShowOutline, ViewColumn.Left);
            }
        }

        /// <summary>
        /// アウトライン領域全折りたたみ・展開切り替え
        /// </summary>
        public void ToggleOutlineFoldAll()
        {
            // If every block is already expanded, all are collapsed; otherwise all are expanded.
            bool bAllExpand = textEditCtrl.IsAllOutlineExpanded();
            textEditCtrl.ExpandAllOutline(!bAllExpand, ViewColumn.Left);
        }

        /// <summary>
        /// アウトラインのブロック部折りたたみ・展開切り替え
        /// </summary>
        public void ToggleOutlineFold()
        {
            textEditCtrl.ToggleExpandCurentRow();
        }

        /// <summary>
        /// ジャンプ　元に戻る
        /// </summary>
        public void ZoomBack()
        {
            // Looks among the bodies under the parent of the current tree element. It takes the
            // first ISfcBody whose FunctionMode has neither the SfcAction nor the SfcTransition
            // bit, then jumps to the label named after the current element. When no such body
            // exists, nothing happens.
            using (ElementFinder finder = new ElementFinder())
            {
                IElement curElement = finder.FindProjectElement(TreeViewID);
                if (curElement != null)
                {
                    // 同階層のボディを見つける
                    foreach (IElement element in curElement.Parent.FindDescendants(ProjectInfo.Project.Types.Body))
                    {
                        // ADBを除く最初に見つかったもの。ラベルを見付けることが目的なのでこのような作りとしている。
                        ISfcBody sfcBody = element as ISfcBody;
                        if (sfcBody != null)
                        {
                            if ((sfcBody.FunctionMode & (FunctionMode.SfcAction | FunctionMode.SfcTransition)) == FunctionMode.None)
                            {
                                // The jump service is obtained from the ServiceProvider each time
                                // the jump runs.
                                ServiceProvider serviceProvider = new ServiceProvider();
                                IJumpAction jumpAction = null;
                                serviceProvider.ProvideService(out jumpAction);
                                // For example, body Id 42 and element name "Act1" give
                                // "ID=42\tPI=Label=Act1". The break stops after the first matching
                                // body.
                                string cmdLine = "ID=" + sfcBody.Id.ToString() + "\t" + "PI=Label=" + curElement.Name;
                                jumpAction.Jump(cmdLine);
                                break;
                            }
                        }
                    }
                }
            }
        }

        public bool IsZoomBack()
        {
            using (ElementFinder finder = new ElementFinder())
            {
                // Returns true when the POU's first body has the SfcAction or SfcTransition bit;
                // that is the case ZoomBack is meant to jump back from. A missing POU or body
                // gives false.
                IPou pou = finder.FindPouElement(PouID);
                if (pou != null)
                {
                    IElement element = pou.FindFirstChild(ProjectInfo.Project.Types.Body);
                    if (element != null)
                    {
                        IBody body = element as IBody;
                        if ((body.FunctionMode & (FunctionMode.SfcAction | FunctionMode.SfcTransition)) != FunctionMode.None)
                        {
                            return true;
                        }
                    }
                }
                return false;
            }
        }

        public void MarkTemplateLeft()
        {
            using (WaitCursor waitCursol = new WaitCursor())
            {
                // スクリプトテンプレート記号を検索する
                FindReplaceCondition condition = new FindReplaceCondition();
                // Searches backward for m_markTemplateRegex in the left column, skipping comments.
                // MarkTemplateRight below differs only in searching forward.
                condition.FindText = m_markTemplateRegex;
                condition.SearchUp = true;
                condition.SearchComment = false;
                condition.SearchType = Mileria.TextEditCtrl.SearchType.RegularExpression;
                this.textEditCtrl.Find(condition, ViewColumn.Left);
            }
        }

        public void MarkTemplateRight()
        {
            using (WaitCursor waitCursol = new WaitCursor())
            {
                // スクリプトテンプレート記号を検索する
                FindReplaceCondition condition = new FindReplaceCondition();
                condition.FindText = m_markTemplateRegex;
                condition.SearchUp = false;//下に検索
                condition.SearchComment = false;
                condition.SearchType = Mileria.TextEditCtrl.SearchType.RegularExpression;
                this.textEditCtrl.Find(condition, ViewColumn.Left);
            }
        }

        /// <summary>
        /// 未定義ラベルの登録処理を実行します
        /// </summary>
        public void RegisterLabel()
        {
            string token = "";
            // With select true, a passing check also selects the token in the editor before the
            // dialog opens.
            if (!CheckLabelToken(true, ref token)) return;
            
            DataType parameterCandDataType = GetLabelDataTypeInit(token);
            ShowUnDefineLabelDialog(token, ref parameterCandDataType);
        }

        // ラベルの初期型を取得
        DataType GetLabelDataTypeInit(string token)
        {
            // The type starts as m_undefineLabelDataType. GetSelectLabelFuncInfo may report a
            // name; when it is non-empty, the analyzer refines the type using that name, the
            // device body id and the row.
            int offset = 0;
            string name = "";
            UInt64 devicebodyId = 0;
            int row = 0;
            DataType parameterCandDataType = m_undefineLabelDataType;
            textEditCtrl.GetSelectLabelFuncInfo(ref offset, ref name, ref row, ref devicebodyId);
            if (!string.IsNullOrEmpty(name))
            {
                m_analyzer.GetLabelDataTypeFunc(m_stBodyID, name, devicebodyId, row, ref parameterCandDataType);
            }
            // The conversion from "any" to a primitive type applies in every case, including to
            // the default type.
            parameterCandDataType = IntellisenseAnalyzer.ConvertDataTypeAnyToPrimitive(parameterCandDataType);

            return parameterCandDataType;
        }

        /// <summary>
        ///未定義ラベルの登録処理を行うことが可であるかを返します。
        /// </summary>
        /// <returns>未定義ラベルの登録処理が可能であればtrue、それ以外の時はfalseを返します。</returns>
        public bool CanRegisterLabel()
        {
            string token = "";
            // Passes select false, so querying availability never changes the selection.
            return CheckLabelToken(false, ref token);
        }

        /// <summary>
        /// Rejection order: read-only editor, no identifier token, empty token, a token containing
        /// ':' or '.', a token longer than the analyzer's maximum label length, a failed keyword
        /// check, and finally a label that is already defined. For example, "a.b" fails at the
        /// ':'/'.' check, while an unused plain name such as "Foo" passes.
        /// </summary>
        bool CheckLabelToken(bool select,ref string token)
        {
            int offset=0;
            if (this.textEditCtrl.IsReadOnly())
            {
                return false;
            }
            if (!this.textEditCtrl.GetSelectedIdentifierToken(true, ref token, ref offset, false, true))
            {
                return false;
            }
            if (string.IsNullOrEmpty(token))
            {
                return false;
            }
            if (-1 != token.IndexOfAny(new char[] { ':', '.' }))
            {
                return false;
            }
            if (token.Length > m_analyzer.GetLabelMaxLength())
            {
                return false;
            }
            //キーワードチェック
            ICheckerController checkerIF = null;
            ServiceProvider svcProv = new ServiceProvider();
            svcProv.ProvideService<ICheckerController>(out checkerIF);
            CheckResults checkResults;
            try
            {
                // Any result reported by the keyword check, or a CheckerControllerException,
                // rejects the token.
                checkerIF.KeywordCheck(m_project.PCType, 0xFFFF, 2, ProjectInfo.Project.Types.LocalLabel, token, out checkResults);
            }
            catch (CheckerControllerException)
            {
                return false;
            }
            if (checkResults.GetSize() != 0)
            {
                return false;
            }
            //定義済みのラベルは対象外
            bool isZPI = false;
            // Any type other than Undefine means the name already resolves to a label or device,
            // so there is nothing to register.
            if (m_analyzer.GetLabelType(token, ref isZPI, null) != LabelType.Undefine)
            {
                return false;
            }
            if (select)
            {
                // Selects exactly the token, using the offset returned by
                // GetSelectedIdentifierToken.
                this.textEditCtrl.SelectRange(offset, token.Length);
            }
            return true;
        }

        public bool CanIncrementalSearch
        {
            get
            {
                // The incremental search members pass straight through to the text control.
                return this.textEditCtrl.CanIncrementalSearch();
            }
        }

        public void IncrementalSearch()
        {
            this.textEditCtrl.IncrementalSearch();

        }

        public void ReverseIncrementalSearch()
        {
            this.textEditCtrl.ReverseIncrementalSearch();
        }

        public void ShowJumpDialog()
        {
            this.textEditCtrl.ShowJumpDialog();
        }

        public void EditCopy()
        {
            using (WaitCursor wait = new WaitCursor())
            {
                this.textEditCtrl.Copy();
            }
        }

        public void EditCut()
        {
            using (WaitCursor wait = new WaitCursor())
            {
                this.textEditCtrl.Cut();
            }
        }

        public void EditPaste()
        {
            using (WaitCursor wait = new WaitCursor())
            {
                IDataObject clipboardData = null;
                try
                {
                    // A clipboard failure is swallowed. clipboardData then stays null and is still
                    // passed to CanDropData.
                    clipboardData = ClipBoard.GetDataObject();
                }
                catch (ExternalException)
                {
                    // OleGetClipboardに失敗しても処理を続ける
                }

                uint srcType;
                byte[] body;
                // Clipboard data that the custom drop handler accepts replaces the selection
                // through ReplaceText. Only when it is rejected does the normal text paste run.
                if (CanDropData(clipboardData, out srcType, out body))
                {
                    DoDropData(srcType, body, textEditCtrl.ReplaceText, false);
                    return;
                }
                this.textEditCtrl.Paste();
            }
        }

        public void EditUndo()
        {
            using (WaitCursor wait = new WaitCursor())
            {
                this.textEditCtrl.Undo();
            }
        }

        public void EditRedo()
        {
            using (WaitCursor wait = new WaitCursor())
            {
                this.textEditCtrl.Redo();
            }
        }

        public void EditInsertAssign()
        {
            // Inserts m_assignString in place of the current selection.
            this.textEditCtrl.ReplaceText(m_assignString);
        }

        public void EditDelete()
        {
            using (WaitCursor wait = new WaitCursor())
            {
                this.textEditCtrl.Delete();

                // After the text is deleted, the auto-complete list is told about the delete key,
                // if auto-complete is present.
                if (m_autoCompleteIF != null)
                {
                    m_autoCompleteIF.DeleteKey();
                }
                
            }
        }

        public bool IsOverwriteMode()
        {
            return this.textEditCtrl.IsOverwriteMode();
        }

        public void SwitchOverwriteMode()
        {
            using (WaitCursor wait = new WaitCursor())
            {
                this.textEditCtrl.SwitchOverwriteMode();
            }
        }

        public void Commentout()
        {
            using (WaitCursor wait = new WaitCursor())
            {
                this.textEditCtrl.CommentOut();
            }
        }

        public void Uncomment()
        {
            using (WaitCursor wait = new WaitCursor())
            {
                this.textEditCtrl.Uncomment();
            }
        }

        public void MoveSelectedLinesUp()
        {
            this.textEditCtrl.MoveSelectedLinesUp();
        }

        public void MoveSelectedLinesDown()
        {
            this.textEditCtrl.MoveSelectedLinesDown();
        }

        public void SetMonitorValueDisplayMode(Option.MonitorValueBase valueBase)
        {
            // The monitor value base is stored in m_option, and GetMonitorValueDisplayMode reads
            // it back from there.
            m_option.SetMonitorValueDisplayMode(valueBase);
        }

        public Option.MonitorValueBase GetMonitorValueDisplayMode()
        {
            return m_option.GetMonitorValueDisplayMode();
        }

        #region イベント
        private void stEditCtrl_FontSizeChange(object sender, FontSizeChangeEventArgs e)
        {
            // The wheel font-size event only changes zoom while Ctrl is held, and it moves the
            // zoom by e.Increments. Without Ctrl the event is ignored.
            Keys keys = Control.ModifierKeys;
            // Ctrlが押されているときは、表示倍率を変更する
            if ((keys & Keys.Control) == Keys.Control)
            {
                IZoomInfo zoomInfo = GetZoomInfo();
                if (zoomInfo != null)
                {
                    zoomInfo.ZoomIn(e.Increments);
                }
            }
        }

        private void stEditCtrl_CaretMoved(object sender, CaretMovedEventArgs e)
        {
            // The caret move is handled only when this control has focus and the event comes from
            // the focused column. Moves in the other pane are ignored.
            if (this.ContainsFocus)
            {
                if (e.ViewColumn == this.TextEditCtrl.FocusedViewColumn)
                {
                    // Note: 論理変更によって行が調節される場合は、キャレット移動後のRowイベントが発火せず
                    // CaretMovedイベントのみ、発火する。
                    // ここで、キャレット移動前の行と、現在のキャレット位置の行が異なる場合は
                    // 行変更のパスを強制的に通すようにする。
                    bool forceChange = !(e.lRow == e.BeforeRow);

                    UpdateConcernInfoOfCaret(forceChange);
                }
            }
        }

        /// <summary>
        /// キャレット位置情報を取得したとき、各情報を更新する
        /// </summary>
        /// <param name="rowChanged">キャレットが故意の行変更を行ったか</param>
        void UpdateConcernInfoOfCaret(bool rowChanged)
        {
            // Runs on every relevant caret move and on focus. It updates the status bar right
            // away, but the cross-reference search, watch registration, FB property window and
            // label comment window are all deferred through timers that restart on each call. All
            // exceptions are swallowed.
            try
            {
                IStatusBarInfo statusBarInfo = GetStatusBarInfo();

                ViewColumn viewColumn = textEditCtrl.FocusedViewColumn;


                // The row text on the status bar is refreshed only when the row changed or an
                // update was forced.
                if (statusBarInfo != null && rowChanged)
                {
                    // ステータスバーに表示する行を設定する
                    statusBarInfo.SetCursorPosition(String.Format(Singleton<ResourceAdapter>.Instance.GetString(GXW3StringID._SID_GXW3_ColumnFormat),
                                                                    textEditCtrl.GetCurrentRow(viewColumn)));
                }

                // The timer is cancelled before new Elapsed handlers are attached and started
                // again at the end. Each caret move therefore restarts the delay.
                caretMoveAutoProcessTimer.Cancel();
                // 相互参照の更新
                if (textEditCtrl.FocusedViewColumn == ViewColumn.Left && "CrossReferenceLineIndicator" != textEditCtrl.CalledFrom)
                {
                    CrossRefOption crossRefOption = new CrossRefOption();
                    crossRefOption.IsActivateWindow = false;
                    crossRefOption.Type = Mileria.GXW3.Controller.Action.Managed.SearchType.Prefix;
                    caretMoveAutoProcessTimer.Elapsed += delegate { this.SearchCrossReference(crossRefOption); };
                }
                // CalledFrom is cleared after every call, so the "CrossReferenceLineIndicator"
                // suppression applies to one caret move only.
                textEditCtrl.CalledFrom = string.Empty;

                // The watch branch runs when a registration is still pending, or when the row
                // changed, the watch window number is positive and monitoring is on.
                int watchWindowNo = Option.GetAutoRegisterWatchWindowNo();

                // 登録待ちの場合、または編集対象行の情報が監視ウインドウに登録するように設定されている、かつモニタ中の場合
                if (m_bRegisterWatch || (rowChanged && 0 < watchWindowNo && m_monitorCtrl.IsMonitoringOnWatchWindow()))
                {
                    // 行情報を取得する箇所は、ascii文字であるため、lineIndexにする
                    int lineIndex = textEditCtrl.GetCurrentRow(viewColumn) - 1;
                    // 編集対象行の以下の情報を、指定の監視ウインドウに移植し、監視開始する
                    // ・デバイスラベル解析情報の参照(若番号昇順)
                    IEnumerable<KeyValuePair<ulong, Tuple<string, int, int, int, int>>> reference = GetIndexingData(ST_TAGTYPE.DEVICE,
                                                                        ST_TAGTYPE.LABEL,
                                                                        ST_TAGTYPE.STRUCT_MEMBER);
                    // Keeps only device, label and struct-member entries on the caret's line. For
                    // example, row 5 gives lineIndex 4.
                    reference = RefineLineIndexingData(reference, lineIndex);

                    // The registration list is built now, so the deferred handler uses the caret
                    // line as it was at this move.
                    List<ST_AUTO_REGIST_INFO> registInfo = CreateRegistInfo(reference, true);

                    // モニタ対象情報の編集では、カレット移動のたびにウォッチウインドウを更新するが、
                    // モデルレスで開く都合上、レスポンスよくウォッチウインドウを操作すると、
                    // ウォッチウインドウフレームの最前面表示に、こちらからの操作が間に合わず、
                    // 常にウォッチウインドウフレームがSTエディタを覆いかぶすように表示され、後ろに回ってしまうので、
                    // わざわざウインドウ切り替えが必要となってしまう。
                    // 最終編集情報をもとに、C#側からちょっとだけ遅く制御することで対処する。
                    caretMoveAutoProcessTimer.Elapsed += delegate
                    {
                        // ウォッチウインドウ編集命令
                        RegisterWatch(watchWindowNo,
                                        registInfo,
                                        true,
                                        false);
                        // The pending flag is cleared only when the delayed registration actually
                        // runs.
                        m_bRegisterWatch = false;
                    };

                    // Set immediately. If the timer is cancelled by a further move before it
                    // fires, the next call re-enters this branch even without a row change.
                    m_bRegisterWatch = true;
                }

                // FBプロパティウインドウ表示更新
                {
                    // isShow is captured now, so the delayed handler uses the column that had
                    // focus at this caret move.
                    fbPropertyWindowTimer.Cancel();
                    bool isShow = textEditCtrl.FocusedViewColumn == ViewColumn.Left;
                    fbPropertyWindowTimer.Elapsed += delegate
                    {
                        ShowFBPropertyWindow_Elapsed(isShow);
                    };
                }
                // Started after each caret move, so the FB property window follows the latest
                // position once the delay passes.
                fbPropertyWindowTimer.Start();

                // コメントウインドウ表示更新
                {
                    labelCommentWindowTimer.Cancel();
                    bool isShow = textEditCtrl.FocusedViewColumn == ViewColumn.Left;
                    labelCommentWindowTimer.Elapsed += (s, e) =>
                    {
                        ShowLabelCommentWindow_Elapsed(isShow);
                    };
                }

                // Same restart pattern for the label comment window.
                labelCommentWindowTimer.Start();

                // キャレット移動時に変更を監視するタイマの動作開始
                caretMoveAutoProcessTimer.Start();
            }
            catch (System.Exception)
            {
                // カレット移動制御は、処理開始できない状態でもエラーにならないようにする
            }
        }

        private void stEditCtrl_OverwriteModeChanged(object sender, OverwriteModeChangedEventArgs e)
        {
            // If no status bar info is found, the mode text is simply not shown.
            IStatusBarInfo statusBarInfo = GetStatusBarInfo();
            if (statusBarInfo == null)
            {
                return;
            }

            statusBarInfo.SetEditMode(String.Format(Singleton<ResourceAdapter>.Instance.GetString(
                e.bOverwriteMode ? GXW3StringID._SID_GXW3_OVERWRITEMODE : GXW3StringID._SID_GXW3_INSERTMODE)));
        }

        private void stEditCtrl_GotFocus(object sender, EventArgs e)
        {
            // On focus, the mode text is synced from the text control and a caret update is forced
            // even though the row did not change.
            this.stEditCtrl_OverwriteModeChanged(sender, new OverwriteModeChangedEventArgs(this.textEditCtrl.IsOverwriteMode()));

            // フォーカスを得たときは必ず更新を行う
            UpdateConcernInfoOfCaret(true);
        }

        public void stEditCtrl_VerticalAreaChanged(object sender, EventArgs args)
        {
            // Scrolling suspends monitor value updates for a while.
            SkipUpdateMonitorValue();
        }

        /// <summary>
        /// モニタ値更新の抑止を解除するタイマの経過時に走るイベント
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="args">呼び出したときのタイミングの引数</param>
        private void resumeUpdateMonitorTimer_Elapsed(object sender, ElapsedEventArgs args)
        {
            // Clears the suspension set by SkipUpdateMonitorValue.
            m_monitorCtrl.SuspendingUpdateMonitorValue = false;
        }

        /// <summary>
        /// モニタ値リソースのスクロール監視を無効にします
        /// </summary>
        public void SkipUpdateMonitorValue()
        {
            // Each call suspends monitor updates and restarts the resume timer. Repeated scrolls
            // or resizes therefore push the resume further out until they stop.
            m_monitorCtrl.SuspendingUpdateMonitorValue = true;
            resumeUpdateMonitorTimer.Cancel();
            resumeUpdateMonitorTimer.Start();
        }

        /// <summary>
        /// STの内容に応じて親コントロールを自動リサイズする
        /// </summary>
        /// <param name="width">親コントロールの幅</param>
        /// <param name="height">親コントロールの高さ</param>
        public void AutoResize(int width, int height)
        {
            // The scroll minimum and the control size are set to the same value. Monitor updates
            // are then suspended as for a scroll.
            Size size = new Size(width, height);
            this.AutoScrollMinSize = size;
            this.Size = size;
            SkipUpdateMonitorValue();

        }

        /// <summary>
        /// ファイルバーとSTエディタの境界位置を取得したときに走るイベント
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="args">呼び出し時の引数</param>
        public void stEditCtrl_CrossedVariableDelimiter(object sender, EventArgs args)
        {
            // Crossing the delimiter closes any open auto-complete list.
            HideAutoComplete();
        }

        /// <summary>
        /// 自動補間コントロールを非表示にします
        /// </summary>
        public void HideAutoComplete()
        {
            if(m_autoCompleteIF != null)
            {
                m_autoCompleteIF.Hide();
            }
        }

        /// <summary>
        /// STエディタが垂直方向に分割されているかを返します
        /// </summary>
        /// <returns>STエディタが垂直方向に分割されている場合はtrue、それ以外場合はfalseを返します</returns>
        public bool IsRowSplitted()
        {
            // More than one row pane means the editor is split.
            return textEditCtrl.GetSplitRowCount() > 1;
        }

        /// <summary>
        /// STエディタを垂直方向に分割するかどうかを設定します
        /// </summary>
        /// <param name="bSplit">STエディタを垂直方向に分割する場合はtrue、しない場合はfalse</param>
        public void SetSplitRow(bool bSplit)
        {
            textEditCtrl.SetSplitRow(bSplit);
        }

        public bool IsShowOutline()
        {
            return textEditCtrl.GetShowOutline();
        }

        /// <summary>
        /// Only when the text control lacks focus, the handler walks up the window parents until
        /// one has the class "MDIClient" and brings the child just below it to the top. If no
        /// MDIClient ancestor exists, the topmost ancestor is raised instead.
        /// </summary>
        private void stEditCtrl_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // D&D先のSTエディタウィンドウを最前面へ
            if (!textEditCtrl.Focused) // D&Dするとき以外に呼ばれることがあるためFocusedで判定
            {
                IntPtr hWnd = textEditCtrl.Handle;
                for (IntPtr hWndParent = GetParent(hWnd);
                    IntPtr.Zero != hWndParent; hWndParent = GetParent(hWndParent))
                {
                    // A 260-character buffer is used for the window class name.
                    StringBuilder sb = new StringBuilder(260);
                    GetClassName(hWndParent, sb, 260);
                    if ("MDIClient" == sb.ToString())
                    {
                        break;
                    }
                    hWnd = hWndParent;
                }
                BringWindowToTop(hWnd);
            }

            // The effect is only upgraded when drag and drop already allows something. Data that
            // CanDropData accepts is shown as Copy.
            if (DragDropEffects.None != e.Effect)
            {
                // ドロップできるかどうかをチェックする
                uint srcType;
                byte[] body;
                if (CanDropData(e.Data, out srcType, out body))
                {
                    e.Effect = DragDropEffects.Copy;
                }
            }
        }

        private void stEditCtrl_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
        {
            // Precedence: data that CanDropData accepts shows Copy. Otherwise the Shift bit (4)
            // shows Move, and the Ctrl bit (8) shows Copy. Without either key, the effect is
            // decided by the source window handle stored in the data.
            if (DragDropEffects.None != e.Effect)
            {
                uint srcType;
                byte[] body;
                if (CanDropData(e.Data, out srcType, out body))
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
                // キーボードの状態を取得
                if ((e.KeyState & 0x04) == 0x04)
                {
                    e.Effect = DragDropEffects.Move;
                    return;
                }
                if ((e.KeyState & 0x08) == 0x08)
                {
                    e.Effect = DragDropEffects.Copy;
                    return;
                }
                // 転送元のウィンドウをチェックする
                object o = e.Data.GetData(StEditorControl.ClipboarcFormatStEditorDropSourceWindowHandle);

                IntPtr wnd = IntPtr.Zero;
                if (o != null)
                {
                    // The stored handle may arrive as a boxed int or as an IntPtr, so both forms
                    // are converted.
                    if (typeof(int) == o.GetType())
                    {
                        wnd = (IntPtr)(int)o;
                    }
                    else
                    {
                        wnd = (IntPtr)o;
                    }
                    // Dragging within this same text control is a move; a drag from another editor
                    // is a copy. Copy is also the default when no handle was stored.
                    if (textEditCtrl.Handle == wnd)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                    return;
                }
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void stEditCtrl_QueryCustomDragDrop(object sender, QueryCustomDragDropEventArgs e)
        {
            using (WaitCursor cursol = new WaitCursor())
            {
                // Focus is taken first so that the inserted text and the caret land in this
                // editor.
                textEditCtrl.Focus();

                uint srcType;
                byte[] body;
                if (CanDropData(e.Data, out srcType, out body))
                {
                    e.Handled = true;
                    // Marking the drop handled stops the text control's own drop. A length of 0 at
                    // e.Offset inserts the text without replacing any, unlike paste, which
                    // replaces the selection.
                    DoDropData(srcType, body, (text) => { textEditCtrl.ReplaceText(e.Offset, 0, text); }, true);
                }
            }
        }

        #endregion

    }
}
