/*
 * Shows a dialog for editing the arguments of the ladder instruction at the current cell and
 * writing the result back to the circuit. The constructor builds the controls, loads the
 * instruction data and picks the instruction entry whose operand count matches the entered
 * arguments. It then sizes the form around the argument grid and places it near the cell. The
 * detail button toggles an expanded flag kept in m_commonControl, and UpdateDeviceControlSize adds
 * or removes the description and used-device panels to match it. On OK, UpdateGridModel checks
 * label and comment lengths, parses "instruction arg1 arg2 …" with NewCircuitChecker and enters
 * the circuit element; the dialog closes only if that returns ParserResult.Continue.
 */
#region using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Checker.Command;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Common.Param;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;

#endregion

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms
{
    /// <summary>
    /// 引数編集ダイアログクラス
    /// </summary>
    internal class ArgEditForm : CircuitEditBase
    {
        #region 定数

        /// <summary>
        /// 引数編集欄に表示するデフォルト行数
        /// </summary>
        private const int m_argDispRow = 5;

        /// <summary>
        /// ダイアログ横幅のマージン（テキストボックスの編集欄を表示する領域の大きさの余裕）
        /// </summary>
        private const int m_widthMargin = 30;

        /// <summary>
        /// 説明欄の横幅のマージン
        /// </summary>
        private const int m_widthDescMargin = 8;

        /// <summary>
        /// ダイアログ高さのマージン
        /// </summary>
        private const int m_formHeightMargin = 40;

        /// <summary>
        /// ダイアログの横幅
        /// </summary>
        private const int m_formWidth = 500;

        /// <summary>
        /// WM_NCACTIVATEメッセージ
        /// </summary>
        private const int WM_NCACTIVATE = 0x0086;

        #endregion

        #region privateメンバ変数

        /// <summary>
        /// 引数編集欄 コンポーネント情報
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl argEditCtrl;

        /// <summary>
        /// 説明欄 コンポーネント情報
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.DescriptionControl m_descriptionCtrl = new DescriptionControl();

        /// <summary>
        /// 使用デバイス欄 コンポーネント情報
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControl m_useDeviceCtrl = new UseDeviceControl();

        /// <summary>
        /// 使用デバイス欄 コンポーネント情報
        /// </summary>
        private Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.UseDeviceControlPattern1 m_useDeviceCtrlPatternOne = new UseDeviceControlPattern1();

        /// <summary>
        /// 説明欄表示状態
        /// true:表示 false:非表示
        /// </summary>
        private bool m_reduction = true;
        #endregion

        #region privateプロパティ

        /// <summary>
        /// Reads the base m_param through an `as` cast, so it yields null instead of throwing when
        /// the stored parameter is not a FollowCellDialogParam.
        /// </summary>
        internal FollowCellDialogParam ArgParam
        {
            get
            {
                return m_param as FollowCellDialogParam;
            }
        }

        #endregion

        #region 生成と破棄

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="param">ダイアログパラメータ</param>
        internal ArgEditForm(FollowCellDialogParam param)
            : base(param)
        {
            //初期化処理
            InitializeComponent();

            //表示名称の設定
            InitializeSettingResource();

            //引数部の初期化処理
            InitializeArg();

            // Runs after InitializeArg, so the width of m_formWidth and any height set by the
            // layout pass are already in place when the size is captured as the minimum.
            SetLocation(ArgParam.LadderProgramRectangle, ArgParam.LadderCellRectangle);
            this.MinimumSize = Size;
        }


        /// <summary>
        /// 表示名称の初期化。
        /// リソースコントローラーから取得した文言を表示コンポーネントにセットする。
        /// </summary>
        private void InitializeSettingResource()
        {
            // Only fixed captions are set here; the window title set on the next lines is replaced
            // in InitializeArg by a template with the instruction name filled in.
            this.helpButton.Text = m_resourceController.GetString(GXW3StringID._2000054);
            this.detailButton.Text = m_resourceController.GetString(GXW3StringID._2000055);
            this.cancelButton.Text = m_resourceController.GetString(GXW3StringID._2000056);
            this.okButton.Text = m_resourceController.GetString(GXW3StringID._2000057);
            this.Text = m_resourceController.GetString(GXW3StringID._2000058);
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// 引数編集部初期化処理
        /// </summary>
        internal void InitializeArg()
        {
            // SetCurrentCellInfo and LoadInstructionData run before anything reads
            // m_argumentNumber, m_instructionName or m_dyArgumentData. ArgumentChg and ErrorRet
            // are attached before ArgumentNumber is assigned, so any callback that assignment
            // raises already reaches this form.
            try
            {
                //カレントセルの位置を取得する
                SetCurrentCellInfo();

                //命令情報の取得
                m_commonControl.LoadInstructionData(ref m_hsInstructionList);

                //引数編集部 初期化
                argEditCtrl.InitializeArgEditControl(m_commonControl);

                //引数編集欄 引数選択変更イベントハンドラ-登録
                argEditCtrl.ArgumentChg = ArgChgEventHandler;

                //引数編集欄エラーイベントハンドラー登録
                argEditCtrl.ErrorRet = (errorCode) =>
                {
                    // Error codes from the argument control are wrapped and shown on the spot, not
                    // thrown back into the control.
                    ShowMessage(new LDSystemException(errorCode));
                };

                //引数表示
                argEditCtrl.ArgumentNumber = m_argumentNumber;

                //説明欄イベントハンドラー登録
                m_descriptionCtrl.DescriptChg = DescriptChgEventHandler;

                //入力した命令に一致したデータを使用
                UpdateDescription(m_descriptionCtrl, 0, m_instructionName);

                //説明欄エラーイベントハンドラー登録
                m_descriptionCtrl.ErrorRet = (errorCode) =>
                {
                    ShowMessage(new LDSystemException(errorCode));
                };

                // An instruction name with no entries in the loaded data aborts initialization;
                // the exception leaves through the catch below to the caller.
                IEnumerable<InstructionDataList> instructionList = m_commonControl.GetInstructionToList(m_instructionName);
                if (instructionList.Count() == 0)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.INVALID_INSTRUCTION_OR_DEVICE_NAME);
                }

                // Only the first entry whose Operand equals the number of entered arguments is
                // used. For example, with entries of 2 and 3 operands and 3 arguments entered, the
                // 3-operand entry is chosen. Calling DescriptChg directly runs
                // DescriptChgEventHandler, which builds the argument grid and lays out the form
                // for that entry. If no entry matches, that layout pass does not happen here.
                foreach (InstructionDataList data in instructionList
                    .Where(val => m_dyArgumentData.Count() == val.Operand))
                {
                    // Exceptions raised inside DescriptChgEventHandler are caught and shown there,
                    // so they do not reach the catch blocks of this method.
                    m_descriptionCtrl.DescriptChg(data.InstructionID);
                    break;
                }

                string strTitle = m_resourceController.GetString(GXW3StringID._2000122);
                // Every "@" in the title template is replaced by the instruction name.
                this.Text = strTitle.Replace("@", m_instructionName);

                // Starts editing in the device/label column of the current argument row.
                argEditCtrl.SetForcus(m_argumentNumber, ArgEditControl.ViewCol.DeviceLabel);

                // 横幅
                this.Width = m_formWidth;

            }
            //本メソッドの呼び出し元でメッセージを表示する
            catch (LDApplicationException ex)
            {
                // `throw ex` restarts the stack trace at this line, while the bare `throw` below
                // keeps the original one; both pass the exception on to the caller.
                throw ex;
            }
            catch
            {
                throw;
            }

        }

        #endregion

        #region privateメソッド
        /// <summary>
        /// Onloadイベントハンドラ
        /// </summary>
        private void OnLoad(object sender, EventArgs eventArgs)
        {
            //前回の状態に戻す
            UpdateDeviceControlSize(false);

            // The form is first expanded to rebuild the full layout with both panels attached,
            // then collapsed again if the stored flag says the dialog was not expanded.
            if (!m_commonControl.GetArgumentEditDialogExpanded())
            {
                //論理パネルが縮小していた場合、再度縮小する
                UpdateDeviceControlSize(true);
            }
        }

        /// <summary>
        /// 説明欄変更イベント
        /// </summary>
        /// <param name="instructID">Instruction.ID</param>
        private void DescriptChgEventHandler(int instructID)
        {
            // Rebuilds the argument grid for the chosen instruction ID and then lays out the form
            // again.
            try
            {
                UpdateArgEdit(argEditCtrl, instructID);

                //サイズ制御
                argEditCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // While the grid grows or shrinks, only the top and left edges are anchored, so
                // changing its height does not stretch it against the form.
                argEditCtrl.argeditView.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                // Requests one display row more than there are argument entries, for example 4
                // rows for 3 arguments, and the control's height then follows the view.
                argEditCtrl.SetDefaultDispRows(argEditCtrl.ArgEditList.Count + 1);
                argEditCtrl.Height = argEditCtrl.argeditView.Height;


                //使用デバイスの位置と大きさ再コントロールプログラム発行の大きさ再コントロール 
                UpdateDeviceControlSize(m_reduction);

                //サイズ制御
                argEditCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                // Full anchoring is restored after the layout, so later form resizes stretch the
                // grid again.
                argEditCtrl.argeditView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;

                //退避していた値を元に戻す
                argEditCtrl.ArgumentChg(argEditCtrl.ArgumentNumber);
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// 引数編集欄 引数選択行変更イベントハンドラ-
        /// </summary>
        /// <param name="argNumber">引数番号</param>
        private void ArgChgEventHandler(int argNumber)
        {
            // The hardware info service is looked up on every call, outside the try block, so a
            // failure there reaches the caller instead of being shown. A result of 1 selects the
            // pattern-one used-device control. UpdateDeviceControlSize runs the same test, so the
            // control filled here is the one placed in panelDevice.
            IHWInfoProvider infoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out infoProvider);
            int retDeviceLabelPanel = infoProvider.GetSupportInfo(1ul, 15000ul);

            try
            {
                if (1 == retDeviceLabelPanel)
                {
                    UpdateUseDevicesPatternOne(m_useDeviceCtrlPatternOne, argNumber);
                }
                else
                {
                    UpdateUseDevices(m_useDeviceCtrl, argNumber);
                }
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }

        }

        /// <summary>
        /// ボタン押下イベントハンドラ。
        /// ヘルプ,確認,取消ボタンの押下処理を行う。
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void OnButtonClicked(object sender, EventArgs e)
        {
            // Buttons are told apart by comparing Name, so sender must be a Button; any other
            // sender fails the cast and is shown as an error.
            try
            {
                // 詳細 押下時
                if (this.detailButton.Name == ((Button)sender).Name)
                {
                    // フラグの値を反転させる
                    m_commonControl.SetArgumentEditDialogExpanded(!m_commonControl.GetArgumentEditDialogExpanded());

                    //切替
                    UpdateDeviceControlSize(!m_commonControl.GetArgumentEditDialogExpanded());
                }
                // 取消 押下時
                else if (this.cancelButton.Name == ((Button)sender).Name)
                {
                    // m_result is set before Close so the caller can read the outcome after the
                    // dialog closes.
                    m_result.Result = DialogResult.Cancel;

                    Close();
                }
                // 確認 押下時
                else if (this.okButton.Name == ((Button)sender).Name)
                {
                    //引数からパーサ用データ取得
                    if (ParserResult.Continue != UpdateGridModel())
                    {
                        //入力値を含めて処理を中止するため着させず終了する
                        return;
                    }
                    m_result.Result = DialogResult.OK;
                    Close();
                }
                else if (this.helpButton.Name == ((Button)sender).Name)
                {
                    OpenManual();
                }
            }
            catch (System.Exception exception)
            {
                ShowMessage(exception);
            }
        }

        /// <summary>
        /// グリッド格納データをコントロール入力データを用いて更新する
        /// </summary>
        private ParserResult UpdateGridModel()
        {
            // Runs the full OK path in order: fill empty labels, length checks, parsing,
            // double-coil check, undefined-label handling and circuit entry. It returns at the
            // first step that is not Continue, so nothing is entered into the circuit unless every
            // check passed.
            ParserResult parserResult = ParserResult.NormalRet;

            string[] strArgDevLabel = new string[0];
            string[] strArgComment = new string[0];
            //登録する名称、コメントの取得
            argEditCtrl.GetArgumentData(ref strArgDevLabel, ref strArgComment);

            for (int i = 0; i < strArgDevLabel.Length; i++)
            {
                if( string.IsNullOrEmpty(strArgDevLabel[i] ))
                {
                    // Empty label entries get a resource string before any check, so they are
                    // length-checked and parsed as that text instead of being skipped. The string
                    // comes from a newly created controller, not from m_resourceController.
                    strArgDevLabel[ i ] = Singleton<ResourceControllerFactory>.Instance.Create().GetString( GXW3StringID._300019 );
                }
            }

            //命令用コマンドパラメータの生成
            CommandParam commandParam = new CommandParam(
                                                    m_param.PlatformAdapter,
                                                    m_param.ViewModel,
                                                    m_param.PouID,
                                                    m_param.BlockID,
                                                    m_param.CellPos,
                                                    string.Empty,
                                                    ViewCommon.CircuitSymbol.NONE,
                                                    string.Empty );

            //ダイアログ要素から登録用データを生成する
            NewCircuitChecker checker = new NewCircuitChecker( commandParam );

            //指定されたデータの大きさを確認する
            //ラベルチェック
            int retErrIndex = 0;
            // Labels are checked before comments, and comments are checked only if every label
            // passes. The index reported by CheckCommandLength is shifted by one to give the
            // argument row, so index 2 moves focus to row 3.
            parserResult = CheckCommandLength( checker, CheckerBase.TypeCheck.DeviceLabel, strArgDevLabel, ref retErrIndex );
            if (ParserResult.Continue != parserResult)
            {
                //エラー発生箇所を表示
                argEditCtrl.SetForcus(retErrIndex + 1, ArgEditControl.ViewCol.DeviceLabel);
                return parserResult;
            }

            //コメントチェック
            parserResult = CheckCommandLength( checker, CheckerBase.TypeCheck.Comment, strArgComment, ref retErrIndex );
            if (ParserResult.Continue != parserResult)
            {
                //エラー発生箇所を表示
                argEditCtrl.SetForcus(retErrIndex + 1, ArgEditControl.ViewCol.Comment);
                return parserResult;
            }

            //命令のパルス記号付きを生成
            m_commonControl.ConvInstructionPulseAdd(m_pulse, ref m_instructionName);

            //パーサーを呼び出すためコマンドを生成
            string command = this.m_instructionName;
            // Builds the parser input by joining the name and the labels with single spaces. For
            // example, name "XYZ" with labels "L1" and "L2" gives "XYZ L1 L2".
            for (int ioop = 0; ioop < strArgDevLabel.Length; ioop++)
            {
                command = command + " " + strArgDevLabel[ioop];
            }

            // パーサーパラメータに値を設定
            checker.m_command.EditData = command;

            // パーサー実行
            parserResult = checker.Check();
            //エラー発生時
            if (ParserResult.Continue != parserResult)
            {
                //エラーへの変換を行う
                CheckErrorInstruction(checker.m_ESBErrorCode, false);

                return parserResult;
            }

            //2重コイルチェックを行い正常な場合は終了。エラーの場合はエラーメッセージ表示
            if( IsDoubleCoilCheckObject( commandParam.Instruction, parserResult ) )
            {
                CheckDoubleCoil( commandParam.Instruction, commandParam.Argument );
            }

            //未定義ラベルのコメントを保持
            for (int i = 0; i < checker.m_command.Argument.Count; i++)
            {
                m_commonControl.SetUndefineLabelComment( strArgDevLabel[ i ], strArgComment[ i ] );
            }

            // The undefined-label dialog depends on the ladder option, but the collected list is
            // cleared after it in both cases.
            if( m_param.PlatformAdapter.LadderOptionAccessor.ShowUndefinedLabelDialogOption )
            {
                ShowUndefineLabelDialog( commandParam.Instruction, commandParam.Argument, commandParam.varType );
            }
            m_commonControl.ClearUndefineLabelList();

            //ダイアログ回路情報挿入
            List<Tuple<string, string>> param = new List<Tuple<string, string>>();
            // Each parsed argument text from the checker, not the raw typed label, is paired with
            // the comment from the same row.
            for (int cnt = 0; cnt < checker.m_command.Argument.Count; cnt++)
            {
                param.Add( new Tuple<string, string>( checker.m_command.Argument[ cnt ], strArgComment[ cnt ] ) );
            }

            // ブロックがロードされていない場合、ブロックをロードする
            if (!m_param.ViewModel.LadderModel.IsLoadedBlock(m_param.BlockID))
            {
                // The target block must be loaded before the element is entered into it.
                m_param.Processor.LoadLadderBlock();
            }

            // ラダー回路に値を入力した際にセルノートのIDを取得する
            string cellnoteId;
            // Finds the cell note ID of the current cell, if there is one, so it goes in with the
            // new circuit element.
            m_commonControl.HasLadderViewCellNote(out cellnoteId);

            // LDクラス内の関数を参照し回路データを作る
            EntryCircuitElement(param, checker.m_command, cellnoteId);

            // At this point parserResult is the Continue value returned by checker.Check().
            return parserResult;
        }

        /// <summary>
        /// 論理・説明欄の大きさを更新。
        /// </summary>
        /// <param name="reduction">true:縮小 false:拡大</param>
        private void UpdateDeviceControlSize(bool reduction)
        {
            // Both branches do the same steps and differ only in which used-device control they
            // add or remove, chosen by the same hardware test as ArgChgEventHandler.
            IHWInfoProvider infoProvider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out infoProvider);
            int retDeviceLabelPanel = infoProvider.GetSupportInfo(1ul, 15000ul);

            if (1 == retDeviceLabelPanel)
            {
                // The temporary controls only hold the original Anchor values while the layout is
                // rebuilt; the using blocks dispose them afterwards.
                using (Control argEditCtrlTmp = new Control())
                using (Control useDeviceCtrlTmp = new Control())
                using (Control descriptionCtrl = new Control())
                using (Control btnGroupPanelTmp = new Control())
                {
                    descriptionCtrl.Anchor = this.panelDescript.Anchor;
                    argEditCtrlTmp.Anchor = argEditCtrl.Anchor;
                    useDeviceCtrlTmp.Anchor = this.panelDevice.Anchor;
                    btnGroupPanelTmp.Anchor = this.BtnGroupPanel.Anchor;

                    //一時的に下側のコントロールの上位置を変更。大きさを決める為
                    argEditCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    this.panelDescript.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    this.panelDevice.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    this.BtnGroupPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                    if (reduction)
                    {
                        //縮小させる
                        //配置された説明欄を削除する
                        this.panelDescript.Controls.Remove(m_descriptionCtrl);
                        // argEditCtrl sits at y = 0, so its height is also the y position just
                        // under it.
                        this.panelDescript.Location = new System.Drawing.Point(this.panelDescript.Location.X, argEditCtrl.Size.Height);
                        this.panelDescript.Visible = false;

                        //配置された使用デバイスを削除する
                        this.panelDevice.Controls.Remove(m_useDeviceCtrlPatternOne);
                        this.panelDevice.Location = new System.Drawing.Point(this.panelDevice.Location.X, this.panelDescript.Location.Y);
                        this.panelDevice.Visible = false;

                        //OKボタンを引数編集欄の下に設置し直す
                        BtnGroupPanel.Location = new System.Drawing.Point(BtnGroupPanel.Location.X, argEditCtrl.Location.Y + argEditCtrl.Height);

                        //パネルを縮小させる
                        this.Height = argEditCtrl.Height + BtnGroupPanel.Height + m_formHeightMargin;

                        // 詳細の文言を「詳細」にする
                        this.detailButton.Text = m_resourceController.GetString(GXW3StringID._2000008);
                    }
                    else
                    {
                        //以前の大きさに戻す
                        //非表示されていた説明欄を再配置する
                        this.panelDescript.Controls.Add(m_descriptionCtrl);
                        this.panelDescript.Location = new System.Drawing.Point(this.panelDescript.Location.X, argEditCtrl.Size.Height);
                        this.panelDescript.Visible = true;

                        //使用デバイスの表示情報をクリアする
                        m_useDeviceCtrlPatternOne.TabStop = false;

                        //非表示されていた使用デバイスを再配置する
                        this.panelDevice.Controls.Add(m_useDeviceCtrlPatternOne);
                        // The device panel goes directly below the description control, and the
                        // buttons directly below the device control.
                        this.panelDevice.Location = new System.Drawing.Point(this.panelDevice.Location.X, this.panelDescript.Location.Y + m_descriptionCtrl.Size.Height);
                        this.panelDevice.Visible = true;

                        //OKボタンを使用デバイス欄の下に設置し直す
                        BtnGroupPanel.Location = new System.Drawing.Point(BtnGroupPanel.Location.X, this.panelDevice.Location.Y + m_useDeviceCtrlPatternOne.Size.Height);

                        //説明欄表示分の表示を追加
                        this.Height = argEditCtrl.Height + m_descriptionCtrl.Height + m_useDeviceCtrlPatternOne.Height + BtnGroupPanel.Height + m_formHeightMargin;

                        // 詳細の文言を「詳細解除」にする
                        this.detailButton.Text = m_resourceController.GetString(GXW3StringID._2000009);
                    }

                    // m_reduction records the applied state so DescriptChgEventHandler can reapply
                    // it after the grid changes size.
                    m_reduction = reduction;

                    //大きさを戻します
                    this.panelDescript.Anchor = descriptionCtrl.Anchor;
                    argEditCtrl.Anchor = argEditCtrlTmp.Anchor;
                    this.panelDevice.Anchor = useDeviceCtrlTmp.Anchor;
                    this.BtnGroupPanel.Anchor = btnGroupPanelTmp.Anchor;

                }
            }
            else
            {
                // Same steps as the branch above, using m_useDeviceCtrl instead of the pattern-one
                // control.
                using (Control argEditCtrlTmp = new Control())
                using (Control useDeviceCtrlTmp = new Control())
                using (Control descriptionCtrl = new Control())
                using (Control btnGroupPanelTmp = new Control())
                {
                    descriptionCtrl.Anchor = this.panelDescript.Anchor;
                    argEditCtrlTmp.Anchor = argEditCtrl.Anchor;
                    useDeviceCtrlTmp.Anchor = this.panelDevice.Anchor;
                    btnGroupPanelTmp.Anchor = this.BtnGroupPanel.Anchor;

                    //一時的に下側のコントロールの上位置を変更。大きさを決める為
                    argEditCtrl.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    this.panelDescript.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    this.panelDevice.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    this.BtnGroupPanel.Anchor = AnchorStyles.Top | AnchorStyles.Left;

                    if (reduction)
                    {
                        //縮小させる
                        //配置された説明欄を削除する
                        this.panelDescript.Controls.Remove(m_descriptionCtrl);
                        this.panelDescript.Location = new System.Drawing.Point(this.panelDescript.Location.X, argEditCtrl.Size.Height);
                        this.panelDescript.Visible = false;

                        //配置された使用デバイスを削除する
                        this.panelDevice.Controls.Remove(m_useDeviceCtrl);
                        this.panelDevice.Location = new System.Drawing.Point(this.panelDevice.Location.X, this.panelDescript.Location.Y);
                        this.panelDevice.Visible = false;

                        //OKボタンを引数編集欄の下に設置し直す
                        BtnGroupPanel.Location = new System.Drawing.Point(BtnGroupPanel.Location.X, argEditCtrl.Location.Y + argEditCtrl.Height);

                        //パネルを縮小させる
                        this.Height = argEditCtrl.Height + BtnGroupPanel.Height + m_formHeightMargin;

                        // 詳細の文言を「詳細」にする
                        this.detailButton.Text = m_resourceController.GetString(GXW3StringID._2000008);
                    }
                    else
                    {
                        //以前の大きさに戻す
                        //非表示されていた説明欄を再配置する
                        this.panelDescript.Controls.Add(m_descriptionCtrl);
                        this.panelDescript.Location = new System.Drawing.Point(this.panelDescript.Location.X, argEditCtrl.Size.Height);
                        this.panelDescript.Visible = true;

                        //使用デバイスの表示情報をクリアする
                        m_useDeviceCtrl.TabStop = false;

                        //非表示されていた使用デバイスを再配置する
                        this.panelDevice.Controls.Add(m_useDeviceCtrl);
                        this.panelDevice.Location = new System.Drawing.Point(this.panelDevice.Location.X, this.panelDescript.Location.Y + m_descriptionCtrl.Size.Height);
                        this.panelDevice.Visible = true;

                        //OKボタンを使用デバイス欄の下に設置し直す
                        BtnGroupPanel.Location = new System.Drawing.Point(BtnGroupPanel.Location.X, this.panelDevice.Location.Y + m_useDeviceCtrl.Size.Height);

                        //説明欄表示分の表示を追加
                        this.Height = argEditCtrl.Height + m_descriptionCtrl.Height + m_useDeviceCtrl.Height + BtnGroupPanel.Height + m_formHeightMargin;

                        // 詳細の文言を「詳細解除」にする
                        this.detailButton.Text = m_resourceController.GetString(GXW3StringID._2000009);
                    }

                    // Recorded for the same reason as in the other branch.
                    m_reduction = reduction;

                    //大きさを戻します
                    this.panelDescript.Anchor = descriptionCtrl.Anchor;
                    argEditCtrl.Anchor = argEditCtrlTmp.Anchor;
                    this.panelDevice.Anchor = useDeviceCtrlTmp.Anchor;
                    this.BtnGroupPanel.Anchor = btnGroupPanelTmp.Anchor;
                }
            }
        }

        /// <summary>
        /// フォーム移動
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">eventArgs</param>
        private void ArgEditForm_Move(object sender, EventArgs e)
        {
            // Lets the argument control move its follow-parent UI along with the form; the null
            // check covers a Move raised before argEditCtrl exists.
            if (this.argEditCtrl != null)
            {
                this.argEditCtrl.IntellisenseFollowParent();
            }
        }

        /// <summary>
        /// フォームサイズ変更
        /// </summary>
        private void ArgEditForm_Resize(object sender, EventArgs e)
        {
            // Both controls get the form width minus m_widthDescMargin. The argument control also
            // gets the description panel's top as its lower bound.
            this.m_descriptionCtrl.UIResizing(this.Width - m_widthDescMargin);
            this.argEditCtrl.UIResizing(this.Width - m_widthDescMargin, this.panelDescript.Location.Y);
        }

        /// <summary>
        /// Win32 SendMessage, used only to forward WM_NCACTIVATE to the argument control.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("User32.dll")]
        private static extern int SendMessage(IntPtr hWnd, int Msg, int wParam, int lParam);

        /// <summary>
        /// WndProc
        /// </summary>
        /// <param name="m">message</param>
        protected override void WndProc(ref Message m)
        {
            // Whenever the form's non-client area is activated or deactivated, the argument
            // control receives WM_NCACTIVATE with wParam 1, which means active. Reading Handle
            // creates it if needed; the message is sent only when the handle is non-zero. The form
            // then handles the original message as usual.
            if (m.Msg == ArgEditForm.WM_NCACTIVATE)
            {
                // 引数編集欄のフォーカスが外れないように、強制的に引数編集欄にWM_NCACTIVATEを送る
                IntPtr hWnd = this.argEditCtrl.Handle;
                if (IntPtr.Zero != hWnd)
                {
                    SendMessage(hWnd, WM_NCACTIVATE, 1, 0);
                }
            }

            base.WndProc(ref m);
        }

        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// BtnGroupPanel, panelDevice and panelDescript are anchored to the bottom, which is why
        /// UpdateDeviceControlSize anchors them top-left while it moves them.
        /// </summary>
        private System.Windows.Forms.Panel BtnGroupPanel;
        private System.Windows.Forms.Button helpButton;
        private System.Windows.Forms.Button detailButton;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Panel panelDevice;
        private System.Windows.Forms.Panel panelDescript;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed.</param>
        protected override void Dispose(bool disposing)
    {
        // Disposes the components container only on an explicit Dispose and when one was created;
        // base.Dispose runs in every case.
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            argEditCtrl = new Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Dialog.Forms.Parts.ArgEditControl();
            BtnGroupPanel = new System.Windows.Forms.Panel();
            helpButton = new System.Windows.Forms.Button();
            detailButton = new System.Windows.Forms.Button();
            cancelButton = new System.Windows.Forms.Button();
            okButton = new System.Windows.Forms.Button();
            panelDevice = new System.Windows.Forms.Panel();
            panelDescript = new System.Windows.Forms.Panel();
            Load += OnLoad;
            BtnGroupPanel.SuspendLayout();
            SuspendLayout();
            // 
            // argEditCtrl
            // 
            argEditCtrl.ArgEditList = null;
            argEditCtrl.ArgumentChg = null;
            argEditCtrl.ArgumentNumber = 0;
            argEditCtrl.AutoSize = true;
            argEditCtrl.DispDataType = true;
            argEditCtrl.ErrorRet = null;
            argEditCtrl.Location = new System.Drawing.Point(2, 0);
            argEditCtrl.Name = "argEditCtrl";
            argEditCtrl.Size = new System.Drawing.Size(491, 45);
            argEditCtrl.TabIndex = 0;
            // 
            // BtnGroupPanel
            // 
            BtnGroupPanel.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            BtnGroupPanel.Controls.Add(helpButton);
            BtnGroupPanel.Controls.Add(detailButton);
            BtnGroupPanel.Controls.Add(cancelButton);
            BtnGroupPanel.Controls.Add(okButton);
            BtnGroupPanel.Location = new System.Drawing.Point(2, 101);
            BtnGroupPanel.Name = "BtnGroupPanel";
            BtnGroupPanel.Size = new System.Drawing.Size(470, 33);
            BtnGroupPanel.TabIndex = 3;
            // 
            // helpButton
            // 
            helpButton.Location = new System.Drawing.Point(88, 4);
            helpButton.Name = "helpButton";
            helpButton.Size = new System.Drawing.Size(87, 24);
            helpButton.TabIndex = 6;
            helpButton.UseVisualStyleBackColor = true;
            helpButton.Click += OnButtonClicked;
            // 
            // detailButton
            // 
            detailButton.Location = new System.Drawing.Point(3, 4);
            detailButton.Name = "detailButton";
            detailButton.Size = new System.Drawing.Size(79, 24);
            detailButton.TabIndex = 5;
            detailButton.UseVisualStyleBackColor = true;
            detailButton.Click += OnButtonClicked;
            // 
            // cancelButton
            // 
            cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            cancelButton.Location = new System.Drawing.Point(398, 3);
            cancelButton.Name = "cancelButton";
            cancelButton.Size = new System.Drawing.Size(72, 25);
            cancelButton.TabIndex = 8;
            cancelButton.UseVisualStyleBackColor = true;
            cancelButton.Click += OnButtonClicked;
            // 
            // okButton
            // 
            okButton.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            okButton.Location = new System.Drawing.Point(320, 3);
            okButton.Name = "okButton";
            okButton.Size = new System.Drawing.Size(75, 25);
            okButton.TabIndex = 7;
            okButton.UseVisualStyleBackColor = true;
            okButton.Click += OnButtonClicked;
            // 
            // panelDevice
            // 
            panelDevice.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelDevice.AutoSize = true;
            panelDevice.Location = new System.Drawing.Point(0, 100);
            panelDevice.Name = "panelDevice";
            panelDevice.Size = new System.Drawing.Size(470, 1);
            panelDevice.TabIndex = 2;
            // 
            // panelDescript
            // 
            panelDescript.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            panelDescript.AutoSize = true;
            panelDescript.Location = new System.Drawing.Point(2, 100);
            panelDescript.Name = "panelDescript";
            panelDescript.Size = new System.Drawing.Size(470, 1);
            panelDescript.TabIndex = 1;
            // 
            // ArgEditForm
            // 
            AcceptButton = okButton;
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            CancelButton = cancelButton;
            ClientSize = new System.Drawing.Size(492, 135);
            Controls.Add(BtnGroupPanel);
            Controls.Add(argEditCtrl);
            Controls.Add(panelDescript);
            Controls.Add(panelDevice);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "ArgEditForm";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Move += ArgEditForm_Move;
            Resize += ArgEditForm_Resize;
            BtnGroupPanel.ResumeLayout(false);
            ResumeLayout(false);
            PerformLayout();

    }
        #endregion
    }
}
