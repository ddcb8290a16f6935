/*
 * Shows a dialog for entering the label and comment of a ladder pointer. The constructor builds
 * the controls, localizes the buttons, prepares the argument grid, places the form near the edited
 * cell and fixes its minimum size. The detail button shows or hides a used-device panel: the
 * expanded state is kept in m_commonControl, and UpdateDeviceControlSize rebuilds the layout with
 * one of two used-device controls, chosen by a hardware support flag. OK runs UpdateGridModel,
 * which checks lengths, runs the instruction checker and registers the pointer; the dialog closes
 * only when that returns Continue. Cancel records Cancel and closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.Resource.StringTable.Managed;
using System.Runtime.InteropServices;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// ポインタフォームクラス
    /// </summary>
    internal class PointerEditForm : CircuitEditBase
    {
        #region 変数
        /// <summary>ウィンドウメッセージ：アクティブ状態が変わる時</summary>
        private const int WM_NCACTIVATE = 0x0086;

        /// <summary>サイズ変更時の最小サイズ調整値</summary>
        private const int m_widthArgMargin = 8;

        /// <summary>フォーム高さ調整値</summary>
        private const int m_formHeightMargin = 40;

        /// <summary>フォームの幅</summary>
        private const int m_formWidth = 456;
        #endregion

        #region プロパティ
        /// <summary>
        /// ポインタ専用パラメータ プロパティ
        /// </summary>
        private FollowCellDialogParam PointerParam
        {
            get
            {
                // The as cast gives null when m_param holds any other type, and the constructor
                // dereferences this property in SetLocation.
                return this.m_param as FollowCellDialogParam;
            }
        }
        #endregion

        #region メンバ変数
        /// <summary>使用デバイスコントロール</summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControl m_useDeviceCtrl =
                new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControl();

        /// <summary>使用デバイスコントロールパターン１</summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControlPattern1 m_useDeviceCtrlPattern1 =
                new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControlPattern1();
        #endregion

        /// <summary>PI文の判定フラグ</summary>
        private string m_PiStatement = string.Empty;

        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">ポインタフォーム生成用パラメータ</param>
        internal PointerEditForm(FollowCellDialogParam param)
            : base(param)
        {
            // This must run first, because every later step uses the buttons, panels and argument
            // grid it creates.
            InitializeComponent();
            InitializeSettingResource();
            this.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_POINTERFORM_TITLE);
            // The grid is sized, the layout collapsed and the width fixed here, so SetLocation
            // works with the final collapsed size.
            InitializePointerEdit();
            SetLocation(PointerParam.LadderProgramRectangle, PointerParam.LadderCellRectangle);
            // The size is taken after the collapsed layout is applied, so the user cannot shrink
            // the form below it.
            this.MinimumSize = this.Size;
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 表示言語リソース初期化
        /// </summary>
        private void InitializeSettingResource()
        {
            // The detail button's text is set again by UpdateDeviceControlSize, which picks the
            // show or hide caption for the current state.
            detailButton.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_DETAIL_BUTTON);
            cancelButton.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_CANCEL_BUTTON);
            okButton.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_OK_BUTTON);
        }

        /// <summary>
        /// ウィンドウプロシージャ
        /// </summary>
        /// <param name="m">メッセージ設定領域</param>
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {
            // 非アクティブウィンドウの引数欄が操作できない問題
            if (m.Msg == WM_NCACTIVATE)
            {
                // Forwarding WM_NCACTIVATE with wParam 1 tells the grid to draw itself as active.
                // This happens whether the form is gaining or losing activation.
                IntPtr hwnd = this.argEditCtrl.Handle;

                // A zero handle means there is no window to send to, so the forward is skipped.
                if (hwnd != IntPtr.Zero)
                {
                    SendMessage(hwnd, WM_NCACTIVATE, 1, 0);
                }
            }

            // The base procedure still runs for every message, including the forwarded one, so the
            // form's own activation handling is unchanged.
            base.WndProc(ref m);
        }

        /// <summary>ポインタ編集画面フォームの初期化メソッド</summary>
        internal void InitializePointerEdit()
        {
            try
            {
                // 表示名称を設定
                SetCurrentCellInfo();

                // 引数編集コントロールを初期化
                this.argEditCtrl.InitializeArgEditControl(this.m_commonControl);

                // Each argument change in the grid calls ArgChgEventHandler, which rebuilds the
                // used-device list.
                this.argEditCtrl.ArgumentChg = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl.ArgumentSelChange(ArgChgEventHandler);
                // Error codes reported by the grid are wrapped in LDSystemException and shown
                // through ShowMessage instead of being thrown.
                this.argEditCtrl.ErrorRet = (LDSystemException.ErrorCode ErrorCode) =>
                {
                    ShowMessage(new LDSystemException(ErrorCode));
                };

                // ダイアログに表示するGridはデータタイプを表示しない
                this.argEditCtrl.DispDataType = false;

                // 引数編集コントロールのラベルを更新
                UpdateArgEdit(this.argEditCtrl, 1);

                // InstNameとDeviceLabelカラムのサイズを縮小させない為にAnchorプロパティにLeft追加
                // （最小化時にサイズに影響が出て横スクロールバーが表示されてしまう事を防止）
                argEditCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // The inner view is pinned the same way so that it does not stretch while the row
                // count and height are being set.
                argEditCtrl.argeditView.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // 最小化時のサイズをもとに戻して、Top,Bottom,Left,Rightに設定する。
                argEditCtrl.SetDefaultDispRows(argEditCtrl.ArgEditList.Count + 1);
                // The grid is shown with one row more than ArgEditList.Count, and the control then
                // takes on the inner view's height. Every later layout calculation depends on this
                // height.
                argEditCtrl.Height = argEditCtrl.argeditView.Height;
                // Construction always starts from the collapsed layout; OnLoad later applies the
                // stored expanded state.
                UpdateDeviceControlSize(true);
                // Full anchoring is restored only after sizing, so later form resizes stretch the
                // grid.
                argEditCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                argEditCtrl.argeditView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                // 初期値に対する使用デバイス情報を更新
                this.argEditCtrl.ArgumentChg(1);

                // ラベル駆動にフォーカスを設定
                this.argEditCtrl.SetForcus(1, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl.ViewCol.DeviceLabel);

                // フォーム幅を設定する。
                this.Width = m_formWidth;
                // The PI statement is read once here and passed to EntryCircuitPointer when the
                // pointer is placed.
                m_PiStatement = m_commonControl.GetPIStatement();
                // Enter now triggers okButton, so it goes through the same validation as a click.
                this.AcceptButton = this.okButton;
            }
            catch (System.Exception)
            {
                // Any exception from initialization reaches the constructor's caller unchanged, so
                // the form is not created.
                throw;
            }
        }

        /// <summary>
        /// ロード時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="eventArgs">イベントデータ</param>
        private void OnLoad(object sender, EventArgs eventArgs)
        {
            // 作成の通常ダイアログに表示する使用デバイスコントロールの高さを調整する
            UpdateDeviceControlSize(false);
            // The layout is first expanded, which adds the used-device control and its height. It
            // is collapsed again only when the stored setting is not expanded, so the form opens
            // in the saved state.
            if (!m_commonControl.GetPointerEditDialogExpanded())
            {
                UpdateDeviceControlSize(true);
            }
        }

        /// <summary>
        /// ArgEditダイアログの引数変更时のイベントハンドラ
        /// </summary>
        /// <param name="argNumber">引数の項番</param>
        private void ArgChgEventHandler(int argNumber)
        {
            try
            {
                // 使用デバイスのデバイス名取得
                // 使用デバイスのラベル名、ラベルコメント、型、配列から、使用デバイスリストを作成
                IHWInfoProvider prv;
                // A new ServiceProvider is created on every call to resolve the hardware info
                // provider. UpdateDeviceControlSize resolves it the same way.
                ServiceProvider p = new ServiceProvider();
                p.ProvideService<IHWInfoProvider>(out prv);
                // ラダー回路TC名デバイスコメント対応フラグ
                int supportFlag = prv.GetSupportInfo(
                    (ulong)HWAttribute.File.Plc,
                    (ulong)HWAttribute.Plc.LadderTCLabelComment);

                // Both used-device variants get the same two headers, comment first and label name
                // second, plus a data type header.
                string[] header = new string[]{
                        this.m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_COMMENT_COLUMNHEADER)
                        , this.m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_LABELNAME_COLUMNHEADER)
                };
                // A support flag of exactly 1 selects UseDeviceControlPattern1; any other value
                // uses UseDeviceControl. UpdateDeviceControlSize chooses the same way, so the
                // control that is refreshed is the one shown.
                if (1 == supportFlag)
                {
                    this.m_useDeviceCtrlPattern1.UseDeviceTable = header;
                    this.m_useDeviceCtrlPattern1.DataType = this.m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_DATATYPE_COLUMNHEADER);
                    this.m_useDeviceCtrlPattern1.UpdateUseDevices();
                }
                else
                {
                    this.m_useDeviceCtrl.UseDeviceTable = header;
                    this.m_useDeviceCtrl.DataType = this.m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_DATATYPE_COLUMNHEADER);
                    this.m_useDeviceCtrl.UpdateUseDevices();
                }
            }
            catch (System.Exception exc)
            {
                // Errors are shown to the user rather than rethrown, because this runs as a grid
                // callback.
                ShowMessage(exc);
            }
        }

        /// <summary>詳細にボタンが押された時のイベントハンドラ</summary>
        /// <param name="sender">イベントの送信者</param>
        /// <param name="e">イベントの引数</param>
        private void OnButtonClicked(object sender, EventArgs e)
        {
            try
            {
                // All three buttons share this handler and are told apart by comparing the
                // sender's Name.
                if (this.detailButton.Name == (((Button)sender).Name))
                {
                    // 展開または縮小の設定を取得、変更して展開または縮小の表示状態を変更する
                    m_commonControl.SetPointerEditDialogExpanded(!this.m_commonControl.GetPointerEditDialogExpanded());
                    // The state is toggled first, and its inverse is then passed as reduction. For
                    // example, a stored false becomes true, so UpdateDeviceControlSize(false)
                    // expands the panel.
                    UpdateDeviceControlSize(!this.m_commonControl.GetPointerEditDialogExpanded());
                }
                else if (this.cancelButton.Name == (((Button)sender).Name))
                {
                    // The result is stored before Close so that the caller can read it after the
                    // dialog ends.
                    this.m_result.Result = System.Windows.Forms.DialogResult.Cancel;
                    this.Close();
                }
                else if (this.okButton.Name == (((Button)sender).Name))
                {
                    // Grid に入力されたのデータを取得
                    ParserResult res = UpdateGridModel();

                    // 問題がある場合は、ダイアログを閉じない
                    if (ParserResult.Continue != res)
                    {
                        // Returning here leaves the dialog open, with m_result unchanged and focus
                        // moved to the offending cell.
                        return;
                    }

                    this.m_result.Result = System.Windows.Forms.DialogResult.OK;
                    this.Close();
                }
            }
            catch (System.Exception exc)
            {
                // Failures from layout changes or validation are shown as messages, and the dialog
                // stays open.
                ShowMessage(exc);
            }
        }

        /// <summary>Gridの情報をGridModelに更新する</summary>
        /// <returns>エラーが生じた場合はContinue以外を返す</returns>
        private ParserResult UpdateGridModel()
        {
            // This initial value is always overwritten by the first length check.
            ParserResult result = ParserResult.NormalRet;
            string[] argNames = new string[] { };
            string[] comments = new string[] { };

            // Both arrays are replaced through ref with the label and comment columns of the grid.
            this.argEditCtrl.GetArgumentData(ref argNames, ref comments);

            // ポインタ
            CommandParam param = new CommandParam(m_param.PlatformAdapter, m_param.ViewModel, m_param.PouID, m_param.BlockID, m_param.CellPos, string.Empty, ViewCommon.CircuitSymbol.NONE, string.Empty);
            // One checker serves both length checks and the full instruction check that follows.
            NewCircuitChecker checker = new NewCircuitChecker(param);
            // CheckCommandLength reports the index of the failing entry through row.
            int row = 0;
            // Labels are checked before comments, so only the first kind of error found is
            // reported.
            result = CheckCommandLength(checker, CheckerBase.TypeCheck.DeviceLabel, argNames, ref row);
            if (ParserResult.Continue != result)
            {
                // row + 1 turns the index into the grid's row numbering, which starts at 1, as in
                // the focus call during initialization.
                this.argEditCtrl.SetForcus(row + 1, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl.ViewCol.DeviceLabel);
                return result;
            }

            // The same row variable is reused; only the value set by this call is used for focus.
            result = CheckCommandLength(checker, CheckerBase.TypeCheck.Comment, comments, ref row);
            if (ParserResult.Continue != result)
            {
                this.argEditCtrl.SetForcus(row + 1, Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl.ViewCol.Comment);
                return result;
            }


            // 命令文字列を構築して実行
            string cmd = (this.m_instructionName + " " + argNames[0]);
            // Only the first label is used: the checker gets the instruction name, a space, and
            // argNames[0].
            checker.m_command.EditData = cmd;
            // Success here is CreatePointerElement, not Continue.
            result = checker.Check();
            // Any other result is reported from the checker's error code and returned unchanged to
            // the OK handler.
            if (ParserResult.CreatePointerElement != result)
            {
                // エラーチェックに失敗した場合は、ここで処理終了する
                this.CheckErrorInstruction(checker.m_ESBErrorCode, false);
                return result;
            }

            // The comment typed for the first label is recorded before the optional
            // undefined-label dialog, so that dialog can use it.
            this.m_commonControl.SetUndefineLabelComment(argNames[0], comments[0]);

            // The undefined-label dialog appears only when the ladder option enables it.
            if (this.m_param.PlatformAdapter.LadderOptionAccessor.ShowUndefinedLabelDialogOption)
            {
                // '予約語+ラベル'のコメント等は未定義ラベルには含まれてはいけない
                ShowUndefineLabelDialog(param.Instruction, param.Argument, param.varType);
            }
            // The undefined-label list is cleared after use, so entries do not carry over to a
            // later edit.
            this.m_commonControl.ClearUndefineLabelList();

            // ポインタ設置
            Tuple<string, string> argValue = new Tuple<string, string>(checker.m_command.Argument[0], comments[0]);

            // The pointer is placed using the checker's parsed Argument[0], not the raw grid text,
            // paired with the first comment and the stored PI statement.
            EntryCircuitPointer(argValue, m_PiStatement, false);
            // Continue is what the OK handler needs in order to set OK and close.
            return ParserResult.Continue;
        }

        /// <summary>
        /// 使用デバイスコントロールのサイズを調整するメソッド。
        /// </summary>
        /// <param name="reduction">サイズ縮小か否か。True:縮小、False:拡大。</param>
        private void UpdateDeviceControlSize(bool reduction)
        {
            // The provider is resolved here so that the support flag chooses the same used-device
            // control that ArgChgEventHandler fills.
            IHWInfoProvider prv;
            ServiceProvider p = new ServiceProvider();
            p.ProvideService<IHWInfoProvider>(out prv);
            // ラダー回路TC名デバイスコメント対応フラグ
            int supportFlag = prv.GetSupportInfo(
                (ulong)HWAttribute.File.Plc,
                (ulong)HWAttribute.Plc.LadderTCLabelComment);

            //////////////////////////////////////
            // Anchorプロパティ設定値退避
            //////////////////////////////////////
            using (Control argEditControlTemp = new Control())
            {
                // These temporary controls only hold Anchor values and are disposed when the using
                // blocks end.
                using (Control panelDeviceTemp = new Control())
                {
                    using (Control panelBtnTemp = new Control())
                    {
                        // The current anchors are saved before being forced to Top|Left, and they
                        // are put back at the end.
                        argEditControlTemp.Anchor = this.argEditCtrl.Anchor;
                        panelDeviceTemp.Anchor = this.panelDevice.Anchor;
                        panelBtnTemp.Anchor = this.BtnGroupPanel.Anchor;

                        //////////////////////////////////////
                        // Anchorプロパティの変更
                        //////////////////////////////////////
                        // 通常ダイアログと使用デバイス表示ダイアログのそれぞれのサイズを変更した場合に、同期がとれないため
                        // AnchorプロパティにLeftを加える
                        // Top,Bottom,Left,Rightの場合、コントール内でサイズ変更が発生するとサイズが元に戻らない。
                        this.argEditCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                        // With only Top|Left anchoring, moving panels and changing the form height
                        // below does not stretch or move the anchored controls.
                        this.panelDevice.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                        this.BtnGroupPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                        //////////////////////////////////////
                        // サイズの変更
                        //////////////////////////////////////
                        if (1 == supportFlag)
                        {
                            // The collapse path removes the used-device control and hides the
                            // panel; the expand path adds the control and shows it.
                            if (reduction)
                            {
                                // 縮小の場合、使用デバイス情報表示分の高さを縮小する。
                                this.panelDevice.Controls.Remove(this.m_useDeviceCtrlPattern1);
                                // The panel is placed just below the grid even when hidden,
                                // because the Resize handler uses its Y position as a limit.
                                this.panelDevice.Location = new Point(this.panelDevice.Location.X, this.argEditCtrl.Size.Height);
                                
                                this.panelDevice.Visible = false;

                                // The buttons move directly under the grid, leaving no room for
                                // device information.
                                this.BtnGroupPanel.Location = new Point(this.BtnGroupPanel.Location.X, (this.argEditCtrl.Location.Y + this.argEditCtrl.Height));

                                // The height is the grid height plus the button panel plus 40. For
                                // example, a 47 grid and a 32 button panel give 119.
                                this.Height = this.argEditCtrl.Height + this.BtnGroupPanel.Height + m_formHeightMargin;

                                // ボタンのテキストを切り替える　使用デバイス表示>>
                                this.detailButton.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_USEDEVICEDISPAREATOGGLEBUTTON_MSG);
                            }
                            else
                            {
                                // The used-device control is taken out of the tab order, so Tab
                                // moves between the grid and the buttons.
                                m_useDeviceCtrlPattern1.TabStop = false;
                                this.panelDevice.Controls.Add(this.m_useDeviceCtrlPattern1);
                                this.panelDevice.Location = new Point(this.panelDevice.Location.X, this.argEditCtrl.Size.Height);

                                this.panelDevice.Visible = true;

                                // In the expanded layout the buttons sit below the used-device
                                // control, whose own height sets the gap.
                                this.BtnGroupPanel.Location = new Point(this.BtnGroupPanel.Location.X, (this.panelDevice.Location.Y + this.m_useDeviceCtrlPattern1.Size.Height));

                                // The used-device control's height is added to the collapsed
                                // formula, for example 47 + 100 + 32 + 40 = 219 for a 100 control.
                                this.Height = this.argEditCtrl.Height + this.m_useDeviceCtrlPattern1.Height + this.BtnGroupPanel.Height + m_formHeightMargin;

                                // ボタンのテキストを切り替える　編集画面>>
                                this.detailButton.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_EDITAREATOGGLEBUTTON_MSG);
                            }
                        }
                        else
                        {
                            // This branch repeats the layout above for UseDeviceControl, the
                            // variant used when the support flag is not 1.
                            if (reduction)
                            {
                                // 縮小の場合、使用デバイス情報表示分の高さを縮小する。
                                this.panelDevice.Controls.Remove(this.m_useDeviceCtrl);
                                this.panelDevice.Location = new Point(this.panelDevice.Location.X, this.argEditCtrl.Size.Height);
                                
                                this.panelDevice.Visible = false;

                                this.BtnGroupPanel.Location = new Point(this.BtnGroupPanel.Location.X, (this.argEditCtrl.Location.Y + this.argEditCtrl.Height));

                                this.Height = this.argEditCtrl.Height + this.BtnGroupPanel.Height + m_formHeightMargin;

                                // ボタンのテキストを切り替える　使用デバイス表示>>
                                this.detailButton.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_USEDEVICEDISPAREATOGGLEBUTTON_MSG);
                            }
                            else
                            {
                                m_useDeviceCtrl.TabStop = false;
                                this.panelDevice.Controls.Add(this.m_useDeviceCtrl);
                                this.panelDevice.Location = new Point(this.panelDevice.Location.X, this.argEditCtrl.Size.Height);

                                this.panelDevice.Visible = true;

                                this.BtnGroupPanel.Location = new Point(this.BtnGroupPanel.Location.X, (this.panelDevice.Location.Y + this.m_useDeviceCtrl.Size.Height));

                                this.Height = this.argEditCtrl.Height + this.m_useDeviceCtrl.Height + this.BtnGroupPanel.Height + m_formHeightMargin;

                                // ボタンのテキストを切り替える　編集画面>>
                                this.detailButton.Text = m_resourceController.GetString(GXW3StringID.WORKWINDOW_PROGRAM_LADDER_EDITOR_VIEW_DIALOG_FOLLOWCELLFORM_EDITAREATOGGLEBUTTON_MSG);
                            }
                        }

                        //////////////////////////////////////
                        // Anchorプロパティ設定値の再設定
                        //////////////////////////////////////
                        this.argEditCtrl.Anchor = argEditControlTemp.Anchor;
                        // The saved anchors are restored, so later form resizes again stretch the
                        // controls as designed.
                        this.panelDevice.Anchor = panelDeviceTemp.Anchor;
                        this.BtnGroupPanel.Anchor = panelBtnTemp.Anchor; 

                    }
                }
            }
        }

        /// <summary>
        /// フォーム移動時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント付加引数</param>
        private void PointerForm_Move(object sender, EventArgs e)
        {
            // The move is not forwarded while the grid is unset.
            if (null != this.argEditCtrl)
            {
                // This keeps the grid's intellisense popup positioned with the moved form.
                this.argEditCtrl.IntellisenseFollowParent();
            }
        }


        /// <summary>
        /// フォームリサイズ時のイベントハンドラ
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベント付加引数</param>
        private void PointerForm_Resize(object sender, EventArgs e)
        {
            // The grid gets the form width minus 8 and the device panel's top as the space it may
            // use while resizing.
            argEditCtrl.UIResizing(this.Width - m_widthArgMargin, this.panelDevice.Location.Y);
        }
        #endregion

        #region 変数
        /// <summary>WindowsAPIのSendMessage</summary>
        /// <param name="hWnd">送信先のウィンドウのハンドル</param>
        /// <param name="Msg">送信メッセージ</param>
        /// <param name="wParam">メッセージ固有の値</param>
        /// <param name="lParam">メッセージ固有の値</param>
        /// <returns>処理結果 値はメッセージによって異なる</returns>
        [DllImport("User32.dll")]
        private static extern int SendMessage(
            IntPtr hWnd,
            int Msg,
            int wParam,
            int lParam);
        #endregion

        #region デザイナ生成コード
        /// <summary>必要なデザイナ変数</summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Panel BtnGroupPanel;
        private System.Windows.Forms.Button detailButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        /// <summary>
        /// This grid holds the pointer's label and comment rows; WndProc, validation and layout all
        /// work on it.
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl argEditCtrl;
        private System.Windows.Forms.Panel panelDevice;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only during explicit disposal and only when it
            // exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッド
        /// </summary>
        private void InitializeComponent()
        {
            this.argEditCtrl = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl();
            this.BtnGroupPanel = new System.Windows.Forms.Panel();
            this.detailButton = new System.Windows.Forms.Button();
            this.cancelButton = new System.Windows.Forms.Button();
            this.okButton = new System.Windows.Forms.Button();
            this.panelDevice = new System.Windows.Forms.Panel();
            this.Load += new System.EventHandler(this.OnLoad);
            this.BtnGroupPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // BtnGroupPanel
            // 
            this.BtnGroupPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.BtnGroupPanel.Controls.Add(this.detailButton);
            this.BtnGroupPanel.Controls.Add(this.cancelButton);
            this.BtnGroupPanel.Controls.Add(this.okButton);
            this.BtnGroupPanel.Location = new System.Drawing.Point(3, 53);
            this.BtnGroupPanel.Name = "BtnGroupPanel";
            this.BtnGroupPanel.Size = new System.Drawing.Size(464, 32);
            this.BtnGroupPanel.TabIndex = 9;
            // 
            // detailButton
            // 
            this.detailButton.Location = new System.Drawing.Point(3, 4);
            this.detailButton.Name = "detailButton";
            this.detailButton.Size = new System.Drawing.Size(79, 24);
            this.detailButton.TabIndex = 5;
            this.detailButton.Text = "";
            this.detailButton.UseVisualStyleBackColor = true;
            this.detailButton.Click += new System.EventHandler(this.OnButtonClicked);
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(387, 3);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(72, 25);
            this.cancelButton.TabIndex = 7;
            this.cancelButton.Text = "";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.OnButtonClicked);
            // 
            // okButton
            // 
            this.okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.okButton.Location = new System.Drawing.Point(309, 3);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 6;
            this.okButton.Text = "";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.OnButtonClicked);
            // 
            // panelDevice
            // 
            this.panelDevice.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.panelDevice.AutoSize = true;
            this.panelDevice.Location = new System.Drawing.Point(3, 43);
            this.panelDevice.Name = "panelDevice";
            this.panelDevice.Size = new System.Drawing.Size(439, 1);
            this.panelDevice.TabIndex = 11;
            // 
            // argEditCtrl
            // 
            this.argEditCtrl.AutoSize = true;
            this.argEditCtrl.Location = new System.Drawing.Point(3, 3);
            this.argEditCtrl.Name = "argEditCtrl";
            this.argEditCtrl.Size = new System.Drawing.Size(491, 47);
            this.argEditCtrl.TabIndex = 10;
            // 
            // PointerEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.ClientSize = new System.Drawing.Size(489, 78);
            this.Controls.Add(this.argEditCtrl);
            this.Controls.Add(this.BtnGroupPanel);
            this.Controls.Add(this.panelDevice);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PointerEditForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.Text = "PointerForm";
            this.Move += new System.EventHandler(this.PointerForm_Move);
            this.Resize += new System.EventHandler(this.PointerForm_Resize);
            this.BtnGroupPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
