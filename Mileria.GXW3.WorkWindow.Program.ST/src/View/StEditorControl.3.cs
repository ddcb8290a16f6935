/*
 * Provides the ST editor control's links to other windows and services, and builds the call
 * templates that the text editor asks for. Many methods work out the token at the caret the same
 * way: they take the editor's indexing data, refine it to the caret, and fall back to the selected
 * identifier. They then pass that token, together with the POU and ST body ids, to a jumper or to
 * an action that the ServiceProvider returns. Text positions travel as strings, and a position
 * converter chosen by the ST body's PositionConverterKey turns them into rows and columns and
 * back. Zoom info is looked up once and cached in m_zoomInfo, and m_idUpdatedZoomInfo holds the
 * single update connection between ConnectZoomInfo and DisconnectZoomInfo.
 */
using System;
using System.Linq;
using System.Runtime.InteropServices;

using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.WorkWindow.Program.ST.Model;
using Mileria.GXW3.WorkWindow.Program.ST.Monitor;
using Mileria.GXW3.WorkWindow.Program.ST.TextJump;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.WorkWindow.Program.ST.Analyze;
using Mileria.GXW3.Utility.Managed.Program;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.SymbolPos.Managed;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.TextEditCtrl;
using Mileria.GXW3.Domain.Managed;
using static Mileria.GXW3.Controller.Print.Managed.PrintCtrl;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using SystemInfo = Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using SearchType = Mileria.GXW3.Controller.Action.Managed.SearchType;

namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    using Exception = System.Exception;
    /// <summary>
    /// STエディタのコントロール
    /// </summary>
    public partial class StEditorControl : UserControl, IAutoCompleteCallback
    {
        /// <summary>
        /// Walks up the parents of the element, starting with its parent rather than the element
        /// itself, and the nearest ancestor of a matching type decides the result. An FB/function
        /// folder, program folder or built-in library FB/function folder gives false, and an MC
        /// parts library folder gives true. Reaching the root, or an id that finds no element, also
        /// gives false. Example: for element → FbFunFolder → MCPartsLibFolder, the FbFunFolder is
        /// met first, so the result is false.
        /// </summary>
        private bool IsMCPartsLibFbFunElement(ulong elementId)
        {
            using (var provider = new EntityProvider())
            {
                var element = provider.FindElement(elementId);
                while (element != null)
                {
                    element = element.Parent;
                    if (element == null)
                    {
                        break;
                    }
                    if (Project.Types.FbFunFolder == element.Type || Project.Types.ProgramFolder == element.Type || Project.Types.BuildinLibFbFunFolder == element.Type)
                    {
                        return false;
                    }
                    if (Project.Types.MCPartsLibFolder == element.Type)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// コメント画面表示
        /// </summary>
        /// <param name="overlap">true ポップアップ, false ノンアクティブ</param>
        public void OpenDeviceComment(bool overlap)
        {
            // Only the first DEVICE entry at the caret is used. With no entry the token stays
            // empty and the jump is still attempted.
            var data = RefineCurrentIndexingData(GetIndexingData(new int[] { ST_TAGTYPE.DEVICE }), false);

            string token = string.Empty;
            if (data.Any())
            {
                token = data.First().Value.Item1;
            }

            var targetElementId = StBodyID;
            // An inline ST body is not a tree item of its own, so the comment window is opened for
            // the project element found from the tree view id instead.
            if (OnMode(EditorMode.InlineSt))
            {
                using (var finder = new ElementFinder())
                {
                    targetElementId = finder.FindProjectElementId(this.TreeViewID);
                }
            }
            if (!NavigationTreeItemWindowJumper.JumpDeviceComment(targetElementId, token, overlap))
            {
                MessageBox.Show
                (
                    ResourceAdapter.Instance.GetString(GXW3StringID.IDS_CANNOT_OPEN_DEVICECOMMENT),
                    ResourceAdapter.Instance.GetGXW3Title(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information
                );
            }
        }

        /// <summary>
        /// 一つ前のボディを開けるか？
        /// </summary>
        /// <returns>一つ前のボディを開けるか？</returns>
        public bool CanOpenPriorBody()
        {
            // Each Can…/Open… pair asks the jumper about the same POU and body ids, so a menu
            // enabled through CanOpenPriorBody matches what OpenPriorBody then opens.
            return NavigationTreeItemWindowJumper.CanJumpPriorBodyItem(PouID, StBodyID);
        }

        /// <summary>
        /// 一つ前のボディを開く
        /// </summary>
        public void OpenPriorBody()
        {
            NavigationTreeItemWindowJumper.JumpPriorBodyItem(PouID, StBodyID);
        }

        /// <summary>
        /// 一つ後ろのボディを開けるか？
        /// </summary>
        /// <returns>一つ後ろのボディを開けるか？</returns>
        public bool CanOpenNextBody()
        {
            return NavigationTreeItemWindowJumper.CanJumpNextBodyItem(PouID, StBodyID);
        }

        /// <summary>
        /// 一つ後ろのボディを開く
        /// </summary>
        public void OpenNextBody()
        {
            NavigationTreeItemWindowJumper.JumpNextBodyItem(PouID, StBodyID);
        }

        /// <summary>
        /// 定型文を作成する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void language_QueryTemplate(object sender, QueryTemplateEventArgs e)
        {
            string template = null;
            uint type = 0;
            bool b = false;
            // Resolves the typed token to an element id and its type. An id of 0 or a structure
            // type means no template is built, so the event arguments stay untouched and Found
            // stays unset.
            ulong id = m_analyzer.GetFbFunElementId(e.Token, true, true, ref type, ref b, true, true, true);

            if (type != Project.Types.StructureData && id != 0)
            {
                ILocalLabel label = null;
                IPou pou = null;
                using (var provider = new EntityProvider())
                {
                    // The id must be a local label, such as an FB instance or a function
                    // reference, whose parent is the POU that supplies the argument list.
                    label = provider.FindElement(id) as ILocalLabel;
                }
                if (label != null)
                {
                    pou = label.Parent as IPou;
                    var colString = string.Empty;
                    if (TextEditParserService.IsFBArrayAllowed)
                    {
                        colString = m_analyzer.GetLabelSubscriptList(e.Token, true);
                    }
                    // A function call is named after its POU. An FB call uses the typed instance
                    // token, plus its subscript text when FB arrays are allowed. The template then
                    // ends with "(" followed by the arguments and ");".
                    template = (pou.Type == Project.Types.FunPou ? pou.Name : e.Token + colString) + "(";
                    /////////////
                    /// テンプレートの部分の作成
                    /////////////
                    if (m_option.IsOptionEffective(Option.Type.TemplateArguments))
                    {
                        string args = CreateTemplateArgs(pou, label);
                        if (!string.IsNullOrEmpty(args))
                        {
                            template += "\r\n";
                            if (m_option.IsOptionEffective(Option.Type.AutoFormat))
                            {
                                template += "\t";
                            }
                            template += args;
                            template += "\r\n";
                            if (m_option.IsOptionEffective(Option.Type.AutoFormat))
                            {
                                template += "\t";
                            }
                        }
                    }
                    else
                    {
                        // With TemplateArguments off, the arguments follow "(" directly, and
                        // IncrArgCount breaks the line only before every fifth-plus-one argument.
                        template += CreateTemplateArgs(pou, label);
                    }
                    template += ");";
                }
            }

            if (template != null)
            {
                if (string.IsNullOrEmpty(template))
                {
                    // テンプレート指定でptextが空文字の場合は、エラーオプション付きで達成  
                    e.Found = true;
                    e.Error = true;
                    return;
                }
                // Reached only after a template was built for a resolved label, so the editor
                // receives text together with Found set.
                e.Found = true;
                e.Error = false;
                e.Template = template;
            }
        }



        /// <summary>
        /// 拡張代入or拡張変数の引数のテンプレートを作る
        /// </summary>
        /// <param name="pou"></param>
        /// <param name="localLabel"></param>
        /// <returns></returns>
        private string CreateTemplateArgs(IPou pou, ILocalLabel localLabel)
        {
            // argcount starts at 0 and is shared by reference across every ArgumentTemplate call,
            // so the separator logic knows each argument's position. An empty argument list
            // returns "", and the caller then skips the line-break wrapping.
            int argcount = 0;
            string template = "";
            string arginfo;
            foreach (Tuple<string, string, string, string, int> t in m_analyzer.GetArgumentList(pou, localLabel, true, out arginfo))
            {
                ArgumentTemplate(pou, ref template, ref argcount, t.Item2, t.Item1, t.Item4);
            }
            return template;
        }


        /// <summary>
        /// 定型文カウンタインクリメント
        /// </summary>
        /// <param name="argcount"></param>
        /// <param name="template"></param>
        private void IncrArgCount(ref int argcount,
                                        ref string template)
        {
            // The post-increment makes the first argument see 0, so it gets no comma. Every later
            // argument is preceded by ",". A line break follows when TemplateArguments is on, or
            // otherwise when the new count is 6, 11, 16…; for example, the sixth argument starts a
            // second line.
            if (argcount++ != 0)
            {
                template += "," ;
                if ((1 < argcount 
                    && 1 == argcount % 5)
                    || m_option.IsOptionEffective(Option.Type.TemplateArguments))
                {
                    template += "\r\n";
                    if (m_option.IsOptionEffective(Option.Type.AutoFormat))
                    {
                        template += "\t";
                    }
                }
            }
        }

        /// <summary>
        /// 引数の定型分を作る
        /// </summary>
        /// <param name="pou"> POU</param>
        /// <param name="template">定型文</param>
        /// <param name="argcount">カウンタ</param>
        /// <param name="type">タイプ</param>
        /// <param name="name">引数の名前</param>
        /// <param name="cls">引数のタイプ</param>
        private void ArgumentTemplate(IPou pou,
                                        ref string template,
                                        ref int argcount,
                                        string type,
                                        string name,
                                        string cls)
        {
            // The separator is added before the argument text, so no trailing comma is left after
            // the last argument.
            IncrArgCount(ref argcount, ref template);
            // 拡張代入
            if (pou is IFunPou)
            {
                if (string.IsNullOrEmpty(name))
                {
                    template += " ?" + type + "? ";
                }
                else
                {
                    template += " ?" + type + "_" + name + "? ";
                }
            }
            else if (pou is IFbPou)
            {
                // 拡張変数
                string op = null;
                // FB outputs are bound with "=>" and every other class with ":=". Example: output
                // Q of type BOOL gives "Q=> ?BOOL? ". A POU that is neither a function nor an FB
                // adds only the separator.
                if (cls == "VAR_OUTPUT" || cls == "VAR_OUTPUT_RETAIN")
                {
                    op = "=> ?";
                }
                else
                {
                    op = ":= ?";
                }
                template += name + op + type + "? ";
            }
        }

        /// <summary>
        /// パラメータ情報作成
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void language_QueryParameterInfo(object sender, QueryParameterInfoEventArgs e)
        {
            // A new hint builder is made for each query, and it describes the argument at ArgPos
            // of the function token.
            var tbhb = new TooltipHintBuilder(m_analyzer, m_option, m_monitorCtrl);
            e.HintText = tbhb.BuildDecisionFunctionTooltipHint
            (
                e.TokenText,
                e.ArgPos,
                TextEditParserService.IsFBArrayAllowed
            );
        }


        /// <summary>
        /// 指定箇所へジャンプする
        /// </summary>
        /// <param name="jumpInfoDic">ジャンプ情報</param>
        public void Jump(Dictionary<string, string> jumpInfoDic)
        {
            // Only a "PI" entry triggers a jump, and without one nothing happens. Any exception on
            // the way, such as a missing body, a missing converter or an unconvertible position,
            // is turned into a posted "destination not found" message, so the caller is never
            // interrupted.
            try
            {
                int line = 0;
                int startPos = 0;
                int endPos = 0;

                // 位置情報指定有り
                if (jumpInfoDic.ContainsKey("PI"))
                {
                    string key = string.Empty;
                    using (var finder = new ElementFinder())
                    {
                        key = (finder.Provider.FindElement(m_stBodyID) as IStBody).PositionConverterKey;
                    }
                    var sp = new ServiceProvider();
                    IMultilineTextPositionConverter textPositionConrverter;
                    sp.ProvideService(out textPositionConrverter, key);

                    // The converter expects the full "PI=…" form, so the bare value from the
                    // dictionary is prefixed again. The converted Length is later passed as
                    // endPos.
                    string converterSource = "PI=" + jumpInfoDic["PI"];
                    MultilineTextPosition convertedPosition = textPositionConrverter.ToMultilineTextPosition(converterSource);
                    line = convertedPosition.Row;
                    startPos = convertedPosition.Column;
                    endPos = convertedPosition.Length;

                    // jump文字列が含まれていた場合
                    bool selected = false;
                    string selected_arg;
                    // "S" selects the target only when it parses to exactly 1; a missing, other or
                    // unparsable value leaves it unselected.
                    if (jumpInfoDic.TryGetValue("S", out selected_arg))
                    {
                        int selected_flag = 0;
                        int.TryParse(selected_arg, out selected_flag);
                        selected = (1 == selected_flag);
                    }
                    string indicatorId = null;
                    string jumpType;
                    // "T" chooses the line indicator. Error and Warning share the error indicator,
                    // Reference uses the cross-reference one, and any other value shows none.
                    if (jumpInfoDic.TryGetValue("T", out jumpType))
                    {
                        switch (jumpType)
                        {
                            case "Error":   /* Error */
                            case "Warning": /* Warning */
                                indicatorId = "ErrorLineIndicator";
                                break;
                            case "Reference":   /* Reference */
                                indicatorId = "CrossReferenceLineIndicator";
                                break;
                            default:
                                indicatorId = null;
                                break;
                        }
                    }

                    using (var provider = new EntityProvider())
                    {
                        ISystemStatus status = provider.FindFirstElement(SystemInfo.Types.SystemStatus, "SystemInfo") as ISystemStatus;
                        if (status != null && status.GetUISilentMode())
                        {
                            int rowCount = textEditCtrl.Text.Split('\n').Length;
                            if (1 < rowCount)
                            {
                                if (rowCount <= line)
                                {
                                    line = rowCount - 1;
                                }
                            }
                            else
                            {
                                line = 0;
                            }
                        }

                        // The last argument is true unless the dictionary contains a "TD" key,
                        // whatever its value.
                        textEditCtrl.Jump(line, startPos, endPos, selected, indicatorId, !jumpInfoDic.ContainsKey("TD"));

                    }
                }
            }
            // ジャンプ失敗
            catch (Exception)
            {
                PostMessage(this.Handle, WM_SHOW_JUMP_DESTNOTFOUND, (IntPtr) 0, (IntPtr) 0);
            }
        }

        /// <summary>
        /// 現在カーソル位置を取得する
        /// </summary>
        /// <returns>"PI=Row=,Col="形式の文字列</returns>
        public string GetCurrentPosition()
        {
            string key = string.Empty;
            using (var finder = new ElementFinder())
            {
                key = (finder.Provider.FindElement(StBodyID) as IStBody).PositionConverterKey;
            }
            var sp = new ServiceProvider();
            IMultilineTextPositionConverter textPositionConrverter;
            sp.ProvideService(out textPositionConrverter, key);

            // The editor reports 1-based rows and columns, and the converter works 0-based.
            // Example: caret at row 3, column 5 gives Row 2, Column 4, with Length 0 because only
            // the caret is described.
            var targetPos = new MultilineTextPosition()
            {
                Row = textEditCtrl.GetCurrentRow(ViewColumn.Left) - 1,
                Column = textEditCtrl.GetCurrentCol(ViewColumn.Left) - 1,
                Length = 0,
            };
            return textPositionConrverter.ToSymbolPosition(targetPos, StBodyID);
        }

        /// <summary>
        /// 現在位置が指定箇所かどうか
        /// </summary>
        /// <param name="target">行番号・列番号（表示用上0オリジン）"PI=Row=,Col="形式の文字列</param>
        /// <returns>現在位置が指定箇所かどうか</returns>
        public bool IsCurrentPosition(string target)
        {
            string key = string.Empty;
            using (var finder = new ElementFinder())
            {
                key = (finder.Provider.FindElement(StBodyID) as IStBody).PositionConverterKey;
            }
            var sp = new ServiceProvider();
            IMultilineTextPositionConverter textPositionConrverter;
            sp.ProvideService(out textPositionConrverter, key);

            var targetPos = textPositionConrverter.ToMultilineTextPosition(target);
            var selectRange = textEditCtrl.GetSelectedRange(ViewColumn.Left);
            // CompareTo > 0 means the selection was made backwards, so the earlier end is always
            // taken as the current position.
            var currentPos = 0 < selectRange.Begin.CompareTo(selectRange.End) ? selectRange.End : selectRange.Begin;
            // For "J=1" targets the end points are compared on the same row. Example: a target at
            // Column 4 with Length 3 ends at 7. A forward selection from column 4 of length 3 also
            // ends at 7, so it matches; a bare caret at column 7 matches as well.
            if (target.Contains("J=1"))  // 対応する型でだけ入ってくるので
            {
                // 終端で比較する。currntPostionは[start, end)
                int currntPostion = currentPos.Column;
                if (0 < selectRange.Length)
                {
                    currntPostion = currentPos.Column + selectRange.Length;
                }
                int targetPosition = targetPos.Column;
                if (0 < targetPos.Length)
                {
                    targetPosition = targetPos.Column + targetPos.Length;  // 指定箇所の終端
                }
                return (targetPos.Row == currentPos.Row && targetPosition == currntPostion);
            }
            else
            {
                // Otherwise row, start column and selection size must all match, and Math.Abs lets
                // a backward selection of the same span count.
                return (targetPos.Row == currentPos.Row && targetPos.Column == currentPos.Column && targetPos.Length == Math.Abs(selectRange.Length));
            }
        }

        /// <summary>
        /// 拡大縮小情報を得る
        /// </summary>
        /// <returns></returns>
        private IZoomInfo GetZoomInfo()
        {
            //キャッシュがあればリターン
            if( null != m_zoomInfo )
            {
                return m_zoomInfo;
            }

            // Looked up only while the cache is empty. When there is no SystemInfo root or no zoom
            // info element, null is returned and the search runs again on the next call.
            using (var provider = new EntityProvider())
            {
                IRoot root = provider.FindRoot("SystemInfo");
                if (null != root)
                {
                    IElement[] elements = root.FindDescendants(SystemInfo.Types.ZoomInfo);
                    // The first zoom info element is used; none gives null.
                    m_zoomInfo = elements.Length != 0 ? elements[0] as IZoomInfo : null;
                }
            }

            return m_zoomInfo;
        }

        /// <summary>
        /// 拡大縮小情報の更新監視開始
        /// </summary>
        public void ConnectZoomInfo()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            // A zero id means not connected, so repeated calls add only one subscription. The id
            // is kept so that DisconnectZoomInfo can remove it.
            if( null != zoomInfo && 0 == m_idUpdatedZoomInfo)
            {
                // 拡大縮小情報の更新イベントに接続
                m_idUpdatedZoomInfo = zoomInfo.Connect(m_signalHandler.CreateSlot((signaltarget, args) =>
                {
                    string requestID;
                    // 拡大縮小情報が更新されたら拡大縮小倍率を取得
                    var tmpType = ((Dictionary<string, string>)args);
                    if (tmpType.TryGetValue("ActiveWindowId", out requestID))
                    {
                        ulong outRequestID = 0;
                        // Updates meant for other windows are ignored: the update is handled only
                        // when the active window id parses to this control's tree view id.
                        if (ulong.TryParse(requestID, out outRequestID) && outRequestID == m_treeViewID) //Active
                        {
                            // A scale change is copied into this control. An initialize request
                            // instead writes fixed zoom flags and this control's current scale
                            // back into the shared zoom info.
                            if (tmpType.ContainsKey("DispScale"))
                            {
                                DispScale = ((IZoomInfo)signaltarget).DispScale;
                            }
                            else if(tmpType.ContainsKey("RequestInitialize"))
                            {
                                zoomInfo.ZoomEnable = true;	//拡大縮小有効(固定)
                                zoomInfo.AutoZoomEnable = false;  //自動拡縮無効(固定)
                                zoomInfo.AutoZoom = false;  //自動拡縮なし(固定)
                                zoomInfo.DispScale = (ushort)DispScale;        //標準の大きさにする
                            }
                        }
                    }
                    // The slot returns true for every update, whether or not it was handled.
                    return true;
                },
                Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
            }
        }

        /// <summary>
        /// 拡大縮小情報の更新の監視終了
        /// </summary>
        public void DisconnectZoomInfo()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            if (null != zoomInfo)
            {
                // Clearing the id lets a later ConnectZoomInfo subscribe again.
                zoomInfo.Disconnect(m_idUpdatedZoomInfo); //拡大縮小情報の拡大縮小情報の更新監視停止
                m_idUpdatedZoomInfo = 0;
            }
        }

        /// <summary>
        /// ステータスバーを更新する
        /// </summary>
        public void UpdateStatusBar()
        {
            // Refreshes the status bar by running the edit control's focus handler, so both paths
            // show the same information.
            stEditCtrl_GotFocus(this, new EventArgs());
        }

        /// <summary>
        /// ステータスバーをクリアする
        /// </summary>
        public void ClearStatusBar()
        {
            // ステータスバー
            IStatusBarInfo statusBarInfo = this.GetStatusBarInfo();
            if (statusBarInfo == null)
            {
                return;
            }
            // 挿入/置換用文字列
            statusBarInfo.SetEditMode(string.Empty);

            // 行・列の情報をクリア
            statusBarInfo.SetCursorPosition(string.Empty);
        }
        /// <summary>
        /// GotFocusが発生した。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnGotFocus(EventArgs e)
        {
            // During disposal focus events are dropped completely, including the base call, so no
            // GotFocus event is raised.
            if (Disposing)
            {
                return;
            }
            // Auto-complete is registered before the base class raises GotFocus.
            RegistAutoComplete();

            base.OnGotFocus(e);
        }

        /// <summary>
        /// LostFocusが発生した。
        /// </summary>
        /// <param name="e">イベント引数</param>
        protected override void OnLostFocus(EventArgs e)
        {
            if (Disposing)
            {
                return;
            }
            this.caretMoveAutoProcessTimer.ReadyToRun();

            base.OnLostFocus(e);
        }

        #region [デバイスコメント間連携]

        /// <summary>
        /// 編集ウィンドウがアクティブになったとき、
        /// 注目中デバイスコメント情報をデバイスコメントウィンドウにセットする
        /// </summary>
        /// <param name="active">アクティブ状態 true:アクティブになった false:非アクティブになった</param>
        public virtual void OnActivate(bool active)     
        {
            if (active)
            {
                // Activation refreshes the information for the identifier at the caret, and
                // deactivation closes the FB property display.
                UpdateConcernInfoOfCaret(true);
            }
            else
            {   
                //デバイスコメントウィンドウへの注目デバイスコメント選択指示を止める。
                ShowFBPropertyWindow(false);
            }
        }
        #endregion

        private void SearchCrossReference(CrossRefOption option)
        {
            try
            {
                //サービスプロバイダー
                var provider = new ServiceProvider();

                //ジャンプ先を示すアクション
                ICrossReferenceAction crossReferenceAction = null;
                provider.ProvideService(out crossReferenceAction);

                IPou pou = null;
                using (var finder = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    pou = finder.FindElement(m_pouID) as IPou;
                }

                var token = string.Empty;
                // A token is only gathered when the left view column has focus. Otherwise the
                // search runs with an empty device name.
                var selectAll = textEditCtrl.FocusedViewColumn == ViewColumn.Left;
                var data = selectAll ? RefineCurrentIndexingData(GetIndexingData(new int[] { ST_TAGTYPE.DEVICE,
                                                                                             ST_TAGTYPE.STRUCT_MEMBER,
                                                                                             ST_TAGTYPE.LABEL,
                                                                                             ST_TAGTYPE.DECISIONFN,
                                                                                             ST_TAGTYPE.ENHANCEDINSTFN}), true).Take(1) : null;
                if ((data != null) && (data.Count() != 0))
                {
                    var datum = data.First();
                    // Labels and structure members are turned by CreateRegistInfo into their data
                    // name. Devices and function tokens are used as typed.
                    if ((ST_TAGTYPE.LABEL == datum.Value.Item2) || (ST_TAGTYPE.STRUCT_MEMBER == datum.Value.Item2))
                    {
                        token = CreateRegistInfo(data, selectAll).Select(info => info.DataName).DefaultIfEmpty(string.Empty).FirstOrDefault();
                    }
                    else
                    {
                        token = datum.Value.Item1;
                    }
                }
                else if (selectAll)
                {
                    var selected = string.Empty;
                    var pos = 0;
                    // Falls back to the identifier under the selection, and uses it only if the
                    // analyzer sees a device string or can build a label reference for it.
                    if (textEditCtrl.GetSelectedIdentifierToken(true, ref selected, ref pos, false, true))
                    {
                        if (m_analyzer.IsDeveiceString(selected) || m_analyzer.CreateLabelReference(selected, 0) != null)
                        {
                            token = selected;
                        }
                    }
                }
                int row = textEditCtrl.GetCurrentRow(ViewColumn.Left) - 1;
                int col = textEditCtrl.GetCurrentCol(ViewColumn.Left) - 1;
                // Fields are tab-separated, and the caret is 0-based. Example: token D100 in POU
                // MAIN with the caret at editor row 3, column 5 gives
                // "DeviceName=D100\tDataName=MAIN\tPI=Row=2,Col=4".
                string param = string.Format("DeviceName={0}\tDataName={1}\tPI=Row={2},Col={3}", token, pou.Name, row, col);
                crossReferenceAction.Search(param, option);
            }
            catch (Exception)
            {
                // Failures of a Used-type search give no message, and every other type shows the
                // error message.
                if (SearchType.Used != option.Type)
                {
                    ShowErrorMessage();
                }
            }
        }

        /// <summary>
        /// デバイスのクロスリファレンスを表示する
        /// </summary>
        public void ShowCrossReference()
        {
            // Runs the shared search as a cross-reference search that brings its window to the
            // front.
            var option = new CrossRefOption()
            {
                IsActivateWindow = true,
                Type = SearchType.CrossReferenceSearch
            };
            SearchCrossReference(option);
        }

        /// <summary>
        /// デバイスの使用者一覧表示
        /// </summary>
        public void ShowUsedDeviceList()
        {
            try
            {
                //サービスプロバイダー
                var provider = new ServiceProvider();

                //ジャンプ先を示すアクション
                IDeviceUsedListAction action = null;
                provider.ProvideService(out action);

                var token = string.Empty;
                if (textEditCtrl.FocusedViewColumn == ViewColumn.Left)
                {
                    // 現在、位置情報で保持している情報以外の文字列を取得します（Analyzer内の文字列はサブスクリプト文字列も含まれる可能性があるため）。
                    token = RefineCurrentIndexingData(GetIndexingData(new int[] { ST_TAGTYPE.DEVICE }), true).
                                Select(data => data.Value.Item1).DefaultIfEmpty(string.Empty).FirstOrDefault();
                }
                action.Search(this.Analyzer.RemoveSuffix(token));
            }
            catch (Exception)
            {
                ShowErrorMessage();
            }
        }

        /// <summary>
        /// デバイスのデータフロー解析を実行する。
        /// </summary>
        public void ShowDataFlow()
        {
            try
            {
                //サービスプロバイダー
                var provider = new ServiceProvider();

                //ジャンプ先を示すアクション
                IDataFlowAnalysisAction action = null;
                provider.ProvideService(out action);

                IPou pou = null;
                using (var finder = new Mileria.GXW3.Entity.Managed.EntityProvider())
                {
                    pou = finder.FindElement(m_pouID) as IPou;
                }

                // ユーザが指示したトークン情報
                var token = string.Empty;
                int row = 0;
                int column = 0;
                int length = 0;
                bool selectAll = this.textEditCtrl.FocusedViewColumn == ViewColumn.Left;
                // Unlike the cross-reference search, only devices, labels and structure members
                // are accepted here.
                var data = selectAll ? RefineCurrentIndexingData(GetIndexingData(new int[] { ST_TAGTYPE.DEVICE,
                                                                                             ST_TAGTYPE.STRUCT_MEMBER,
                                                                                             ST_TAGTYPE.LABEL}), true).Take(1) : null;
                if ((data != null) && (data.Count() != 0))
                {
                    var datum = data.First();
                    if ((ST_TAGTYPE.LABEL == datum.Value.Item2) || (ST_TAGTYPE.STRUCT_MEMBER == datum.Value.Item2))
                    {
                        token = CreateRegistInfo(data, selectAll).Select(info => info.DataName).DefaultIfEmpty(string.Empty).FirstOrDefault();
                    }
                    else
                    {
                        token = datum.Value.Item1;
                    }

                    // The indexing key packs the row in the high 32 bits and the column in the low
                    // 32 bits. Example: key 0x0000000500000003 gives row 5 and column 3. The
                    // length comes from Item5.
                    row = (int)(datum.Key >> 32);
                    column = (int)(datum.Key & 0xffffffff);
                    length = datum.Value.Item5;
                }
                // 選択部分が空だった
                else if (selectAll)                
                {
                    var selected = string.Empty;
                    var pos = 0;
                    if (textEditCtrl.GetSelectedIdentifierToken(true, ref selected, ref pos, false, true))
                    {
                        if (m_analyzer.IsDeveiceString(selected) || m_analyzer.CreateLabelReference(selected, 0) != null)
                        {
                            token = selected;
                        }
                    }
                    // The fallback position is the start of the selection, taken from its
                    // character offset. Its length is that of the accepted token, or 0 when the
                    // token was rejected.
                    var selecteBeginPosition = this.TextEditCtrl.GetDocumentHolder(ViewColumn.Left).GetPosition(pos);
                    row = selecteBeginPosition.Row;
                    column = selecteBeginPosition.Column;
                    length = token.Length;
                }

                // デバイスラベルの文字列
                var deviceStr = string.Empty;

                // With no token deviceStr stays empty, and the analysis is still requested for the
                // target element.
                if (!string.IsNullOrEmpty(token))
                {
                    // デバイスラベルの文字列と、その位置情報を作成
                    string key = string.Empty;
                    using (var finder = new ElementFinder())
                    {
                        key = (finder.Provider.FindElement(this.m_stBodyID) as IStBody).PositionConverterKey;
                    }
                    IMultilineTextPositionConverter textPositionConrverter;
                    provider.ProvideService(out textPositionConrverter, key);
                    var pos = new MultilineTextPosition()
                    {
                        Row = row,
                        Column = column,
                        Length = length
                    };
                    // Converts the 0-based row, column and length back into the body's position
                    // string, which goes after "PI=".
                    var posStr = textPositionConrverter.ToSymbolPosition(pos, this.m_stBodyID);
                    deviceStr = string.Format("DeviceName={0}\tDataName={1}\tPI={2}", token, pou.Name, posStr);
                }

                // 関係箇所を開く要求
                var targetElementId = this.m_stBodyID;
                // As in OpenDeviceComment, an inline ST body is analysed through its project
                // element rather than the body id.
                if (OnMode(EditorMode.InlineSt))
                {
                    using (var finder = new ElementFinder())
                    {
                        targetElementId = finder.FindProjectElementId(this.TreeViewID);
                    }
                }
                action.AnalyzeDeviceLabel(deviceStr, targetElementId);
            }
            catch (Exception)
            {
                ShowErrorMessage();
            }
        }
    }
}
