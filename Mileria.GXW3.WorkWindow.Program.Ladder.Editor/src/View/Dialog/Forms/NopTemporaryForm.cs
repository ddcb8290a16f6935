/*
 * A modal dialog that takes one label or device name in a multiline text box, checks it, and
 * passes it with the positions carried in its parameter object to the processor's SetNopTemporary
 * call. ShowCircuitDialog shows the form and returns its result. The OK button, or Return in the
 * text box, runs the undefined-label prompt, then IsEnabledLabel, then SetNopTemporary, and the
 * form closes only when the check passes. An LDApplicationException is stored in nopParam as
 * errorCode and isError and turns the result into Cancel. The form also serves as the
 * auto-complete callback: the constructor registers it when the platform adapter supplies an
 * element ID and controller, and the controller then calls QueryOption, QueryShow, QueryFilter,
 * QueryPosition and Decided against the live text box text. The element ID fetched in the
 * constructor is shared by the label check, the filter query and the FB/FUN test.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Command.Memento;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using static Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.GridModelCommon;
using Mileria.GXW3.Controller.Offline.AutoComplete.Managed;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// NOP Temporary ダイアログ
    /// </summary>
    internal class NopTemporaryForm : CircuitEditBase, IAutoCompleteCallback
    {
        /// <summary>
        /// 文命令ダイアログのパラメータ
        /// </summary>
        private NopTemporaryParam nopParam;

        /// <summary>
        /// ラベルチェック時のエラーコード
        /// </summary>
        private int labelCheckErrorCode;

        /// <summary>
        /// 文命令ダイアログのリソースマネージャ
        /// </summary>
        protected internal StringTable m_StatementNoteInDlgResouceManager = Singleton<ResourceControllerFactory>.Instance.Create();

        /// <summary>
        /// 自動補完機能IFへのポインタ
        /// </summary>
        private IAutoCompleteController m_autoCompleteIF;

        /// <summary>
        /// 要素ID
        /// </summary>
        private UInt64 m_elementID;

        /// <summary>
        /// 取得要素ID
        /// </summary>
        internal UInt64 ElementID { get { return m_elementID; } }

        #region DLL Import
        /// <summary>
        /// エディットのカーソル座標を取得する
        /// </summary>
        private const int EM_POSFROMCHAR = 0xD6;

        /// <summary>
        /// 1行入力の最大文字数（以上）
        /// </summary>
        private const int EstimatesNumber = 50000;

        /// <summary>
        /// ウィンドウの位置を変更します
        /// </summary>
        private const int WM_MOVE = 0x0003;

        /// <summary>
        /// 論理座標から変換された画面座標の取得
        /// </summary>
        /// <param name="hWnd">座標の取得対象コントロールのハンドル</param>
        /// <param name="point">座標</param>
        /// <returns>戻り値：変換結果 、引　数([in] 座標, [out] 変換された座標)</returns>
        [DllImport("User32.dll")]
        private static extern long ClientToScreen(IntPtr hWnd, ref Point point);

        /// <summary>
        /// フォーカスを指定するコントロールに変更または移動します。
        /// </summary>
        /// <param name="hWnd">フォーカスを指定するコントロールのハンドル</param>
        /// <param name="Msg">メッセージ</param>
        /// <param name="wParam">メッセージタイプに依存する追加情報</param>
        /// <param name="lParam">メッセージタイプに依存する追加情報</param>
        /// <returns>戻り値：       　メッセージタイプにのみ依存する処理成否の結果 、引　数([in]ウィンドウのハンドル   ,[in]受信先のウィンドウに送信されるメッセージ, [in]送信するメッセージに依存する追加情報)</returns>
        [DllImport("User32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);
        #endregion

        #region フィールド
        /// <summary>
        /// Set when Tab is pressed while the auto-complete list is visible; the Leave handler then
        /// pulls focus back to the text box once and clears it, and every new key press in the text
        /// box clears it as well.
        /// </summary>
        bool m_bTextBoxStatementNoteGetFocus = false;

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private IContainer components = null;

        private Button ButtonOK;
        private Button ButtonCancel;
        private NopTemporaryTextBox TextBoxStatementNote;
        #endregion

        #region 定数宣言
        /// <summary>
        /// Return操作を送信する
        /// </summary>
        private const string m_szENTER = "{ENTER}";

        /// <summary>
        /// LEFT操作を送信する
        /// </summary>
        private const string m_szLEFT = "{LEFT}";

        /// <summary>
        /// RIGHT操作を送信する
        /// </summary>
        private const string m_szRIGHT = "{RIGHT}";
        #endregion

        #region コンストラクタ／デストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">Nopダイアログのパラメータ</param>
        public NopTemporaryForm(NopTemporaryDialogParam param)
            : base(param)
        {
            // Controls must exist before InitializeSettingResource sets the captions.
            InitializeComponent();

            InitializeSettingResource();

            // Command data read by SetNopTemporary, and the object through which processor errors
            // are reported back.
            nopParam = param.commandParam;

            // Without a platform adapter the auto-complete controller stays null and the element
            // ID stays 0, so RegistAutoComplete below registers nothing.
            if (m_param.PlatformAdapter != null)
            {
                m_autoCompleteIF = m_param.PlatformAdapter.InitializeAutoCompleteIF();
                m_elementID = m_param.PlatformAdapter.GetElementID();
            }
            // Runs last because it needs the element ID and controller fetched just above.
            RegistAutoComplete();
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// リソース初期化
        /// </summary>
        private void InitializeSettingResource()
        {
            // The title comes from this form's own string table instance; the button captions come
            // from the base class resource controller and replace the designer text.
            this.Text = m_StatementNoteInDlgResouceManager.GetString(GXW3StringID.STRID_LADDER_INS_NOP);

            ButtonOK.Text = m_resourceController.GetString(GXW3StringID.STRID_GX_WORKS3_OK);
            ButtonCancel.Text = m_resourceController.GetString(GXW3StringID.STRID_GX_WORKS3_CANCEL);
        }

        /// <summary>
        /// 文をセットします。
        /// </summary>
        public void SetNopTemporary()
        {
            // The last entry of SourcePosList supplies AfterId, and the model gives the next
            // Nop_Temporary block ID after it; an empty list makes the index -1, which throws
            // here, outside the try block, so that case is not turned into an error code.
            int count = Convert.ToInt32(nopParam.SourcePosList.Count);
            Id AfterId = nopParam.SourcePosList[count - 1].Item1;
            Id NextId = nopParam.LadderViewModel.LadderModel.GetNextBlockId(AfterId, Model.GridModel.GridModelCommon.BlockType.Nop_Temporary);
            try{
                // The text box content is passed exactly as typed; when called from the OK
                // handler, IsEnabledLabel has already accepted it.
                m_param.Processor.SetNopTemporary(
                                nopParam.SourcePosList,
                                nopParam.Rectangle,
                                AfterId,
                                NextId,
                                nopParam.LdBodyId,
                                InDialogStatementNoteString,
                                nopParam.DataObject,
                                new MoveCursorOriginator(nopParam.SplitterControl)
                                );
            }
            catch (LDApplicationException le)
            {
                // The failure is recorded rather than rethrown: ButtonOK_Click reads isError right
                // after this call to pick Cancel instead of OK, and the caller can read errorCode
                // from the parameter object.
                nopParam.errorCode = le.Code;
                nopParam.isError = true;
                m_result.Result = DialogResult.Cancel;
            }

        }

        /// <summary>
        /// 文ダイアログ表示
        /// </summary>
        /// <returns>ダイアログの結果</returns>
        internal override CircuitDialogResult ShowCircuitDialog()
        {
            try
            {
                // Preset to Cancel so the result is defined before the form reports its own.
                m_result.Result = DialogResult.Cancel;

                // Blocks until a handler sets DialogResult, which closes the modal form.
                ShowDialog();

                m_result.Result = this.DialogResult;

                return m_result;
            }
            catch (LDApplicationException le)
            {
                // An LDApplicationException escaping the modal loop is recorded the same way as in
                // SetNopTemporary and reported as Cancel; other exception types propagate to the
                // caller.
                nopParam.errorCode = le.Code;
                nopParam.isError = true;
                m_result.Result = DialogResult.Cancel;
                return m_result;
            }
        }

        /// <summary>
        /// ラベルチェック
        /// </summary>
        /// <returns>許容されている文法であるかを返す</returns>
        private bool IsEnabledLabel()
        {
            bool enabledLabel = false;
            // 153 is the default failure code; only the out-of-range device case below replaces it
            // with 72, which ButtonOK_Click checks to choose the message.
            labelCheckErrorCode = 153;

            // The last period splits the text: for "fb.sub.x" the part before is "fb.sub" and the
            // member is "x".
            int period = InDialogStatementNoteString.LastIndexOfAny( new char[]{'.'} );
            if ( 0 <= period )
            {
                string variableBeforePeriod = InDialogStatementNoteString.Substring( 0, period );
                using ( IntellisenseAnalyzer analyzer = new IntellisenseAnalyzer() )
                {
                    if (analyzer != null)
                    {
                        // The analyzer is set to this dialog's element ID before any lookup; a
                        // lookup result of 0 means the part before the period did not resolve.
                        analyzer.Initialize(m_elementID);
                        ulong functionElementID = analyzer.GetFbFunElementId(variableBeforePeriod, true, true, true, true);
                        // At least one character must follow the period: for "fb." the period is
                        // at 2 and the length is 3, and 3 < 3 fails, so the text is rejected.
                        if (period + 1 < InDialogStatementNoteString.Length && functionElementID != 0)
                        {
                            string elementAfterPeriod = InDialogStatementNoteString.Substring(period + 1);
                            // Accepted only when the analyzer recognizes the part after the period
                            // as a member of the resolved element.
                            if (analyzer.IsPointerStructLabelMember(functionElementID, elementAfterPeriod))
                            {
                                enabledLabel = true;
                            }
                        }
                    }
                }
            }
            else
            {
                // Without a period the whole text is translated against the label database, and
                // only two outcomes are accepted: a defined label whose variable type is Label, or
                // a device with the Local symbol that lies in range.
                UserStringToVariableTranslator translator = new UserStringToVariableTranslator(m_param.PlatformAdapter.LabelDatabase);
                Variable newLabel = translator.Translate(InDialogStatementNoteString);
                if (newLabel is DefinedLabel)
                {
                    if (m_param.PlatformAdapter.GetVariableType(newLabel) == VariableType.Label)
                    {
                        enabledLabel = true;
                    }
                }
                else if (newLabel is AbstractDevice && DeviceSymbol.Local == (newLabel as AbstractDevice).Symbol)
                {
                    // デバイスの場合,レンジチェック
                    if (m_param.PlatformAdapter.IsDeviceInRange(InDialogStatementNoteString, false))
                    {
                        enabledLabel = true;
                    }
                    else
                    {
                        // A local device outside its range is the one rejection that gets code 72;
                        // every other rejection keeps 153.
                        labelCheckErrorCode = 72;
                    }
                }
            }

            return enabledLabel;
        }

        /// <summary>
        /// UnDefinedLabelダイアログを表示
        /// </summary>
        /// <returns>ダイアログのDialogResult</returns>
        private DialogResult ShowUnDefinedLabelDlg()
        {
            // OK is returned when no prompt is shown, so the caller treats that case as not
            // cancelled.
            DialogResult retDialogResult = DialogResult.OK;
            UserStringToVariableTranslator translator = new UserStringToVariableTranslator(m_param.PlatformAdapter.LabelDatabase);
            Variable newLabel = translator.Translate(InDialogStatementNoteString);
            // The prompt appears only for an undefined label, when the user option allows it and
            // the text passes the length check; it is asked for the BIT data type and told whether
            // the POU is an FB or FUN.
            if (newLabel is UndefinedLabel
                && m_param.PlatformAdapter.LadderOptionAccessor.ShowUndefinedLabelDialogOption
                && m_param.PlatformAdapter.CheckInputLabelDeviceLength(InDialogStatementNoteString))
            {
                // ダイアログの表示可否のユーザ設定オプションを参照して、ダイアログを表示しない設定の場合は、ダイアログ表示は行わない
                // また、ラベル及びデバイスの最大長チェックを行う
                retDialogResult = m_param.PlatformAdapter.ShowUnDefinedLabelDlgForNopTmp(m_param.PouID
                                                                                        , InDialogStatementNoteString
                                                                                        , Mileria.GXW3.Domain.Managed.Lang.DataType.BIT
                                                                                        , IsFbOrFun());
            }

            return retDialogResult;
        }

        /// <summary>
        ///  アクションダイアログからFBもしくはFUNかをチェックする。
        /// </summary>
        /// <returns>対象アクションダイアログがFBもしくはFUNであるなら、true。</returns>
        private bool IsFbOrFun()
        {
            // True when the element ID belongs to an FB or FUN POU; this decides which data bits
            // are requested for auto-complete and whether a global label before a period gets
            // context 0.
            return (m_param.PlatformAdapter.IsFbPou(m_elementID) || m_param.PlatformAdapter.IsFunPou(m_elementID));
        }

        #region ToolStripStatement_ButtonをClickする
        /// <summary>
        /// OKボタンをクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ButtonOK_Click(object sender, EventArgs e)
        {
            // ラベルチェック
            DialogResult showUnDefinedLabelDlgResult = ShowUnDefinedLabelDlg();
            // The undefined-label prompt runs first and its result is held for the failure branch;
            // the label check then examines the current text on its own.
            if ( IsEnabledLabel() )
            {
                // 要求メソッドの要求
                SetNopTemporary();
                // SetNopTemporary records processor errors in nopParam instead of throwing, so
                // this flag decides the result; setting DialogResult closes the modal form in both
                // cases.
                if (!nopParam.isError)
                {
                    DialogResult = DialogResult.OK;
                }
                else
                {
                    DialogResult = DialogResult.Cancel;
                }
            }
            else
            {
                // On any rejection DialogResult is left unset, so the dialog stays open for the
                // user to correct the text.
                if (72 == labelCheckErrorCode)
                {
                    // For an out-of-range local device the range error is shown and the handler
                    // stops.
                    LDEditorErrorMessage.ShowErrorMessage(new LDApplicationException(LDApplicationException.ErrorCode.Device_range_Error));
                    return;
                }
                else
                {
                    // If the user cancelled the undefined-label prompt, no further message is
                    // shown; otherwise, including when no prompt appeared, the undefined-name
                    // error is shown.
                    if (DialogResult.Cancel != showUnDefinedLabelDlgResult)
                    {
                        // 未定義ラベルの入力は収まってるかを確認する
                        LDEditorErrorMessage.ShowErrorMessage(new LDApplicationException(LDApplicationException.ErrorCode.INPUT_UNDEFINED_POINTER_NAME));
                    }
                }
            }
        }

        /// <summary>
        /// キャンセルボタンをクリック
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            // Also reached from Escape in the text box; the designer gives the Cancel button the
            // same result, so a click closes the form with Cancel.
            DialogResult = DialogResult.Cancel;
        }
        #endregion

        #region IAutoCompleteCallback メンバ

        /// <summary>
        /// テキストボックスから上下方向キーで入力中
        /// </summary>
        public string InDialogStatementNoteString
        {
            // Live text box content; every check and auto-complete query reads it fresh instead of
            // keeping a copy.
            get { return TextBoxStatementNote.Text; }
        }

        /// <summary>
        /// 自動補完リストにて候補を選択した際に操作対象に値をセットするコールバック
        /// </summary>
        /// <param name="ItemName">選択項目名</param>
        /// <param name="ItemComment">選択項目のコメント</param>
        /// <param name="ItemAtSign">選択項目に@記号をつける</param>
        /// <remarks>
        /// ItemAtSignは、デバイスメモリダイアログからの操作時のみ設定される
        /// </remarks>
        public void Decided(string ItemName, string ItemComment, bool ItemAtSign)
        {
            int SelectIndex = 0;
            string beforeItemName = "";
            // Only the text up to the caret is considered; anything after the caret is dropped
            // when the chosen item is written.
            beforeItemName = TextBoxStatementNote.Text.Substring(0, TextBoxStatementNote.SelectionStart);
            if (false == string.IsNullOrEmpty(beforeItemName))
            {
                // With a period, everything up to and including the last one is kept and the item
                // is appended: with the caret after "st.ab" in "st.abcd", choosing "member" gives
                // "st.member". Without a period, the whole text becomes the item.
                int Period = beforeItemName.LastIndexOfAny(new char[] { '.' });
                if (-1 != Period)
                {
                    //ピリオドより前を取り出しコンボの結果と結合して挿入
                    beforeItemName = beforeItemName.Substring(0, Period + 1);
                    TextBoxStatementNote.Text = beforeItemName + ItemName;
                }
                else
                {
                    TextBoxStatementNote.Text = ItemName;
                }
                // The caret goes to the end of the new text and focus returns to the text box so
                // typing can continue.
                SelectIndex = TextBoxStatementNote.Text.Length;
                TextBoxStatementNote.SelectionStart = SelectIndex;
                TextBoxStatementNote.Focus();
            }
            else
            {
                // When the text before the caret is empty (caret at 0 or an empty box), the item
                // simply replaces the text; only ItemName is written into the box.
                TextBoxStatementNote.Text = ItemName;
                SelectIndex = TextBoxStatementNote.Text.Length;
                TextBoxStatementNote.SelectionStart = SelectIndex;
                TextBoxStatementNote.Focus();
            }
        }
        /// <summary>
        /// 自動補完情報のために情報を詰めるコールバック
        /// </summary>
        /// <param name="Filter">
        /// 自動補完情報を絞り込む文字列が設定される
        /// </param>
        /// <param name="DataType">
        /// 接点もしくはコイルの入力にて 必要なはデータ種別が設定される
        /// </param>
        /// <param name="SubTypes">
        /// 詳細検索条件→未使用
        /// </param>
        /// <param name="Context">
        /// ユーザーコンテキスト。デバイスメモリダイアログを開いた際の対象プログラム名と
        /// 列名のペアのデータが設定される
        /// </param>
        /// <returns>
        /// 自動補完情報取得OK:true
        /// 自動補完情報取得NG:false
        /// </returns>
        /// <remarks>
        /// 本メソッドはイベント発行の際にコールバッグで呼び出される（アイドル時には呼び出されない）
        /// </remarks>
        /// 
        /// QueryFilter
        public bool QueryFilter(bool AllData, ref string Filter, ref int DataType, ref Dictionary<int, int> SubTypes, ref object Context)
        {
            bool returnValue = true;
            try
            {
                // Null or empty text becomes an empty filter, so the later LastIndexOfAny call
                // always has a string to work on.
                if (string.IsNullOrEmpty(InDialogStatementNoteString))
                {
                    Filter = "";
                }
                else
                {
                    Filter = InDialogStatementNoteString;
                }

                // The requested data bits start from a fixed base value; the 65536 bit is added
                // unless the POU is an FB or FUN, and bit 8 is added only in that case and when
                // the non-used-device option is on.
                DataType = 528384;
                if (!IsFbOrFun())
                {
                    DataType = DataType | 65536;
                    if (m_param.PlatformAdapter.CommentRefOptionAccessor.AutoCompleteNonUsedDevice)
                    {
                        DataType = DataType | 8;
                    }
                }

                //ドット(ピリオド）が入っているか判定する
                int Period = Filter.LastIndexOfAny(new char[] { '.' });
                // A period adds bit 2 and makes the part before the last period the context: its
                // element ID, found with the user's label auto-complete options, is handed back
                // through Context.
                if (0 <= Period)
                {

                    //ドットが入っているなら（構造体）
                    DataType = DataType | 2;
                    //ドットより前を取り出して
                    string beforePeriod = Filter.Substring(0, Period);
                    using (IntellisenseAnalyzer analyzer = new IntellisenseAnalyzer())
                    {
                        if (analyzer != null)
                        {
                            // After the lookup the filter is cut to the text after the period, so
                            // "st.me" filters on "me" and "st." on an empty string.
                            analyzer.Initialize(m_elementID);
                            bool sameProgram = false;
                            bool existComment = false;
                            bool existNonUseDevice = false;
                            m_param.PlatformAdapter.CommentRefOptionAccessor.GetLabelAutoCompleteOption(ref sameProgram, ref existComment, ref existNonUseDevice);
                            Context = analyzer.GetFbFunElementId(beforePeriod, true, sameProgram, existComment, existNonUseDevice);
                            // プログラムがFB又はFUNでかつグローバルラベルを指定している場合は0で返す
                            if (IsFbOrFun() && analyzer.IsGlobalLabel(Filter))
                            {
                                // In an FB or FUN POU, a filter that names a global label gets
                                // context 0 instead of the resolved ID.
                                Context = 0ul;
                            }

                            //チェック対象（右のFilter）はドットより後ろに絞り込む
                            Filter = Filter.Substring(Period + 1);
                        }
                        else
                        {
                            Context = 0ul;
                            returnValue = false;
                        }
                    }
                }
                else
                {
                    // Context is reset to a ulong 0 in every branch that resets it, matching the
                    // ulong element ID returned by the lookup.
                    Context = 0ul;
                }
            }
            catch
            {
                // Any exception makes the query report failure; Filter, DataType and Context may
                // already hold partly updated values.
                returnValue = false;
            }

            return returnValue;
        }

        /// <summary>
        /// 自動補完情報リストを表示するために必要な情報を詰めるコールバック
        /// </summary>
        /// <param name="Position">カレットの表示座標</param>
        /// <param name="RowHeight">入力欄の高さ</param>
        /// <returns>自動補完情報リストを表示するために必要な情報を詰める:true 失敗:false</returns>
        /// <remarks>
        /// カレットの表示座標はクライアント座標でテキストエリアの左下が原点
        /// 自動補完リストFormにはスクリーン座標を設定して返す
        /// </remarks>
        /// QueryPosition
        public bool QueryPosition(ref Point Position, ref int RowHeight)
        {
            bool returnValue = false;
            int cursorCoordinatesX = 0;
            int cursorCoordinatesY = 0;
            // The query succeeds only when the text box has a handle and the point converts to
            // screen coordinates; otherwise Position and RowHeight keep the values passed in.
            IntPtr editHandle = TextBoxStatementNote.Handle;
            if (IntPtr.Zero != editHandle)
            {
                Point cursorCoordinates = new Point(0, 0);
                cursorCoordinates = this.GetCursorCoordinates(this.TextBoxStatementNote);
                cursorCoordinatesX = cursorCoordinates.X;
                cursorCoordinatesY = cursorCoordinates.Y;

                // フォントの高さは入力欄の高さの3分の1の高さとし初期化
                int fontDefaultHeight = TextBoxStatementNote.Height / 3;
                // The row height is taken as a third of the text box height, so a 54-pixel box
                // gives 18, and the point sits that far plus 2 below the caret's x; with x at 48
                // the client point is (48, 20) before conversion.
                Point Texthwnd = new Point((int)cursorCoordinatesX, (int)cursorCoordinatesY + fontDefaultHeight + 2);//2=自動補完候補枠の太さ
                // 変換に失敗している場合は、エディタの左下を表示位置とする
                if (ClientToScreen(editHandle, ref Texthwnd) != 0x00L)
                {
                    // ClientToScreen returns nonzero on success, and only then are the converted
                    // point and row height reported.
                    Position = Texthwnd;
                    RowHeight = fontDefaultHeight;
                    returnValue = true;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// 自動補完情報リストを表示する状態であるかの判定Funcを呼び出しすコールバック
        /// </summary>
        /// <returns>自動補完情報リストを表示する状態である:true 表示しない:false</returns>
        /// QueryShow
        public bool QueryShow()
        {
            // Blank text never shows the list.
            if (string.IsNullOrEmpty(TextBoxStatementNote.Text))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 自動補完情報を参照を行うか判定Funcを呼び出しすコールバック
        /// </summary>
        /// <returns>自動補完情報参照機能有効:true 無効:false</returns>
        /// QueryOption
        public bool QueryOption()
        {
            // Follows the user's auto-complete setting from the comment reference options.
            return m_param.PlatformAdapter.CommentRefOptionAccessor.AutoCompleteSettingEnabled;
        }

        /// <summary>
        /// エディターのハンドルを取得
        /// </summary>
        /// <returns>エディターのハンドル</returns>
        /// <remarks>
        /// テーブルの提示は本関数を呼び出して取得したハンドルのコントロールの座標情報を基準に行われる
        /// </remarks>
        /// EditorHandle
        public IntPtr EditorHandle
        {
            get { return TextBoxStatementNote.Handle; }
        }

        /// <summary>
        /// AutoCompleteListIFからの呼び出し
        /// なにもしない
        /// </summary>
        /// <param name="dataType">情報取得に必要な情報（引き数）</param>
        /// <param name="dataTable">取得結果を格納するデータテーブル</param>
        public bool GetAutoCompleteList(int dataType, ref System.Data.DataTable dataTable)
        {
            // Reports success and leaves dataTable untouched.
            return true;
        }

        /// <summary>
        /// メソッド名：GetCursorCoordinates
        /// 機能概要：エディットのカーソル座標を取得する
        /// 引数　　：Editor＞＞＞エディット
        /// 戻り値　：カーソルの座標なし（戻り値＝1）、文字のカーソルの座標（戻り値＞0）
        /// </summary>
        /// <param name="Editor"></param>
        /// <returns></returns>
        public Point GetCursorCoordinates(TextBox Editor)
        {
            int x = 0;
            // With the caret at 0 there is no character before it, so x is 1.
            if (0 != Editor.SelectionStart)
            {
                IntPtr editHandle = Editor.Handle;
                if (IntPtr.Zero != editHandle)
                {
                    // EM_POSFROMCHAR is asked for the position of the character just before the
                    // caret. The result is reduced with % 0xFFFF, and a value over 50000 falls
                    // back to x = 1. Anything else, including zero or a negative result, goes on
                    // to the measuring step.
                    int wParam = (Editor.SelectionStart - 1);
                    x = SendMessage(editHandle, EM_POSFROMCHAR, wParam, 0);
                }

                //バグ対策：１行に大量に文字を入力すると、内部で正しい値を取得できない。
                //xには0以下の値が格納される。この場合、TextWidthで直接測定する
                //NOTE：安全を考慮し、１行に50000文字が存在したなら、TextWidthで直接測定することにする。
                //          マジックナンバーは避けるべきと通知はあったが、再実施に置けるリスクを考慮し、マルチラインの文字数の最大値（50000文字以上）を直接記載する
                x %= 0xFFFF;
                if (x > EstimatesNumber)
                {
                    x = 1;
                }
                else
                {
                    //TextWithメソッドで取得できた値はピクセル（Point)なので、文字に直す論理幅に直す
                    using (Graphics g = this.CreateGraphics())
                    {
                        // The width of that one character is measured and added, so x points past
                        // it: a character starting at 40 and measuring 8 gives 48. SelectionStart
                        // is at least 1 here, so the substring is never empty.
                        string newString = Editor.Text.Substring(0, Editor.SelectionStart);
                        newString = newString.Substring(newString.Length - 1);
                        int textWidth = (int)g.MeasureString(newString, Editor.Font).Width;
                        x = x + textWidth;
                    }
                }
            }
            else
            {
                //1文字も入力していないので、1を代入する
                x = 1;
            }

            // Only x is computed; y is always 0, and QueryPosition adds its own vertical offset.
            return new Point((int)x, 0);
        }
        #endregion

        #region 自動入力補完
        /// <summary>
        /// 自動補完リスト操作開始
        /// </summary>
        private void RegistAutoComplete()
        {
            // Registration needs both a nonzero element ID and the controller from the
            // constructor; without them no callbacks reach this form.
            if ( (0 != m_elementID) && (null != m_autoCompleteIF))
            {
                // 自動補完機能実行IFへの、コールバッククラスの登録
                m_autoCompleteIF.Register((IAutoCompleteCallback)this);

                //入力データの作成
                int DataType = 4096;
                //デバイスの設定（FBではない場合）
                DataType |= (IsFbOrFun()) ? 0 : 65536;
                // The first data request uses the base value 4096, with 65536 added outside FB and
                // FUN POUs, for this element ID.
                m_autoCompleteIF.CreateData(DataType, null, m_elementID);

                // 初回データ取得
                if (!IsFbOrFun())
                {
                    // Outside FB and FUN POUs, a second request with sub type 8 passes the element
                    // ID together with two device code sets that differ only in their last flag.
                    int SubType = 8;
                    DeviceCodeSet P2NWithZeroKitchingSuffixDeviceCodeSet = new DeviceCodeSet(DevicePCode.DevicePCode_P, DevicePCode.DevicePCode_NODevice, 0u, false);
                    DeviceCodeSet P2NWithoutZeroKitchingSuffixDeviceCodeSet = new DeviceCodeSet(DevicePCode.DevicePCode_P, DevicePCode.DevicePCode_NODevice, 0u, true);
                    var DeviceCodeSetList = new List<DeviceCodeSet> { P2NWithZeroKitchingSuffixDeviceCodeSet, P2NWithoutZeroKitchingSuffixDeviceCodeSet };
                    var ElementIDAndDeviceCodeSet = new Tuple<ulong, List<DeviceCodeSet>>(m_elementID, DeviceCodeSetList);
                    m_autoCompleteIF.CreateData(SubType, null, ElementIDAndDeviceCodeSet);
                }
            }
        }

        /// <summary>
        /// テキストボックスのLeaveイベント
        /// </summary>
        private void TextBoxStatementNote_Leave(object sender, EventArgs e)
        {
            //フォーカスを一度無くすと、ダイアログを移動した際に、コントロールキーで上下を押すとテキストボックスにフォーカスが戻る。
            if (m_bTextBoxStatementNoteGetFocus)
            {
                // Focus is pulled back only once after a Tab accept in the list; the flag is then
                // cleared so normal tabbing away works.
                TextBoxStatementNote.Focus();
                m_bTextBoxStatementNoteGetFocus = false;
            }
        }

        /// <summary>
        /// このコントロール上がアクティブの状態でなおかつキーが押下されたとき発生
        /// </summary>
        private void NopTemporary_KeyDown(object sender, KeyEventArgs e)
        {

            // Masking KeyData with KeyCode drops the modifier bits, so Return with Shift or Ctrl
            // also matches; suppressing it keeps the multiline box from inserting a line break.
            if ((e.KeyData & e.KeyCode) == Keys.Return)
            {
                e.SuppressKeyPress = true;
            }

        }

        /// <summary>
        /// キー操作時のイベント
        /// （キー押下時は、KeyDownの直前）
        /// </summary>
        private void TextBoxStatementNote_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // 自動補完リストが表示されているかどうか。
            bool AutoCompleteShowForm = false;
            if ( (null != m_param.PlatformAdapter) )
            {
                // Without a platform adapter the list is treated as hidden, so the keys below act
                // directly on the dialog.
                AutoCompleteShowForm = m_param.PlatformAdapter.IsVisible();
            }

            // Cleared on every key, so only a Tab accepted in the list leaves it set.
            m_bTextBoxStatementNoteGetFocus = false;

            // Escape and Return match only without modifiers, since KeyData is compared whole, and
            // they run the Cancel and OK handlers directly.
            if ((AutoCompleteShowForm == false) && (Keys.Escape == e.KeyData))
            {
                this.ButtonCancel_Click(sender, e);
            }

            if ((AutoCompleteShowForm == false) && (Keys.Return == e.KeyData))
            {
                this.ButtonOK_Click(sender, e);
            }
            // [↑キー]押下時、入力欄にフォーカスは出ない状態。エディタの入力カーソルを制御する
            if ((AutoCompleteShowForm == false) && (Keys.Up == e.KeyData))
            {
                // 自動補完リストが表示されていないなら"{LEFT}"を送信
                SendKeys.Send(m_szLEFT);
            }

            // While the list is hidden, Up and Down are replaced by Left and Right keystrokes that
            // move the caret; when the list is visible they are not handled here.
            if ((AutoCompleteShowForm == false) && (Keys.Down == e.KeyData))
            {
                // 自動補完リストが表示されていないなら"{RIGHT}"を送信
                SendKeys.Send(m_szRIGHT);
            }

            if (AutoCompleteShowForm && (Keys.Tab == e.KeyData))
            {
                // Tab while the list is visible sets the focus flag and sends Enter; if focus then
                // leaves the text box, the Leave handler brings it back.
                m_bTextBoxStatementNoteGetFocus = true;

                SendKeys.Send(m_szENTER);
            }

        }

        /// <summary>
        /// 挿入ダイアログが移動したタイミングでイベント
        /// </summary>
        private void NopTemporaryForm_Move(object sender, EventArgs e)
        {
            // クライアントのハンドル
            IntPtr samplehd = TextBoxStatementNote.Handle;

            // Each move of the dialog is forwarded to the text box as WM_MOVE with zero
            // parameters, so no position is carried in lParam.
            if (IntPtr.Zero != samplehd)
            {
                SendMessage(samplehd, WM_MOVE, 0, 0);          // 自動表示機能表示更新
            }
        }
        #endregion

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            this.ButtonOK = new Button();
            this.ButtonCancel = new Button();
            this.TextBoxStatementNote = new NopTemporaryTextBox();
            this.SuspendLayout();
            // 
            // ButtonOK
            // 
            this.ButtonOK.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ButtonOK.Location = new Point(401, 9);
            this.ButtonOK.Name = "ButtonOK";
            this.ButtonOK.Size = new Size(75, 23);
            this.ButtonOK.TabIndex = 2;
            this.ButtonOK.Text = "OK";
            this.ButtonOK.UseVisualStyleBackColor = true;
            this.ButtonOK.Click += new EventHandler(this.ButtonOK_Click);
            // 
            // ButtonCancel
            // 
            this.ButtonCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ButtonCancel.DialogResult = DialogResult.Cancel;
            this.ButtonCancel.Location = new Point(401, 38);
            this.ButtonCancel.Name = "ButtonCancel";
            this.ButtonCancel.Size = new Size(75, 23);
            this.ButtonCancel.TabIndex = 3;
            this.ButtonCancel.Text = "キャンセル";
            this.ButtonCancel.UseVisualStyleBackColor = true;
            this.ButtonCancel.Click += new EventHandler(this.ButtonCancel_Click);
            // 
            // TextBoxStatementNote
            // 
            this.TextBoxStatementNote.AllowDrop = true;
            this.TextBoxStatementNote.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.TextBoxStatementNote.Location = new Point(6, 7);
            this.TextBoxStatementNote.MaxLength = 256;
            this.TextBoxStatementNote.Multiline = true;
            this.TextBoxStatementNote.Name = "TextBoxStatementNote";
            this.TextBoxStatementNote.ScrollBars = ScrollBars.Horizontal;
            this.TextBoxStatementNote.Size = new Size(389, 54);
            this.TextBoxStatementNote.TabIndex = 0;
            this.TextBoxStatementNote.WordWrap = false;
            this.TextBoxStatementNote.PreviewKeyDown += new PreviewKeyDownEventHandler(this.TextBoxStatementNote_PreviewKeyDown);
            this.TextBoxStatementNote.KeyDown += new KeyEventHandler(this.NopTemporary_KeyDown);
            this.TextBoxStatementNote.Leave += new EventHandler(this.TextBoxStatementNote_Leave);
            // 
            // NopTemporaryForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(488, 86);
            this.Controls.Add(this.TextBoxStatementNote);
            this.Controls.Add(this.ButtonCancel);
            this.Controls.Add(this.ButtonOK);
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Name = "NopTemporaryForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Move += new EventHandler(this.NopTemporaryForm_Move);
            this.Text = "NopTemporaryForm";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
