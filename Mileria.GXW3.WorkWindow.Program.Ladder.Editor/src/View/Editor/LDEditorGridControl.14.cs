/*
 * Turns a selected IST context-menu command into an action on an IST editor control hosted by the
 * ladder editor grid. DoIstEvent first finds the target control. It prefers the active one and
 * otherwise uses the IST block of the grid's current cell; if neither yields a control, it returns
 * without any message. A switch then sends most commands to that control and turns a few into
 * main-frame requests. Watch, real-time and wave monitor registration go to the control or to
 * services obtained through ServiceProvider. Only LDApplicationException is caught and reported,
 * and other exceptions reach the caller.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Syncfusion.Windows.Forms.Grid;

using Mileria.GXW3.Controller.Action.Managed;
using Mileria.GXW3.Controller.Converter.Managed.FrontEnd.Ladder;
using Mileria.GXW3.Controller.Converter.Managed.SourcePositionInfo;
using Mileria.GXW3.Controller.Converter.Managed.StepInfo;
using Mileria.GXW3.Controller.Library.Managed.LibraryController;
using Mileria.GXW3.Controller.Library.Managed.UnitFBController;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.CommonOperation;
using Mileria.GXW3.Controller.Online.Managed.OnlineOperation.SystemMonitor;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;
using Mileria.GXW3.Controller.RealTimeMonitor.Managed;
using Mileria.GXW3.Controller.WaveMonitor.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model.GridModel.LadderViewCell;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Common;
using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor.Renderer.IF;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.View.Editor
{
    #region class LDEditorGridControl
    /// <summary>
    /// ラダーエディタグリッドコントロール
    /// </summary>
    public partial class LDEditorGridControl : GridControl, IGridControlAccesor
    {
        #region Constant define
        #endregion

        #region Member
        #endregion

        #region Property
        /// <summary>
        /// グリッドモデルの指定または取得を行います。
        /// </summary>
        internal LDEditorGridModel EditorGridModel { get; set; }
        #endregion

        #region コンテキストメニューのイベント処理
        /// <summary>
        /// コンテキストメニューのイベント処理
        /// </summary>
        /// <param name="ContextID">メニューのIDを取得します。</param>
        public void DoIstEvent(LadderEditorDefine.CONTEXT_MENU_IST ContextID)
        {
            // Every path that leaves this null returns before the switch, so each case below can
            // call members on it without a null check. That holds for the main-frame cases too, so
            // they run only when some IST control was found.
            LDIstEditorControl control = null;

            // The try spans both the control lookup and the dispatch, so an LDApplicationException
            // thrown while finding the control is reported the same way as one thrown by a
            // command.
            try
            {
                // The active IST editor control wins. The cell-based lookup below runs only when
                // this returns null, so the current cell is ignored whenever some IST control is
                // active.
                control = GetActiveIstEditorControl();

                if (control == null)
                {
                    // IST区間外でメニューを選択した場合
                    // →取得したセルがIST区間に属しているかによって処理を振り分ける

                    object obj = this[this.CurrentCell.RowIndex, this.CurrentCell.ColIndex].CellValue;

                    // The pattern test is false for a null cell value as well as for any non-IST
                    // cell, so both end the method through the else branch with no action and no
                    // message.
                    if (obj is IstViewCell)
                    {
                        // The preceding is test guarantees this cast succeeds, so cell is non-null
                        // here.
                        IstViewCell cell = obj as IstViewCell;
                        // The block id stored in the cell selects which IST editor control
                        // receives the command; a null result means the command is dropped
                        // silently.
                        control = GetIstEditorControl(cell.IstBlockId);
                        if (control == null)
                        {
                            // Returning here skips the switch entirely, so every command, the
                            // main-frame ones included, is ignored for a cell whose block has no
                            // editor control.
                            return;
                        }
                    }
                    else
                    {
                        // Reached for any non-IST cell value; nothing is reported to the user.
                        return;
                    }
                }
                // There is no default case, so a ContextID not listed below does nothing once a
                // control has been found. CAN_IST_EDITABLE and ISTDISPROWSIZE are listed but also
                // do nothing.
                switch (ContextID)
                {
                    // Each editing command from here through UNCOMMENT acts on the control found
                    // above, which is either the active one or the one that owns the current
                    // cell's IST block.
                    case LadderEditorDefine.CONTEXT_MENU_IST.UNDO:              // 元に戻す
                        {
                            control.EditUndo();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.REDO:              // やり直し
                        {
                            control.EditRedo();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.CUT:               // 切り取り
                        {
                            control.EditCut();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.COPY:              // コピー
                        {
                            control.EditCopy();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.PASTE:             // 貼り付け
                        {
                            control.EditPaste();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.COMMENT:           // 実行グループにコメントアウトを設定する
                        {
                            control.Commentout();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.UNCOMMENT:         // 実行グループのコメントを解除する
                        {
                            control.Uncomment();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.CONVERT:           // 程式に変換
                        {
                            // Convert is not sent to the IST control but raised as a request to
                            // the main frame; the control found above is not used in this case.
                            this.RequestConvertToMainFrame();
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.REGIST_LABEL:      //ラベル登録
                        {
                            // Label registration, like the edit commands, works on whichever
                            // control was found above.
                            control.RegisterLabel();
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.DISP_TEMPLATE:
                        {
                            // The template commands, display and mark left or right, each call one
                            // control method and touch no grid state here.
                            control.CreateTemplate( true );
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.MALE_TEMPLATE_LEFT:
                        {
                            control.MarkTemplateLeft();
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.MALE_TEMPLATE_RIGHT:
                        {
                            control.MarkTemplateRight();
                            break;
                        }

                    // メニュー
                    case LadderEditorDefine.CONTEXT_MENU_IST.SELECT_LABEL_HEARDER:                  // ラベルヘッダ選択
                        // The four selection cases share OpenZoom. The first argument is true for
                        // the label selections and false for the program selections, and the
                        // second is true for header and false for tile, so SELECT_PROGRAM_TILE
                        // passes false, false.
                        control.OpenZoom(true, true);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SELECT_LABEL_TILE:                     // ラベル横並び選択
                        control.OpenZoom(true, false);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SELECT_PROGRAM_HEADER:                 // 程式ヘッダ選択
                        control.OpenZoom(false, true);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SELECT_PROGRAM_TILE:                   // 程式横並び選択
                        control.OpenZoom(false, false);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.OPEN_LABEL_HEADER:                     // ラベルヘッダを開く
                        // OpenHeader receives true for the label header command and false for the
                        // label tile command.
                        control.OpenHeader(true);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.OPEN_LABEL_TILE:                       // ラベル横並び表示
                        control.OpenHeader(false);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.OUTLINE_FOLD:                          // アウトラインの折りたたみを反転する
                        // The outline commands that follow, and the search and jump commands after
                        // them, each map one-to-one onto a control method with no arguments and no
                        // checks in this method.
                        control.ToggleOutlineFold();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.OUTLINE_FOLD_ALL:                      // アウトラインの折りたたみを全て反転する
                        control.ToggleOutlineFoldAll();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.TOGGLE_OUTLINE_AREA:                   // アウトラインエリアの表示を切り替える
                        control.ToggleOutlineArea();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_DEV_FIND:                       // 接点検索
                        // Search dialogs are opened by the control; this method passes it no
                        // search term or position.
                        control.ShowFindDevice();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_INST_FIND:                      // 命令検索
                        control.ShowFindInstruction();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_FINDREP_FINDCOIL:               // コイル検索
                        control.ShowFindContactAndCoil();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_TEXT_FIND:                      // 文字検索
                        control.ShowFindText();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.JUMP:                                  // ジャンプ
                        control.ShowJumpDialog();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_CREATECROSSREF:                 // 装置参照元コードボタンイベント処理
                        // The cross-reference, used-device list and bookmark commands likewise
                        // delegate without arguments.
                        control.ShowCrossReference();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_CREATEUSEDDEVLIST:              // 装置リスト作成ボタンイベント処理
                        control.ShowUsedDeviceList();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_DATAFLOWANALYSIS:               // データフロー解析ボタンイベント処理
                        // Data flow analysis uses the IST control only when IsIstFocused reports
                        // true. Otherwise the platform adapter analyses the ladder body named by
                        // the grid model's LdBodyId, and even that path runs only after an IST
                        // control was found above.
                        if (this.IsIstFocused())
                        {
                            control.ShowDataFlow();
                        }
                        else
                        {
                            string errMsg = string.Empty;
                            // A new empty list is the second argument. errMsg is passed without
                            // ref or out, so the local keeps its value after the call and is not
                            // read afterwards.
                            EditorGridModel.PlatformAdapter.ShowDataFlowAnalysis(EditorGridModel.LdBodyId, new List<string>(), errMsg);
                        }
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_REGISTBOOKMARK:                 // ブックマーク登録ボタンイベント処理
                        control.ShowRegistBookMark();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_ONLINE:        // FBプロパティ管理(オンライン)
                        // OpenFBPropertyManagement receives true for the online command and false
                        // for the offline one.
                        control.OpenFBPropertyManagement(true);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.IDS_FBPROPERYMANAGEMENT_OFFLINE:       // FBプロパティ管理(オフライン)
                        control.OpenFBPropertyManagement(false);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH1:                // ウオッチ1にラベルを登録
                        {
                            // The control's IsActiveWindow value is saved, forced to true while
                            // the watch registration runs, and written back at the end of the
                            // case. The write-back only happens when the steps between finish
                            // without an exception.
                            bool isActiveWindow = control.IsActiveWindow;
                            control.IsActiveWindow = true;
                            // m_isEditing selects the source of the entries. While editing,
                            // RegisterWatch builds them itself; otherwise they come from
                            // CreateRegistInfo and are passed in with both trailing flags false.
                            if (control.m_isEditing)
                            {
                                // 指定されたラダー編集データから自動登録情報を生成し、ウオッチ1に登録する
                                control.RegisterWatch(1);
                            }
                            else
                            {
                                // パーシャルミックス運転中は、指定されたラダーから自動登録情報を生成し、ウオッチ1に登録する
                                List<ST_AUTO_REGIST_INFO> listInfo = control.CreateRegistInfo();
                                // An empty list skips registration: with 0 entries from
                                // CreateRegistInfo, RegisterWatch is not called at all and no
                                // message is shown.
                                if (0 < listInfo.Count)
                                {
                                    // ウォッチ登録を実行
                                    control.RegisterWatch(1, listInfo, false, false);
                                }
                            }

                            // Restores the value saved at the start of the case, so the forced
                            // active state lasts only for this command.
                            control.IsActiveWindow = isActiveWindow;
                            break;
                        }

                    // Same steps as the watch 1 case, including the empty-list check; only the
                    // watch number passed to RegisterWatch changes, here 2.
                    case LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH2:                // ウオッチ2にラベルを登録
                        {
                            bool isActiveWindow = control.IsActiveWindow;
                            control.IsActiveWindow = true;
                            if (control.m_isEditing)
                            {
                                // 指定されたラダー編集データから自動登録情報を生成し、ウオッチ2に登録する
                                control.RegisterWatch(2);
                            }
                            else
                            {
                                // パーシャルミックス運転中は、指定されたラダーから自動登録情報を生成し、ウオッチ2に登録する
                                List<ST_AUTO_REGIST_INFO> tmpList = control.CreateRegistInfo();
                                if (0 < tmpList.Count)
                                {
                                    // ウォッチ登録を実行
                                    control.RegisterWatch(2, tmpList, false, false);
                                }
                            }

                            control.IsActiveWindow = isActiveWindow;
                            break;
                        }

                    // Same steps as the watch 1 case, with watch number 3.
                    case LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH3:                // ウオッチ3にラベルを登録
                        {
                            bool isActiveWindow = control.IsActiveWindow;
                            control.IsActiveWindow = true;
                            if (control.m_isEditing)
                            {
                                // 指定されたラダー編集データから自動登録情報を生成し、ウオッチ3に登録する
                                control.RegisterWatch(3);
                            }
                            else
                            {
                                // パーシャルミックス運転中は、指定されたラダーから自動登録情報を生成し、ウオッチ3に登録する
                                List<ST_AUTO_REGIST_INFO> tmpList = control.CreateRegistInfo();
                                if (0 < tmpList.Count)
                                {
                                    // ウォッチ登録を実行
                                    control.RegisterWatch(3, tmpList, false, false);
                                }
                            }

                            control.IsActiveWindow = isActiveWindow;
                            break;
                        }

                    // Same steps as the watch 1 case, with watch number 4.
                    case LadderEditorDefine.CONTEXT_MENU_IST.ONLINE_REGISTER_WATCH4:                // ウオッチ4にラベルを登録
                        {
                            bool isActiveWindow = control.IsActiveWindow;
                            control.IsActiveWindow = true;
                            if (control.m_isEditing)
                            {
                                // 指定されたラダー編集データから自動登録情報を生成し、ウオッチ4に登録する
                                control.RegisterWatch(4);
                            }
                            else
                            {
                                // パーシャルミックス運転中は、指定されたラダーから自動登録情報を生成し、ウオッチ4に登録する
                                List<ST_AUTO_REGIST_INFO> tmpList = control.CreateRegistInfo();
                                if (0 < tmpList.Count)
                                {
                                    // ウォッチ登録を実行
                                    control.RegisterWatch(4, tmpList, false, false);
                                }
                            }

                            control.IsActiveWindow = isActiveWindow;
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.SEARCH_ALLDEV_REPLACE_SET:             // 全ラベル置換ボタンイベント処理
                        {
                            // SEARCH_ALLDEV_REPLACE_SET calls RegisterReplaceAllDevice, while
                            // ALL_DEV_REPLACE further down calls ShowReplaceAllDevice, so the two
                            // menu IDs reach different control methods.
                            control.RegisterReplaceAllDevice();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.REALTIMEMONITOR_COMMAND:               // リアルタイムモニタを開く
                        {
                            // The same save, force and restore of IsActiveWindow as in the watch
                            // cases surrounds the real-time monitor registration.
                            bool isActiveWindow = control.IsActiveWindow;
                            control.IsActiveWindow = true;
                            if (control.m_isEditing)
                            {
                                // 指定されたラダー編集データから自動登録情報生成し、リアルタイムモニタに自動登録する
                                control.RealTimeMonitor();
                            }
                            else
                            {
                                // パーシャルミックス運転中は、指定されたラダーから自動登録情報生成し、リアルタイムモニタに自動登録する
                                List<ST_AUTO_REGIST_INFO> listInfo = control.CreateRegistInfo();

                                //登録エントリを追加
                                IRealTimeMonitor monitor = null;
                                // A new ServiceProvider is created for each command. Unlike the
                                // watch cases, the list goes to Execute without an empty check, so
                                // a result with 0 entries still reaches the monitor.
                                ServiceProvider provider = new ServiceProvider();
                                // The result of ProvideService is stored in ret, and Execute is
                                // called only when the service was provided.
                                bool ret = provider.ProvideService<IRealTimeMonitor>(out monitor);
                                if (ret)
                                {
                                    monitor.Execute(listInfo);
                                }
                            }
                            control.IsActiveWindow = isActiveWindow;
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.WAVEMONITOR_COMMAND:                   // ウェーブモニタを開く
                        {
                            // Before registering, the wave monitor case checks the logging file
                            // type through IOffMonController; if that service is not provided, the
                            // check is skipped and registration proceeds.
                            IOffMonController offmon = null;
                            ServiceProvider provider = new ServiceProvider();
                            if (provider.ProvideService<IOffMonController>(out offmon))
                            {
                                // type starts at the enum's default value and is passed by ref, so
                                // whatever GetLoggingFileType leaves in it decides the branch
                                // below.
                                LoggingFileType type = default(LoggingFileType);
                                offmon.GetLoggingFileType("", ref type);
                                switch (type)
                                {
                                    // An unknown logging file type needs no monitoring check and
                                    // falls through to registration.
                                    case LoggingFileType.LoggingFileType_Unknown:
                                        break;

                                    // All eight PLC format and ZFormat variants share one rule:
                                    // registration continues only while IsMonitoring reports true.
                                    case LoggingFileType.kPLC_Format:
                                    case LoggingFileType.kPLC_Format_Common_And_Local:
                                    case LoggingFileType.kPLC_Format_Common_Only:
                                    case LoggingFileType.kPLC_Format_Local_Only:

                                    case LoggingFileType.kPLC_ZFormat:
                                    case LoggingFileType.kPLC_ZFormat_Common_And_Local:
                                    case LoggingFileType.kPLC_ZFormat_Common_Only:
                                    case LoggingFileType.kPLC_ZFormat_Local_Only:
                                        // IsMonitoring is this grid's own check, not the IST
                                        // control's; for these formats the wave monitor is refused
                                        // while it returns false.
                                        if (!this.IsMonitoring())
                                        {
                                            // When not monitoring, an information box with a
                                            // string-table message is shown and the method
                                            // returns, so IsActiveWindow is not touched and
                                            // nothing is registered.
                                            System.Windows.Forms.MessageBox.Show(
                                                Singleton<ResourceControllerFactory>.Instance.Create().GetString((GXW3StringID)StringID.IDS_COMMON_MSG_WAVEMONITOR_NOMONITOR)
                                                , Singleton<ResourceControllerFactory>.Instance.Create().GetString(GXW3StringID.IDS_COMMON_CAPTION_INFO)
                                                , MessageBoxButtons.OK, MessageBoxIcon.Information);
                                            return;
                                        }
                                        // Reaching this break means monitoring is active and
                                        // registration continues below.
                                        break;

                                    default:
                                        // Any logging file type not listed above stops the command
                                        // by throwing a system exception with a programming-error
                                        // code instead of registering.
                                        throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
                                }
                            }

                            // From here the case mirrors the real-time monitor case: save and
                            // force IsActiveWindow, register, then restore.
                            bool isActiveWindow = control.IsActiveWindow;
                            control.IsActiveWindow = true;
                            // While editing, WaveMonitor on the control does the registration and
                            // the provider is not used again.
                            if (control.m_isEditing)
                            {
                                // 指定されたラダー編集データから自動登録情報生成し、ウェーブモニタに自動登録する
                                control.WaveMonitor();
                            }
                            else
                            {
                                // パーシャルミックス運転中は、指定されたラダーから自動登録情報生成し、ウェーブモニタに自動登録する
                                List<ST_AUTO_REGIST_INFO> listInfo = control.CreateRegistInfo();

                                //登録エントリを追加
                                IWaveMonitor monitor = null;
                                // Execute runs only when the wave monitor service was provided.
                                if (provider.ProvideService<IWaveMonitor>(out monitor))
                                {
                                    // Outside editing, the entries come from CreateRegistInfo, and
                                    // the provider created for the logging check also supplies
                                    // IWaveMonitor. As in the real-time case, Execute receives the
                                    // list even when it is empty.
                                    monitor.Execute(listInfo);
                                }
                            }
                            control.IsActiveWindow = isActiveWindow;
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.EDIT_INS_EQ:               // 命令に括弧を挿入する
                        {
                            // The remaining editing and replace commands each call a single
                            // control method with no arguments.
                            control.EditInsertAssign();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.DELETE_CELL:               // カーソルのあるセルを削除
                        {
                            control.EditDelete();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.DEV_REPLACE:               // カーソルのあるセルを置換
                        {
                            control.ShowReplaceDevice();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.INST_REPLACE:              // 命令置換
                        {
                            control.ShowReplaceInstruction();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.TEXT_REPLACE:              // 文字置換
                        {
                            control.ShowReplaceText();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.AB_REPLACE:                // a/b接点置換
                        {
                            control.ShowReplaceABContact();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.ALL_DEV_REPLACE:           // 全装置置換
                        {
                            control.ShowReplaceAllDevice();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.MONITOR_STOP:              // モニタ停止
                        {
                            // Monitor stop goes to the main frame rather than to the IST control,
                            // but like CONVERT it runs only after a control was found.
                            this.RequestMonitorStopToMainFrame();
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.MONITOR_DEVICE_ALL: // デバイスモニタ
                        {
                            // Device monitor and current-value modification stay on the IST
                            // control, unlike the display-mode requests that follow.
                            control.ShowDeviceMonitor();
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.MODIFY_VALUE:                          // 現在値を書き換える
                        {
                            control.ModifyCurrentValue();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.DISP_VALUE_DEC:                        // 現在値を10進表示にする
                        {
                            // Decimal and hexadecimal display are separate main-frame requests;
                            // this method keeps no display-mode state of its own.
                            this.RequestDispValDecToMainFrame();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.DISP_VALUE_HEX:                        // 現在値を16進表示にする
                        {
                            this.RequestDispValHexToMainFrame();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.FORCEDIO_ONOFF:                        // 強制入出力
                        {
                            // Forced input/output is also raised as a main-frame request and does
                            // not use the control found above.
                            this.RequestModValForcedOnOffDispToMainFrame();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.SELECT_DEVICE_COMMENT:                 // デバイスコメントタブを表示する
                        // OpenDeviceComment receives true for the device comment tab command and
                        // false for the tile command.
                        control.OpenDeviceComment(true);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.SELECT_DEVICE_COMMENT_TILE:            // デバイスコメント横並び選択
                        control.OpenDeviceComment(false);
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.WINDOW_FOCUS_NEXT:                     // フォーカスを次のウィンドウに移す
                        // Focus movement is delegated to the control in both directions.
                        control.FocusNext();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.WINDOW_FOCUS_PREVIOUS:                 // フォーカスを前のウィンドウに移す
                        control.FocusPrevious();
                        break;

                    case LadderEditorDefine.CONTEXT_MENU_IST.OFFMONFIND_COMMAND:
                        {
                            // The offline-monitor find, incremental search and line-moving
                            // commands each map to one control method with no extra checks here.
                            control.ShowOffMonFind();
                            break;
                        }

                    case LadderEditorDefine.CONTEXT_MENU_IST.INCREMENTAL_SEARCH:
                        {
                            control.IncrementalSearch();
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.REVERSE_INCREMENTAL_SEARCH:
                        {
                            control.ReverseIncrementalSearch();
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.MOVE_SELECTED_LINES_UP:
                        {
                            control.MoveSelectedLinesUp();
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.MOVE_SELECTED_LINES_DOWN:
                        {
                            control.MoveSelectedLinesDown();
                            break;
                        }
                    // These two IDs are accepted but leave the switch without calling the control.
                    case LadderEditorDefine.CONTEXT_MENU_IST.CAN_IST_EDITABLE:
                        {
                            break;
                        }
                    case LadderEditorDefine.CONTEXT_MENU_IST.ISTDISPROWSIZE:
                        {
                            break;
                        }
                }
            }
            catch (LDApplicationException exception)
            {
                // アプリケーション例外発生
                if (System.Enum.IsDefined(typeof(LDApplicationException.ErrorCode), exception.Code))
                {
                    // エラーIDが指定されている場合
                    // An error is reported only when the exception carries a defined error code;
                    // one without is swallowed without any message.
                    LDEditorErrorMessage.ShowErrorMessage(exception);
                }
            }
        }
        #endregion
    }
    #endregion class LDEditorGridControl
}
