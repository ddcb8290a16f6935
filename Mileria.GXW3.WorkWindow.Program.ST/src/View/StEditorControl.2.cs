/*
 * Handles the ST text editor's drag, drop and clipboard exchange of label and device parts,
 * Shift+double-click value edits, tooltip and syntax-error text, dialogs that register undefined
 * labels and instances, template creation, and zooming into other windows. Cut, copy and drag turn
 * the tokens under the caret or selection into a common clipboard format whose stream is kept in
 * m_stream. Drops arrive from the control's paste query or from the PartsSelected signal, and both
 * go through CanDropData before anything is inserted. The analyzer m_analyzer resolves token text
 * to element IDs for the property, tooltip and zoom paths, while m_monitorCtrl carries FB instance
 * paths and monitor state into windows opened by zoom.
 */
namespace Mileria.GXW3.WorkWindow.Program.ST.View
{
    //------------------------------------------------------------------------------
    // インポート
    //------------------------------------------------------------------------------
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Diagnostics;
    using System.IO;
    using System.Linq;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Mileria.GXW3.Controller.Action.Managed;
    using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
    using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
    using Mileria.GXW3.Controller.Library.Managed.LibraryController;
    using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
    using Mileria.GXW3.Controller.Project.Managed.DataOperationController;
    using Mileria.GXW3.Controller.SymbolPos.Managed.Common;
    using Mileria.GXW3.Controller.SymbolPos.Managed.MaintainInfo.PouPartsItem;
    using Mileria.GXW3.Dialog.Label.UnDefineLabel;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Engineering.MessageBus.Managed.Message;
    using Mileria.GXW3.Entity.Managed;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
    using Mileria.GXW3.Entity.Managed.Base.User.Functions;
    using static Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframeEventKeyValues;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.HardwareInfo.Managed;
    using Mileria.GXW3.ServiceBus.Managed;
    using Mileria.GXW3.Standard.Managed;
    using Mileria.GXW3.Utility.Managed;
    using Mileria.GXW3.Utility.Managed.ClipboardFormat;
    using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
    using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
    using Mileria.GXW3.Utility.Managed.Translator.Parser.CommonTranslator;
    using Mileria.GXW3.WorkWindow.Program.ST.Model;
    using Mileria.TextEditCtrl;

    using TokenResultType = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.TokenResultType;

    /// <summary>
    /// ST コントロール区分
    /// </summary>
    public partial class StEditorControl : UserControl, IAutoCompleteCallback
    {
        #region イベント処理
        /// <summary>
        /// コントロールの TextEditCtrl.QueryCutCopyDrag イベントを処理する
        /// </summary>
        /// <param name="sender">このイベントのソース</param>
        /// <param name="e">このイベントに関連付けられているデータ</param>
        private void stEditCtrl_QueryCutCopyDrag(object sender, Mileria.TextEditCtrl.QueryCutCopyDragEventArgs e)
        {
            // The wait cursor stays up for the whole handler and is restored when the using block
            // ends, including when serialization throws.
            using (new WaitCursor())
            {
                // If m_stream is not null, is unnecessary memory is occupied.
                if (this.m_stream != null)
                {
                    // Only one serialized payload is held at a time: the stream from the previous
                    // cut, copy or drag is released before a new one is built. The new stream is
                    // kept in the field instead of being disposed at the end of this handler,
                    // because the data object set below still refers to it.
                    this.m_stream.Dispose();
                    this.m_stream = null;
                }

                // 自ウインドウハンドル
                e.DataObject.SetData(ClipboarcFormatStEditorDropSourceWindowHandle, this.textEditCtrl.Handle);

                // ST_AUTO_REGIST_INFO リスト
                var l_autoRegistInfo = CreateRegistInfoFromCurrentPosition();

                // An empty list makes this return null, so with nothing under the caret or
                // selection the data object carries only the window handle and no parts payload.
                CClipboardFormat l_clipboardFormat = this.CreateCommonClipboardFormat(l_autoRegistInfo);

                if (l_clipboardFormat != null) {
                        // A MemoryStream built over a byte array starts at position 0, so
                        // CanDropData's Read gets the payload from its first byte.
                        this.m_stream = new MemoryStream(l_clipboardFormat.Serialize());
                        e.DataObject.SetData(DataTypeName.Base, this.m_stream);
                }
            }
        }

        /// <summary>
        /// コントロールの TextEditCtrl.QueryPasteDragDrop イベントを処理する
        /// </summary>
        /// <param name="sender">このイベントのソース</param>
        /// <param name="e">このイベントに関連付けられているデータ</param>
        private void stEditCtrl_QueryPasteDragDrop(object sender, Mileria.TextEditCtrl.QueryPasteDragDropEventArgs e)
        {

            // CanDropData also reports the part type and bytes, but this handler only needs its
            // yes or no.
            uint partsType;
            byte[] partsData;

            if (this.CanDropData(e.DataObject, out partsType, out partsData))
            {
                // Accepted parts data gives back an empty text in the event arguments; the part
                // itself is not inserted by this handler.
                e.Text = String.Empty;

                // The drag arguments may be null, so the Copy effect is set only when they exist.
                if (e.DragEventArgs != null) {
                    e.DragEventArgs.Effect = DragDropEffects.Copy;
                }
            }
        }

        /// <summary>
        /// コントロールの MouseDoubleClick イベントを処理する。
        /// ホスト PC の Shift キーが押された状態かつマウスの左ボタンがダブルクリックされた来た場合に処理を実行する。
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void stEditCtrl_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // The equality test needs Shift alone: Shift+Ctrl or Shift+Alt makes ModifierKeys a
            // different value and the double-click is ignored.
            if ((Keys.Shift == Control.ModifierKeys)
               && (MouseButtons.Left == e.Button)
            ) {
               // A null position means the click did not land on text, and nothing happens.
               Position l_mousePosition = this.TextEditCtrl.LocationToPosition(e.Location, ViewColumn.Left);

               if (l_mousePosition != null) {

                  // The row goes in the upper 32 bits and the column in the lower 32, so keys sort
                  // by row, then column. Row 3, column 5 gives 3 × 4294967296 + 5 = 12884901893.
                  ulong l_mouseClickKey = (((ulong)l_mousePosition.Row) << 32) + ((ulong)l_mousePosition.Column);

                  // Only address, device-label and monitor-variable tokens are requested. The keys
                  // of the returned map are compared with the packed click key, and Item5 is added
                  // to them as a length.
                  var l_tokenInfoMapping = this.GetIndexingData(
                                                                  new int[]
                                                                    {
                                                                        (int)TokenResultType.AddressToken
                                                                        , (int)TokenResultType.DeviceLabelToken
                                                                        , (int)TokenResultType.MonitorVariableToken
                                                                    });
                  // A token matches when the click lies from its start through start plus Item5,
                  // end included. A token at row 3, column 2 with length 6 covers columns 2 to 8,
                  // so a click at column 8 still hits it. Sorting by Item5 ascending puts the
                  // shortest covering token first, so the innermost token wins when several
                  // overlap.
                  var l_tokenInfoList = l_tokenInfoMapping.Where(
                                                                   data => ((data.Key <= l_mouseClickKey) && (l_mouseClickKey <= (data.Key + (uint)data.Value.Item5)))
                                                                )
                                                           .OrderBy(
                                                                      data => data.Value.Item5
                                                                 );

                  // Count() enumerates the filtered query, and FirstOrDefault enumerates it again;
                  // with no hit, ModifyCurrentValue is not called.
                  if (0 < l_tokenInfoList.Count()) {
                     this.ModifyCurrentValue(l_tokenInfoList.FirstOrDefault());
                  }
               }
            }
        }
        #endregion

        #region ドロップ関連
        /// <summary>
        /// 選択範囲内ラベル情報を取得
        /// </summary>
        /// <returns>ST_AUTO_REGIST_INFO</returns>
        private Dictionary<ulong, Tuple<string, int, int, int, int>> GetSelectedMonitorTokenInfo()
        {

            // The control returns the ranges of monitor-variable tokens inside the current
            // selection, sorted by range, with each token's text as the value.
            SortedDictionary<Mileria.TextEditCtrl.Range, string> l_tokenRangeInfo = this.textEditCtrl.GetSelectedKeyTokens(
                                                 new List<string>()
                                                    {
                                                       "MonitorVariableToken"
                                                    },
                                                 Mileria.TextEditCtrl.ViewColumn.Left);

            // The result uses the same shape as the indexing data read on double-click: a packed
            // start position, then text, token kind, two zero fields and a length.
            Dictionary<ulong, Tuple<string, int, int, int, int>> l_monitorTokenInfo
               = new Dictionary<ulong, Tuple<string, int, int, int, int>>();


            // An empty selection, or one with no monitor-variable tokens, yields an empty
            // dictionary.
            foreach (KeyValuePair<Mileria.TextEditCtrl.Range, string> l_tokenInfoPair in l_tokenRangeInfo) {

               // The face name decides the token kind: a device string becomes an address token,
               // anything else a device-label token.
               var l_labelName = this.Analyzer.GetLabelFaceName(l_tokenInfoPair.Value);
               int l_tg = (this.Analyzer.IsDeveiceString(l_labelName)
                              ? (int)TokenResultType.AddressToken
                              : (int)TokenResultType.DeviceLabelToken);

               // Item5 is the length of the token text as written in the editor, not of the face
               // name, so it matches the span the token takes on screen.
               var l_tokenInfo = new Tuple<string, int, int, int, int>(
                                                                        l_tokenInfoPair.Value
                                                                        , l_tg
                                                                        , 0
                                                                        , 0
                                                                        , l_tokenInfoPair.Value.Length
                                                                     );

               // The same row<<32 plus column packing as the double-click handler, taken from the
               // start of the range.
               ulong l_positionKey = (((ulong)l_tokenInfoPair.Key.Begin.Row) << 32) + ((ulong)l_tokenInfoPair.Key.Begin.Column);

               // Dictionary.Add throws ArgumentException if two ranges begin at the same position.
               l_monitorTokenInfo.Add(l_positionKey, l_tokenInfo);
            }

            // Keys are packed start positions, so lookups by a packed caret or click position line
            // up with these entries.
            return l_monitorTokenInfo;
        }

      /// <summary>
      /// IDE：　FB プロパティ設定呼出し時に、必要な情報を収集する。<br/>
      /// 編集・監視モードかに関わらず、ST エディタにデータが存在するか
      /// </summary>
      /// <param name="fbInstanceLabelId">FBインスタンスラベルエレメントID</param>
      /// <param name="fbInstanceName">FBインスタンス名</param>
      /// <param name="fbInstanceTypeName">FBインスタンスタイプ名</param>
      /// <param name="tagDataInstanceLabelId">タグデータインスタンスラベルエレメントID</param>
      /// <param name="tagDataInstanceName">タグデータインスタンス名</param>
      /// <param name="tagDataInstanceTypeName">タグデータインスタンスタイプ名</param>
      private void GetSettingDataForFBProperty(
            out ulong fbInstanceLabelId, 
            out string fbInstanceName, 
            out string fbInstanceTypeName, 
            out ulong tagDataInstanceLabelId, 
            out string tagDataInstanceName, 
            out string tagDataInstanceTypeName
         )
      {
         // 初期化
         fbInstanceLabelId = 0;
         // Every output is set before any early return, so callers get 0 and empty strings
         // whenever the token cannot be resolved.
         fbInstanceName = String.Empty;
         fbInstanceTypeName = String.Empty;

         tagDataInstanceLabelId = 0;
         tagDataInstanceName = String.Empty;
         tagDataInstanceTypeName = String.Empty;


         // FB プロパティ設定呼出し時に、必要な情報を収集
            string l_tokenText = string.Empty;
            // Filled by the control together with the token text; the position is not used later
            // in this method.
            int l_pos = 0;

         // 選択文字列もしくはカーソル位置の識別子情報の取得
         if (!this.textEditCtrl.GetSelectedIdentifierToken(
                                          true,
                                          ref l_tokenText, 
                                          ref l_pos, 
                                          false,
                                          true)
            )
         {
            // With no identifier at the selection or caret, all six outputs keep their defaults.
            return;
         }

         // 入力された文字列が、タグデータなのか FB インスタンスなのかをを判断する。

         // FBかどうか区別可能かで区別する
         if (0 == this.m_analyzer.GetFbFunElementId(
                                    l_tokenText, 
                                    false, 
                                    true, 
                                    true, 
                                    true)
            )
         {
            // FB型ではない、ユーザ定義 FB ファイル型ではないのでタグデータ(構造体のインスタンス)になる。
            return;
         }

         // FB
         var l_info = this.m_analyzer.CreateLabelReference(
                                    l_tokenText,
                                    this.m_analyzer.ILocalLabel.Id
                                 );

         // 戻り値を設定する
         if (l_info != null){
            // Only a resolved label reference fills the FB outputs. A token that GetFbFunElementId
            // mapped to 0, or a null reference, leaves all six outputs at their defaults.
            fbInstanceLabelId = l_info.LabelId;
            fbInstanceName = l_tokenText;
            fbInstanceTypeName = l_info.DataType;
         }
      }

        /// <summary>
        /// ラベル項目変換エリプシスでレキシカル解析の結果を使い、トークンを取得する。
        /// </summary>
        /// <param name="tokenText">[Out]トークン</param>
        private void GetTokenTextForLabelComment(out string tokenText)
        {
            // Passes straight through to the control, which fills the token from its own lexical
            // analysis.
            this.textEditCtrl.GetTokenTextForLabelCommentWindow(out tokenText);
        }

        /// <summary>
        /// 共通クリップボードフォーマットの生成
        /// </summary>
        /// <param name="registInfoList">List&lt;ST_AUTO_REGIST_INFO&gt;</param>
        /// <returns>共通クリップボードフォーマット</returns>
        private CClipboardFormat CreateCommonClipboardFormat(List<ST_AUTO_REGIST_INFO> registInfoList)
        {
            // An empty list means no selection, and null tells callers to put no parts data on the
            // data object.
            if (registInfoList.Count <= 0){

                    // 選択範囲無し
                return null;
            }

                // [共通クリップボードフォーマット]変数
            CClipboardFormat l_cfmt = new CClipboardFormat(
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StBody,
                Mileria.GXW3.Utility.Managed.ClipboardFormat.DataType.ToPartsSelection,
                (uint)System.Diagnostics.Process.GetCurrentProcess().Id
                );

                // 選択選択分繰り返し、フォーマット作成
            foreach (ST_AUTO_REGIST_INFO info in registInfoList) {
                // The header made above carries this process's ID, which CanDropData compares on
                // drop, so parts copied in another process are refused. Each entry adds one
                // serialized element with its name and element ID.
                CClipboardElementId elementId = new CClipboardElementId();

                elementId.ElementString = info.DataName;
                elementId.ElementId = info.ElementID;
                // Only the DEVICE kind becomes a Device part; every other watch data kind is
                // written as a Label part.
                if (info.DataKind == WatchDataKind.DEVICE) {            // Device
                    elementId.DataType = PartsType.Device;
                }
                else {                                                          // Label
                    elementId.DataType = PartsType.Label;
                }

                // Elements are appended in list order, so their order in the payload follows the
                // order of registInfoList.
                l_cfmt.AddBinary(elementId.Serialize());
            }

            return l_cfmt;
        }

        /// <summary>
        /// ドロップ対象となる WorkWindow の表示名を取得する。
        /// </summary>
        /// <returns>
        /// 当該パーツを扱い得る WorkWindow の表示名をキー、
        /// それを [ドック窓パーツタイプ] あるいは [ST パーツタイプ] で値としたもの
        /// </returns>
        private Dictionary<string, List<ulong>> GetDropTargetMap()
        {
            // Maps each clipboard format name to the window types accepted for that format. Parts
            // from docking windows come under the analyzer's format, and navigation and label-base
            // parts come under the common base format.
            return new Dictionary<string, List<ulong>>()
                {
                    {
                        // ドック窓パーツの場合
                        this.m_analyzer.GetClipboardFormat()
                        , new List<ulong>
                            {
                                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.PartsSelection
                            }
                    }
                    
                    , {                                                                         // プロジェクト木パーツ／ナビゲーション枠
                        Mileria.GXW3.Utility.Managed.ClipboardFormat.DataTypeName.Base
                        , new List<ulong>
                            {
                                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.DockingWindow.Types.Navigation
                                , Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LabelBase
                            }
                    }
                };

        }

            /// <summary>
            /// ドロップ可能かを判定する。
            /// </summary>
            /// <param name="dataObject">ドロップ操作中のデータ</param>
            /// <param name="partsType">ドロップされたパーツのタイプ</param>
            /// <param name="partsData">ドロップされたパーツのデータ</param>
            /// <returns>
            /// ドロップ可能な場合は true。
            /// ドロップ不能な場合は false。
            /// </returns>
        public bool CanDropData(IDataObject dataObject, out uint partsType, out byte[] partsData)
        {
            // Defaults for every false return: type 0 and null data.
            partsType = 0;
            partsData = null;

                // ドロップ操作中のアイテムがない。
            if (dataObject == null) {
                return false;
            }

                // ST 表示窓が編集モードでない場合、ドロップを受付けない。
            if (this.textEditCtrl.IsReadOnly()) {
                // A read-only editor refuses every drop, whatever the data is.
                return false;
            }

                // クリップボードフォーマット解析用オブジェクト
            CClipboardFormat l_clipboard = new CClipboardFormat();


            // Formats are tried in turn, and the first one that yields an accepted part ends the
            // search.
            foreach (var lt_dropTarget in this.dropTargetMap.Value) {

                byte[] l_serializeData = null;
                // Data that is missing or is not a MemoryStream comes back null through the
                // as-cast, and that format is skipped.
                MemoryStream l_stream = dataObject.GetData(lt_dropTarget.Key) as MemoryStream;

                if (l_stream != null) {

                    // The buffer is sized to the whole stream and filled from the stream's current
                    // position.
                    l_serializeData = new byte[l_stream.Length];

                    l_stream.Read(l_serializeData, 0, (int)l_stream.Length);
                    // One CClipboardFormat object is reused, and each format's data is
                    // deserialized into it before the checks below.
                    l_clipboard.Deserialize(l_serializeData);

                        // TREE_VIEW_ID の PROCESS 部分がホスト PC と同じか
                        // Window の表示名（ここでは String ）が target として登録されているかと、
                        // バイナリデータ数が 1 個か
                    if ((Process.GetCurrentProcess().Id == (Int64)l_clipboard.ProcessId)
                        && lt_dropTarget.Value.Contains(l_clipboard.WindowType)
                        && (l_clipboard.DataNum == 1)
                    ) {
                        // The first and only binary element holds the part-type header. The same
                        // bytes are handed back as partsData so DoDropData can decode the full
                        // part.
                        byte[] l_partsType = l_clipboard.GetBinary(0);

                        if (l_partsType != null) {
                            // パーツタイプを取得
                            CClipboardPartsType l_PartsType = new CClipboardPartsType(l_partsType);
                            // The part type must also be in the accepted part-type list; otherwise
                            // the next format is tried.
                            if (dropTargetPartsType.Value.Contains(l_PartsType.DataType)) {
                                partsType = l_PartsType.DataType;
                                partsData = l_partsType;
                                    // 有効なデータ形式、対象パーツ、
                                    // かつバイナリデータが 1 個存在アイテム取得可能ならば、以後探索しない。
                                return true;
                            }
                        }
                    }
                }
            }

            // No format held exactly one accepted part from this process for a registered window
            // type.
            return false;
        }

            /// <summary>
            /// PartsSelected シグナルを処理する。
            /// </summary>
            /// <param name="e">シグナル送信元の Element。</param>
            /// <param name="args">シグナル引数。</param>
            /// <returns>
            /// true: 正常に処理した場合。
            /// false: 不正な処理が行われた場合。
            /// </returns>
        private bool PartsSelected(IElement e, SignalArgs args)
        {
            // Signals without clipboard data are acknowledged as handled and do nothing.
            if (args.ContainsKey("ClipboardData")) {

                    /********** 現在アクティブになっている Windows の TreeViewID が、自分の ID と異なるのなら、処理を中止する **********/
                using (ElementFinder l_finder = new ElementFinder()) {
                    ulong l_myTreeViewID = this.TreeViewID;
                    // The active window is looked up from the SystemInfo window-control element,
                    // so a parts selection made anywhere goes only to the editor that is currently
                    // active.
                    ulong l_currentTreeViewElementId = (l_finder.FindUniqueElement(
                        ElementFinder.RootName.SystemInfo,
                        Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.WindowControl) as IWindowControl).GetOnActiveWindow();

                    if (l_currentTreeViewElementId != l_myTreeViewID) {
                        // 現在のアクティブウィンドウに、当該アイテムを通知する必要はないので無視する。
                        return true;
                    }
                }


                    // ☆DLL から戻ってきても clipboardData 変数が書き換わっていないため、一時変数に待避する。
				// clipboardData変数の有効期限が短いため、このままではエラーで受け渡しに使えない。
				// メモリストリームに変数の値を保存しておいて、エラーなく使えるように修正。
                Mileria.GXW3.Standard.Managed.ClipBoard.BackupData();
                // The clipboard is read after its data has been backed up to a memory stream.
                IDataObject l_objTemp;

                try {
                    l_objTemp = Mileria.GXW3.Standard.Managed.ClipBoard.GetDataObject();
                } catch (ExternalException ) {
                    // Clipboard access can fail with ExternalException; the signal then reports
                    // failure and nothing is dropped.
                    return false;
                }

                uint l_partsType;
                byte[] l_partsData;

                if (this.CanDropData(l_objTemp, out l_partsType, out l_partsData)) {
                    // The part replaces the current selection or is inserted through the control's
                    // ReplaceText. The last argument is passed as false.
                    this.DoDropData(l_partsType, l_partsData, this.textEditCtrl.ReplaceText, false);
                }
            }

            // True also covers the cases where the data was not droppable; only a clipboard access
            // failure returns false.
            return true;
        }


        /// <summary>
        /// ChangedUserFunctionsmainframe シグナルを処理する。
        /// </summary>
        /// <param name="sender">シグナル送信元の Element。</param>
        /// <param name="args">シグナル引数。</param>
        /// <returns>
        /// true: 正常に処理した場合。
        /// false: 不正な処理が行われた場合。
        /// </returns>
        private bool ChangedUserFunctionsmainframe(IElement sender, SignalArgs args)
        {
            // 編集モード情報が含まれない場合は返却
            if ( !args.ContainsKey( IMainframeEventKeyValues.EDIT_MODE ) )
            {
                // Signals without edit-mode information leave the editor unchanged and still count
                // as handled.
                return true;
            }

            // インライン ST 表示中はモード変更が行われても何もしない
            if ( !OnMode( EditorMode.InlineSt )  )
            {
                // 編集モードが READ ONLY の場合
                if ( IMainframeEventKeyValues.EDIT_MODE_READ_ONLY == args[IMainframeEventKeyValues.EDIT_MODE] )
                {
                    // READ ONLY に設定する
                    SetMode( EditorMode.ReadOnly, true );
                }
                else
                {
                    // READ ONLY 表示を解除する
                    SetMode( EditorMode.ReadOnly, false );
                }
            }

            // Any value other than read-only clears read-only mode; the inline-ST check above
            // keeps that display unchanged either way.
            return true;
        }
        #endregion

        #region IAutoCompleteCallback メンバー

        /// <summary>
        /// 編集可能かを判定する。
        /// </summary>
        /// <returns>編集可能な場合は true。編集不可能な場合は false。</returns>
        public bool CanEdit()
        {
            // 編集モードでない場合は編集不可能とする。
            return !textEditCtrl.IsReadOnly();
        }

        /// <summary>
        /// Undo 可能かを判定する。
        /// </summary>
        /// <returns>Undo 可能な場合は true。Undo 不可能な場合は false。</returns>
        public bool CanUndo()
        {
            // A read-only editor reports no Undo even when the control still has history.
            if (!this.CanEdit()) {
                return false;
            }

            return this.textEditCtrl.CanUndo();
        }

        /// <summary>
        /// ReDo 可能かを判定する。
        /// </summary>
        /// <returns>ReDo 可能な場合は true。ReDo 不可能な場合は false。</returns>
        public bool CanRedo()
        {
            // Same rule as CanUndo: read-only blocks Redo.
            if (!this.CanEdit()) {
                return false;
            }

            return this.textEditCtrl.CanRedo();
        }

        /// <summary>
        /// 貼り付け可能かを判定する。
        /// </summary>
        /// <returns>貼り付け可能な場合は true。貼り付け不可能な場合は false。</returns>
        public bool CanPaste()
        {

            // The clipboard is queried and the result thrown away. An ExternalException from that
            // access is ignored, so the answer always comes from the control.
            try {
                // 何も入っていないことも有るのでこちらでもチェック
                Mileria.GXW3.Standard.Managed.ClipBoard.GetDataObject();
            } catch (ExternalException) {
            }

            return this.textEditCtrl.CanPaste();
        }

        /// <summary>
        /// 読み取り専用かを判定する。
        /// </summary>
        /// <returns>読み取り専用の場合は true。読み取り専用では場合は false。</returns>
        public bool IsReadOnly()
        {
            // Same source as CanEdit, inverted: the control's read-only state.
            return this.textEditCtrl.IsReadOnly();
        }

        /// <summary>
        /// ST 表示窓から受信した文法メッセージキーからエラーメッセージを決定 
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void language_QueryErrorMessage(object sender, Mileria.TextEditCtrl.QueryErrorMessageEventArgs e)
        {
            // Keys are matched exactly as written, including the spelling "UnkonwnSubprogram", so
            // the control must send these strings character for character. Any other key gets an
            // empty message.
            switch (e.Key) {
            case "Expression":
                e.Message = Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_ERROR_EXPRESSION);
                break;

            case "ControlSyntax":
                e.Message = Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_ERROR_CONTROL_SYNTAX);
                break;

            case "Statement":
                e.Message = Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_ERROR_STATEMENT);
                break;

            case "Syntax":
                e.Message = Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_ERROR_SYNTAX);
                break;

            case "Unregistered":
                e.Message = Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_ERROR_UNREGISTERED);
                break;

            case "UnkonwnSubprogram":
                e.Message = Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_ERROR_UNKONWN_SUBPROGRAM);
                break;

            default:
                e.Message = "";
                break;
            }
        }

        /// <summary>
        /// コード補完/ツールチップの編集支援ヒント提示
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">イベント引数</param>
        private void language_QueryTooltipHint(object sender, Mileria.TextEditCtrl.QueryTooltipHintEventArgs e)
        {
            // Hints are tried in a fixed order: FB or function (only outside monitoring), then
            // label path, then device. The first non-empty answer returns, and if none applies the
            // event arguments are left as they came.
            var isMonitoring = this.OnMode(EditorMode.Monitoring);
            // One builder shares the analyzer, the option settings and the monitor controller
            // across all three hint kinds.
            var builder = new TooltipHintBuilder(m_analyzer, m_option, m_monitorCtrl);

            // Check Selection FB cord tool tip
            if (!isMonitoring && e.QueryTypes.Contains(Mileria.TextEditCtrl.SymbolPos.SymbolTypes.Function))
            {
                uint l_type = 0;
                bool l_isFBArray = false;

                // Dotted tokens are joined back into one name, for example "FB1" and "In" become
                // "FB1.In".
                var text = string.Join(".", e.TokenList.ToArray());

                // When FB arrays are allowed and the name is a single token, a subscript is
                // removed so "FB1[2]" resolves as "FB1".
                if (Mileria.TextEditCtrl.TextEditParserService.IsFBArrayAllowed
                        && (1 == e.TokenList.Count))
                {
                    text = this.RemoveSubscriptList(text);
                }

                ulong l_fbFunId = this.m_analyzer.GetFbFunElementId(text, true, true, ref l_type, ref l_isFBArray, true, true, true);
                // Structure data is excluded even when an element ID is found, so struct instances
                // fall through to the label hint.
                if ((l_type != Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.StructureData) && (l_fbFunId != 0))
                {
                    e.HintText = builder.BuildSelectionFunctionTooltipHint(text, l_fbFunId, Mileria.TextEditCtrl.TextEditParserService.IsFBArrayAllowed);
                    e.AnswerType = Mileria.TextEditCtrl.SymbolPos.SymbolTypes.Function;
                    return;

                }
            }

            // ラベルパスの生成
            if (e.QueryTypes.Contains(Mileria.TextEditCtrl.SymbolPos.SymbolTypes.GlobalLabel)
                    && e.QueryTypes.Contains(Mileria.TextEditCtrl.SymbolPos.SymbolTypes.LocalLabel))
            {
                // The label hint needs both the global and local label query types. It is built
                // from the dotted path plus the context, position and selection flag.
                var tokenInfo = string.Join(".", e.TokenList.ToArray());
                var hintText = builder.BuildLabelTooltipHint(tokenInfo, e.Context, e.TokenPosition, e.IsSelectedRange);

                if (!string.IsNullOrEmpty(hintText))
                {
                    e.HintText = hintText;
                    e.AnswerType = Mileria.TextEditCtrl.SymbolPos.SymbolTypes.GlobalLabel;
                    return;
                }
            }

            // #device の情報
            if (e.QueryTypes.Contains(Mileria.TextEditCtrl.SymbolPos.SymbolTypes.Device))
            {
                // Device hints use the raw token text, not the dotted token list.
                var hintText = builder.BuildDeviceTooltipHint(e.TokenText, e.TokenPosition);

                if (!string.IsNullOrEmpty(hintText))
                {
                    e.HintText = hintText;
                    e.AnswerType = Mileria.TextEditCtrl.SymbolPos.SymbolTypes.Device;
                    return;
                }
            }
        }

        /// <summary>
        /// ラベル名に添字もしくは列挙子が付与されているかを判断し、付与されている場合は文字列を切り詰める。
        /// (ex "POU1_AAA[A]" の場合 "POU1_AAA" を返す)
        /// </summary>
        /// <param name="token">[In]トークン文字列(ドット"."で区切られていない文字列)</param>
        /// <returns>変換されたラベル名もしくはトークン</returns>
        private string RemoveSubscriptList(string token)
        {
            // ラベル名の部分を切り出す
            if (token.Contains('[')) {
                // Everything from the first '[' on is dropped: "POU1_AAA[A]" becomes "POU1_AAA",
                // and "FB_ARR[i+1]" becomes "FB_ARR". A name without '[' is returned unchanged.
                token = token.Substring(0, token.IndexOf('['));
            }
            return token;
        }

        #region UnDefineLabelDlg表示呼出し処理
        /// <summary>
        /// Intellisense より、"UnDefineLabel ダイアログ"を表示する。
        /// </summary>
        /// <param name="labelName">#label チェックタイプ</param>
        /// <param name="dataType">udtBoolValue型</param>
        /// <returns>登録された LabelID</returns>
        public ulong? ShowUnDefineLabelDialog(
                    string labelName,
                    ref Mileria.GXW3.Domain.Managed.Lang.DataType dataType
                )
        {
            // マルチ表示設定の上限値取得
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting l_MultiCmtSetting = null;
            // The wait cursor and entity provider are both released before the dialog opens. The
            // first MultiCommentSetting under the Project root is taken, so one must exist.
            using (WaitCursor waitCursor = new WaitCursor())
            using (var l_Provider = new Mileria.GXW3.Entity.Managed.EntityProvider())
            {
                l_MultiCmtSetting =
                    l_Provider.FindRoot("Project").
                    FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.MultiCommentSetting)[0] as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting;
            }


            // Dlg表示する
            using (UnDefinedLabelSetDlg dlg = new UnDefinedLabelSetDlg(
                                    this.PouID,
                                    labelName,
                                    dataType
                                    ,(ulong)l_MultiCmtSetting.GetVisibleNo()
                                 ))
            {
                // Canceling or closing the dialog returns null and leaves dataType as the caller
                // passed it.
                dlg.StartPosition = FormStartPosition.CenterParent;

                if (DialogResult.OK != dlg.ShowDialog()) {
                    // 戻り値を設定する
                    return null;
                }

                // マウスカーソル変更する
                using (WaitCursor waitCursor = new WaitCursor()) {

                    // 戻り値用
                    ulong result = dlg.GetLabelDataID;

                    // 新規登録されたラベルのID
                    ulong newLabelDataID = (ulong)dlg.GetRegisterdNewLabelID;

                    // 新規登録された Label の DataType を取得し、変更フラグをあげる

                    Mileria.GXW3.Domain.Managed.Lang.DataType newDataType = this.m_analyzer.GetLabelDataType(result, newLabelDataID);
                    // An unknown type from the lookup keeps the caller's dataType, so dataType
                    // changes only when the new label's type is known.
                    if (Mileria.GXW3.Domain.Managed.Lang.DataType.VarType_Unknown != newDataType) {
                        dataType = newDataType;
                    }

                    // The returned ID is the newly registered label; GetLabelDataID is only used
                    // for the data type lookup above. If the user asked for the label editor, a
                    // jump through the provided IJumpAction opens it.
                    if (dlg.GetLabelEditorShowFlag) {
                        //WINDOWは開いていないのでここから開く
                        ServiceProvider l_service = new ServiceProvider();
                        IJumpAction l_jump = null;

                        // ProvideService fills l_jump, which is then used right away for the jump.
                        l_service.ProvideService(out l_jump);
                        l_jump.Jump(dlg.GetJumpInfo());
                    }

                    // 戻り値を設定する
                    return (ulong?)newLabelDataID;
                }
            }
        }
        #endregion

        #region RegisterInstanceDlg表示呼出し処理
        /// <summary>
        /// Intellisense より、"RegisterInstance ダイアログ"を表示する。
        /// </summary>
        /// <param name="labelTypeName">#label チェックタイプ</param>
        /// <param name="addPartsType"></param>
        /// <param name="libraryPath"></param>
        /// <returns>登録されたLabel</returns>
        public Mileria.GXW3.WorkWindow.Program.ST.Model.IntellisenseAnalyzer.LabelReference ShowRegisterInstanceDialog(
                    string labelTypeName, 
                    AddPartsTypeEnum addPartsType = AddPartsTypeEnum.Normal,
                    string libraryPath = ""
                )
        {
            // Stays null when the dialog is canceled.
            IntellisenseAnalyzer.LabelReference result = null;

            // Dlg表示する
            using (Mileria.GXW3.Dialog.Label.UnDefineLabel.RegisterInstance dlg = new Mileria.GXW3.Dialog.Label.UnDefineLabel.RegisterInstance(
                                            this.PouID,
                                            labelTypeName,
                                            null, addPartsType, libraryPath
                                        ))
            {
                // Centered on the parent form, like the undefined-label dialog.
                dlg.StartPosition = FormStartPosition.CenterParent;

                // OKボタンでなければここから先処理しない
                if ( DialogResult.OK  != dlg.ShowDialog( ) ) {
                    return null;
                }

                // 戻り値用
                ulong addressId = dlg.GetLabelDataID;
                // 新規登録されたラベルのID
                ulong newInstanceLabelDataID = (ulong)dlg.GetRegisterdNewLabelID;

                // The reference is built from the dialog's label data ID and the ID of the newly
                // registered instance.
                result = m_analyzer.CreateLabelReference( addressId, newInstanceLabelDataID);

                // As in ShowUnDefineLabelDialog, the label editor is opened by a jump when the
                // dialog asks for it.
                if (dlg.GetLabelEditorShowFlag) {
                    //WINDOWは開いていないのでここから開く
                    ServiceProvider l_service = new ServiceProvider();
                    IJumpAction l_jump = null;

                    l_service.ProvideService(out l_jump);
                    l_jump.Jump(dlg.GetJumpInfo());
                }
            }

            // Null only when the dialog was not confirmed; otherwise it is whatever
            // CreateLabelReference produced.
            return result;
        }
        #endregion

        #region OpenOtherWindow 要素の表示情報を取得
        /// <summary>
        /// 要素の表示情報を取得
        /// </summary>
        /// <param name="elementId">エレメントID</param>
        /// <param name="overlap">画面を重ねて表示</param>
        /// <returns>ツリー要素のエレメントID</returns>
        public ulong OpenOtherWindow(ulong elementId, bool overlap)
        {
            // Returns 0 when the element has no tree-view node, and then no window is shown.
            ulong l_elemId = 0;

            using (ElementFinder l_finder = new ElementFinder()) {
                l_elemId = l_finder.FindTreeViewElementId(elementId);

                // ツリー要素のエレメント取得
                if (l_elemId != 0) {
                    // 情報表示
                    IWindowControl l_wc = l_finder.FindUniqueElement(ElementFinder.RootName.SystemInfo,
                        Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.WindowControl) as IWindowControl;

                    // Overlap makes the node the active element list. Otherwise the target is
                    // tiled next to this editor's own tree view element.
                    if (overlap) {
                        ulong[] l_elementIDs = { l_elemId };
                        l_wc.SetToActiveElementIdList(l_elementIDs);
                    }
                    else {
                        // ウィンドウ表示制御ライブラリ取得
                        l_wc.ShowTiled(this.TreeViewID, l_elemId, false);
                    }
                }
            }

            return l_elemId;
        }

        #endregion

        #region 一致語の抽出・置換
        /// <summary>
        /// 一致語の抽出・置換
        /// </summary>
        private void LocalizeTemplate()
        {
            // テンプレートの生成
            Dictionary<string, string> templates = new Dictionary<string, string>();
            // Each placeholder key is paired with its localized text; the control replaces
            // matching words in its templates.
            templates.Add("ST_TEMPL_CND", Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_TEMPL_CND));
            templates.Add("ST_TEMPL_STM", Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_TEMPL_STM));
            templates.Add("ST_TEMPL_VAR", Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_TEMPL_VAR));
            templates.Add("ST_TEMPL_VAL1", Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_TEMPL_VAL1));
            templates.Add("ST_TEMPL_VAL2", Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_TEMPL_VAL2));
            templates.Add("ST_TEMPL_VAL3", Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_TEMPL_VAL3));
            templates.Add("ST_TEMPL_STR", Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_TEMPL_STR));
            templates.Add("ST_TEMPL_END", Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_TEMPL_END));
            templates.Add("ST_TEMPL_STP", Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_TEMPL_STP));

            // Runs once over the whole dictionary after all nine keys have been added.
            this.textEditCtrl.LocalizeTemplate(templates);
        }
        #endregion

        #region テンプレートの作成
        /// <summary>
        /// テンプレートの作成
        /// </summary>
        /// <param name="bShowError">エラー表示するか</param>
        public void CreateTemplate(bool bShowError)
        {
            string tmplID = null;
            string tmplKW = null;
            bool bTempleted = false;

            // テンプレートの作成
            using (new WaitCursor()) {
                // The control reports the template ID and keyword through the ref arguments even
                // when it fails, and the ID is used to choose the error message.
                bTempleted = this.textEditCtrl.CreateTemplate(ref tmplID, ref tmplKW);
            }

            if (!bTempleted) {
                // 変更なし？
                if (bShowError) {
                    // Only the "NoTemplateCharacter" failure is reported to the user, and only
                    // when bShowError is set; other failures return silently.
                    if (tmplID == "NoTemplateCharacter") {
                        //「テンプレートを作成する単語が見つかりませんでした」
                        System.Windows.Forms.MessageBox.Show(Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_NO_TARGET_FOR_TEMPLATE_MSG),
                            Singleton<ResourceAdapter>.Instance.GetGXW3Title(),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Asterisk);
                    }
                }
                return;
            }
        }
        #endregion

        #region 表示　ヘッダ表示
        /// <summary>
        /// 表示　ヘッダ表示 処理を実行する。
        /// </summary>
        /// <param name="overlap">画面を重ねて表示</param>
        public void OpenHeader( bool overlap )
        {

            using (new WaitCursor())
            {
                // The header view is the window of this editor's local label element, opened
                // through the same tree lookup as zoom.
                OpenOtherWindow(m_localLabel.Id, overlap);
            }
        }
        #endregion

        #region 表示　ズーム
        /// <summary>
        /// 表示　ズーム 処理を実行する。
        /// </summary>
        /// <param name="header">ヘッダ情報表示するかどうか</param>
        /// <param name="overlap">画面を重ねて表示</param>
        public void OpenZoom( bool header, bool overlap )
        {
            int l_position = 0;
            string l_tokenInfo = "";
            string l_context = "";

            // When there is no identifier at the caret, the code skips to the "no word selected"
            // message at the end. When monitoring supports dynamic arrays, the last argument is
            // false.
            if(textEditCtrl.GetCurrentIdentifierTokenAndContext(out l_tokenInfo, out l_context, out l_position, true, !IsDynamicArrayMonitoringSupported)){
                uint l_type = 0 ;
                bool l_isFBArray = false;
                ulong l_subId = 0;
                ulong l_openElementId;

                using (new WaitCursor()) {

                    // With dynamic array monitoring the face name is looked up instead of the raw
                    // token text.
                    string tokenText = IsDynamicArrayMonitoringSupported ? m_analyzer.GetLabelFaceName( l_tokenInfo ) : l_tokenInfo ;

                    // コンテキストのみでの [ズーム] 可能性検索（入力サブ属性による調整を取り入れるため）
                    if ( !string.IsNullOrEmpty( l_context ) )
                    {
                        uint lt_parentType = 0;
                        // The context path is escaped before the parent lookup when dynamic arrays
                        // are supported.
                        string l_parentContext = IsDynamicArrayMonitoringSupported ? m_analyzer.EscapeArray( l_context ) : l_context ;
                        // With a context, the parent is resolved first so the member can be looked
                        // up inside it, for example "FB1" for the token "Inner".
                        ulong l_parentId = m_analyzer.GetFbFunElementId( l_parentContext, true, true, ref lt_parentType, ref l_isFBArray, true, true, true);

                        if ( 0 != l_parentId )
                        {
                            bool l_isFb = false ;
                            l_openElementId = m_analyzer.GetFbFunElementId( 
                                tokenText,
                                header,
                                new List<ulong>{ l_parentId },
                                ref l_type,
                                ref l_isFb
                            );

                            // A member that resolves to an FB itself is discarded (set to 0) in
                            // this context lookup.
                            l_openElementId = l_isFb ? 0 : l_openElementId;
                        }
                        else
                        {
                            // An unresolved parent means nothing can be opened.
                            l_openElementId = 0;
                        }
                    }

                    // トークンのみでの [ズーム] 可能性検索
                    else
                    {
                        // Without a context the token alone is resolved, with the same flags as
                        // the tooltip lookup.
                        l_openElementId = m_analyzer.GetFbFunElementId( tokenText, true, true, ref l_type, ref l_isFBArray, true, true, true );
                    }

                    // ヘッダではなく、実体を参照した場合
                    if ( ( 0 != l_openElementId ) && ( !header ) )
                    {
                        // Outside header mode the element is swapped for its body. A missing body
                        // shows the not-defined message and stops.
                        l_openElementId = m_analyzer.GetBodyId(l_openElementId);
                        if( l_openElementId == 0 ){
                            System.Windows.Forms.MessageBox.Show(
                                Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_STL_ZOOM_OBJECT_IS_NOT_DEFINED), 
                                Singleton<ResourceAdapter>.Instance.GetGXW3Title(),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            return;
                        }
                    }

                    if (0 != l_openElementId) {
                        // FB and function elements from the MC parts library cannot be opened.
                        // Header mode shows the cannot-view-header message, and body mode shows
                        // not-defined.
                        if(IsMCPartsLibFbFunElement(l_openElementId)){
                            if(header){
                                System.Windows.Forms.MessageBox.Show(
                                    Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_STL_ZOOM_LIBRARY_CANT_VIEW_HEADER), 
                                    Singleton<ResourceAdapter>.Instance.GetGXW3Title(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                return;
                            }else{
                                System.Windows.Forms.MessageBox.Show(
                                    Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_STL_ZOOM_OBJECT_IS_NOT_DEFINED), 
                                    Singleton<ResourceAdapter>.Instance.GetGXW3Title(),
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Asterisk);
                                return;
                            }
                        }
                        // ツリー要素のエレメント取得
                        ulong l_treeNodeId = 0;
                        // Set only when opening a body whose type derives from FbPou, which marks
                        // that an instance path must be passed on.
                        bool l_isMonitor = false;

                        using (ElementFinder l_finder = new ElementFinder()) {
                            // A zero node means the element has no window in the tree.
                            l_treeNodeId = l_finder.FindTreeViewElementId(l_openElementId);

                            // 監視モード解除は呼出先のワークエリアではなく、
                            // Ｆｂインスタンスの場合のみ制御する。
                            if (!header &&
                                 l_finder.Provider.IsDerived(l_type, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbPou))
                            {
                                // 監視モード解除
                                l_isMonitor = true;
                            }
                        }

                        // Paths that resolved an element but found no node fall to the not-defined
                        // message in body mode. In header mode they fall through to the "no word
                        // selected" message at the end.
                        if (0 != l_treeNodeId) {

                            // ブロック内ラベルの判定はユーザ定義 FB かつモニタでのみ実施する。
                            if (l_isMonitor) 
                            {
                                    // ブロック内ラベル存在する場合はパスを登録する。

                                    // BlockTokenの情報登録
                                UpdateInstancePath( m_monitorCtrl.GetFbInstancePath() );

                                { 
                                    // The path joins context and token with a dot, so context
                                    // "Main.FB1" and token "Inner" give "Main.FB1.Inner".
                                    string instancePath = string.IsNullOrEmpty(l_context)
                                                                        ? l_tokenInfo
                                                                        : string.Join(".", new string[]{ l_context, l_tokenInfo });

                                    // FB arrays keep the path as built. Otherwise the analyzer's
                                    // instance path is put in front with no separator added, so a
                                    // prefix "P." gives "P.Main.FB1.Inner".
                                    instancePath = l_isFBArray
                                        ? instancePath
                                        : Analyzer.GetInstancePath() + instancePath;

                                    // The path is stored only for an FB array or when a prefix
                                    // exists, and it is keyed by the target tree node.
                                    if (l_isFBArray || !string.IsNullOrEmpty(Analyzer.GetInstancePath())) 
                                    {
                                        m_monitorCtrl.SetFbInstancePath(l_treeNodeId, instancePath, l_openElementId);
                                    }
                                }

                            }

                            // The window is opened after the instance path is stored, so the
                            // opened window can find the path under its node.
                            OpenOtherWindow(l_openElementId, overlap);

                            // Header mode ends here and never starts monitoring.
                            if (header) {
                                // ヘッダが表示なら処理を抜ける
                                return;
                            }

                            // 監視モードなら監視開始する。
                            if( OnMode( EditorMode.Monitoring ) ){
                                // Monitoring is started on the opened tree node only while this
                                // editor is in monitoring mode.
                                m_monitorCtrl.StartMonitorState(l_treeNodeId);
                            }

                            // 処理を抜ける
                            return;
                        }
                        else if (!header) {
                            // メッセージ表示
                            System.Windows.Forms.MessageBox.Show(
                                Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_STL_ZOOM_OBJECT_IS_NOT_DEFINED), 
                                Singleton<ResourceAdapter>.Instance.GetGXW3Title(),
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Asterisk);
                            // Body mode with no tree node ends with the not-defined message.
                            return;
                        }
                    }

                }
            }

            // メッセージ表示
            System.Windows.Forms.MessageBox.Show(
                Singleton<ResourceAdapter>.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.ST_STL_ZOOM_NO_SELECT_WORD), 
                Singleton<ResourceAdapter>.Instance.GetGXW3Title(),
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk);
        }
        #endregion
        #endregion
    }
}
