/*
 * Connects a device buffer memory monitor window to the project model. It turns element signals
 * about device comments, comment settings, display types and fonts into its own .NET events, and
 * it routes edit, display-type and zoom commands to whichever memory pane currently holds an
 * active control. The owner supplies MemoryPaneControlList and DataAdapter. Every pane-directed
 * call finds its target by scanning that list, and every display-setting call goes through
 * DataAdapter with that pane's number. Zoom changes arrive through a slot registered by
 * ConnectZoomInfo, whose connection id is kept until DisconnectZoomInfo or Dispose releases it.
 */
using System;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using ProjectInfo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using System.Collections.Generic;
namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    public class MemoryController : IDisposable
    {
        /// <summary>
        /// Set once Dispose(bool) has run, so a second Dispose call or the finalizer after an
        /// explicit Dispose does nothing.
        /// </summary>
        protected bool disposed;
        /// <summary>
        /// Creates the slot used for the zoom connection; it is disposed only after
        /// DisconnectZoomInfo has run in Dispose, so the slot is released while the handler still
        /// exists.
        /// </summary>
        protected SignalHandler m_signalHandler = new SignalHandler();
        /// <summary>
        /// Connection id returned by IElement.Connect for the zoom slot; 0 means not connected,
        /// which ConnectZoomInfo relies on to avoid connecting twice.
        /// </summary>
        ulong m_idUpdatedZoomInfo;
        /// <summary>
        /// When true, CanEditClear returns false and EditClear does nothing; the other edit
        /// commands do not read this flag.
        /// </summary>
        protected bool IsReadOnly;

        /// <summary>
        /// Each event starts with an empty delegate, so it can be raised without a null check even
        /// when nobody has subscribed.
        /// </summary>
        public event EventHandler<MemoryDataEventArgs> UpdateMemoryDataEventHandler = delegate { };
        public event EventHandler<EventArgs> UpdateDeviceFilterEventHandler = delegate { };
        public event EventHandler<EventArgs> UpdateDispTypeEventHandler = delegate { };
        public event EventHandler<EventArgs> UpdateFontInfoEventHandler = delegate { };

        private ElementSlotItem m_dispTypeSlot = new ElementSlotItem();
        private ElementSlotItem m_programFolderCreateSlot = new ElementSlotItem();
        private ElementSlotItem m_programFolderDeletedSlot = new ElementSlotItem();
        private ElementSlotItem m_multiCommentSettingSlot = new ElementSlotItem();    // マルチコメントビュー用
        private ElementSlotItem m_globalCommentSlot = new ElementSlotItem();
        private ElementSlotItem m_globalCommentDelSlot = new ElementSlotItem();
        private ElementSlotItem m_colorFontSlot = new ElementSlotItem();              // 色・フォント設定用
        private ElementSlotItem m_globalCommentCreateSlot = new ElementSlotItem();    // CF対応
        private ElementSlotItem m_deviceCommentComboDispNorn = new ElementSlotItem();    // CF対応

        public MemoryController()
        {
        }

        ~MemoryController()
        {
            Dispose(false);
        }

        public virtual void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Standard dispose pattern: with disposing true, the slots, the zoom connection, the
        /// signal handler and the adapter are released; from the finalizer (false) only the
        /// references are cleared and the flag set.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this.disposed)
            {
                if (disposing)
                {
                    m_dispTypeSlot.Disconnect();
                    m_programFolderCreateSlot.Disconnect();
                    m_programFolderDeletedSlot.Disconnect();
                    m_multiCommentSettingSlot.Disconnect();
                    m_globalCommentSlot.Disconnect();
                    m_globalCommentDelSlot.Disconnect();
                    m_colorFontSlot.Disconnect();

                    // The two comment-creation slots are disconnected only when the adapter
                    // reports support flag 1 for this query; any other return value leaves them
                    // untouched.
                    int supportFlag = DataAdapter.GetSupportInfo(1ul, 27134ul);
                    if (1 == supportFlag)
                    {
                        m_globalCommentCreateSlot.Disconnect();
                        m_deviceCommentComboDispNorn.Disconnect();

                    }
                    // Must run before the adapter is disposed and nulled, because
                    // DisconnectZoomInfo asks DataAdapter for the zoom info to disconnect from.
                    DisconnectZoomInfo();

                    if (null != m_signalHandler)
                        m_signalHandler.Dispose();

                    if (null != DataAdapter)
                        DataAdapter.Dispose();
                    DataAdapter.UpdateFontInfoEventHandler -= OnUpdateFontInfo;
                }

                // Cleared for both disposing paths so the finalizer path also drops the
                // references.
                this.m_signalHandler = null;
                this.DataAdapter = null;

                this.disposed = true;
            }
        }

        /// <summary>
        /// Raises UpdateMemoryDataEventHandler for three kinds of element: a global or local device
        /// comment (only when args carries "message"), a multi-comment setting (always), and a
        /// device comment data folder (only when args carries "DelId"). Other element types are
        /// ignored, and the method always returns true.
        /// </summary>
        protected bool OnUpdateMemoryData(Mileria.GXW3.Entity.Managed.Framework.IElement e, SignalArgs args)
        {
            if (ProjectInfo.Project.Types.GlobalDeviceComment == e.Type ||
                ProjectInfo.Project.Types.LocalDeviceComment == e.Type)
            {
                if (args.ContainsKey("message"))
                {
                    UpdateMemoryDataEventHandler(this, new MemoryDataEventArgs());
                }
            }
            else if (ProjectInfo.Project.Types.MultiCommentSetting == e.Type)
            {
                UpdateMemoryDataEventHandler(this, new MemoryDataEventArgs());
            }
            else if (ProjectInfo.Project.Types.DeviceCommentDataFolder == e.Type)
            {
                // Delete
                if (args.ContainsKey("DelId"))
                {
                    // コメント登録フォルダ削除信号（ファイル名、ID）
                    UpdateMemoryDataEventHandler(this, new MemoryDataEventArgs());
                }
                // コメント参照フォルダ作成時にはエレメントは作成されない
            }
            return true;
        }

        /// <summary>
        /// The branches are checked in order and only the first match runs. A null args is tested
        /// first because the later branches read args. Null args or a "DelType" key raise the
        /// filter and display-type events with a null sender; a "DeviceCommentName" key raises them
        /// with this as sender; only when none of these apply is a CommonOption element handled by
        /// refreshing every pane in MemoryPaneControlList.
        /// </summary>
        protected bool OnUpdateDeviceFilter(Mileria.GXW3.Entity.Managed.Framework.IElement e, SignalArgs args)
        {
            if (null == args)
            {
                UpdateDeviceFilterEventHandler(null, EventArgs.Empty);
                UpdateDispTypeEventHandler(null, EventArgs.Empty);
            }
            else if (args.ContainsKey("DelType"))
            {
                UpdateDeviceFilterEventHandler(null, EventArgs.Empty);
                UpdateDispTypeEventHandler(null, EventArgs.Empty);
            }
            else if (args.ContainsKey("DeviceCommentName"))
            {
                UpdateDeviceFilterEventHandler(this, EventArgs.Empty );
                UpdateDispTypeEventHandler(this, EventArgs.Empty);
            }
            else if (ProjectInfo.Option.Types.CommonOption == e.Type)
            {
                foreach (MemoryPaneControl item in MemoryPaneControlList)
                {
                    item.RefreshMemoryData();
                }
            }

            return true;
        }

        /// <summary>
        /// Raises UpdateDispTypeEventHandler only when args carries "DispType". args is read
        /// without a null check, so this handler expects a non-null args. It always returns true.
        /// </summary>
        protected bool OnUpdateUpdateDispType(Mileria.GXW3.Entity.Managed.Framework.IElement e, SignalArgs args)
        {
            if (args.ContainsKey("DispType"))
            {
                UpdateDispTypeEventHandler(this, EventArgs.Empty);
            }

            return true;
        }

        /// <summary>
        /// Forwards the adapter's font event under this controller as sender; Dispose unsubscribes
        /// it from DataAdapter.
        /// </summary>
        private void OnUpdateFontInfo(Object sender, EventArgs e)
        {

            UpdateFontInfoEventHandler(this, EventArgs.Empty);

        }
        /// <summary>
        /// 返り値がtrueを返却すると、UpdateFontInfoEventHandler
        /// （フォント情報が変わったことをふった先に伝えるイベント）を発生させる＞
        /// </summary>
        public bool OnUpdateColorFontInfo(Mileria.GXW3.Entity.Managed.Framework.IElement e, SignalArgs args)
        {
            // FontDataを更新
            bool isUpdateSuccess = DataAdapter.UpdateFontInfo();
            
            // 更新に成功
            if (isUpdateSuccess)
            {
                // フォント変更イベント
                UpdateFontInfoEventHandler(this, EventArgs.Empty);
            }
            return isUpdateSuccess;
        }

        /// <summary>
        /// All three conditions must hold: some pane has an active control, the controller is not
        /// read-only, and that pane itself allows clearing.
        /// </summary>
        public bool CanEditClear()
        {
            if (!IsFocus())
            {
                return false;
            }

            if (IsReadOnly)
            {
                return false;
            }

            return ActivePaneControl.CanEditClear();
        }

        /// <summary>
        /// Re-checks CanEditClear so a caller that skips the check cannot clear a read-only or
        /// unfocused view.
        /// </summary>
        public void EditClear()
        {
            if (!CanEditClear())
                return;

            ActivePaneControl.EditClear();
        }

        /// <summary>
        /// Select-all needs only a focused pane; it ignores IsReadOnly and asks the pane nothing
        /// more.
        /// </summary>
        public bool CanEditSelectAll()
        {
            if (!IsFocus())
            {
                return false;
            }

            return true;
        }

        public void EditSelectAll()
        {
            if (!CanEditSelectAll())
                return;

            ActivePaneControl.EditSelectAll();
        }

        /// <summary>
        /// Each Is/Set pair below reads or writes one display setting of the pane returned by
        /// ActivePaneNo through DataAdapter. When no pane is active, pane number 0 is passed.
        /// </summary>
        public bool IsDispTypeSingleBit()
        {
            return DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit);
        }
        public virtual void DispTypeSingleBit()
        {
            DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeSingleBit);
        }

        public bool IsDispTypeBitWord()
        {
            return DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeBitWord);
        }
        public virtual void DispTypeBitWord()
        {
            DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeBitWord);
        }

        public bool IsDispTypeBits()
        {
            return DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeBits);
        }
        public virtual void DispTypeBits()
        {
            DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeBits);
        }

        public bool IsDispTypeWord()
        {
            return DataAdapter.IsDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeWord);
        }
        public virtual void DispTypeWord()
        {
            DataAdapter.SetDispType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DispTypeWord);
        }

        /// <summary>
        /// The data-type pairs choose how values are interpreted, from signed and unsigned 16, 32
        /// and 64 bit to 32 and 64 bit real; the adapter decides which choices exclude each other.
        /// </summary>
        public bool IsDataType16Bit()
        {
            return DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType16Bit);
        }
        public virtual void DataType16Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType16Bit);
        }

        public bool IsDataTypeU16Bit()
        {
            return DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit);
        }
        public virtual void DataTypeU16Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU16Bit);
        }

        public bool IsDataType32Bit()
        {
            return DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType32Bit);
        }
        public void DataType32Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType32Bit);
        }

        public bool IsDataTypeU32Bit()
        {
            return DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit);
        }
        public void DataTypeU32Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU32Bit);
        }

        public bool IsDataType64Bit()
        {
            return DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType64Bit);
        }
        public void DataType64Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType64Bit);
        }

        public bool IsDataTypeU64Bit()
        {
            return DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU64Bit);
        }
        public void DataTypeU64Bit()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataTypeU64Bit);
        }

        public bool IsDataType32Real()
        {
            return DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType32Real);
        }
        public void DataType32Real()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType32Real);
        }

        public bool IsDataType64Real()
        {
            return DataAdapter.IsDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType64Real);
        }
        public void DataType64Real()
        {
            DataAdapter.SetDataType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.DataType64Real);
        }

        /// <summary>
        /// Text-type pairs for the active pane, string or Unicode.
        /// </summary>
        public bool IsTextTypeString()
        {
            return DataAdapter.IsTextType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.TextTypeString);
        }
        public void TextTypeString()
        {
            DataAdapter.SetTextType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.TextTypeString);
        }

        public bool IsTextTypeUnicode()
        {
            return DataAdapter.IsTextType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.TextTypeUnicode);
        }
        public void TextTypeUnicode()
        {
            DataAdapter.SetTextType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.TextTypeUnicode);
        }

        /// <summary>
        /// Radix pairs for the active pane, 10 or 16.
        /// </summary>
        public bool IsHexType10()
        {
            return DataAdapter.IsHexType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.HexType10);
        }

        public void HexType10()
        {
            DataAdapter.SetHexType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.HexType10);
        }

        public bool IsHexType16()
        {
            return DataAdapter.IsHexType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.HexType16);
        }

        public void HexType16()
        {
            DataAdapter.SetHexType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.HexType16);
        }

        /// <summary>
        /// Bit-order pairs for the active pane; the two constants name opposite orders.
        /// </summary>
        public bool IsBitOrderTypeF0()
        {
            return DataAdapter.IsBitOrderType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.BitOrderTypeF0);
        }

        public void BitOrderTypeF0()
        {
            DataAdapter.SetBitOrderType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.BitOrderTypeF0);
        }

        public bool IsBitOrderType0F()
        {
            return DataAdapter.IsBitOrderType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.BitOrderType0F);
        }

        public void BitOrderType0F()
        {
            DataAdapter.SetBitOrderType(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.BitOrderType0F);
        }

        /// <summary>
        /// These two only set the points-per-row value for bit/word display; no matching Is method
        /// is shown here.
        /// </summary>
        public void PointBitWord10()
        {
            DataAdapter.SetDispPointBitWord(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.PointsBitWord10);
        }

        public void PointBitWord16()
        {
            DataAdapter.SetDispPointBitWord(ActivePaneNo, ProjectInfo.Project.DisplayTypeData.PointsBitWord16);
        }


        /// <summary>
        /// Returns the adapter's result for saving the zoom scale; in this class that is the only
        /// editor information saved.
        /// </summary>
        public virtual bool SaveMemoryEditorInfo()
        {
            return DataAdapter.SaveZoomScale();
        }

        public virtual void ShowDisplayTypeDialog()
        {
            ActivePaneControl.ShowDisplayTypeDialog();
        }

        /// <summary>
        /// Acts on the pane number passed in rather than the active pane, and sends only the filter
        /// item's Name to the adapter.
        /// </summary>
        public bool SetDeviceComment(int paneNo, DeviceFilterItem filterItem)
        {
            return DataAdapter.SetDeviceCommentName(paneNo, filterItem.Name);
        }

        /// <summary>
        /// Returns the first pane in MemoryPaneControlList whose ActiveControl is non-null, or null
        /// when none has one. MemoryPaneControlList must be set before this is read, since the
        /// foreach does not handle a null list.
        /// </summary>
        protected MemoryPaneControl ActivePaneControl
        {
            get
            {
                // フォーカスされたパネルの判別を行う ※アクティブ化されたコントロールを持つパネルがフォーカスされたパネルである
                foreach (MemoryPaneControl memoryPaneControl in MemoryPaneControlList)
                {
                    if (null != memoryPaneControl.ActiveControl)
                    {
                        return memoryPaneControl;
                    }
                }

                return null;
            }
        }
        /// <summary>
        /// Uses the same scan as ActivePaneControl but yields the pane's PaneNo, or 0 when no pane
        /// is active. For example, with panes 1 and 2 and focus in pane 2, it returns 2.
        /// </summary>
        protected int ActivePaneNo
        {
            get
            {
                // フォーカスされたパネルの判別を行う ※アクティブ化されたコントロールを持つパネルがフォーカスされたパネルである
                foreach (MemoryPaneControl memoryPaneControl in MemoryPaneControlList)
                {
                    if (null != memoryPaneControl.ActiveControl)
                    {
                        return memoryPaneControl.PaneNo;
                    }
                }

                return 0;
            }
        }

        /// <summary>
        /// フォーカスされているか
        /// </summary>
        /// <returns></returns>
        private bool IsFocus()
        {
            if (ActivePaneControl == null)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Undoコマンドが有効かどうかを示す値を取得
        /// </summary>
        public bool CanEditUndo()
        {
            if (!IsFocus())
            {
                return false;
            }

            return ActivePaneControl.CanEditUndo();
        }

        /// <summary>
        /// Undoコマンドを実行
        /// </summary>
        public void EditUndo(string undoName)
        {
            if (!IsFocus())
            {
                return;
            }

            ActivePaneControl.EditUndo();
        }

        /// <summary>
        /// Redoコマンドが有効かどうかを示す値を取得
        /// </summary>
        public bool CanEditRedo()
        {
            if (!IsFocus())
            {
                return false;
            }

            return ActivePaneControl.CanEditRedo();
        }

        /// <summary>
        /// Redoコマンドを実行
        /// </summary>
        public void EditRedo(string redoName)
        {

            if (!IsFocus())
            {
                return;
            }

            ActivePaneControl.EditRedo();
        }


        /// <summary>
        /// Cutコマンドが有効かどうかを示す値を取得
        /// </summary>
        public bool CanEditCut()
        {
            if (!IsFocus())
            {
                return false;
            }

            return ActivePaneControl.CanEditCut();
        }

        /// <summary>
        /// Cutコマンドを実行
        /// </summary>
        public void EditCut()
        {
            if (!IsFocus())
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            ActivePaneControl.EditCut();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Copyコマンドが有効かどうかを示す値を取得
        /// </summary>
        public bool CanEditCopy()
        {
            if (!IsFocus())
            {
                return false;
            }

            return ActivePaneControl.CanEditCopy();
        }

        /// <summary>
        /// Copyコマンドを実行
        /// </summary>
        public void EditCopy()
        {
            if (!IsFocus())
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            ActivePaneControl.EditCopy();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Pasteコマンドが有効かどうかを示す値を取得
        /// </summary>
        public bool CanEditPaste()
        {
            if (!IsFocus())
            {
                return false;
            }

            return ActivePaneControl.CanEditPaste();
        }

        /// <summary>
        /// Pasteコマンドを実行
        /// </summary>
        public void EditPaste()
        {
            if (!IsFocus())
            {
                return;
            }

            Cursor.Current = Cursors.WaitCursor;

            ActivePaneControl.EditPaste();

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Unlike the edit commands, this does not depend on focus or on IsReadOnly.
        /// </summary>
        public bool CanShowDisplayTypeDialog()
        {
            // 常に表示可能
            return true;
        }

        /// <summary>
        /// Set by the owner and read by ActivePaneControl, ActivePaneNo and the CommonOption branch
        /// of OnUpdateDeviceFilter.
        /// </summary>
        public List<MemoryPaneControl> MemoryPaneControlList
        {
            get;
            set;
        }

        /// <summary>
        /// UIの拡大縮小通知の接続を行う
        /// </summary>
        public void ConnectZoomInfo()
        {
            // Returns early when there is no zoom info or a connection id is already stored, so
            // repeated calls register only one slot.
            IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();

            if (null == zoomInfo || 0 != m_idUpdatedZoomInfo)
            {
                return;
            }
            // The slot handles only Updated events with NoBubbling, and its returned id is stored
            // so DisconnectZoomInfo can remove it later.
            m_idUpdatedZoomInfo = ((Mileria.GXW3.Entity.Managed.Framework.IElement)zoomInfo).Connect(m_signalHandler.CreateSlot((element, args) =>
            {
                // The update is applied only when "ActiveWindowId" parses as a ulong equal to this
                // monitor's element id. For example "42" with id 42 passes, while "42" with id 7,
                // or a non-numeric string, is ignored.
                string activeWindowId = null;
                // 自身がアクティブ状態か判別
                if (args.TryGetValue("ActiveWindowId", out activeWindowId))
                {
                    ulong parseId = 0;
                    ulong id = DataAdapter.GetDeviceBufferMonitorElemID();
                    if (ulong.TryParse(activeWindowId, out parseId) && parseId == id)
                    {
                        // 自身がアクティブなら、UI更新
                        if (args.ContainsKey("DispScale"))
                        {
                            // A scale change flows from the zoom element into the adapter.
                            DataAdapter.DispScale = (element as IZoomInfo).DispScale;
                        }
                        else if (args.ContainsKey("RequestInitialize"))
                        {
                            // On an initialize request the flow reverses: zoom is enabled, auto
                            // zoom is turned off and the adapter's current scale is written back,
                            // narrowed to ushort.
                            zoomInfo.ZoomEnable = true;
                            zoomInfo.AutoZoomEnable = false;
                            zoomInfo.AutoZoom = false;
                            zoomInfo.DispScale = (ushort)DataAdapter.DispScale;
                        }
                    }
                }
                // The slot returns true whether or not the signal applied to this window.
                return true;
            },
            Mileria.GXW3.Entity.Managed.Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
        }

        /// <summary>
        /// UIの拡大縮小通知の切断を行う
        /// </summary>
        public void DisconnectZoomInfo()
        {
            // When there is no zoom info the stored id is kept. Otherwise the id is disconnected
            // and reset to 0, which lets ConnectZoomInfo connect again.
            IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            if (null == zoomInfo)
            {
                return;
            }
            ((Mileria.GXW3.Entity.Managed.Framework.IElement)zoomInfo).Disconnect(m_idUpdatedZoomInfo);
            m_idUpdatedZoomInfo = 0;
        }
        /// <summary>
        /// UI拡大率を変更し、UIを拡大する。
        /// </summary>
        public void IncreaseZoom()
        {
            // Each zoom command and check below is a no-op, or returns false, when the adapter has
            // no zoom info.
            IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            if (null == zoomInfo)
            {
                return;
            }
            zoomInfo.ZoomIn();
        }
        /// <summary>
        /// UI拡大率を変更し、UIを拡大する。
        /// </summary>
        public void IncreaseZoom(int ZoomScale)
        {
            IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            if (null == zoomInfo)
            {
                return;
            }
            // Passes the caller's scale straight to ZoomIn; any range checking is left to the zoom
            // info.
            zoomInfo.ZoomIn(ZoomScale);
        }
        /// <summary>
        /// UI拡大できるか判別
        /// </summary>
        /// <returns>UI拡大できるならTrue</returns>
        public bool CanIncreaseZoom()
        {
            IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            return (null != zoomInfo) && zoomInfo.CanZoomIn;
        }

        /// <summary>
        /// UI拡大率を変更し、UIを縮小する。
        /// </summary>
        public void DecreaseZoom()
        {
            IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            if (null == zoomInfo)
            {
                return;
            }
            zoomInfo.ZoomOut();
        }
        /// <summary>
        /// UI縮小できるか判別
        /// </summary>
        /// <returns>UI縮小できるならTrue</returns>
        public bool CanDecreaseZoom()
        {
            IZoomInfo zoomInfo = DataAdapter.GetZoomInfo();
            return (null != zoomInfo) && zoomInfo.CanZoomOut;
        }

        /// <summary>
        /// モニタ側のデータアダプタ
        /// </summary>
        public MemoryDataAdapter DataAdapter
        {
            get;
            set;
        }
    }
}
