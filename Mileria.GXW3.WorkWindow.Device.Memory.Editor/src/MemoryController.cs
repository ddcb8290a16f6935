/*
 * Sits between the memory editor's pane controls and its MemoryDataAdapter. It turns project
 * signals into the events the panes subscribe to, and turns menu commands into calls on the active
 * pane or on the adapter. The active pane is found again on each use by scanning
 * MemoryPaneControlList for the first pane whose ActiveControl is set, so commands that need a
 * pane return false or do nothing when none has focus. Display-format commands come in Is/Set
 * pairs keyed by the active pane number. The range read/write and CSV export commands run a chain
 * of checks, each of which shows a message box and stops on failure. Zoom handling keeps a single
 * signal connection id that must be cleared before reconnecting, and DataAdapter and
 * MemoryPaneControlList are dereferenced without null checks, so both must be assigned first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Resource.Common;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using SystemInfo = Mileria.GXW3.Entity.Managed.Base.SystemInfo;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// MemoryControllerクラス.
    /// </summary>
    public class MemoryController : IDisposable
    {
        /// <summary>
        /// Set once the first disposal pass completes, whether from Dispose() or from the
        /// finalizer, so later calls skip all teardown and the adapter and signal handler are
        /// released at most once.
        /// </summary>
        protected bool disposed = false;
        /// <summary>シグナルハンドラ.</summary>
        protected SignalHandler m_signalHandler = new SignalHandler();
        /// <summary>IDが更新された期間情報.</summary>
        private ulong m_idUpdatedZoomInfo;
        /// <summary>表示切替スロット.</summary>
        private ElementSlotItem m_dispTypeSlot = new ElementSlotItem();
        /// <summary>プログラムフォルダ作成時通知スロット.</summary>
        private ElementSlotItem m_programFolderCreateSlot = new ElementSlotItem();
        /// <summary>プログラムフォルダ削除時通知スロット.</summary>
        private ElementSlotItem m_programFolderDeletedSlot = new ElementSlotItem();
        /// <summary>複数コメント設定情報の更新通知スロット.</summary>
        private ElementSlotItem m_multiCommentSettingSlot = new ElementSlotItem();
        /// <summary>共通コメント更新時通知スロット.</summary>
        private ElementSlotItem m_globalCommentSlot = new ElementSlotItem();
        /// <summary>共通コメント削除時通知スロット.</summary>
        private ElementSlotItem m_globalCommentDelSlot = new ElementSlotItem();
        /// <summary>色・フォント変更通知スロット.</summary>
        private ElementSlotItem m_colorFontSlot = new ElementSlotItem();
        /// <summary>オプション更新通知スロット.</summary>
        private ElementSlotItem m_optionSlot = new ElementSlotItem();
        /// <summary>
        /// デバイスメモリ情報更新通知 イベントハンドラ.
        /// </summary>
        public event EventHandler<MemoryDataEventArgs> UpdateMemoryDataEventHandler = delegate { };
        /// <summary>
        /// デバイスフィルタ情報更新通知 イベントハンドラ.
        /// </summary>
        public event EventHandler<PaneEventArgs> UpdateDeviceFilterEventHandler = delegate { };
        /// <summary>
        /// デバイスフィルタ更新通知 イベントハンドラ.
        /// </summary>
        public event EventHandler<PaneEventArgs> UpdateDispTypeEventHandler = delegate { };
        /// <summary>
        /// フォント情報更新通知 イベントハンドラ.
        /// </summary>
        public event EventHandler<EventArgs> UpdateFontInfoEventHandler = delegate { };
        /// <summary>
        /// コンテキストメニュー表示通知 イベントハンドラ.
        /// </summary>
        public event EventHandler<ContextMenuEventArgs> ShowContextMenuEventHandler = delegate { };
        /// <summary>
        /// MemoryDataAdapterを取得・設定します.
        /// </summary>
        public MemoryDataAdapter DataAdapter { get; set; }
        /// <summary>
        /// パネル制御リスト.
        /// </summary>
        public List<MemoryPaneControl> MemoryPaneControlList { get; set; }
        /// <summary>
        /// 読み取り専用かどうかを保持します.
        /// </summary>
        protected bool IsReadOnly;
        /// <summary>
        /// アクティブなデバイスメモリペインのデバイスメモリペインコントロールを取得します.
        /// </summary>
        protected MemoryPaneControl ActivePaneControl
        {
            // Rescans MemoryPaneControlList on every read and returns the first pane, in list
            // order, whose ActiveControl is non-null. With two panes where only the second holds
            // focus, the second is returned; with none focused, the result is null. Methods such
            // as CanEditClear read this property several times, and each read repeats the scan.
            get
            {
                foreach (MemoryPaneControl control in MemoryPaneControlList)
                {
                    if (null != control.ActiveControl)
                    {
                        return control;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// 指定したペイン番号のデバイスメモリペインコントロールを取得します.
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <returns>デバイスメモリペインコントロール</returns>
        protected MemoryPaneControl GetPaneControl(int paneNo)
        {
            // Linear search by PaneNo. The first match wins if two panes share a number, and null
            // comes back for a number no pane has, which the DeviceInitialValueName branch of
            // OnUpdateDeviceFilter tests before using the result.
            foreach (MemoryPaneControl control in MemoryPaneControlList)
            {
                if (paneNo == control.PaneNo)
                {
                    return control;
                }
            }
            return null;
        }
        /// <summary>
        /// アクティブなペインの番号を取得します.
        /// </summary>
        protected int ActivePaneNo
        {
            // Same scan as ActivePaneControl, but yields the pane number. With no focused pane it
            // returns 0, and the display-type Is/Set methods pass that 0 straight to the adapter
            // instead of stopping.
            get
            {
                foreach (MemoryPaneControl control in MemoryPaneControlList)
                {
                    if (null != control.ActiveControl)
                    {
                        return control.PaneNo;
                    }
                }
                return 0;
            }
        }
        /// <summary>
        /// デストラクタ.
        /// </summary>
        ~MemoryController()
        {
            // Finalizer path: passing false means only the references are dropped and the flag is
            // set. The slots, zoom connection, signal handler and adapter are not touched from the
            // finalizer.
            Dispose(false);
        }
        public void Dispose()
        {
            // Releases managed resources first, then suppresses finalization because
            // ~MemoryController has nothing left to do; a second Dispose call returns at once
            // through the disposed check.
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Disposeの実装処理を行います。
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // After the first pass both DataAdapter and m_signalHandler are null, so this guard is
            // what keeps a repeated call from reaching them.
            if (disposed == false)
            {
                if (disposing)
                {
                    // The eight notification slot items are disconnected before the signal handler
                    // and the adapter are disposed further down.
                    m_dispTypeSlot.Disconnect();
                    m_programFolderCreateSlot.Disconnect();
                    m_programFolderDeletedSlot.Disconnect();
                    m_multiCommentSettingSlot.Disconnect();
                    m_globalCommentSlot.Disconnect();
                    m_globalCommentDelSlot.Disconnect();
                    m_colorFontSlot.Disconnect();
                    m_optionSlot.Disconnect();
                    // Runs while DataAdapter is still alive, because DisconnectZoomInfo asks the
                    // adapter for the zoom info before it clears m_idUpdatedZoomInfo back to 0.
                    DisconnectZoomInfo();
                    if (m_signalHandler != null)
                    {
                        m_signalHandler.Dispose();
                    }
                    if (DataAdapter != null)
                    {
                        DataAdapter.Dispose();
                    }
                    // Detaches OnUpdateFontInfo, the handler that relays the adapter's font event
                    // as UpdateFontInfoEventHandler.
                    DataAdapter.UpdateFontInfoEventHandler -= OnUpdateFontInfo;
                }
                // These assignments run on both the Dispose and finalizer paths, so after any
                // disposal the instance holds neither an adapter nor a signal handler and cannot
                // be used again.
                m_signalHandler = null;
                DataAdapter = null;
                disposed = true;
            }
        }
        /// <summary>
        /// デバイスメモリ情報更新通知ハンドラ.
        /// 最適化処理で使用します.
        /// </summary>
        /// <param name="e">イベント送信者</param>
        /// <param name="args">イベント情報（not null）</param>
        protected bool OnUpdateMemoryData(IElement e, SignalArgs args)
        {
            // A null args ends the handler with no event. The result is true on every path, the
            // same value the zoom slot delegate in this class returns.
            if (null == args)
            {
                return true;
            }

            // The sender's element type picks the branch. e is dereferenced only after args is
            // known to be non-null, so a non-null sender is expected whenever args are given.
            if (ProjectInfo.Project.Types.DeviceMemory == e.Type) // デバイスメモリ
            {
                // Args holding both "Value" and "SetValueType" yield MemoryDataEventArgs built
                // from those two strings. Args holding only "Value" yield the parameterless form.
                // Args without "Value" raise nothing.
                if (args.ContainsKey("Value"))
                {
                    if (args.ContainsKey("SetValueType"))
                    {
                        UpdateMemoryDataEventHandler(this, new MemoryDataEventArgs(args["SetValueType"], args["Value"]));
                    }
                    else
                    {
                        UpdateMemoryDataEventHandler(this, new MemoryDataEventArgs());
                    }
                }
            }
            else if (ProjectInfo.Project.Types.GlobalDeviceComment == e.Type ||  // デバイスコメント変更/追加通知
                     ProjectInfo.Project.Types.LocalDeviceComment == e.Type)  // プログラム別デバイスコメント変更/追加通知
            {
                // Global and program-specific comment changes raise the event only when a
                // "message" key is present; the key's content is not read.
                if (args.ContainsKey("message"))
                {
                    UpdateMemoryDataEventHandler(this, new MemoryDataEventArgs());
                }
            }
            else if (ProjectInfo.Project.Types.DeviceCommentDataFolder == e.Type)  // デバイスコメント削除通知
            {
                // A comment data folder signal raises the event only when it carries "DelId";
                // other updates to that element type are ignored here.
                if (args.ContainsKey("DelId"))
                {
                    UpdateMemoryDataEventHandler(this, new MemoryDataEventArgs());
                }
            }
            else if (ProjectInfo.Project.Types.DeviceInitialValue == e.Type)  // デバイス初期値変更通知
            {
                // Initial-value changes raise the plain memory event first and then correct the
                // cursor in every pane that has this initial-value element selected.
                if (args.ContainsKey("DevInitRangeList"))
                {
                    UpdateMemoryDataEventHandler(this, new MemoryDataEventArgs());

					// Each pane compares the initial-value name selected in its own combo,
					// requested by its own PaneNo, with e.Name. A matching pane gets its current
					// cell moved to the first enabled cell, since the previous cell may no longer
					// be editable.
					foreach ( MemoryPaneControl pane in MemoryPaneControlList )
					{
                        //指定されているデバイス初期値名が変更もしくは削除された場合 (空：削除, !空:変更)
						if ( pane.GetSelectedDeviceInitialValueCombo( pane.PaneNo ) == e.Name )
						{
							//先頭の編集可能セルにカーソルを移動する
							pane.MoveCurrentCellToFirstEnabledCell();
						}
					}
                }
            }
            return true;
        }

        /// <summary>
        /// デバイスフィルタ情報更新通知ハンドラ.
        /// </summary>
        /// <param name="e">イベント送信者</param>
        /// <param name="args">イベント情報</param>
        protected bool OnUpdateDeviceFilter(IElement e, SignalArgs args)
        {
            // The provider is created per call and used only for the IsDerived test against
            // ProgramFile. The using block disposes it on every return, including the early
            // returns inside.
            using (EntityProvider provider = new EntityProvider())
            {
                // Tested first so the later args.ContainsKey calls never run on null. A null args
                // or a "DelId" key refreshes filter and display type for all panes, which is
                // signalled by a null sender and PaneEventArgs.Empty.
                if (null == args || args.ContainsKey("DelId")) // デバイスコメントフォルダ削除通知
                {
                    UpdateDeviceFilterEventHandler(null, PaneEventArgs.Empty);
                    UpdateDispTypeEventHandler(null, PaneEventArgs.Empty);
                }
                else if (args.ContainsKey("DeviceCommentName")) // フィルタ更新通知
                {
                    int paneNo;
                    // The value is tab-separated with the pane number in the first field, so
                    // "2\tName" targets pane 2. A first field that is not an integer, such as
                    // "\tName" or "x\tName", ends the handler with no event. Split always returns
                    // at least one element, so index 0 exists even when there is no tab.
                    if (!Int32.TryParse(args["DeviceCommentName"].Split('\t')[0], out paneNo))
                    {
                        return true;
                    }

                    PaneEventArgs ea = new PaneEventArgs(paneNo);
                    // Both events receive the same PaneEventArgs: the filter event first, then the
                    // display type event.
                    UpdateDeviceFilterEventHandler(this, ea);
                    UpdateDispTypeEventHandler(this, ea);
                }
                else if (args.ContainsKey("DeviceInitialValueName")) // 初期値ファイル更新通知
                {
                    int paneNo;

                    // Parsed the same way as DeviceCommentName; this branch is reached only when
                    // that key is absent.
                    if (!Int32.TryParse(args["DeviceInitialValueName"].Split('\t')[0], out paneNo))
                    {
                        return true;
                    }
                    PaneEventArgs ea = new PaneEventArgs(paneNo);
                    UpdateDeviceFilterEventHandler(this, ea);
                    UpdateDispTypeEventHandler(this, ea);

					// 初期値選択状態の変更によってはカレントセルが編集不可になるためカレントセルを再アクティブ化する
					MemoryPaneControl pane = GetPaneControl( paneNo );
					// A pane number that no pane owns stops here, but only after both events have
					// already been raised for it.
					if ( null == pane )
					{
						return true;
					}
					pane.MoveCurrentCellToFirstEnabledCell();
                }
                else if (ProjectInfo.Project.Types.DeviceInitialValue == e.Type || // プログラム名前変更時対応
                         provider.IsDerived(e.Type, ProjectInfo.Project.Types.ProgramFile)) //プログラム
                {
                    // Reached for initial-value elements without the keys above, or for any type
                    // derived from ProgramFile. Only a "RenameElement" key raises anything, and it
                    // raises only the filter event, for all panes.
                    if (args.ContainsKey("RenameElement"))
                    {
                        UpdateDeviceFilterEventHandler(this, PaneEventArgs.Empty);
                    }
                }
                else if (ProjectInfo.Option.Types.CommonOption == e.Type || // コモン設定通知
                         ProjectInfo.Project.Types.MultiCommentSetting == e.Type) // 複数コメント設定情報通知
                {
					// Common option or multi-comment setting changes reload every pane with
					// RefreshMemoryData(true), whereas OnUpdateCmtLength passes false.
					foreach ( MemoryPaneControl pane in MemoryPaneControlList )
					{
						pane.RefreshMemoryData( true );
					}
				}
			}
            return true;
        }

        /// <summary>
        /// 行表示設定情報更新通知ハンドラ.
        /// </summary>
        /// <param name="e">イベント送信者</param>
        /// <param name="args">イベント情報</param>
        protected bool OnUpdateUpdateDispType(IElement e, SignalArgs args)
        {
            // args must be non-null here. A "DispType" key refreshes the display type of all panes
            // through PaneEventArgs.Empty.
            if (args.ContainsKey("DispType")) // 表示切替通知
            {
                UpdateDispTypeEventHandler(this, PaneEventArgs.Empty);
            }
            return true;
        }

        /// <summary>
        /// 色・フォント情報更新通知ハンドラ.
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントデータ</param>
        void OnUpdateFontInfo(object sender, EventArgs e)
        {
            // Relays the adapter's font event with this controller as sender and EventArgs.Empty,
            // dropping the original sender and data.
            UpdateFontInfoEventHandler(this, EventArgs.Empty);
        }

        /// <summary>
        /// 色・フォント情報更新通知ハンドラ.
        /// 最適化処理で使用します.
        /// </summary>
        /// <param name="e">イベント送信者</param>
        /// <param name="args">イベント情報</param>
        public bool OnUpdateColorFontInfo(IElement e, SignalArgs args)
        {
            // The adapter reloads the font settings first. Subscribers are told only when it
            // reports success, and the same bool goes back to the signal source.
            bool result = DataAdapter.UpdateFontInfo();
            if (result)
            {
                UpdateFontInfoEventHandler(this, EventArgs.Empty);
            }
            return result;
        }

        /// <summary>
        /// コメント文字数変更通知ハンドラ
        /// </summary>
        /// <param name="e">イベント送信者</param>
        /// <param name="args">イベント情報</param>
        public bool OnUpdateCmtLength(IElement e, SignalArgs args)
        {
            // Every pane reloads with RefreshMemoryData(false) on a comment length change,
            // whatever the sender or args.
            foreach (MemoryPaneControl pane in MemoryPaneControlList)
            {
                pane.RefreshMemoryData(false);
            }
            return true;
        }

        /// <summary>
        /// コンテキストメニュー表示要求通知
        /// </summary>
        /// <param name="sender">イベント通知者</param>
        /// <param name="e">イベント情報</param>
        public void ShowContextMenu(object sender, ContextMenuEventArgs e)
        {
            // Forwards the request unchanged, keeping the original sender, to the subscribers of
            // ShowContextMenuEventHandler.
            ShowContextMenuEventHandler(sender, e);
        }

        /// <summary>
        /// 編集(クリア)できるかを判定する.
        /// </summary>
        /// <returns>編集(クリア)できるかどうか</returns>
        public bool CanEditClear()
        {
            // Checks run in order: a focused pane, then a writable editor, then the active pane's
            // own rule. IsFocus and the null test below both test ActivePaneControl for null.
            if (!IsFocus())
            {
                return false;
            }
            if (IsReadOnly)
            {
                return false;
            }
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (ActivePaneControl.CanEditClear());
        }
        /// <summary>
        /// クリアする.
        /// </summary>
        public void EditClear()
        {
            // Repeats the full CanEditClear check, so calling this without checking first is a
            // no-op whenever clearing is not allowed.
            if (!CanEditClear())
            {
                return;
            }
            if (ActivePaneControl == null)
            {
                return;
            }
            ActivePaneControl.EditClear();
        }
        /// <summary>
        /// 全クリアできるかを判定する.
        /// </summary>
        /// <returns>全クリアできるかどうか</returns>
        public bool CanClearAllComments()
        {
            // Needs only a focused pane and a writable editor; unlike CanEditClear, the active
            // pane itself is not consulted.
            if (!IsFocus())
            {
                return false;
            }
            if (IsReadOnly)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 全クリアする.
        /// </summary>
        public void ClearAllComments()
        {
            if (!CanClearAllComments())
            {
                return;
            }
            // The editor name from the adapter is inserted into the confirmation text. Button2
            // makes No the default, so pressing Enter leaves the comments untouched; only Yes
            // calls ClearAllValue on the adapter.
            string name = this.DataAdapter.GetName();

            if (DialogResult.Yes == MessageBox.Show(
                                        string.Format(
                                            this.DataAdapter.GetString(GXW3StringID.IDS_CLEARALL_GLOBAL_COMMENT), name),
                                        this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button2))
            {
                DataAdapter.ClearAllValue();
            }
        }
        /// <summary>
        /// 表示初期化できるかを判定する.
        /// </summary>
        /// <returns>表示初期化できるかどうか</returns>
        public bool CanClearViewingComments()
        {
            if (!IsFocus())
            {
                return false;
            }
            if (IsReadOnly)
            {
                return false;
            }

            // Every visible pane, meaning one with height above zero, must show the same device
            // code set. The first visible pane fixes the reference, and any later visible pane
            // whose CodeSet is not Equal to it makes the answer false. Hidden panes are skipped,
            // so a collapsed pane showing another device does not block the clear. With no visible
            // pane the loop passes and the active pane decides.
            ProjectInfo.Project.DeviceCodeSet firstCodeSet = null;
            foreach (MemoryPaneControl pane in MemoryPaneControlList)
            {
                if (0 < pane.Size.Height)
                {
                    if (null == firstCodeSet)
                    {
                        firstCodeSet = pane.GetDeviceInfo().Device.CodeSet;
                    }
                    else if (!firstCodeSet.Equals(pane.GetDeviceInfo().Device.CodeSet))
                    {
                        return false;
                    }
                }
            }
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (ActivePaneControl.CanClearViewingComments());
        }
        /// <summary>
        /// 表示初期化する.
        /// </summary>
        public void ClearViewingComments()
        {
            if (!CanClearViewingComments())
            {
                return;
            }
            if (ActivePaneControl == null)
            {
                return;
            }
            // Builds a device string for the active pane's code set with a default DeviceNoSet.
            // TrimEnd('0') then strips every trailing '0', so a string such as "ABC00" becomes
            // "ABC" before it is placed in the message.
            string name = this.DataAdapter.GetName();
            string deviceName = this.DataAdapter.GetDeviceString(new ProjectInfo.Project.DeviceSet(ActivePaneControl.GetDeviceInfo().Device.CodeSet, new ProjectInfo.Project.DeviceNoSet()));
            deviceName = deviceName.TrimEnd('0');

            // As in ClearAllComments, No is the default button. Only Yes clears, and it clears
            // through the active pane rather than through the adapter.
            if (DialogResult.Yes == MessageBox.Show(
                                        string.Format(
                                            this.DataAdapter.GetString(GXW3StringID.IDS_CLEAR_VIEW_GLOBAL_COMMENT),
                                            name, deviceName),
                                        this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                                        MessageBoxButtons.YesNo,
                                        MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button2))

            {
                ActivePaneControl.ClearViewingComments();
            }
        }
        /// <summary>
        /// すべて選択できるかを判定する.
        /// </summary>
        /// <returns>すべて選択できるかどうか</returns>
        public bool CanEditSelectAll()
        {
            // Select-all needs only a focused pane; read-only mode does not block it.
            if (!IsFocus())
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// すべて選択する.
        /// </summary>
        public void EditSelectAll()
        {
            if (!CanEditSelectAll())
            {
                return;
            }
            // This null test repeats the one inside IsFocus, so EditSelectAll is reached only
            // while a pane holds focus.
            if (ActivePaneControl == null)
            {
                return;
            }
            ActivePaneControl.EditSelectAll();
        }
        /// <summary>
        /// ビット表示可能かどうかを判定する.
        /// </summary>
        /// <returns>ビット表示可能かどうか</returns>
        public bool CanSelectDispTypeSingleBit()
        {
            // Each CanSelect method returns false when no pane has focus; otherwise it asks the
            // adapter whether the active pane's device allows the given format. This one checks
            // the single-bit display type, and the rest check data types through
            // CanSelectDataType.
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (DataAdapter.CanSelectDispType(ActivePaneControl.GetDeviceInfo(), ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit));
        }
        /// <summary>
        /// 16bit符号付表示可能かどうかを判定する.
        /// </summary>
        /// <returns>16bit符号付表示可能かどうか</returns>
        public bool CanSelectDataType16Bit()
        {
            // Same pattern with DataType16Bit; the adapter decides from the active pane's
            // DeviceInfo.
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (DataAdapter.CanSelectDataType(ActivePaneControl.GetDeviceInfo(), ProjectInfo.Project.DisplayTypeData.DataType16Bit));
        }
        /// <summary>
        /// 16bit符号無し表示可能かどうかを判定する.
        /// </summary>
        /// <returns>16bit符号無し表示可能かどうか</returns>
        public bool CanSelectDataTypeU16Bit()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (DataAdapter.CanSelectDataType(ActivePaneControl.GetDeviceInfo(), ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit));
        }
        /// <summary>
        /// 32bit符号付表示可能かどうかを判定する.
        /// </summary>
        /// <returns>32bit符号付表示可能かどうか</returns>
        public bool CanSelectDataType32Bit()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (DataAdapter.CanSelectDataType(ActivePaneControl.GetDeviceInfo(), ProjectInfo.Project.DisplayTypeData.DataType32Bit));
        }
        /// <summary>
        /// 32bit符号無し表示可能かどうかを判定する.
        /// </summary>
        /// <returns>32bit符号無し表示可能かどうか</returns>
        public bool CanSelectDataTypeU32Bit()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (DataAdapter.CanSelectDataType(ActivePaneControl.GetDeviceInfo(), ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit));
        }
        /// <summary>
        /// 32bit実数表示可能かどうかを判定する.
        /// </summary>
        /// <returns>32bit実数表示可能かどうか</returns>
        public bool CanSelectDataType32Real()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (DataAdapter.CanSelectDataType(ActivePaneControl.GetDeviceInfo(), ProjectInfo.Project.DisplayTypeData.DataType32Real));
        }
        /// <summary>
        /// ビット表示であるかを判別する.
        /// </summary>
        /// <returns>ビット表示であるかどうか</returns>
        public bool IsDispTypeSingleBit()
        {
            // The Is/Set pairs from here on all use ActivePaneNo without a null check, so with no
            // focused pane the adapter receives pane 0. Display type, data type, text type, radix
            // and bit order each have their own Is and Set calls on the adapter.
            return (DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit));
        }
        /// <summary>
        /// ビット表示に切り替える.
        /// </summary>
        public void DispTypeSingleBit()
        {
            // Stores the choice for the active pane through the adapter; this controller raises no
            // event of its own here.
            DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit);
        }
        /// <summary>
        /// ビットワード表示であるかを判別する.
        /// </summary>
        /// <returns>ビットワード表示であるかどうか</returns>
        public bool IsDispTypeBitWord()
        {
            return (DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeBitWord));
        }
        /// <summary>
        /// ビットワード表示に切り替える.
        /// </summary>
        public void DispTypeBitWord()
        {
            DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeBitWord);
        }
        /// <summary>
        /// 番地表示であるかを判別する.
        /// </summary>
        /// <returns>番地表示であるかどうか</returns>
        public bool IsDispTypeBits()
        {
            return (DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeBits));
        }
        /// <summary>
        /// 番地表示に切り替える.
        /// </summary>
        public void DispTypeBits()
        {
            DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeBits);
        }
        /// <summary>
        /// ワード表示であるかを判別する.
        /// </summary>
        /// <returns>ワード表示であるかどうか</returns>
        public bool IsDispTypeWord()
        {
            // DispTypeWord is also the display that the range read/write and CSV export checks
            // require before they continue.
            return (DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeWord));
        }
        /// <summary>
        /// ワード表示に切り替える.
        /// </summary>
        public void DispTypeWord()
        {
            DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeWord);
        }
        /// <summary>
        /// 16bit符号付で表示されているかを判別する.
        /// </summary>
        /// <returns>16bit符号付で表示されているかどうか</returns>
        public bool IsDataType16Bit()
        {
            // Data types go through IsDataType and SetDataType. The 64-bit integer and 64-bit real
            // variants have Is/Set pairs here but no CanSelect method in this class.
            return (DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType16Bit));
        }
        /// <summary>
        /// 16bit符号付で表示に切り替える.
        /// </summary>
        public void DataType16Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType16Bit);
        }
        /// <summary>
        /// 16bit符号無しで表示されているかを判別する.
        /// </summary>
        /// <returns>16bit符号無しで表示されているかどうか</returns>
        public bool IsDataTypeU16Bit()
        {
            return (DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit));
        }
        /// <summary>
        /// 16bit符号無しで表示に切り替える.
        /// </summary>
        public void DataTypeU16Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit);
        }
        /// <summary>
        /// 32bit符号付で表示されているかを判別する.
        /// </summary>
        /// <returns>32bit符号付で表示されているかどうか</returns>
        public bool IsDataType32Bit()
        {
            return (DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType32Bit));
        }
        /// <summary>
        /// 32bit符号付で表示に切り替える.
        /// </summary>
        public void DataType32Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType32Bit);
        }
        /// <summary>
        /// 32bit符号無しで表示されているかを判別する.
        /// </summary>
        /// <returns>32bit符号無しで表示されているかどうか</returns>
        public bool IsDataTypeU32Bit()
        {
            return (DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit));
        }
        /// <summary>
        /// 32bit符号無しで表示に切り替える.
        /// </summary>
        public void DataTypeU32Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit);
        }
        /// <summary>
        /// 64bit符号付で表示されているかを判別する.
        /// </summary>
        /// <returns>64bit符号付で表示されているかどうか</returns>
        public bool IsDataType64Bit()
        {
            return (DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType64Bit));
        }
        /// <summary>
        /// 64bit符号付で表示に切り替える.
        /// </summary>
        public void DataType64Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType64Bit);
        }
        /// <summary>
        /// 64bit符号無しで表示されているかを判別する.
        /// </summary>
        /// <returns>64bit符号無しで表示されているかどうか</returns>
        public bool IsDataTypeU64Bit()
        {
            return (DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU64Bit));
        }
        /// <summary>
        /// 64bit符号無しで表示に切り替える.
        /// </summary>
        public void DataTypeU64Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU64Bit);
        }
        /// <summary>
        /// 32bit浮動小数点実数で表示されているかを判別する.
        /// </summary>
        /// <returns>32bit浮動小数点実数で表示されているかどうか</returns>
        public bool IsDataType32Real()
        {
            return (DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType32Real));
        }
        /// <summary>
        /// 32bit浮動小数点実数で表示に切り替える.
        /// </summary>
        public void DataType32Real()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType32Real);
        }
        /// <summary>
        /// 64bit浮動小数点実数で表示されているかを判別する.
        /// </summary>
        /// <returns>64bit浮動小数点実数で表示されているかどうか</returns>
        public bool IsDataType64Real()
        {
            return (DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType64Real));
        }
        /// <summary>
        /// 64bit浮動小数点実数で表示に切り替える.
        /// </summary>
        public void DataType64Real()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType64Real);
        }
        /// <summary>
        /// 文字列で表示されているかを判別する.
        /// </summary>
        /// <returns>文字列で表示されているかどうか</returns>
        public bool IsTextTypeString()
        {
            // Text type is a separate setting from data type, kept through IsTextType and
            // SetTextType.
            return (DataAdapter.IsTextType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.TextTypeString));
        }
        /// <summary>
        /// 文字列で表示に切り替える.
        /// </summary>
        public void TextTypeString()
        {
            DataAdapter.SetTextType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.TextTypeString);
        }
        /// <summary>
        /// Unicodeで表示されているかを判別する.
        /// </summary>
        /// <returns>Unicodeで表示されているかどうか</returns>
        public bool IsTextTypeUnicode()
        {
            return (DataAdapter.IsTextType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.TextTypeUnicode));
        }
        /// <summary>
        /// Unicodeで表示に切り替える.
        /// </summary>
        public void TextTypeUnicode()
        {
            DataAdapter.SetTextType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.TextTypeUnicode);
        }
        /// <summary>
        /// 10進数で表示されているかを判別する.
        /// </summary>
        /// <returns>10進数で表示されているかどうか</returns>
        public bool IsHexType10()
        {
            // The choice between decimal and hexadecimal goes through IsHexType and SetHexType.
            return (DataAdapter.IsHexType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.HexType10));
        }
        /// <summary>
        /// 10進数で表示に切り替える.
        /// </summary>
        public void HexType10()
        {
            DataAdapter.SetHexType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.HexType10);
        }
        /// <summary>
        /// 16進数で表示されているかを判別する.
        /// </summary>
        /// <returns>16進数で表示されているかどうか</returns>
        public bool IsHexType16()
        {
            return (DataAdapter.IsHexType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.HexType16));
        }
        /// <summary>
        /// 16進数で表示に切り替える.
        /// </summary>
        public void HexType16()
        {
            DataAdapter.SetHexType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.HexType16);
        }
        /// <summary>
        /// F○表示であるかを判別する.
        /// </summary>
        /// <returns>F○表示であるかどうか</returns>
        public bool IsBitOrderTypeF0()
        {
            // Bit order is held through IsBitOrderType and SetBitOrderType, separate from the
            // other display settings.
            return (DataAdapter.IsBitOrderType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.BitOrderTypeF0));
        }
        /// <summary>
        /// F○表示表示に切り替える.
        /// </summary>
        public void BitOrderTypeF0()
        {
            DataAdapter.SetBitOrderType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.BitOrderTypeF0);
        }
        /// <summary>
        /// 0F表示であるかを判別する.
        /// </summary>
        /// <returns>0F表示であるかどうか</returns>
        public bool IsBitOrderType0F()
        {
            return (DataAdapter.IsBitOrderType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.BitOrderType0F));
        }
        /// <summary>
        /// 0F表示表示に切り替える.
        /// </summary>
        public void BitOrderType0F()
        {
            DataAdapter.SetBitOrderType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.BitOrderType0F);
        }

        /// <summary>
        /// デバイスメモリエディタ情報を保存する.
        /// </summary>
        public virtual bool SaveMemoryEditorInfo()
        {
            // Only the zoom scale is saved. The method is virtual, so a derived controller can
            // override it.
            return DataAdapter.SaveZoomScale();
        }
        /// <summary>
        /// コンテキストメニューを表示する.
        /// </summary>
        public void ShowContextMenu()
        {
            // Both this method and ShowDisplayTypeDialog do nothing when no pane has focus.
            if (ActivePaneControl == null)
            {
                return;
            }
            ActivePaneControl.ShowContextMenu();
        }

        /// <summary>
        /// 表示形式ダイアログを表示する.
        /// </summary>
        public void ShowDisplayTypeDialog()
        {
            if (ActivePaneControl == null)
            {
                return;
            }
            ActivePaneControl.ShowDisplayTypeDialog();
        }

        /// <summary>
        /// デバイスコメントファイル名を設定します.
        /// </summary>
        /// <param name="paneNo">設定先の表番号</param>
        /// <param name="filterItem">設定するデバイスコメント</param>
        /// <returns>設定できたかどうか</returns>
        public bool SetDeviceComment(int paneNo, DeviceFilterItem filterItem)
        {
            // Only the item's Name is passed on, and the adapter's result is returned unchanged.
            return DataAdapter.SetDeviceCommentName(paneNo, filterItem.Name);
        }

        /// <summary>
        /// フォーカスを取得しているかどうか
        /// </summary>
        /// <returns>フォーカスを取得しているかどうか</returns>
        private bool IsFocus()
        {
            // Focus here means that some pane's ActiveControl is set, the same test
            // ActivePaneControl performs.
            if (ActivePaneControl == null)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 編集(元に戻す)できるかを判定する.
        /// </summary>
        /// <returns>編集(元に戻す)できるかどうか</returns>
        public bool CanEditUndo()
        {
            // Undo, redo, cut, copy and paste all follow one pattern. The Can method asks the
            // active pane and is false without one. The action forwards to the active pane without
            // calling its Can method first.
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (ActivePaneControl.CanEditUndo());
        }
        /// <summary>
        /// 編集(元に戻す)する.
        /// </summary>
        /// <param name="undoName">元に戻す名</param>
        public void EditUndo(string undoName)
        {
            if (ActivePaneControl == null)
            {
                return;
            }
            ActivePaneControl.EditUndo();
        }
        /// <summary>
        /// 編集(やり直し)できるかを判定する.
        /// </summary>
        /// <returns>編集(やり直し)できるかどうか</returns>
        public bool CanEditRedo()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (ActivePaneControl.CanEditRedo());
        }
        /// <summary>
        /// 編集(やり直し)する.
        /// </summary>
        /// <param name="redoName">やり直し名</param>
        public void EditRedo(string redoName)
        {
            if (ActivePaneControl == null)
            {
                return;
            }
            ActivePaneControl.EditRedo();
        }
        /// <summary>
        /// 編集(切り取り)できるかを判定する.
        /// </summary>
        /// <returns>編集(切り取り)できるかどうか</returns>
        public bool CanEditCut()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (ActivePaneControl.CanEditCut());
        }
        /// <summary>
        /// 編集(切り取り)する.
        /// </summary>
        public void EditCut()
        {
            if (ActivePaneControl == null)
            {
                return;
            }
            ActivePaneControl.EditCut();
        }
        /// <summary>
        /// 編集(コピー)できるかを判定する.
        /// </summary>
        /// <returns>編集(コピー)できるかどうか</returns>
        public bool CanEditCopy()
        {
            if (ActivePaneControl == null)
            {
                return (false);
            }
            return (ActivePaneControl.CanEditCopy());
        }
        /// <summary>
        /// 編集(コピー)する.
        /// </summary>
        public void EditCopy()
        {
            if (ActivePaneControl == null)
            {
                return;
            }
            ActivePaneControl.EditCopy();
        }
        /// <summary>
        /// 編集(貼り付け)できるかを判定する.
        /// </summary>
        /// <returns>編集(貼り付け)できるかどうか</returns>
        public bool CanEditPaste()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }
            return (ActivePaneControl.CanEditPaste());
        }
        /// <summary>
        /// 編集(貼り付け)する.
        /// </summary>
        public void EditPaste()
        {
            if (ActivePaneControl == null)
            {
                return;
            }
            ActivePaneControl.EditPaste();
        }
        /// <summary>
        /// 読出し一括設定の事前処理.
        /// </summary>
        public bool PrepareForImportFromPC()
        {
            // These locals get starting values only because they are passed as out;
            // PrepareDevMemRangeRW assigns every one of them again.
            bool fileRegister = false;
            bool deviceTypeR = false;
            bool canGlobal = true;
            bool canLocal = false;
            DeviceInfo firstDevice = null;
            DeviceInfo lastDevice = null;
            string fileRegisterFileName = string.Empty;
            uint fileRegisterCapacity = 0;
            bool showDialog = true;
            // Each failed check inside has already shown its own message, so a false here simply
            // ends the command.
            if (!PrepareDevMemRangeRW(true, out fileRegister, out deviceTypeR,
                                         out canGlobal, out canLocal,
                                         out firstDevice, out lastDevice,
                                         out fileRegisterFileName, out fileRegisterCapacity, out showDialog))
            {
                return false;
            }

            string targetDataName = string.Empty;
            bool targetDataOfGlobal = true;
            // When PrepareDevMemRangeRW sets showDialog to false, no dialog appears and
            // targetDataName stays empty with targetDataOfGlobal true.
            if (showDialog)
            {
                if (!ShowDevMemRangeRWDialog(true, fileRegister, canGlobal, canLocal, out targetDataName, out targetDataOfGlobal))
                {
                    return false;
                }
            }
            // An R-type device is presented to the dialog as a file register but stored as an
            // ordinary register. For example, when file register settings are unsupported,
            // PrepareDevMemRangeRW returns fileRegister true and deviceTypeR true. The dialog is
            // then opened with fileRegister true, and SetDevMemRangeRWSettingData receives false.
            if (deviceTypeR)
            {
                fileRegister = false;
            }

            // For a true file register with a global target, the name chosen in the dialog is
            // replaced by the file name read from the CPU's file register setting, which may be
            // empty.
            if (fileRegister)
            {
                if (targetDataOfGlobal)
                {
                    targetDataName = fileRegisterFileName;
                }
            }
            // The adapter stores the final range, target and capacity, and its result becomes this
            // method's result.
            if (!SetDevMemRangeRWSettingData(true, fileRegister, fileRegisterCapacity, targetDataName, targetDataOfGlobal, firstDevice, lastDevice))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 書込み一括設定の事前処理.
        /// </summary>
        public bool PrepareForExportToPC()
        {
            // Same sequence as PrepareForImportFromPC with read set to false. This makes the
            // read-only device check in PrepareDevMemRangeRW apply and selects the write-specific
            // messages.
            bool fileRegister = false;
            bool deviceTypeR = false;
            bool canGlobal = true;
            bool canLocal = false;
            DeviceInfo firstDevice = null;
            DeviceInfo lastDevice = null;
            string fileRegisterFileName = string.Empty;
            uint fileRegisterCapacity = 0;
            bool showDialog = true;
            if (!PrepareDevMemRangeRW(false, out fileRegister, out deviceTypeR,
                                          out canGlobal, out canLocal,
                                          out firstDevice, out lastDevice,
                                          out fileRegisterFileName, out fileRegisterCapacity, out showDialog))
            {
                return false;
            }

            string targetDataName = string.Empty;
            bool targetDataOfGlobal = true;
            if (showDialog)
            {
                if (!ShowDevMemRangeRWDialog(false, fileRegister, canGlobal, canLocal, out targetDataName, out targetDataOfGlobal))
                {
                    return false;
                }
            }
            if (deviceTypeR)
            {
                fileRegister = false;
            }

            if (fileRegister)
            {
                if (targetDataOfGlobal)
                {
                    targetDataName = fileRegisterFileName;
                }
            }
            if (!SetDevMemRangeRWSettingData(false, fileRegister, fileRegisterCapacity, targetDataName, targetDataOfGlobal, firstDevice, lastDevice))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// 読出し/書込み一括設定の事前処理.
        /// </summary>
        /// <param name="read">読出し(=true)か書込み(=false)</param>
        /// <param name="fileRegister">ファイルレジスタか</param>
        /// <param name="deviceTypeR">デバイスの種類はＲデバイスか</param>
        /// <param name="canGlobal">共通レジスタ・共通ファイルレジスタの記録先を選択可能か</param>
        /// <param name="canLocal">プログラム別レジスタ・プログラム別ファイルレジスタの記録先を選択可能か</param>
        /// <param name="firstDevice">設定対象デバイスの開始デバイス</param>
        /// <param name="lastDevice">設定対象デバイスの終了デバイス</param>
        /// <param name="fileRegisterFileName">ファイルレジスへの転送設定で選ばれているファイル(空文字の場合もあり)</param>
        /// <param name="fileRegisterCapacity">ファイルレジスの点数</param>
        /// <param name="showDialog">「読出し/書込み一括設定」ダイアログを表示するか(=true)、直接設定対象か</param>
        private bool PrepareDevMemRangeRW(bool read, out bool fileRegister, out bool deviceTypeR,
                                        out bool canGlobal, out bool canLocal,
                                        out DeviceInfo firstDevice, out DeviceInfo lastDevice,
                                        out string fileRegisterFileName, out uint fileRegisterCapacity, out bool showDialog)
        {
            // C# requires every out parameter to be assigned before any return, and the checks
            // below return early, so all outputs get their defaults first.
            fileRegister = false;
            deviceTypeR = false;
            canGlobal = true;
            canLocal = false;
            firstDevice = null;
            lastDevice = null;
            fileRegisterFileName = string.Empty;
            fileRegisterCapacity = 0;
            showDialog = true;

            // ビットワードで表示されていない
            if (!DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeWord))
            {
                // If the active pane is not in word display, the user is offered a switch with Yes
                // as the default. Either answer ends the command with false, so after switching
                // the user has to start it again.
                if (DialogResult.Yes == MessageBox.Show(
                                            this.DataAdapter.GetString(GXW3StringID.IDS_CHANGE_BITWORD_EXPORT),
                                            this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                                            MessageBoxButtons.YesNo,
                                            MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1))
                {
                    DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeWord);
                }
                return false;
            }

            // A non-empty initial-value selection in the active pane blocks range read/write,
            // shown as an informational message.
            if ("" != ActivePaneControl.GetSelectedDeviceInitialValueCombo(ActivePaneNo))
            {
                MessageBox.Show(
                    this.DataAdapter.GetString(GXW3StringID.IDS_DISABLE_EXPORT_WHEN_INIT_VALUE),
                    this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return false;
            }

            // デバイスセルが選択されていない
            if (!ActivePaneControl.IsDevMemRangeRWTargetCellSelected())
            {
                MessageBox.Show(
                    this.DataAdapter.GetString(GXW3StringID.IDS_UNSELECT_CELL),
                    this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return false;
            }

            // デバイスを取得して、状態チェックをする
            if (!ActivePaneControl.GetSelectedDevice(true, out firstDevice, out lastDevice)
                || null == firstDevice || lastDevice == null)
            {
                // A failed GetSelectedDevice and a missing first or last device both reuse the
                // unselected-cell message.
                MessageBox.Show(
                    this.DataAdapter.GetString(GXW3StringID.IDS_UNSELECT_CELL),
                    this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return false;
            }

            // 開始デバイスが識別できない
            DeviceInfo di = null;
            // The start device string is looked up again through the adapter to get a DeviceInfo
            // carrying the read-only flag and the local-device capability. A failed lookup also
            // reports an unselected cell.
            if (!DataAdapter.GetDeviceInfo(firstDevice.DeviceString, out di)
                 || null == di)
            {
                MessageBox.Show(
                    this.DataAdapter.GetString(GXW3StringID.IDS_UNSELECT_CELL),
                    this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return false;
            }

            // canLocal is taken from the start device here, but the file register branch below
            // overwrites it.
            canLocal = DataAdapter.CanSetLocalDevice(di);

            // 書き込みで読み取り専用
            if (!read && di.IsReadonly)
            {
                // Only writes are refused for read-only devices; reading from them goes on to the
                // next check.
                MessageBox.Show(
                    this.DataAdapter.GetString(GXW3StringID.IDS_READONLY_DEVICE),
                    this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return false;
            }

            // 対象のデバイスでない
            if (!DataAdapter.IsDevMemRangeRWTargetDevice(firstDevice.DeviceString))
            {
                string message;
                // Devices outside the range read/write target set get one of four messages:
                // extended file registers get their own read or write text, and any other device
                // gets the general one.
                if (DataAdapter.IsExtFileRegister(firstDevice.DeviceString))
                {
                    message = read ? DataAdapter.GetString(GXW3StringID.IDS_EXTFILEREG_CANNOT_READ)
                                : DataAdapter.GetString(GXW3StringID.IDS_EXTFILEREG_CANNOT_WRITE);
                }
                else
                {
                    message = read ? DataAdapter.GetString(GXW3StringID.IDS_CANNOT_READ)
                                : DataAdapter.GetString(GXW3StringID.IDS_CANNOT_WRITE);
                }
                MessageBox.Show(
                    message, this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return false;
            }
            // The shape of the selected range is checked by the active pane last, after the device
            // itself has passed.
            if (!ActivePaneControl.CanDevMemRangeRW())
            {
                MessageBox.Show(
                    this.DataAdapter.GetString(GXW3StringID.IDS_INVALID_SELECT_RANGE),
                    this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information);
                return false;
            }

            // Ｒレジスタ系か
            if (DataAdapter.IsFileRegister(firstDevice.DeviceString))
            {
                fileRegister = true;

                // 共通ファイルレジスタ専用CPUでファイルレジスタ設定が使用する設定になっているなら記録先の初期表示とラジオボタンの使用可能状態を変える
                if (DataAdapter.IsSupportFileRegisterSetting())
                {
                    // When the CPU supports a file register setting, the dialog is shown only if
                    // per-program file registers are supported. Capacity and file name come from
                    // the same CPU query. The setting type then decides: NotUse stops with a
                    // message, EachProgram allows only the per-program target, and any other type
                    // allows only the common one.
                    showDialog = DataAdapter.IsSupportFileRegOfEachProgram();
                    uint fileRegType = 0;
                    DataAdapter.GetFileRegisterSettingDataFromCPU(out fileRegType, out fileRegisterCapacity, out fileRegisterFileName);
                    if (FileRegisterSettingType.NotUse == fileRegType)
                    {
                        MessageBox.Show(this.DataAdapter.GetString(GXW3StringID.IDS_FILEREG_NOT_USE),
                            this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                        return false;
                    }
                    if (FileRegisterSettingType.EachProgram == fileRegType)
                    {
                        canGlobal = false;
                        canLocal = true;
                    }
                    else
                    {
                        canGlobal = true;
                        canLocal = false;
                    }
                }
                else
                {
                    // それ以外の時も「Ｒレジスタ」として扱うようにする
                    canGlobal = true;
                    canLocal = false;
                    // Without that support the device is handled as an R register with only the
                    // common target allowed. deviceTypeR tells the caller to drop the file
                    // register flag after the dialog.
                    deviceTypeR = true;
                }
            }
            // Devices that are not file registers keep the defaults: dialog shown, common target
            // selectable, and the per-program target as CanSetLocalDevice allowed.
            return true;
        }
        /// <summary>
        /// 読出し/書込み一括設定ダイアログを表示する.
        /// </summary>
        /// <param name="read">読出し(=true)か書込み(=false)</param>
        /// <param name="fileRegister">ファイルレジスタか</param>
        /// <param name="canGlobal">共通レジスタ・共通ファイルレジスタの記録先を選択可能か</param>
        /// <param name="canLocal">プログラム別レジスタ・プログラム別ファイルレジスタの記録先を選択可能か</param>
        /// <param name="targetDataName">プログラム別ファイルレジスタであった時のプログラム名(空文字の場合もあり)</param>
        /// <param name="global">共通ファイルレジスタやプログラム別ファイルレジスタの選択(ファイルレジスタ以外は無効だがとりあえずtrue)</param>
        private bool ShowDevMemRangeRWDialog(bool read, bool fileRegister, bool canGlobal, bool canLocal,
                                             out string targetDataName, out bool global)
        {
            // The adapter owns the dialog. When it returns false, both callers end without storing
            // any settings.
            return DataAdapter.ShowDevMemRangeRWDialog(read, fileRegister, canGlobal, canLocal, out targetDataName, out global);
        }
        /// <summary>
        /// 読出し/書込み一括設定の設定データを設定する.
        /// </summary>
        /// <param name="read">読出し(=true)か書込み(=false)</param>
        /// <param name="fileRegister">ファイルレジスタか</param>
        /// <param name="fileRegisterCapacity">ファイルレジスタ点数</param>
        /// <param name="targetProgramFileName">プログラム別ファイルレジスタであった時のプログラム名(空文字の場合もあり)</param>
        /// <param name="global">共通ファイルレジスタやプログラム別ファイルレジスタの選択(ファイルレジスタ以外は無効だがとりあえずtrue)</param>
        /// <param name="firstDevice">設定対象デバイスの開始デバイス</param>
        /// <param name="lastDevice">設定対象デバイスの終了デバイス</param>
        private bool SetDevMemRangeRWSettingData(bool read, bool fileRegister, uint fileRegisterCapacity, string targetProgramFileName, bool global,
                                                 DeviceInfo firstDevice, DeviceInfo lastDevice)
        {
            // The adapter keeps the settings; this controller holds none of them itself.
            return DataAdapter.SetDevMemRangeRWSettingData(read, fileRegister, fileRegisterCapacity, targetProgramFileName, global, firstDevice, lastDevice);
        }

        /// <summary>
        /// 読出し/書込み一括設定においての設定を初期化する
        /// </summary>
        public void ClearRangeRWSettingData()
        {
            DataAdapter.ClearRangeRWSettingData();
        }

        /// <summary>
        /// CSV取込が可能かを判定する.
        /// </summary>
        /// <returns>CSV取込が可能かどうか</returns>
        public bool CanImportFromCSV()
        {
            // デバイス初期値操作不可
            return false;
        }

        /// <summary>
        /// CSV取込する.
        /// </summary>
        public void ImportFromCSV()
        {
        }
        /// <summary>
        /// CSV書出し処理.
        /// </summary>
        public void ExportToCSV()
        {
            // Three stages, each able to stop the export: the word display check, the settings
            // dialog, and then the adapter writing the CSV for ActivePaneNo.
            if (!PrepareExportToCSV())
            {
                return;
            }
            if (!ShowExportSettingDialog())
            {
                return;
            }
            DataAdapter.CsvExport(ActivePaneNo);
        }
        /// <summary>
        /// 表示形式ダイアログ表示処理.
        /// </summary>
        public bool CanShowDisplayTypeDialog()
        {
            // Returns true even with no focused pane; ShowDisplayTypeDialog returns without effect
            // in that case.
            return true;
        }
        /// <summary>
        /// デバイスメモリが変更された時の通知
        /// </summary>
        /// <param name="name">デバイス名（工番.デバイス名）</param>
        public void InformDeviceMemoryChanged(string name)
        {
            // The given name fills the resource message, which is shown with a warning icon and
            // only an OK button.
            string message = string.Format(DataAdapter.GetString(GXW3StringID.IDS_INFO_REDRAW_CHANGED_DEVMEM),
                name);
            MessageBox.Show(message,
                        DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Warning);
        }
        #region 画面倍率操作系
        /// <summary>
        /// ズーム情報通知処理へ接続します.
        /// </summary>
        public void ConnectZoomInfo()
        {
            //ズーム情報
            SystemInfo.IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            // m_idUpdatedZoomInfo doubles as the connected flag, with 0 meaning not connected. A
            // second call while connected therefore adds no second slot, and DisconnectZoomInfo
            // resets the id to 0 so a later call can connect again.
            if (null != zoomInfo && m_idUpdatedZoomInfo == 0)
            {
                // The slot listens to Updated events without bubbling. It acts only when
                // ActiveWindowId parses as an unsigned number equal to the adapter's tree view id,
                // so updates meant for other windows are ignored.
                m_idUpdatedZoomInfo = zoomInfo.Connect(
                       m_signalHandler.CreateSlot(
                           delegate(IElement s, SignalArgs e)
                           {
                               //ウィンドウアクティベートにより、初めてズーム情報が与えられる。
                               string id;
                               if (e.TryGetValue("ActiveWindowId", out id))
                               {
                                   ulong windowId = 0;
                                   if (ulong.TryParse(id, out windowId))
                                   {
                                       if (windowId == DataAdapter.GetTreeViewId())
                                       {
                                           if (e.ContainsKey("DispScale"))
                                           {
                                               // A "DispScale" update copies the shared scale into
                                               // the adapter, reading it from the signal sender
                                               // cast to IZoomInfo.
                                               DataAdapter.DispScale = (s as SystemInfo.IZoomInfo).DispScale;
                                           }
                                           else if (e.ContainsKey("RequestInitialize"))
                                           {
                                               // A "RequestInitialize" update goes the other way:
                                               // zooming is enabled, auto zoom is turned off, and
                                               // the adapter's scale is pushed into the shared zoom
                                               // info, narrowed to ushort.
                                               zoomInfo.ZoomEnable = true;
                                               zoomInfo.AutoZoomEnable = false;
                                               zoomInfo.AutoZoom = false;
                                               zoomInfo.DispScale = (ushort)DataAdapter.DispScale;
                                           }
                                       }
                                   }
                               }

                               // The delegate returns true for every signal, whether or not it
                               // acted on it.
                               return true;
                           },
                       Events.Updated,
                       Types.NoBubbling));
            }
        }
        /// <summary>
        /// ズーム情報通知処理を切断します.
        /// </summary>
        public void DisconnectZoomInfo()
        {
            // When zoom info is available, the stored id is disconnected even if it is 0. With no
            // zoom info, the id is kept unchanged.
            SystemInfo.IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            if (null != zoomInfo)
            {
                zoomInfo.Disconnect(m_idUpdatedZoomInfo);
                m_idUpdatedZoomInfo = 0;
            }
        }

        /// <summary>
        /// ズームイン
        /// </summary>
        public void IncreaseZoom()
        {
            // Every zoom command fetches the zoom info from the adapter afresh and does nothing
            // when it is null.
            SystemInfo.IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            if (null != zoomInfo)
            {
                zoomInfo.ZoomIn();
            }
        }

        /// <summary>
        /// ズームイン
        /// </summary>
        public void IncreaseZoom(int ZoomScale)
        {
            SystemInfo.IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            if (null != zoomInfo)
            {
                // This overload passes the caller's scale to ZoomIn unchanged.
                zoomInfo.ZoomIn(ZoomScale);
            }
        }

        /// <summary>
        /// ズームインが可能かどうか
        /// </summary>
        public bool CanIncreaseZoom()
        {
            SystemInfo.IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            // Null zoom info counts as unable to zoom; CanDecreaseZoom applies the same rule.
            return (null != zoomInfo && zoomInfo.CanZoomIn);

        }

        /// <summary>
        /// ズームアウト
        /// </summary>
        public void DecreaseZoom()
        {
            SystemInfo.IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            if (null != zoomInfo)
            {
                zoomInfo.ZoomOut();
            }
        }

        /// <summary>
        /// ズームアウトが可能かどうか
        /// </summary>
        public bool CanDecreaseZoom()
        {
            SystemInfo.IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            return (null != zoomInfo && zoomInfo.CanZoomOut);
        }
        #endregion

        #region CSVエクスポートの前処理処理

        /// <summary>
        /// CSV出力用データの準備を行います.
        /// </summary>
        /// <returns>準備に成功したかどうか</returns>
        public bool PrepareExportToCSV()
        {
            // ビットワードで表示されていない
            if (!DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeWord))
            {
                // Same word display check and prompt as PrepareDevMemRangeRW. Yes switches the
                // active pane to word display, but the export still stops and has to be started
                // again.
                if (DialogResult.Yes == MessageBox.Show(
                                    this.DataAdapter.GetString(GXW3StringID.IDS_CHANGE_BITWORD_EXPORT),
                                    this.DataAdapter.GetString(StringID.IDS_COMMON_APPNAME),
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Exclamation,
                                    MessageBoxDefaultButton.Button1))
                {
                    DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeWord);
                }
                return false;
            }

            return true;
        }
        #endregion
        #region CSVエクスポート設定ダイアログ処理

        /// <summary>
        /// CSV出力設定画面を表示します.
        /// </summary>
        /// <returns>ダイアログボックスの戻り値</returns>
        public bool ShowExportSettingDialog()
        {
            // The active pane is read once into a local, so every step below works on the same
            // pane.
            MemoryPaneControl control = this.ActivePaneControl;
            if (null == control)
            {
                return false;
            }

            // ビットワード表示で選択しているデバイスの点数を取得する
            int wordCount = control.GetDataTypeWords();

            // 選択中のデバイス一覧（内部用）
            DeviceInfo selectedFirstOne = null;
            DeviceInfo selectedLastOne = null;
            bool isSelected = false;
            // A selection is taken only when the pane's IsMemoryCol is true. isSelected becomes
            // true only if both ends come back non-null.
            if (control.IsMemoryCol)
            {
                control.GetSelectedDevice(true, out selectedFirstOne, out selectedLastOne);
                if (null != selectedFirstOne && null != selectedLastOne)
                {
                    isSelected = true;
                }
            }

            // 1つも選択していない時は先頭デバイスから点数分選択テーブルに登録しておく
            if (null == selectedFirstOne || null == selectedLastOne)
            {
                // Without a complete selection, both ends start at the pane's current device. The
                // last end is a new DeviceInfo built from the same code set and number set, with
                // the same device string, so first and last are separate objects.
                selectedFirstOne = control.GetDeviceInfo();
                selectedLastOne = new DeviceInfo();
                selectedLastOne.Device = new ProjectInfo.Project.DeviceSet(selectedFirstOne.Device.CodeSet, selectedFirstOne.Device.NoSet);
                selectedLastOne.DeviceString = selectedFirstOne.DeviceString;
            }

            using (ExportDialog dlg = new ExportDialog())
            {
                // The dialog receives the adapter, both ends, the word count and whether a real
                // selection existed. Only OK lets ExportToCSV continue, and the using block
                // disposes the dialog on both paths.
                dlg.InitializeSetting(DataAdapter, selectedFirstOne, selectedLastOne, wordCount, isSelected);

                if (DialogResult.OK != dlg.ShowDialog())
                {
                    return false;
                }
            }
            return true;
        }
        #endregion
    }
}
