/*
 * Exposes one device comment element of the project to the device comment editor's UI as a single
 * data accessor. It reads and writes comments, import batches, undo/redo, per-pane view state and
 * multi-comment settings through the element's interfaces, and parses device names with a lazily
 * created device analyzer plus the hardware info service. The constructor looks up the comment
 * element by id and several project and user elements, and connects one update slot to each. The
 * slot callbacks turn entity signals into the class's .NET events, and Dispose disconnects those
 * slots by their stored ids. Multi-comment settings are read once into m_multiCommentInfo and
 * reused by the listing and title methods until an update signal clears that cache.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceComment;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Syncfusion.Windows.Forms.Grid;
using ResultCode = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.ResultCode;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    // デバイスコメントエディタ データアクセサ
    public partial class DataAdapter : IDataAdapter, IDisposable
    {
        /// <summary>
        /// Only stores the flag in m_bIsPrint; it neither notifies listeners nor touches the
        /// comment element.
        /// </summary>
        public void SetIsPrint(bool bIsPrint)
        {
          m_bIsPrint = bIsPrint;
        }
 
        /// <summary>
        /// Leaves every element interface null and connects no slots, so methods that dereference
        /// m_deviceCommentIF or m_undoRedoIF cannot work on such an instance, and Dispose skips
        /// every disconnect because all slot ids stay 0.
        /// </summary>
        public DataAdapter()
        {
            m_id = 0;

            m_deviceCommentIF = null;
            m_undoRedoIF      = null;
            m_deviceAnalyzer  = null;
        }

        /// <summary>
        /// Binds the adapter to the comment element with this id; m_id is also what CsvImport and
        /// CsvExport hand to the import/export controller.
        /// </summary>
        public DataAdapter(ulong id)
        {
            m_id = id;

            // All lookups share one EntityProvider scope, and the interfaces taken from it are
            // kept in fields after the provider is disposed at the end of the block.
            using (EntityProvider entity = new EntityProvider())
            {
                IElement           element      = entity.FindElement(id);
                // The same element is cast to both the comment and the undo/redo interface, so
                // comment edits and their undo history go through one object; a direct cast throws
                // InvalidCastException if the element lacks either interface.
                m_deviceCommentIF = (IDeviceComment)element;
                m_undoRedoIF      = (IUndoRedo)element;
                
                var serviceProvider = new ServiceProvider();
                // m_hwInfoIF is later used by GetDeviceInfo, GetDeviceRange and
                // GetFirstDeviceString for capability and range queries.
                serviceProvider.ProvideService<IHWInfoProvider>(out m_hwInfoIF);

                // デバイスコメントの変更を通知を受信する。
                ISlot slot      = m_signalHandler.CreateSlot(OnUpdateCommentData, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                // Connect returns the slot id kept in m_slotId; Dispose disconnects only when that
                // id is above 0.
                m_slotId        = element.Connect(slot);

                // 複数デバイスコメント設定
                IRoot root = entity.FindRoot("Project");
                // Requires at least one MultiCommentSetting under the Project root; only the first
                // one found is used.
                IElement[] elements = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.MultiCommentSetting);
                m_deviceCommentSettingIF = (IMultiCommentSetting)elements[0];
                // A settings change clears the cached m_multiCommentInfo so the next reader
                // rebuilds it from the element.
                ISlot sloMultiCommentSetting = m_signalHandler.CreateSlot(OnUpdateCommentMultitSettings, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                m_slotDeviceCommentSettingId = m_deviceCommentSettingIF.Connect(sloMultiCommentSetting);

                // デバイスコメントエディタオプション
                m_optionIF = GetDeviceCommentsEditorIF();
                // Subscribers to the comment length event read the new limit through GetCmtLength,
                // since the event carries no payload.
                ISlot slotCmtLength     = m_signalHandler.CreateSlot(OnUpdateCmtLength, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                m_slotOptionId          = m_optionIF.Connect(slotCmtLength);

                // 文字色フォント
                IElement[] user = entity.FindRoot("User").FindDescendants(Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo);
                // Requires at least one ColorFontInfo element under the User root; its update
                // signal drives UpdateFontInfo and the font event.
                m_colorFontInfoIF = (IColorFontInfo)user[0];
                ISlot slotColorFont = m_signalHandler.CreateSlot(OnUpdateColorFontInfo, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                m_slotColorFontInfoId = m_colorFontInfoIF.Connect(slotColorFont);

                // 共通設定オプション
                IOptionFolder optionFolder = root.FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder) as IOptionFolder;
                // The Common option child is where GetAutoIME reads AutoIME, and its update signal
                // raises UpdateAutoIMEEventHandler.
                m_commonOptionIF = optionFolder.FindChild("Common") as IOption;
                ISlot slotCommonOption = m_signalHandler.CreateSlot(OnUpdateAutoIME, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling);
                m_slotCommonOptionId = m_commonOptionIF.Connect(slotCommonOption);

                // Zoom info is connected through its own method, which refuses a second connection
                // while m_idUpdatedZoomInfo is nonzero.
                ConnectZoomInfo();
            }
        }

        /// <summary>
        /// Finalizer path passes false, so no element interface or disposable member is touched;
        /// only references are nulled and the disposed flag set.
        /// </summary>
        ~DataAdapter()
        {
            Dispose(false);
        }

        /// <summary>
        /// Runs the full cleanup once and suppresses the finalizer, since nothing is left for it to
        /// do.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes any later call, from Dispose or the finalizer, a no-op.
            if (disposed == false)
            {
                if (disposing)
                {
                    // Each disconnect needs both a non-null interface and a nonzero slot id, so an
                    // adapter built with the parameterless constructor disconnects nothing here.
                    if ((null != m_deviceCommentIF) && (0 < m_slotId))
                    {
                        m_deviceCommentIF.Disconnect(m_slotId);
                    }
                    if ((null != m_deviceCommentSettingIF) && (0 < m_slotDeviceCommentSettingId))
                    {
                        m_deviceCommentSettingIF.Disconnect(m_slotDeviceCommentSettingId);
                    }
                    if ((null != m_colorFontInfoIF) && (0 < m_slotColorFontInfoId))
                    {
                        m_colorFontInfoIF.Disconnect(m_slotColorFontInfoId);
                    }
                    if ((null != m_optionIF) && (0 < m_slotOptionId))
                    {
                        m_optionIF.Disconnect(m_slotOptionId);
                    }
                    if ((null != m_commonOptionIF) && (0 < m_slotCommonOptionId))
                    {
                        m_commonOptionIF.Disconnect(m_slotCommonOptionId);
                    }
                    if (null != m_fontInfo)
                    {
                        m_fontInfo.Dispose();
                    }
                    if (null != m_deviceAnalyzer)
                    {
                        m_deviceAnalyzer.Dispose();
                    }

                    // DisconnectZoomInfo may look the ZoomInfo element up again if it was not
                    // cached, and resets m_idUpdatedZoomInfo to 0.
                    DisconnectZoomInfo();

                    if (m_signalHandler != null)
                    {
                        // The signal handler is disposed only after every slot is disconnected,
                        // because each slot was created from it.
                        m_signalHandler.Dispose();
                    }

                }
                // Cleared on both the Dispose and the finalizer paths; on the finalizer path the
                // objects are dropped without being disposed.
                m_fontInfo       = null;
                m_deviceAnalyzer = null;
                m_signalHandler  = null;

                disposed = true;
            }
        }

        // IDataAdapter デバイスコメントエディタ データアクセサ
        #region GUIイベントパブリック関数

        public bool OnUpdateCmtLength(Mileria.GXW3.Entity.Managed.Framework.IElement e, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // The event carries no payload; subscribers fetch the new limit through GetCmtLength.
            UpdateCmtLengthEventHandler(this, EventArgs.Empty);
            return true;
        }

        public bool OnUpdateCommentMultitSettings(Mileria.GXW3.Entity.Managed.Framework.IElement e, Mileria.GXW3.Entity.Managed.SignalArgs args)
        {
            // Dropping the cache before raising the event means any subscriber calling
            // GetMultiCommentInfo from its handler gets a fresh snapshot, not the old one.
            m_multiCommentInfo = null;
            UpdateCommentMultitSettingsEventHandler(this, EventArgs.Empty);
            return true;
        }

        public bool OnUpdateCommentData(IElement e, SignalArgs args)
        {
            // Signals without a message key raise no event and still return true.
            if (args.ContainsKey("message"))
            {
                string message = args["message"];
                // Every data-changing message, including undo, redo, paste and unused-comment
                // deletion, maps to one comment data event; each string ends in a period and must
                // match exactly, and any other message except SetDeviceName. raises nothing.
                if( "SetValue." == message || "ImportValue." == message || "ClearAllValue." == message ||
                    "ClearValue." == message || "Undo." == message || "Redo." == message ||"PasteData." == message ||
                    "DeleteUnusedComments." == message)
                {
                    // When the signal lists the affected devices they are forwarded in the event
                    // args; otherwise the args are created without a device list.
                    if (args.ContainsKey("devices"))
                    {
                        UpdateCommentDataEventHandler(this, new UpdateCommentDataEventArgs(args["devices"]));
                    }
                    else
                    {
                        UpdateCommentDataEventHandler(this, new UpdateCommentDataEventArgs());
                    }
                }
                else if ("SetDeviceName." == message)
                {
                    // A device name change gets its own event, separate from comment data changes.
                    UpdateDeviceNameEventHandler(this, EventArgs.Empty);
                }
            }

            return true;
        }

        public bool OnUpdateColorFontInfo(IElement e, SignalArgs args)
        {
            // The font event is raised only when rebuilding the font info succeeds, and that
            // result is what the signal callback returns.
            bool bRet = UpdateFontInfo();
            if (bRet == true)
            {
                this.UpdateFontInfoEventHandler(this, EventArgs.Empty);
            }

            return bRet;
        }

        public bool OnUpdateAutoIME(IElement e, SignalArgs args)
        {
            // Subscribers read the new setting through GetAutoIME.
            this.UpdateAutoIMEEventHandler(this, EventArgs.Empty);

            return true;
        }

        #endregion

        // デバイスコメントエディタ データアクセサ
        #region 文字列テーブル
        // 文字列を取得する
        public string GetString(GXW3StringID id)
        {
            // The string table is created on first use with this adapter as its argument, then
            // reused by both GetString overloads and GetFontName.
            if (m_stringTable == null)
            {
                m_stringTable = StringTable.CreateStringTable(this);
            }
            return m_stringTable.GetString(id);
        }

        // 文字列を取得する
        public string GetString(int id)
        {
            // Casts the int to GXW3StringID and delegates, so any int value is accepted without
            // range checking here.
            return GetString((GXW3StringID)id);
        }

        // フォント名を取得する
        public string GetFontName()
        {
            // Same lazy creation as GetString, so either method can be called first.
            if (m_stringTable == null)
            {
                m_stringTable = StringTable.CreateStringTable(this);
            }
            return m_stringTable.GetFontName();
        }
        #endregion

        // デバイスコメントエディタオプション
        #region デバイスコメントエディタオプション
        // コメントの最大文字数を取得する
        public int GetCmtLength()
        {
            // Re-fetches the option element if it is missing, as it is for an adapter built with
            // the parameterless constructor.
            if (m_optionIF == null)
            {
                m_optionIF = GetDeviceCommentsEditorIF();
            }

            return m_optionIF.MaxDevCmntLength;
        }

        // システム日本語入力を自動でオンにする** を取得する
        public bool GetAutoIME()
        {
            // Reads AutoIME from the Common option cached by the constructor; nothing re-fetches
            // it here.
            return m_commonOptionIF["AutoIME"];
        }
        #endregion

        // デバイスコメントエディタ スピードアップ対応
        #region 画面制御・保存用
        // ローカルかどうか
        public bool IsLocal()
        {
            // True only when the element's type is LocalDeviceComment; every other type gives
            // false.
            return ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.LocalDeviceComment == m_deviceCommentIF.Type) ? true : false);
        }

        // 名前を取得する
        public string GetName()
        {
            // For a local comment this name is what GenerateUsedDeviceList compares with program
            // file names.
            return m_deviceCommentIF.Name;
        }

        #endregion

        // デバイスコメントエディタ データアクセサ
        #region 単ポートの 入出力

        // 指定した単ポートのデバイスコメントを設定する
        public bool SetValue(List<CommentData> commentDataList, GXW3StringID description)
        {
            // コメント設定
            return m_deviceCommentIF.SetValue(commentDataList, GetString(description));
        }

        // インポート処理を開始する
        public bool BeginImport()
        {
            // Opens an import batch on the element; the list overload of ImportValue pairs this
            // with EndImport in a finally block.
            return m_deviceCommentIF.BeginImport();
        }

        // ファイルからコメントをインポートする
        public bool ImportValue(CommentData commentData)
        {
            // Imports one entry; meant to be called between BeginImport and EndImport.
            return m_deviceCommentIF.ImportValue(commentData);
        }

        /// <summary>
        /// Wraps a whole list in one batch: BeginImport, one ImportValue per entry, then EndImport
        /// in a finally block so the batch is closed even when an entry fails or throws.
        /// </summary>
        public bool ImportValue(List<CommentData> commentDataList)
        {
            // Returns false before any batch is opened when no element is bound.
            if (null == m_deviceCommentIF)
            {
                return false;
            }

            bool bRet = m_deviceCommentIF.BeginImport();
            if (bRet == false)
            {
                return false;
            }

            try
            {
                // An empty list still opens and closes a batch and returns the EndImport result.
                foreach (CommentData commentData in commentDataList)
                {
                    bRet = m_deviceCommentIF.ImportValue(commentData);
                    if (bRet == false)
                    {
                        // Stops at the first failing entry and returns false; the finally block
                        // still ends the batch.
                        return bRet;
                    }
                }
            }
            finally
            {
                // A failed EndImport turns a completed loop's true into false; when the loop
                // already returned early the return value was fixed at false before this runs.
                if (false == m_deviceCommentIF.EndImport())
                {
                    bRet = false;
                }
            }

            return bRet;
        }

        // インポート処理を終了する
        public bool EndImport()
        {
            // Closes a batch opened with BeginImport.
            return m_deviceCommentIF.EndImport();
        }


        // 指定した単ポートのデバイスコメントを取得する
        public bool GetValue(CommentData commentData)
        {
            // コメント取得
            return m_deviceCommentIF.GetValue(commentData);
        }

        // デバイスコメント収集
        public bool GetRegisterdCount(DeviceSet device, out int count)
        {
            // count stays 0 whenever the method returns false.
            count = 0;

            // Builds the multi-comment cache on first use; if it cannot be built, the count is not
            // queried.
            if (null == m_multiCommentInfo)
            {
                if (false == GetMultiCommentInfo(out m_multiCommentInfo))
                {
                    return false;
                }
            }

            // Only comment numbers marked editable are passed on; with items 0 and 2 editable the
            // list is [0, 2].
            List<int> cmtNoList = new List<int>();
            foreach (var item in m_multiCommentInfo.Settings)
            {
                if (item.Editable)
                {
                    cmtNoList.Add(item.CmtNo);
                }
            }

            // Delegates the count for the device's code set and the editable comment numbers to
            // the comment element.
            return m_deviceCommentIF.GetRegisterdCommentDeviceCount(device.CodeSet, cmtNoList, out count);
        }

        public bool GetRegisterdIndex(DeviceSet device, out int index)
        {
            index = 0;

            if (null == m_multiCommentInfo)
            {
                if (false == GetMultiCommentInfo(out m_multiCommentInfo))
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Pages through devices of this code set that have comments under the editable numbers;
        /// offset and limit go straight to the element, and false in the third argument asks for
        /// registered devices rather than only incomplete ones.
        /// </summary>
        public bool GetDeviceList(DeviceSet device, int offset, int limit, out List<DeviceNoSet> noSetList)
        {
            // 単ポートの 入出力 デバイスコメント設定したデバイスリストを取得する
            noSetList = null;

            if (null == m_multiCommentInfo)
            {
                if (false == GetMultiCommentInfo(out m_multiCommentInfo))
                {
                    return false;
                }
            }

            // Same editable-number filter as GetRegisterdCount.
            List<int> cmtNoList = new List<int>();
            foreach (var item in m_multiCommentInfo.Settings)
            {
                if (item.Editable)
                {
                    cmtNoList.Add(item.CmtNo);
                }
            }

            return m_deviceCommentIF.GetRegisterdCommentDeviceList(device.CodeSet, cmtNoList, false, offset, limit, out noSetList);
        }

        /// <summary>
        /// Lists devices of one code set whose editable comments are not all filled, as the element
        /// reports them.
        /// </summary>
        public bool GetIncompleteList(DeviceSet device, out List<DeviceNoSet> noSetList)
        {
            // 単ポートの 入出力 デバイスコメント設定し、すべてのジャンルが揃っていないデバイスリストを取得する
            noSetList = null;

            if (null == m_multiCommentInfo)
            {
                if (false == GetMultiCommentInfo(out m_multiCommentInfo))
                {
                    return false;
                }
            }
            List<int> cmtNoList = new List<int>();
            foreach (var item in m_multiCommentInfo.Settings)
            {
                if (item.Editable)
                {
                    cmtNoList.Add(item.CmtNo);
                }
            }

            // true selects the incomplete devices; offset 0 and limit 0 are passed instead of
            // caller-supplied paging.
            return m_deviceCommentIF.GetRegisterdCommentDeviceList(device.CodeSet, cmtNoList, true, 0, 0, out noSetList);

        }

        /// <summary>
        /// okCmtNoListMap stays null when the cache cannot be built.
        /// </summary>
        public bool GetAllIncompleteList(out Dictionary<DeviceCodeSet, List<int>> okCmtNoListMap)
        {
            // ディバイスコメントが編集可ジャンルに一つでも設定している 単ポートの 入出力 デバイスリストを取得する
            // Dictionary<デバイス系列, 設定済みジャンル番号リスト>
            okCmtNoListMap = null;

            if (null == m_multiCommentInfo)
            {
                if (false == GetMultiCommentInfo(out m_multiCommentInfo))
                {
                    return false;
                }
            }
            List<int> cmtNoList = new List<int>();
            foreach (var item in m_multiCommentInfo.Settings)
            {
                if (item.Editable)
                {
                    cmtNoList.Add(item.CmtNo);
                }
            }

            // Covers every device series at once, so no DeviceSet argument is needed.
            return m_deviceCommentIF.GetAllIncompleteCommentDeviceList(cmtNoList, out okCmtNoListMap);
        }

        // 指定した単ポートのデバイスコメントを消去する
        public bool ClearAllValue(GXW3StringID description)
        {
            // コメント消去
            return m_deviceCommentIF.ClearAllValue(GetString(description));
        }
        /// <summary>
        /// Clears comments only within the given device's code set; the description id is resolved
        /// to text before being passed to the element.
        /// </summary>
        public bool ClearAllValue(DeviceSet device, GXW3StringID description)
        {
            // コメント消去
            return m_deviceCommentIF.ClearAllValue(device.CodeSet, GetString(description));
        }
        /// <summary>
        /// Clearing goes through the element's SetValue, not a separate clear call, so what gets
        /// cleared depends entirely on the contents of commentDataList.
        /// </summary>
        public bool ClearValue(List<CommentData> commentDataList, GXW3StringID description)
        {
            // コメント消去
            return m_deviceCommentIF.SetValue(commentDataList, GetString(description));
        }
        #endregion

        #region 画面状態保持
        // ジャンル全体表示幅を設定する
        public bool SetSplitterPosition(int splitterPosition)
        {
            // The splitter position is kept in the comment element rather than in the adapter.
            return m_deviceCommentIF.SetSplitterPosition(splitterPosition);
        }

        // ジャンル全体表示幅を取得する
        public int GetSplitterPosition()
        {
            return m_deviceCommentIF.GetSplitterPosition();
        }

        // 表示スケールを保存する
        public bool SaveZoomScale()
        {
            // The current DispScale is narrowed to ushort before storing; InitZoomScale reads it
            // back.
            return m_deviceCommentIF.SetZoomScale((ushort)this.DispScale);
        }

        // 表示スケールを初期化する
        public void InitZoomScale()
        {
            // Goes through the DispScale setter, so a value different from the current one
            // rebuilds the font and may raise UpdateFontInfoEventHandler.
            this.DispScale = m_deviceCommentIF.GetZoomScale();
        }

        // デバイス指定を設定する
        public bool SetDeviceName(int paneNo, string deviceName)
        {
            return m_deviceCommentIF.SetDeviceName(paneNo, deviceName);
        }

        // デバイス指定を取得する
        public bool GetDeviceName(int paneNo, out string deviceName)
        {
            // retVal from the element is returned only when the stored name parses; an empty name
            // or one GetDeviceInfo rejects gives false.
            bool retVal = m_deviceCommentIF.GetDeviceName(paneNo, out deviceName);
            if (string.IsNullOrEmpty(deviceName))
            {
                //中身が空のとき（初回起動時） falseを返却して制御できるようにする
                return false;
            }
            DeviceInfo deviceInfo;
            // nameCheck false skips normalization and the index, indirect, bit and digit checks,
            // and parses the stored name as it is.
            if (this.GetDeviceInfo(deviceName, out deviceInfo, false))
            {
                // Rewrites deviceName into the analyzer's canonical form built from the parsed
                // codes and device number, without any bit position; if formatting throws a
                // Gxw3Exception the out name becomes empty while retVal is still returned.
                this.GetDeviceString(
                            deviceInfo.Device.CodeSet.DevCode
                            , deviceInfo.Device.CodeSet.ExtCode
                            , deviceInfo.Device.CodeSet.ExtNo
                            , deviceInfo.Device.CodeSet.IsLocal
                            , deviceInfo.Device.NoSet.DevNo
                            , out deviceName);
            }
            else
            {
                return false;
            }
            return retVal;
        }

        // デバイス指定の履歴を設定する
        public bool SetDeviceNameHistory(int paneNo, List<string> deviceNameHistory)
        {
            return m_deviceCommentIF.SetDeviceNameHistory(paneNo, deviceNameHistory);
        }

        // デバイス指定の履歴を取得する
        public bool GetDeviceNameHistory(int paneNo, out List<string> deviceNameHistory)
        {
            return m_deviceCommentIF.GetDeviceNameHistory(paneNo, out deviceNameHistory);
        }

        // 列の幅リスト
        public bool SetColumnWidthList(int paneNo, List<int> columnWidthList)
        {
            // Column widths are stored per pane number in the comment element.
            return m_deviceCommentIF.SetColumnWidthList(paneNo, columnWidthList);
        }

        public bool GetColumnWidthList(int paneNo, out List<int> columnWidthList)
        {
            // On a failed read the out list is returned as the element set it.
            bool bRet = m_deviceCommentIF.GetColumnWidthList(paneNo, out columnWidthList);
            if (bRet == false)
            {
                return bRet;
            }

            // A successful read that yields null is turned into an empty list, so callers can
            // iterate the result without a null check.
            if (null == columnWidthList)
            {
                columnWidthList = new List<int>();
            }

            return bRet;
        }

        // 絞り込み条件を設定する
        public bool SetCommentFilter(int paneNo, CommentFilter commentFilter)
        {
            return m_deviceCommentIF.SetCommentFilter(paneNo, commentFilter);
        }

        // 絞り込み条件を取得する
        public bool GetCommentFilter(int paneNo, out CommentFilter commentFilter)
        {
            return m_deviceCommentIF.GetCommentFilter(paneNo, out commentFilter);
        }
        #endregion

        #region 公開機能API
        /// <summary>
        /// Undo and redo counts come from m_undoRedoIF, the same element that was cast to
        /// IDeviceComment in the constructor.
        /// </summary>
        public int GetUndoCount()
        {
            return m_undoRedoIF.GetUndoCount();
        }
        public int GetRedoCount()
        {
            return m_undoRedoIF.GetRedoCount();
        }
        public bool Undo(string name)
        {
            // The wait cursor is restored in finally, so an exception from Undo still resets it;
            // it goes back to Cursors.Default, not to whatever cursor was showing before.
            try
            {
                // マウスポインタを砂時計にする
                Cursor.Current = Cursors.WaitCursor;
                return m_undoRedoIF.Undo(name);
            }
            finally
            {
                // マウスポインタを元に戻す
                Cursor.Current = Cursors.Default;
            }

        }

        public bool Redo(string name)
        {
            // Same cursor handling as Undo.
            try
            {
                // マウスポインタを砂時計にする
                Cursor.Current = Cursors.WaitCursor;
                return m_undoRedoIF.Redo(name);
            }
            finally
            {
                // マウスポインタを元に戻す
                Cursor.Current = Cursors.Default;
            }
        }

        public bool ClearAllUndoRedoPoints()
        {
            return m_undoRedoIF.ClearAllUndoRedoPoints();
        }
        #endregion

        // 複数行コメント
        #region 複数行コメント
        // 複数行コメント利用有無を返します。
        public bool GetEnabled()
        {
            // Prefers the cached snapshot; otherwise it asks the settings element directly without
            // building the cache.
            if (null != m_multiCommentInfo)
            {
                return m_multiCommentInfo.Enabled;
            }

            if (null == m_deviceCommentSettingIF)
            {
                // Re-fetches the settings element if missing; false when the project has none.
                m_deviceCommentSettingIF = GetDeviceCommentSettingIF();
                if (null == m_deviceCommentSettingIF)
                {
                    return false;
                }
            }

            return m_deviceCommentSettingIF.GetEnabled();
        }

        // 指定コメントが編集可能かを返します。
        public bool GetEditable(int cmtNo)
        {
            // Builds the cache if needed; false when that fails.
            if (null == m_multiCommentInfo)
            {
                if (false == GetMultiCommentInfo(out m_multiCommentInfo))
                {
                    return false;
                }
            }

            // With multi-comment disabled only the visible comment number counts as editable:
            // VisibleNo 0 makes cmtNo 0 true and every other number false, whatever the Editable
            // flags say.
            if (false == m_multiCommentInfo.Enabled)
            {
                return m_multiCommentInfo.VisibleNo == cmtNo;
            }
            // Items were added with CmtNo equal to their position, 0 to Max_MultiComment_Count
            // minus 1.
            return m_multiCommentInfo[cmtNo].Editable;
        }

        // コメントタイトルを取得します。
        public string GetCommentTitle(int cmtNo, bool bAddVisible)
        {
            // The title stays empty when the settings cannot be read or no item exists for cmtNo.
            string strTitle = string.Empty;

            if (null == m_multiCommentInfo)
            {
                if (null == m_deviceCommentSettingIF)
                {
                    m_deviceCommentSettingIF = GetDeviceCommentSettingIF();
                    if (null == m_deviceCommentSettingIF)
                    {
                        return string.Empty;
                    }
                }

                if (false == GetMultiCommentInfo(out m_multiCommentInfo))
                {
                    return string.Empty;
                }
            }

            if (false == m_multiCommentInfo.Enabled)
            {
                // With multi-comment disabled every cmtNo gets the default title.
                strTitle = GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMMENT_DEFAULTTITLE);
            }
            else
            {
                MultiCommentItem item = m_multiCommentInfo[cmtNo];
                if (null != item)
                {
                    strTitle = item.CmtTitle;
                    // The edit-mode suffix is appended only when bAddVisible is set and cmtNo is
                    // the visible comment number.
                    if (bAddVisible && m_multiCommentInfo.Enabled && (m_multiCommentInfo.VisibleNo == cmtNo))
                    {
                        strTitle = strTitle + GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMMENT_EDITMODE);
                    }
                }
            }

            return strTitle;
        }

        // 複数コメントの表示可否を設定
        public bool SetMultiCommentInfo( MultiCommentInfo multiCommentInfo )
        {
            // Re-fetches the settings element if missing; false when the project has none.
            if (null == m_deviceCommentSettingIF)
            {
                m_deviceCommentSettingIF = GetDeviceCommentSettingIF();
                if (null == m_deviceCommentSettingIF)
                {
                    return false;
                }
            }

            // Writes all settings through the element; the local cache is not cleared here but by
            // OnUpdateCommentMultitSettings when the element's update signal arrives.
            return m_deviceCommentSettingIF.SetAllCommentMultiSetting(multiCommentInfo);
        }

        /// <summary>
        /// Builds the snapshot once and hands the same instance to every later caller, so all
        /// callers share it; it returns false only when the settings element cannot be found.
        /// </summary>
        public virtual bool GetMultiCommentInfo(out MultiCommentInfo multiCommentInfo)
        {
            multiCommentInfo = null;
            if (null == m_multiCommentInfo)
            {
                if (null == m_deviceCommentSettingIF)
                {
                    m_deviceCommentSettingIF = GetDeviceCommentSettingIF();
                    if (null == m_deviceCommentSettingIF)
                    {
                        return false;
                    }
                }

                // Snapshot order: enabled flag, then one item per comment number from 0 to
                // Max_MultiComment_Count minus 1, then the visible number.
                m_multiCommentInfo = new MultiCommentInfo();
                m_multiCommentInfo.Enabled = m_deviceCommentSettingIF.GetEnabled();

                for (int i = 0; i < Max_MultiComment_Count; i++ )
                {
                    MultiCommentItem item = new MultiCommentItem();
                    item.CmtNo      = i;
                    item.Editable   = m_deviceCommentSettingIF.GetEditable(i);
                    item.CmtTitle   = m_deviceCommentSettingIF.GetCmtTitle(i);
                    // Blank titles fall back to the default title, numbered from the second item
                    // on: item 0 gets the plain default, item 1 the default plus 2, item 15 the
                    // default plus 16.
                    if( string.IsNullOrEmpty(item.CmtTitle) )
                    {
                        item.CmtTitle = GetString( Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMMENT_DEFAULTTITLE );
                        if (0 < i)
                        {
                            item.CmtTitle += string.Format("{0}", i+1);
                        }
                    }

                    m_multiCommentInfo.Add( item );
                }

                m_multiCommentInfo.VisibleNo = m_deviceCommentSettingIF.GetVisibleNo();
            }

            multiCommentInfo = m_multiCommentInfo;
            return true;
        }

        /// <summary>
        /// True only when multi-comment is enabled and at least two items are editable; reads
        /// m_multiCommentInfo directly, so the cache must already be built.
        /// </summary>
        public bool IsMultiEditableComment()
        {
            int nCount = 0;

            if (m_multiCommentInfo.Enabled)
            {
                foreach (MultiCommentItem item in m_multiCommentInfo)
                {
                    if (item.Editable)
                    {
                        nCount++;
                    }
                }
            }

            return (2 <= nCount);
        }

        // コメントのインデックスを取得します
        public int GetCommentCol(string szCommentTitle)
        {
            // Maps a title to its position among editable comments only, not to its comment
            // number: with items 0, 3 and 5 editable, the title of item 5 yields 2.
            if (null == m_multiCommentInfo)
            {
                if (null == m_deviceCommentSettingIF)
                {
                    m_deviceCommentSettingIF = GetDeviceCommentSettingIF();
                    if (null == m_deviceCommentSettingIF)
                    {
                        return -1;
                    }
                }
                if (false == GetMultiCommentInfo(out m_multiCommentInfo))
                {
                    return -1;
                }
            }

            // With multi-comment disabled only the default title matches, at index 0; any other
            // title gives -1.
            if( false == m_multiCommentInfo.Enabled )
            {
                if (GetString(Mileria.GXW3.Resource.Common.StringID.IDS_COMMON_COMMENT_DEFAULTTITLE) != szCommentTitle)
                {
                    return -1;
                }
                else
                {
                    return 0;
                }
            }

            int index = 0;
            for (int i = 0; i < m_multiCommentInfo.Count; ++i)
            {
                if (m_multiCommentInfo[i].Editable)
                {
                    // 編集可能なコメントのみを対象にする
                    if (m_multiCommentInfo[i].CmtTitle == szCommentTitle)
                    {
                        return index;
                    }
                    index++;
                }
            }
            // -1 when no editable comment has this title; with duplicate titles the first editable
            // match wins.
            return -1;
        }
        #endregion

        // スピードアップ対応
        #region CSVデータ入出力
        public bool CsvImport(Control parent)
        {
            // The controller is fetched from the service provider on each call and works on the
            // element identified by m_id.
            IDeviceCommentImportExportController deviceCommentImportExport;
            var serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IDeviceCommentImportExportController>(out deviceCommentImportExport);
            try
            {
                // Only Gxw3Exception becomes false; any other exception propagates to the caller.
                deviceCommentImportExport.CsvImport(parent, m_id);
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            return true;
        }

        public bool CsvExport(Control parent)
        {
            IDeviceCommentImportExportController deviceCommentImportExport;
            var serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IDeviceCommentImportExportController>(out deviceCommentImportExport);
            try
            {
                // Same error handling as CsvImport.
                deviceCommentImportExport.CsvExport(parent, m_id);
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            return true;
        }
        #endregion

        #region GridのExcelライク操作のためのユーティリティ関数
        // デバイス情報を取得する
        public bool GetDeviceInfo(string deviceName, out DeviceInfo deviceInfo, bool nameCheck = true)
        {
            // deviceInfo is always a new object, so on false the caller still receives a partly
            // filled value.
            deviceInfo = new DeviceInfo();
            // Without nameCheck the string is used as given, skipping normalization and the rules
            // in CheckDeviceString.
            if (!nameCheck)
            {
                deviceInfo.DeviceString = deviceName;
            }
            else
            {
                if (false == this.DeviceNormalize(deviceName, ref deviceInfo))
                {
                    return false;
                }
            }

            byte cmtCode = 0;
            byte cmtExCode = 0;
            // Each step stops at the first failure, and order matters: later steps use these codes
            // and the analyzer created here.
            if (false == this.GetDeviceCode(deviceInfo.DeviceString, ref cmtCode, ref cmtExCode))
            {
                return false;
            }

            uint cmtExDevNo = 0;
            if (false == this.GetExtendedDeviceNo(deviceInfo.DeviceString, out cmtExDevNo))
            {
                return false;
            }

            try
            {
                // Asks the hardware info whether this device code, extension code and extension
                // number can carry a comment.
                if (false == m_hwInfoIF.CanSetDeviceComment(cmtCode, cmtExCode, cmtExDevNo))
                {
                    return false;
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            // m_deviceAnalyzer exists here: DeviceNormalize or GetDeviceCode created it.
            bool isLocalWindow = m_deviceAnalyzer.IsLocalDevice(deviceInfo.DeviceString);
            deviceInfo.Device = new DeviceSet();
            // The code set combines device code, extension code, extension number and the local
            // flag.
            deviceInfo.Device.CodeSet = new DeviceCodeSet(cmtCode, cmtExCode, cmtExDevNo, isLocalWindow);

            ulong cmtDevNo = 0;
            // Device number parsing tolerates the missing-extended-device error code.
            if (false == this.GetDeviceNo(deviceInfo.DeviceString, ref cmtDevNo))
            {
                return false;
            }

            ulong devNo0 = 0;
            ulong count = 0;
            // Rejects device numbers outside the hardware range for this device code.
            if (false == this.GetDeviceRange(cmtCode, cmtExCode, cmtDevNo, ref devNo0, ref count))
            {
                return false;
            }
            // Range values are narrowed to int for the DeviceInfo fields.
            deviceInfo.StartNo = (int)devNo0;
            deviceInfo.Count = (int)count;

            try
            {
                // This catch takes every exception type, not only Gxw3Exception.
                deviceInfo.IsBitIndex = m_hwInfoIF.IsBitMode(cmtCode, cmtExCode);
            }
            catch
            {
                return false;
            }

            byte cmtBitNo = 0;
            // With nameCheck true CheckDeviceString has already refused bit-specified names, so a
            // nonzero bit only comes from unchecked names.
            if (false == this.GetBitNo(deviceInfo.DeviceString, out cmtBitNo))
            {
                return false;
            }
            // The bit number is stored 1-based, with 0 meaning no bit position, as
            // GetDeviceString(DeviceSet) expects.
            deviceInfo.Device.NoSet = new DeviceNoSet(cmtDevNo, cmtBitNo);
            return true;
        }

        // デバイス名を正規化する
        private bool DeviceNormalize(string deviceName, ref DeviceInfo deviceInfo)
        {
            // 解析用オブジェクトが未生成であれば生成する
            if (null == m_deviceAnalyzer) m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            // デバイスの正規化
            try
            {
                // A Gxw3Exception from the analyzer makes the name invalid.
                deviceInfo.DeviceString = m_deviceAnalyzer.Normalize(deviceName);
                // 機器配置ウィンドウローカルデバイスで指定可能なデバイスの接頭辞が「DX」「DY」であるため削除（DWORD指定時は接頭辞が「DD」であるため削除しない）
                if (deviceInfo.DeviceString.StartsWith("DX") || deviceInfo.DeviceString.StartsWith("DY"))
                {
                    // Removes only the leading D, so DX10 becomes X10 and the rest parses as an
                    // ordinary device.
                    deviceInfo.DeviceString = deviceInfo.DeviceString.Substring(1);
                }
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            // The normalized string must still pass CheckDeviceString.
            return CheckDeviceString(deviceInfo.DeviceString);
        }

        // デバイスコードを取得する
        private bool GetDeviceCode(string deviceString, ref byte devCode, ref byte extCode)
        {
            // 解析用オブジェクトが未生成であれば生成する
            if (null == m_deviceAnalyzer) m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            try
            {
                // The ref parameters are passed on as out arguments, so the caller's initial
                // values are replaced.
                m_deviceAnalyzer.GetDeviceCode(deviceString, out devCode, out extCode);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Uses m_deviceAnalyzer without creating it; GetDeviceInfo reaches this only after
        /// GetDeviceCode has made one.
        /// </summary>
        private bool GetDeviceNo(string deviceString, ref ulong devNo)
        {
            try
            {
                devNo = m_deviceAnalyzer.GetDeviceNo(deviceString);
            }
            catch (Gxw3Exception e)
            {
                // The missing-extended-device code counts as success and leaves devNo at its
                // previous value, 0 as set by GetDeviceInfo.
                if (ResultCode.NoneExtendeddeviceError != e.Code)
                {
                    //拡張デバイス番号なし以外の場合はエラーとする
                    return false;
                }
            }

            return true;
        }

        private bool GetDeviceRange(byte devCode, byte extCode, ulong devNo, ref ulong startNo, ref ulong count)
        {
            try
            {
                // startNo and count for this device code come from the hardware info.
                m_hwInfoIF.GetDeviceRange(devCode, extCode, out startNo, out count);
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            // Half-open range check: with startNo 0 and count 1024, device 1023 passes and 1024
            // fails.
            if ((startNo > devNo) || (startNo + count <= devNo))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Relies on DeviceNormalize having created the analyzer; a name is refused if it has an
        /// index qualification, is indirect, has a bit position or a digit specification.
        /// </summary>
        private bool CheckDeviceString(string deviceString)
        {
            // 間接指定は入力対象外とする
            if (m_deviceAnalyzer.HasIndexForDevice(deviceString) ||
                m_deviceAnalyzer.IsIndirect(deviceString) ||
                m_deviceAnalyzer.IsBitSpecified(deviceString) ||
                m_deviceAnalyzer.IsDigit(deviceString))
            {
                return false;
            }

            return true;
        }

        private bool GetExtendedDeviceNo(string deviceString, out uint extNo)
        {
            // extNo stays 0 for names without an extended device part and when the missing-number
            // error is tolerated.
            extNo = 0;

            // 拡張デバイス指定である場合、拡張デバイス番号を取得する
            if (m_deviceAnalyzer.HasExtendedDevice(deviceString))
            {
                try
                {
                    extNo = m_deviceAnalyzer.GetExtendedDeviceNo(deviceString);
                }
                catch (Gxw3Exception e)
                {
                    if (ResultCode.NoneExtendeddeviceError != e.Code)
                    {
                        //拡張デバイス番号なし以外の場合はエラーとする
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Uses the bit overload when a bit is stored, converting the 1-based stored value back to
        /// 0-based (stored 3 becomes bit 2); 0 uses the no-bit overload. The success flag is
        /// dropped, so a failure yields an empty string.
        /// </summary>
        public string GetDeviceString(DeviceSet device)
        {
            string deviceString = string.Empty;
            if (0 < device.NoSet.BitNo)
            {
                GetDeviceString(
                        device.CodeSet.DevCode,
                        device.CodeSet.ExtCode,
                        device.CodeSet.ExtNo,
                        device.CodeSet.IsLocal,
                        device.NoSet.DevNo,
                        (byte)(device.NoSet.BitNo - 1),
                        out deviceString);
            }
            else
            {
                GetDeviceString(
                        device.CodeSet.DevCode,
                        device.CodeSet.ExtCode,
                        device.CodeSet.ExtNo,
                        device.CodeSet.IsLocal,
                        device.NoSet.DevNo,
                        out deviceString);

            }

            return deviceString;
        }

        /// <summary>
        /// Returns a 1-based bit number, so a 0-based position of 4 becomes 5; 0 means no bit was
        /// specified.
        /// </summary>
        private bool GetBitNo(string deviceString, out byte bitNo)
        {
            // 解析用オブジェクトが未生成であれば生成する
            if (null == m_deviceAnalyzer) m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            bitNo = 0;
            // ビット位置指定があるかどうか
            if (!m_deviceAnalyzer.IsBitSpecified(deviceString))
            {
                return true;
            }

            // ビット位置の0開始インデックスを取得
            try
            {
                bitNo = (byte)m_deviceAnalyzer.GetSpecifiedNo(deviceString);
                // 1開始のビット番号に変換
                bitNo += 1;
            }
            catch (Gxw3Exception)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// No-bit form: false and 0 are passed for the bit flag and bit number; a Gxw3Exception
        /// leaves the string empty and returns false.
        /// </summary>
        private bool GetDeviceString(
                        byte ucDeviceCode,
                        byte ucExtendedDeviceCode,
                        uint dwExtDevNo,
                        bool bIsLocal,
                        ulong ullDeviceNo,
                        out string szDeviceString)
        {
            // 解析用オブジェクトが未生成であれば生成する
            if (null == m_deviceAnalyzer) m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            szDeviceString = string.Empty;
            try
            {
                szDeviceString = m_deviceAnalyzer.GetDeviceStringEx(
                    ucDeviceCode,
                    ucExtendedDeviceCode,
                    ullDeviceNo,
                    dwExtDevNo,
                    false,
                    0,    // ビットなしの場合は0を指定
                    bIsLocal
                    );
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as the no-bit overload but passes true with ucBitNo, which is 0-based here.
        /// </summary>
        private bool GetDeviceString(
                        byte ucDeviceCode,
                        byte ucExtendedDeviceCode,
                        uint dwExtDevNo,
                        bool bIsLocal,
                        ulong ullDeviceNo,
                        byte ucBitNo,
                        out string szDeviceString)
        {
            // 解析用オブジェクトが未生成であれば生成する
            if (null == m_deviceAnalyzer) m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            szDeviceString = string.Empty;
            try
            {
                szDeviceString = m_deviceAnalyzer.GetDeviceStringEx(
                    ucDeviceCode,
                    ucExtendedDeviceCode,
                    ullDeviceNo,
                    dwExtDevNo,
                    true,
                    ucBitNo,
                    bIsLocal
                    );
            }
            catch (Gxw3Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Creates the analyzer on demand, like the other parsing helpers.
        /// </summary>
        public bool HasExtendedDevice(string deviceName)
        {
            // 解析用オブジェクトが未生成であれば生成する
            if (null == m_deviceAnalyzer) m_deviceAnalyzer = new CDeviceAnalyzerProxy();

            return m_deviceAnalyzer.HasExtendedDevice(deviceName);
        }


        public bool IsSafetyDevice(string deviceName)
        {
            // 解析用オブジェクトが未生成であれば生成する
            if (null == m_deviceAnalyzer) m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            return m_deviceAnalyzer.IsSafetyDevice(deviceName);
        }

        /// <summary>
        /// Runs the device checker for the project's PC type with the analyzer's safety-device
        /// flag; the name is valid only when exactly one result comes back and its error code is 0.
        /// </summary>
        public bool CheckDeviceOptionRange(string name)
        {
            var serviceProvider = new ServiceProvider();
            ICheckerController checkerController;
            serviceProvider.ProvideService<ICheckerController>(out checkerController);

            using (EntityProvider entity = new EntityProvider())
            {
                // The project element is looked up anew on each call.
                IProject project = entity.FindRoot("Project").FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;

                CheckResults results;
                checkerController.DeviceCheck(project.PCType, name, IsSafetyDevice(name), out results);
                return (1 == results.GetSize()) && (results.GetErrorCode(0) == 0);
            }
        }

        // デバイス系列名を取得する
        public string GetDeviceType(DeviceCodeSet codeSet)
        {
            // Formats device number 0 of the code set, normalizes it and trims every trailing 0 to
            // leave the series name; expects m_deviceAnalyzer to exist already.
            try
            {
                string deviceString = m_deviceAnalyzer.GetDeviceStringEx(codeSet.DevCode, codeSet.ExtCode, 0, codeSet.ExtNo, false, 0, codeSet.IsLocal);
                deviceString = m_deviceAnalyzer.Normalize(deviceString);
                return deviceString.TrimEnd(new char[] { '0' });
            }
            catch (Gxw3Exception)
            {
                // A Gxw3Exception gives an empty string.
                return "";
            }
        }

        // 指定デバイス系列の最初の有効なデバイス文字列を取得する
        public string GetFirstDeviceString(DeviceCodeSet codeSet)
        {
            try
            {
                string deviceString = "";

                if (codeSet.IsLocal)
                {
                    // Local devices use the local type prefix plus the range start when the range
                    // query returns 0, otherwise plus 0.
                    deviceString = m_deviceAnalyzer.GetLocalDeviceType(codeSet.DevCode, codeSet.ExtCode);

                    ulong dwDeviceNo0;
                    ulong dwpDeviceCount;
                    if (m_hwInfoIF.GetDeviceRange(codeSet.DevCode, codeSet.ExtCode, out dwDeviceNo0, out dwpDeviceCount) == 0)
                    {
                        deviceString += dwDeviceNo0.ToString();
                    }
                    else
                    {
                        deviceString += "0";
                    }
                }
                else
                {
                    // Non-local devices take the first device number from the hardware info and
                    // let the analyzer format it without a bit.
                    uint deviceNo = m_hwInfoIF.GetFirstDeviceNo(codeSet.DevCode, codeSet.ExtCode);

                    deviceString = m_deviceAnalyzer.GetDeviceString(codeSet.DevCode, codeSet.ExtCode, deviceNo, codeSet.ExtNo, false, 0);
                }

                return deviceString;
            }
            catch (Gxw3Exception)
            {
                // A Gxw3Exception from the analyzer or the hardware info yields an empty string.
                return "";
            }
        }
        #endregion
    }
}
