/*
 * Abstract base for the adapter behind a device-buffer memory monitor grid. Derived classes supply
 * per-pane display-type storage, memory reads and zoom persistence through the abstract members,
 * and this class builds shared services on top of them. A typed device name goes through
 * GetDeviceInfo, which normalizes it, validates it and resolves it to codes, numbers and ranges
 * via the device analyzer proxy and the hardware info provider. GetDeviceString turns a DeviceSet
 * back into text so GetDeviceComment can look up its comment in the project entity tree. Grid
 * fonts come from a user color-font record, are scaled by DispScale, are clamped to a point range
 * and are cached in m_fontInfo until rebuilt. The analyzer, hardware-info and comment-controller
 * fields must be assigned before the device and comment methods are used.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Text;
using System.Windows.Forms;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Controller.Monitor.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Standard.Managed;
using Syncfusion.Windows.Forms.Grid;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using SystemInfo = Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using User = Mileria.GXW3.Entity.Managed.Base.User;
using ResultCode = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.ResultCode;

namespace Mileria.GXW3.WorkWindow.Monitor.DeviceBufferMemory
{
    /// <summary>
    /// Device monitor control Memoryクラスの規定クラス
    /// </summary>
    public abstract partial class MemoryDataAdapter : IDisposable
    {
        /// <summary>
        /// すべての監視可能フラグ
        /// </summary>
        private const MonitorableFlag MonitorableAll = unchecked((MonitorableFlag)(-1));

        /// <summary>
        /// Dispose 済みを示すフラグ
        /// </summary>
        protected bool disposed;

        /// <summary>
        /// Memoly Element Id
        /// </summary>
        protected ulong m_id;

        /// <summary>
        /// Color_Font_Data_ID
        /// </summary>
        protected UInt32 Color_Font_Data_ID;

        /// <summary>
        /// 文字列リソース参照用I/F
        /// </summary>
        private StringTable m_stringTable;

        /// <summary>
        /// ハードウェア情報取得用I/F
        /// </summary>
        protected IHWInfoProvider               m_hwInfoIF;

        /// <summary>
        /// 機器コメント情報参照用I/F
        /// </summary>
        private IDeviceCommentReferDataController m_deviceCommentIF;

        /// <summary>
        /// デバイス解析クラスへのプロキシ
        /// </summary>
        protected CDeviceAnalyzerProxy m_deviceAnalyzer;

        /// <summary>
        /// フォント情報
        /// </summary>
        private FontInfo m_fontInfo = null;
        
        /// <summary>
        /// ズーム情報格納先（Singleton）
        /// </summary>
        private IZoomInfo m_zoomInfo;
        
        /// <summary>
        /// デバイスメモリ取得用I/F
        /// </summary>
        protected IDevBuffMonitor m_deviceMemoryIF = null;

        /// <summary>
        /// DeviceBufferMonitor Element
        /// </summary>
        protected IDeviceBufferMonitor m_elemDevBufMon = null;

        /// <summary>
        /// グリッド（FONT情報）で指定できるフォントサイズの最小値
        /// </summary>
        private readonly float MinFontPoint = 5.0f;

        /// <summary>
        /// グリッド（FONT情報）で指定できるフォントサイズの最大値
        /// </summary>
        private readonly float MaxFontPoint = 96.0f;

        /// <summary>
        /// フォントの大きさ倍率
        /// </summary>
        private int _dispScale = 100;

        /// <summary>
        /// 表示形式を変更する
        /// </summary>
        /// <param name="paneNo">表示を変更する画面</param>
        /// <param name="displayTypeData">変更する表示形式</param>
        /// <returns>表示を変更したか</returns>
        public abstract bool SetDisplayType(int paneNo, DisplayTypeData displayTypeData);

        /// <summary>
        /// 表示形式を取得する
        /// </summary>
        /// <param name="paneNo">取得する画面</param>
        /// <param name="displayTypeData">取得した表示形式（取得できない場合はdefault値）</param>
        /// <returns>表示形式を取得したか</returns>
        public abstract bool GetDisplayType(int paneNo, out DisplayTypeData displayTypeData);

        /// <summary>
        /// 機器コメント名を変更する
        /// </summary>
        /// <param name="paneNo">表示を変更する画面</param>
        /// <param name="name">変更する機器コメント名</param>
        /// <returns>表示を変更したか</returns>
        public abstract bool SetDeviceCommentName(int paneNo, string name);
        
        /// <summary>
        /// デバイスモニタから通信経由でメモリを取得する
        /// </summary>
        /// <param name="memoryData">取得して格納したメモリ</param>
        /// <returns>メモリを取得できたか</returns>
        public abstract bool GetValue(DeviceMemoryData memoryData);

        /// <summary>
        /// ズーム率を保存する
        /// </summary>
        /// <returns>成否</returns>
        public abstract bool SaveZoomScale();
        
        /// <summary>
        /// ズーム率を読み込む
        /// </summary>
        public abstract void LoadZoomScale();
        
        /// <summary>
        /// IDを取得する
        /// </summary>
        public ulong Id
        {
            get { return m_id; }
        }

        /// <summary>
        /// フォント変更通知ハンドラ
        /// </summary>
        public event EventHandler<EventArgs> UpdateFontInfoEventHandler = delegate { };

        /// <summary>
        /// デフォルトのコンストラクタ
        /// </summary>
        public MemoryDataAdapter()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MemoryDataAdapter()
        {
            // The finalizer passes false, so the font info and analyzer are not disposed here;
            // their references are only dropped.
            Dispose(false);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public virtual void Dispose()
        {
            // リソースを解放する
            Dispose(true);

            // ファイナライザを抑止する
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">Dispose メソッドから呼ばれたか（true：呼ばれた。false：デストラクタから呼ばれた）</param>
        protected virtual void Dispose(bool disposing)
        {
            // The disposed flag makes repeated Dispose calls and a later finalizer run do nothing.
            if (! disposed)
            {
                // Managed objects are disposed only on the explicit Dispose path, because during
                // finalization they may already have been finalized themselves.
                if (disposing)
                {
                    // マネージ リソースを解放する
                    if (m_fontInfo != null)
                    {
                        m_fontInfo.Dispose();
                    }
                    if (null != m_deviceAnalyzer)
                    {
                        m_deviceAnalyzer.Dispose();
                    }
                }

                // アンマネージ リソースを解放する
                m_fontInfo = null;
                // Clearing the analyzer means any device method called after disposal will
                // dereference null.
                m_deviceAnalyzer = null;

                disposed = true;
            }
        }

        /// <summary>
        /// 指定した文字列を返す
        /// </summary>
        /// <param name="id">文字列のID</param>
        /// <returns>指定した文字列</returns>
        public string GetString(GXW3StringID id)
        {
            // The string table is created on first use and reused afterwards; SetFont depends on
            // this having happened at least once.
            if (null == m_stringTable)
            {
                m_stringTable = StringTable.CreateStringTable(this);
            }
            return m_stringTable.GetString(id);
        }

        /// <summary>
        /// 指定した文字列を返す
        /// </summary>
        /// <param name="id">文字列のID</param>
        /// <returns>指定した文字列</returns>
        public string GetString(int id)
        {
            return GetString((GXW3StringID)id);
        }

        /// <summary>
        /// フォント設定するコールバック関数
        /// </summary>
        /// <param name="cFormControl">フォーム</param>
        public void SetFont(Form cFormControl)
        {
            // If GetString has never been called, the table does not exist yet and the form's font
            // is left unchanged.
            if (null != m_stringTable)
            {
                FontSizeAdjustment.ChangeFontInControl(cFormControl, m_stringTable.GetFontName());
            }
        }

        /// <summary>
        /// 指定した表示形式かどうかを判定する
        /// </summary>
        /// <param name="paneNo">判定する画面</param>
        /// <param name="dispType">表示形式</param>
        /// <returns>等しい場合はtrue</returns>
        public bool IsDispType(int paneNo, ushort dispType)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            return data.DispType == dispType;
        }

        /// <summary>
        /// 表示形式を変更する
        /// </summary>
        /// <param name="paneNo">変更する画面</param>
        /// <param name="dispType">表示形式</param>
        /// <returns>成否</returns>
        public bool SetDispType(int paneNo, ushort dispType)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            // Only DispType changes; every other field read from the pane is written back as it
            // was.
            data.DispType = dispType;
            return SetDisplayType(paneNo, data);
        }

        /// <summary>
        /// 指定したデータ表示形式かどうかを判定する
        /// </summary>
        /// <param name="paneNo">判定する画面</param>
        /// <param name="dataType">データ表示形式</param>
        /// <returns>等しい場合はtrue</returns>
        public bool IsDataType(int paneNo, ushort dataType)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            return data.DataType == dataType;
        }

        /// <summary>
        /// データ表示形式を変更する
        /// </summary>
        /// <param name="paneNo">変更する画面</param>
        /// <param name="dataType">データ表示形式</param>
        /// <returns>成否</returns>
        public bool SetDataType(int paneNo, ushort dataType)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            data.DataType = dataType;
            return SetDisplayType(paneNo, data);
        }

        /// <summary>
        /// 指定した文字形式かどうかを判定する
        /// </summary>
        /// <param name="paneNo">判定する画面</param>
        /// <param name="textType">文字形式</param>
        /// <returns>等しい場合はtrue</returns>
        public bool IsTextType(int paneNo, ushort textType)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            return data.TextType == textType;
        }

        /// <summary>
        /// 文字形式を変更する
        /// </summary>
        /// <param name="paneNo">変更する画面</param>
        /// <param name="textType">文字形式</param>
        /// <returns>成否</returns>
        public bool SetTextType(int paneNo, ushort textType)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            data.TextType = textType;
            return SetDisplayType(paneNo, data);
        }

        /// <summary>
        /// 指定した16進数形式かどうかを判定する
        /// </summary>
        /// <param name="paneNo">判定する画面</param>
        /// <param name="hexType">16進数形式</param>
        /// <returns>等しい場合はtrue</returns>
        public bool IsHexType(int paneNo, ushort hexType)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            return data.HexType == hexType;
        }

        /// <summary>
        /// 16進数形式を変更する
        /// </summary>
        /// <param name="paneNo">変更する画面</param>
        /// <param name="hexType">16進数形式</param>
        /// <returns>成否</returns>
        public bool SetHexType(int paneNo, ushort hexType)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            data.HexType = hexType;
            return SetDisplayType(paneNo, data);
        }

        /// <summary>
        /// 指定したビット順序形式かどうかを判定する
        /// </summary>
        /// <param name="paneNo">判定する画面</param>
        /// <param name="bitOrderType">ビット順序形式</param>
        /// <returns>等しい場合はtrue</returns>
        public bool IsBitOrderType(int paneNo, ushort bitOrderType)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            return data.BitOrderType == bitOrderType;
        }

        /// <summary>
        /// ビット順序形式を変更する
        /// </summary>
        /// <param name="paneNo">変更する画面</param>
        /// <param name="bitOrderType">ビット順序形式</param>
        /// <returns>成否</returns>
        public bool SetBitOrderType(int paneNo, ushort bitOrderType)
        {
            // As with the other setters, a failed read returns false before SetDisplayType is
            // reached, so the pane keeps its current settings.
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data)) return false;
            data.BitOrderType = bitOrderType;
            return SetDisplayType(paneNo, data);
        }

        /// <summary>
        /// ビットワード切り替え
        /// </summary>
        /// <param name="paneNo">画面番号</param>
        /// <param name="usPoint">１６ビット か １０ビット</param>
        /// <returns>成功 True/失敗 False</returns>
        public bool SetDispPointBitWord(int paneNo, ushort usPoint)
        {
            DisplayTypeData data;
            if (!GetDisplayType(paneNo, out data))
            {
                return false;
            }

            // Both point-mode flags are cleared before the new value is ORed in, so the two modes
            // cannot be set at once; all other bits in Points are kept.
            data.Points &= (ushort)~DisplayTypeData.PointsBitWord10;
            data.Points &= (ushort)~DisplayTypeData.PointsBitWord16;
            // usPoint is ORed in as given, so any extra bits it carries are set as well.
            data.Points |= usPoint;

            return SetDisplayType(paneNo, data);
        }

        /// <summary>
        /// 表示倍率情報をセット
        /// </summary>
        public int DispScale
        {
            get { return _dispScale; }
            set
            {
                // Assigning the same scale again does nothing, which avoids rebuilding the font
                // and raising the event.
                if (value != _dispScale)
                {
                    _dispScale = value;
                    // Listeners are notified only when the font could be rebuilt; on failure the
                    // new scale is still stored and the old font stays cached.
                    if (UpdateFontInfo())
                    {
                        // The event field starts as an empty delegate, so it can be invoked
                        // without a null check even when nobody has subscribed.
                        UpdateFontInfoEventHandler(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// ズーム情報を取得
        /// </summary>
        /// <returns></returns>
        public IZoomInfo GetZoomInfo()
        {
            // The first ZoomInfo element found under the SystemInfo root is cached; if none is
            // found the field stays null and the search runs again on the next call.
            if (m_zoomInfo != null)
            {
                return m_zoomInfo;
            }
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot root = provider.FindRoot("SystemInfo");
                if (null != root)
                {
                    IElement[] element = root.FindDescendants(SystemInfo.Types.ZoomInfo);
                    m_zoomInfo = element.Length != 0 ? element[0] as IZoomInfo : null;
                }
            }
            return m_zoomInfo;
        }

        /// <summary>
        /// デバイスファイル一覧取得メソッド
        /// </summary>
        /// <param name="programFileList">
        /// 取得したプログラムファイルリスト
        /// </param>
        /// <returns>
        /// true:成功
        /// </returns>
        public bool GetProgramFileList(out List<DeviceFilterItem> programFileList)
        {
            // Index 0 is always the "no filtering" entry with a null element, and the program
            // files follow in the order the entity tree returns them.
            programFileList = new List<DeviceFilterItem>();
            programFileList.Add(new DeviceFilterItem(null, GetString(GXW3StringID.DEVICE_MONITOR_NONE_FILTERING)));
            using (EntityProvider provider = new EntityProvider())
            {
                IRoot root = provider.FindRoot("Project");
                foreach (IElement element in root.FindDescendants(Project.Types.ProgramFile))
                {
                    // Each program file entry gets the same display string; callers tell them
                    // apart by the element they carry.
                    programFileList.Add(new DeviceFilterItem(element, GetString(GXW3StringID.DEVICE_MONITOR_PROGRAM_FILTERING)));
                }
            }
            // The result is true on every path that returns.
            return true;
        }

        /// <summary>
        /// グローバル機器コメントリスト取得メソッド
        /// </summary>
        /// <param name="GlobalDeviceList">
        /// 取得したグローバル機器コメントリスト
        /// </param>
        /// <returns>
        /// true:成功
        /// </returns>
        public bool GetGlobalDeviceCommentList(out List<DeviceFilterItem> GlobalDeviceList)
        {
            // The list always starts with the "no filtering" entry and has at most one more entry,
            // for the first global device comment element.
            GlobalDeviceList = new List<DeviceFilterItem>();
            GlobalDeviceList.Add(new DeviceFilterItem(null, GetString(GXW3StringID.DEVICE_MONITOR_NONE_FILTERING)));
            using (EntityProvider provider = new EntityProvider())
            {
                // GetElementIF opens its own EntityProvider and returns only the first matching
                // descendant.
                IElement GlobalCommentIF = GetElementIF("Project",
                    Project.Types.GlobalDeviceComment);
                if (GlobalCommentIF != null)
                {
                    GlobalDeviceList.Add(new DeviceFilterItem(
                        GlobalCommentIF, GetString(GXW3StringID.DEVICE_MONITOR_GLOBAL_FILTERING)));
                }
            }
            return true;
        }

        /// <summary>
        /// 機器コメント決定メソッド
        /// </summary>
        /// <param name="programFileId">
        /// プログラムエレメントID
        /// </param>
        /// <param name="device">
        /// デバイスセット
        /// </param>
        /// <returns>
        /// 機器コメント
        /// </returns>
        public string GetDeviceComment(ulong programFileId, DeviceSet device)
        {
            // The comment stays empty when no call below fills it, so callers get an empty string
            // rather than null.
            string strMemoEntity = string.Empty;
            UInt32 memoEntityId = 0;

            try
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    IElement element = provider.FindElement(programFileId);
                    // An id that does not resolve to an element gives an empty comment rather than
                    // an exception.
                    if (element == null)
                    {
                        return string.Empty;
                    }

                    // A program file id is not passed to the comment controller directly; the id
                    // of its first POU descendant is used instead.
                    if (element.Type == Project.Types.ProgramFile)
                    {
                        // プログラムファイルエレメントだった場合は
                        // 配下のPouエレメントを取得する
                        IElement[] descendantElementArray =
                            element.FindDescendants(Project.Types.Pou);

                        // A program file with no POU descendants leaves the comment empty.
                        if (descendantElementArray.Length != 0)
                        {                        
                            // The device is turned back into text with GetDeviceString(DeviceSet),
                            // so any bit number in the set becomes part of the lookup key.
                            m_deviceCommentIF.GetDeviceCommentOptiongSize(
                                descendantElementArray[0].Id,
                                GetDeviceString(device),
                                out strMemoEntity,
                                out memoEntityId
                            );
                        }
                    }
                    else
                    {
                        // プログラムファイルエレメントIDを使って機器コメントを取得
                        m_deviceCommentIF.GetDeviceComment(
                            programFileId,
                            GetDeviceString(device),
                            out strMemoEntity,
                            out memoEntityId
                        );
                    }
                }
            }
            catch (Gxw3Exception)
            {
                //各呼び出し関数でエラー発生
                return string.Empty;
            }

            // Any Gxw3Exception raised by the lookups above has already been turned into an empty
            // result.
            return strMemoEntity;
        }

        /// <summary>
        /// 機器コメントデータフォルダエレメントを取得する
        /// </summary>
        /// <returns>
        /// 機器コメントデータフォルダエレメント
        /// </returns>
        public IElement GetDeviceCommentDataFolderElement()
        {
            // Returns null when the project has no device comment data folder.
            return GetElementIF("Project",
                Project.Types.DeviceCommentDataFolder);
        }

        /// <summary>
        /// ローカル機器コメントエレメントを取得する
        /// </summary>
        /// <param name="name">
        /// ローカル機器コメント名
        /// </param>
        /// <returns>
        /// ローカル機器コメントエレメント
        /// </returns>
        public IElement GetLocalDeviceCommentElement(string name)
        {
            // The search compares names with ==, which is ordinal and case-sensitive, and stops at
            // the first match.
            IElement element = null;

            try
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    IRoot root = provider.FindRoot("Project");
                    foreach (IElement localcomment in
                        root.FindDescendants(Project.Types.LocalDeviceComment))
                    {
                        if (name == localcomment.Name)
                        {
                            element = localcomment;
                            break;
                        }
                    }
                }
            }
            catch (Gxw3Exception)
            {
                //各呼び出し関数でエラー発生
                return null;
            }

            // Null means no local device comment has that exact name, or an entity lookup threw a
            // Gxw3Exception.
            return element;
        }

        /// <summary>
        /// デバイス名からデバイス情報を取得する
        /// </summary>
        /// <param name="deviceName">
        /// デバイス名
        /// </param>
        /// <param name="deviceInfo">
        /// デバイス情報
        /// </param>
        /// <returns>
        /// true:成功
        /// false:失敗
        /// </returns>
        public virtual bool GetDeviceInfo(
            string deviceName,
            ulong ProgramNo,
            out DeviceInfo deviceInfo
        )
        {
            // デバイス文字列
            DeviceInfo setDeviceInfo = new DeviceInfo();
            // The out parameter is assigned before any check so that the early "return false"
            // paths below meet the out-parameter rule.
            deviceInfo = setDeviceInfo;

            // デバイス文字列を正規化する
            if (!DeviceNormalize(deviceName, ref setDeviceInfo))
            {
                // 監視不可能エラー
                throw new Gxw3ApplicationException(
                    GetString(GetUnusableDeviceErrorMessageID()));
            }

            // デバイスチェック
            if (!CheckDeviceString(setDeviceInfo.DeviceString))
            {
                // 添字あり、間接あり、指定ビットあり、の場合はエラー
                throw new Gxw3ApplicationException(
                    GetString(GXW3StringID.DEVICE_MONITOR_DEVICE_NAME_ERROR));
            }

            byte devCode = 0;
            byte devExtendedCode = 0;

            // デバイスコードを取得する
            try
            {
                // A failure to resolve device codes returns false, while user-facing validation
                // failures throw Gxw3ApplicationException with a message; callers must handle
                // both.
                m_deviceAnalyzer.GetDeviceCode(
                    setDeviceInfo.DeviceString,
                    out devCode,
                    out devExtendedCode
                );
            }
            catch (Gxw3Exception)
            {
                // デバイスアナライザ呼び出し失敗
                return false;
            }

            // 拡張デバイス番号を取得する
            UInt32 extDeviceNo;
            // A missing extended device number is not an error: GetExtendedDeviceNo leaves it at 0
            // and returns true.
            if (!GetExtendedDeviceNo(setDeviceInfo.DeviceString, out extDeviceNo))
            {
                // 拡張デバイスが指定されているが、拡張デバイス未対応
                throw new Gxw3ApplicationException(
                    GetString(GXW3StringID.DEVICE_MONITOR_DEVICE_NAME_ERROR5));
            }

            // 監視可能言語システムチェック
            if (!m_hwInfoIF.IsMonitorableDevice(devCode, devExtendedCode,
                    MonitorableAll))
            {
                // With every MonitorableFlag bit set, this rejects only devices that cannot be
                // monitored in any way.
                throw new Gxw3ApplicationException(
                    GetString(GXW3StringID.DEVICE_MONITOR_DEVICE_NAME_ERROR6));
            }

            // A device that can be monitored but fails the program-monitorable test is kept and
            // marked read-only instead of being rejected.
            setDeviceInfo.IsReadonly
                = !m_hwInfoIF.IsMonitorableDevice(
                    devCode,
                    devExtendedCode,
                    MonitorableFlag.DEVICE_MONITORABLE_PRG
                  );

            // ローカルデバイスかを判定する
            bool isLocal = m_deviceAnalyzer.IsLocalDevice(setDeviceInfo.DeviceString);
            // The analyzer's local flag is stored on the info and also carried into the code set
            // below, which GetDeviceString later uses to rebuild the name.
            setDeviceInfo.IsLocal = isLocal;

            //リトライチェックを必要とするドキュメントへの対処
            if (209 == devExtendedCode ||
                208 == devExtendedCode ||
                39 == devCode ||
                40 == devCode)
            {
                // Only the listed device and extended codes need the online check; every other
                // device is explicitly marked as not needing it.
                setDeviceInfo.IsNeedOnlineChk = true;
            }
            else
            {
                setDeviceInfo.IsNeedOnlineChk = false;
            }
            
            //デバイスセットに取得したデバイスコードを格納
            setDeviceInfo.Device = new DeviceSet();
            setDeviceInfo.Device.CodeSet
                = new DeviceCodeSet(devCode,
                                    devExtendedCode,
                                    extDeviceNo,
                                    isLocal);

            // デバイス番号を取得する
            ulong deviceNo = 0;
            try
            {
                // When the analyzer reports NoneExtendeddeviceError, deviceNo stays 0 and the
                // range check below then decides whether 0 is acceptable.
                deviceNo = m_deviceAnalyzer.GetDeviceNo(setDeviceInfo.DeviceString);
            }
            catch (Gxw3Exception ex)
            {
                if (ResultCode.NoneExtendeddeviceError != ex.Code)
                {
                    // デバイスアナライザ呼び出し失敗
                    return false;
                }
            }

            ulong nDevStartNo = 0;
            ulong nDevPoints = 0;

            // デバイスの範囲を取得する
            try
            {
                // The range is given as a start number and a point count for this device code
                // pair.
                m_hwInfoIF.GetDeviceRange(
                    devCode,
                    devExtendedCode,
                    out nDevStartNo,
                    out nDevPoints
                );
            }
            catch (Gxw3Exception)
            {
                // システム情報IF 呼び出し失敗
                return false;
            }

            // デバイスが範囲内でなければエラー
            if (nDevStartNo > deviceNo || ((nDevStartNo + nDevPoints) <= deviceNo))
            {
                // 存在しないデバイス指定
                throw new Gxw3ApplicationException(
                    GetString(GetUnusableDeviceErrorMessageID()));
            }

            //開始デバイス(Int)の設定
            setDeviceInfo.StartNo = (int)nDevStartNo;
            // The start and count are cast from ulong to int for DeviceInfo.
            setDeviceInfo.Count = (int)(nDevPoints);

            // デバイス番号の制限で振り直したビットアクセス用のインデックスであるならば、振り直し前の値を取得
            try
            {
                // If any hardware call or the prefix test throws, whatever its exception type, the
                // bare catch returns false.
                setDeviceInfo.IsBitIndex = m_hwInfoIF.IsBitMode(devCode, devExtendedCode);
                setDeviceInfo.Device.BitWidth =
                    (int)m_hwInfoIF.GetBitCount(devCode, devExtendedCode, extDeviceNo);
                // Substring(0, 2) throws on a one-character string, and the catch turns that into
                // false; strings starting with "FD" get a fixed width of 64 bits instead of the
                // reported count.
                if (setDeviceInfo.DeviceString.Substring(0, 2).Equals("FD"))
                {
                    setDeviceInfo.Device.BitWidth = 64;
                }
            }
            catch
            {
                // 機器情報IF 呼び出し失敗
                return false;
            }

            byte specifiedBits = 0;

            // Because CheckDeviceString has already thrown for strings the analyzer marks as
            // bit-specified, specifiedBits stays 0 unless the two calls disagree.
            if (m_deviceAnalyzer.IsBitSpecified(setDeviceInfo.DeviceString))
            {
                if (!GetBitNo(setDeviceInfo.DeviceString, out specifiedBits))
                {
                    // デバイスアナライザ呼び出し失敗
                    return false;
                }

                // A bit number is stored plus one so that 0 can mean "no bit"; for example, bit 3
                // is stored as 4, and GetDeviceString subtracts 1 again.
                specifiedBits++;
            }

            //デバイスセットに取得したデバイスNoを格納
            setDeviceInfo.Device.NoSet
                = new DeviceNoSet(deviceNo, specifiedBits);

            //デバイスタイプを設定する
            setDeviceInfo.RadixType = m_deviceAnalyzer.GetRadixType(setDeviceInfo.DeviceString);

            // true means every field of the info was filled; validation errors never reach this
            // line because they throw.
            return true;
        }

        /// <summary>
        /// デバイス文字列を正規化する
        /// </summary>
        /// <param name="deviceName">
        /// デバイス文字列
        /// </param>
        /// <param name="deviceInfo">
        /// 正規化したデバイス文字列
        /// </param>
        /// <returns>
        /// true:成功
        /// false:失敗
        /// </returns>
        private bool DeviceNormalize(string deviceName, ref DeviceInfo deviceInfo)
        {
            try
            {
                // Any Gxw3Exception from the analyzer is treated as an unregistered device, and
                // the caller turns it into the unusable-device message.
                deviceInfo.DeviceString = m_deviceAnalyzer.Normalize(deviceName);
            }
            catch (Gxw3Exception)
            {
                // 未登録デバイスエラー
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス文字列をチェックする
        /// </summary>
        /// <param name="deviceString">
        /// デバイス文字列
        /// </param>
        /// <returns>
        /// true:有効なデバイス
        /// false:無効なデバイス
        /// </returns>
        private bool CheckDeviceString(string deviceString)
        {
            // The device is rejected if any one of the four analyzer tests matches, so an address
            // has to be a plain device name with a number.
            if ((m_deviceAnalyzer.HasIndexForDevice(deviceString))
                || (m_deviceAnalyzer.IsIndirect(deviceString))
                || (m_deviceAnalyzer.IsBitSpecified(deviceString))
                || (m_deviceAnalyzer.IsDigit(deviceString)))
            {
                // 添字、間接、ビットで指定しているか、数値の場合はエラー
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拡張デバイス番号を取得する
        /// </summary>
        /// <param name="deviceString">
        /// デバイス文字列
        /// </param>
        /// <param name="extNo">
        /// 拡張デバイス番号
        /// </param>
        /// <returns>
        /// true:成功
        /// false:失敗
        /// </returns>
        protected bool GetExtendedDeviceNo(string deviceString, out UInt32 extNo)
        {
            extNo = 0;

            // Strings without an extended part skip the analyzer call entirely, and extNo stays 0.
            if (m_deviceAnalyzer.HasExtendedDevice(deviceString))
            {
                // 拡張デバイス例外処理
                try
                {
                    // 拡張デバイス番号を取得する
                    extNo = m_deviceAnalyzer.GetExtendedDeviceNo(deviceString);
                }
                catch (Gxw3Exception ex)
                {
                    // NoneExtendeddeviceError is tolerated and leaves extNo at 0; any other
                    // analyzer error makes the caller raise the extended-device message.
                    if (ResultCode.NoneExtendeddeviceError != ex.Code)
                    {
                        // デバイスアナライザ呼び出し失敗
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// 機器コメント検索用の機器文字列を取得する
        /// </summary>
        /// <param name="device">
        /// デバイスセット
        /// </param>
        /// <returns>
        /// コメント決定に使う機器文字列
        /// </returns>
        public virtual string GetDeviceString(DeviceSet device)
        {
            // Passing null for the display type means any bit number in the set is always written
            // into the string.
            return GetDeviceString(device, null);
        }

        /// <summary>
        /// 機器コメント検索用の機器文字列を取得する
        /// </summary>
        /// <param name="device">
        /// デバイスセット
        /// </param>
        /// <param name="currentDisplayType">
        /// 表示データ情報
        /// </param>
        /// <returns>
        /// コメント決定に使う機器文字列
        /// </returns>
        public virtual string GetDeviceString(
            DeviceSet device, DisplayTypeData currentDisplayType)
        {
            string strDeviceString = string.Empty;

            // Bit notation is used only when the set carries a stored bit (BitNo of 1 or more) and
            // the device is not an LZ or Z device; LZ and Z always use the plain form.
            if ((0 < device.NoSet.BitNo) && (
                (DevicePCode.DevicePCode_LZ != device.CodeSet.DevCode)
                && (DevicePCode.DevicePCode_Z != device.CodeSet.DevCode)))
            {
                // デバイス文字列取得
                // 現在表示中なら反映させる
                if (currentDisplayType != null
                    && DisplayTypeData.DispTypeSingleBit != currentDisplayType.DispType)
                {
                    // When the pane is known and is not in single-bit display, the bit is dropped,
                    // so the comment is looked up for the whole word.
                    GetDeviceString(
                        device.CodeSet.DevCode,
                        device.CodeSet.ExtCode,
                        device.CodeSet.ExtNo,
                        device.CodeSet.IsLocal,
                        device.NoSet.DevNo,
                        out strDeviceString);
                }
                else
                {
                    // BitNo is stored one higher than the real bit, so 1 is subtracted here; a
                    // stored 4 becomes bit 3.
                    GetDeviceString(
                        device.CodeSet.DevCode,
                        device.CodeSet.ExtCode,
                        device.CodeSet.ExtNo,
                        device.CodeSet.IsLocal,
                        device.NoSet.DevNo,
                        (byte)(device.NoSet.BitNo - 1),
                        out strDeviceString);
                }
            }
            else
            {
                GetDeviceString(
                    device.CodeSet.DevCode,
                    device.CodeSet.ExtCode,
                    device.CodeSet.ExtNo,
                    device.CodeSet.IsLocal,
                    device.NoSet.DevNo,
                    out strDeviceString);
            }

            // Failures in the analyzer calls are not reported; the caller then simply gets an
            // empty string.
            return strDeviceString;
        }

        /// <summary>
        /// デバイス文字列からビット番号を取り出す
        /// </summary>
        /// <param name="deviceString">
        /// デバイス文字列
        /// </param>
        /// <param name="bitNo">
        /// デバイスのビット番号
        /// </param>
        /// <returns>
        /// true:成功
        /// false:失敗
        /// </returns>
        protected bool GetBitNo(string deviceString, out byte bitNo)
        {
            bitNo = 0;

            try
            {
                // The analyzer result is cast to byte, so only its low eight bits are kept.
                bitNo = (byte)m_deviceAnalyzer.GetSpecifiedNo(deviceString);
            }
            catch (Gxw3Exception)
            {
                // On failure bitNo stays 0, which GetDeviceInfo treats as no bit once it returns
                // false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス文字列を取得する
        /// </summary>
        /// <param name="ucDeviceCode">
        /// デバイスコード
        /// </param>
        /// <param name="ucExtendedDeviceCode">
        /// 拡張デバイスコード
        /// </param>
        /// <param name="dwExtDevNo">
        /// 拡張デバイス番号
        /// </param>
        /// <param name="bIsLocal">
        /// ローカルデバイスフラグ
        /// </param>
        /// <param name="ullDeviceNo">
        /// デバイス番号
        /// </param>
        /// <param name="szDeviceString">
        /// デバイス文字列
        /// </param>
        /// <returns>
        /// true:成功
        /// false:失敗
        /// </returns>
        protected bool GetDeviceString(
            byte ucDeviceCode,
            byte ucExtendedDeviceCode,
            UInt32 dwExtDevNo,
            bool bIsLocal,
            ulong ullDeviceNo,
            out string szDeviceString
        )
        {
            szDeviceString = string.Empty;

            try
            {
                // Passing false and 0 makes the analyzer build the name without any bit suffix.
                szDeviceString = m_deviceAnalyzer.GetDeviceStringEx(
                    ucDeviceCode,
                    ucExtendedDeviceCode,
                    ullDeviceNo,
                    dwExtDevNo,
                    false,
                    0,
                    bIsLocal
                );
            }
            catch (Gxw3Exception)
            {
                // szDeviceString was set to empty before the call, so a failure yields an empty
                // name instead of a stale one.
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス文字列を取得する
        /// </summary>
        /// <param name="ucDeviceCode">
        /// デバイスコード
        /// </param>
        /// <param name="ucExtendedDeviceCode">
        /// 拡張デバイスコード
        /// </param>
        /// <param name="dwExtDevNo">
        /// 拡張デバイス番号
        /// </param>
        /// <param name="bIsLocal">
        /// ローカルデバイスフラグ
        /// </param>
        /// <param name="ullDeviceNo">
        /// デバイス番号
        /// </param>
        /// <param name="ucBitNo">
        /// ビット番号
        /// </param>
        /// <param name="szDeviceString">
        /// デバイス文字列
        /// </param>
        /// <returns>
        /// true:成功
        /// false:失敗
        /// </returns>
        protected bool GetDeviceString(
            byte ucDeviceCode,
            byte ucExtendedDeviceCode,
            UInt32 dwExtDevNo,
            bool bIsLocal,
            ulong ullDeviceNo,
            byte ucBitNo,
            out string szDeviceString
        )
        {
            szDeviceString = string.Empty;

            try
            {
                // Passing true together with the bit number makes the analyzer add bit notation to
                // the device name.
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
                // As in the word form, a failed build leaves the name empty and returns false.
                return false;
            }

            return true;
        }

        /// <summary>
        /// フォント情報取得処理
        /// </summary>
        /// <returns></returns>
        public bool GetFontInfo(out FontInfo info)
        {
            info = null;

            // A cached font is returned as is, so DispScale changes reach it only through
            // UpdateFontInfo.
            if (m_fontInfo != null)
            {
                info = m_fontInfo;
                return true;
            }

            // The first request, or one after disposal, builds the font from the stored color-font
            // data.
            bool bRet = UpdateFontInfo();
            if (bRet)
            {
                info = m_fontInfo;
            }

            return bRet;
        }

        /// <summary>
        /// フォント情報更新
        /// </summary>
        /// <returns>成否</returns>
        public bool UpdateFontInfo()
        {
            ColorFontData colorfont = new ColorFontData();
            // The color-font record is read from the first ColorFontInfo element under the User
            // root, keyed by Color_Font_Data_ID.
            bool bRet
                = ((IColorFontInfo)GetElementIF(
                    "User",
                    User.Types.ColorFontInfo
                )).GetColorFontData(Color_Font_Data_ID, out colorfont);

            if (bRet == true)
            {
                // 表示倍率を反映
                colorfont.font.lfHeight =
                    ((colorfont.font.lfHeight * DispScale) / 100);

                // The scaled font is clamped in place to the 5–96 point grid range before it is
                // cached; only the local copy changes, not the stored record.
                bRet = CheckGridFontSize(ref colorfont.font);

                if (bRet == true)
                {
                    //フォント情報を更新
                    if (m_fontInfo != null)
                    {
                        // The old FontInfo is disposed only after the new size has passed the
                        // check, so a failed update keeps the previous font usable.
                        m_fontInfo.Dispose();
                        m_fontInfo = null;
                    }
                    m_fontInfo = new FontInfo(colorfont.font);
                }
            }

            // false means either the record could not be read or the font could not be built, and
            // in both cases m_fontInfo keeps its previous value.
            return bRet;
        }

        /// <summary>
        /// 文字フォントのサイズを変更（ポイント値）
        /// </summary>
        /// <param name="size">ポイント値</param>
        /// <returns>成否</returns>
        public bool SetFontSize(float size)
        {
            // The current font's family and style are used, so m_fontInfo must already be loaded
            // through GetFontInfo or UpdateFontInfo.
            LOGFONT lfNew = new LOGFONT();
            using (Font newFont
                = new Font(
                    m_fontInfo.Font.FontFamily,
                    size,
                    m_fontInfo.Font.Style,
                    GraphicsUnit.Point
                ))
            {
                // The requested point size is turned into a LOGFONT height so that only the height
                // field of the stored record needs to change.
                newFont.ToLogFont(lfNew);
            }

            var colorfont = new ColorFontData();
            var colorFont = ((IColorFontInfo)GetElementIF(
                "User",
                User.Types.ColorFontInfo
            ));
            var bRet = colorFont.GetColorFontData(
                Color_Font_Data_ID, out colorfont);

            if (bRet == true)
            {
                // The height saved here is unscaled; DispScale is applied again when
                // UpdateFontInfo reads the record back.
                colorfont.font.lfHeight = lfNew.lfHeight;
                bRet = colorFont.SetColorFontData(colorfont);

                if (bRet == true)
                {
                    // m_fontInfo is not changed here, because the new size reaches the cache only
                    // through the update notification that follows a successful save.
                    colorFont.RequestUpdatedNotification();
                }
            }

            return bRet;
        }

        /// <summary>
        /// グリッドで設定できるポイントのチェック（ポイント値）
        /// </summary>
        /// <param name="newPoints"></param>
        /// <returns>成否</returns>
        public bool CheckGridFontPoints(float newPoints)
        {
            bool bRet = false;

            // Zero or negative sizes are rejected without building a font.
            if (0 < newPoints)
            {
                try
                {
                    using (Font newFont
                        = new Font(
                            m_fontInfo.Font.FontFamily,
                            newPoints,
                            m_fontInfo.Font.Style,
                            GraphicsUnit.Point
                        ))
                    {
                        LOGFONT lf = new LOGFONT();
                        newFont.ToLogFont(lf);

                        // This overload clamps the local copy instead of rejecting it, so a
                        // positive size outside 5–96 points still yields true unless building the
                        // font throws.
                        bRet = CheckGridFontSize(ref lf);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    // Font construction signals an unusable size with ArgumentOutOfRangeException,
                    // and that is reported as false.
                    bRet = false;
                }
            }
            return bRet;
        }

        /// <summary>
        /// グリッドで設定できるポイントのチェック
        /// </summary>
        /// <param name="lf">チェックするフォント</param>
        /// <returns>成否</returns>
        private bool CheckGridFontSize(LOGFONT lf)
        {
            bool bRet = false;

            try
            {
                using (Font newFont = lf.ToFont())
                {
                    // This overload only rejects sizes below the minimum and has no upper limit;
                    // it also does not change the caller's LOGFONT.
                    if (MinFontPoint <= newFont.SizeInPoints)
                    {
                        // Creating a GridFontInfo checks that the grid accepts the font; it is
                        // disposed right away because only the test matters.
                        using (GridFontInfo newGridFont = new GridFontInfo(newFont))
                        {
                            // すべてOK
                            bRet = true;
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// グリッドで設定できるサイズをチェック
        /// </summary>
        /// <param name="lf">チェックするフォント</param>
        /// <returns>成否</returns>
        private bool CheckGridFontSize(ref LOGFONT lf)
        {
            bool bRet = false;

            try
            {
                // The LOGFONT height is measured in points by way of a temporary Font, and then
                // replaced with the height of the nearest limit if it is out of range.
                using (Font tempfont = lf.ToFont())
                {
                    // ポイント数が規定以下かをチェック
                    if (MinFontPoint > tempfont.SizeInPoints)
                    {
                        // サイズを作成
                        lf.lfHeight = GetFontHeight(MinFontPoint);
                    }
                    else if (MaxFontPoint < tempfont.SizeInPoints)
                    {
                        // サイズを作成
                        lf.lfHeight = GetFontHeight(MaxFontPoint);
                    }

                    //フォント情報を選択
                    using (GridFontInfo gridfont =
                    new GridFontInfo(lf.ToFont()))
                    {
                        // true means the font, clamped if needed, could be made into a grid font;
                        // the caller's LOGFONT holds that clamped height.
                        bRet = true;
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                // A font the grid or GDI+ cannot accept gives false, and the caller then keeps its
                // old font.
                bRet = false;
            }

            return bRet;
        }

        /// <summary>
        /// 文字サイズを取得する
        /// </summary>
        /// <param name="point">ポイント値</param>
        /// <returns>文字サイズ</returns>
        private int GetFontHeight(float point)
        {
            FontStyle fs;
            LOGFONT lf = new LOGFONT();
            // With no font cached yet, a regular style is used so this can run during the first
            // UpdateFontInfo.
            if (m_fontInfo == null)
            {
                fs = FontStyle.Regular;
            }
            else
            {
                fs = m_fontInfo.Font.Style;
            }
            using (Font tempfont =
                new Font(
                    lf.lfFaceName,
                    point,
                    fs,
                    GraphicsUnit.Point
                ))
            {
                // The height is taken from the LOGFONT that GDI+ fills in, so it follows the same
                // device conversion as the fonts being checked.
                tempfont.ToLogFont(lf);
            }
            return lf.lfHeight;
        }

        /// <summary>
        /// 指定のタイプのエレメントを取得する
        /// </summary>
        /// <param name="rootName">ルートエレメント</param>
        /// <param name="type">指定するタイプ</param>
        /// <returns>指定のタイプのエレメント</returns>
        public IElement GetElementIF(string rootName, uint type)
        {
            IElement element = null;

            using (EntityProvider provider = new EntityProvider())
            {
                // If the named root is missing, FindRoot's result is dereferenced here and throws,
                // so rootName must name an existing root.
                IElement[] descendant
                = ((IRoot)provider.FindRoot(rootName))
                                .FindDescendants(type);

                if (descendant.Length != 0)
                {
                    // Only the first descendant of the type is returned; any later ones are
                    // ignored.
                    element = descendant[0];
                }
            }

            return element;
        }

        /// <summary>
        /// CPU情報Ｉ／Ｆ取得メソッド（指定される初期言語によってCPU情報Ｉ／Ｆは異なる）
        /// </summary>
        /// <returns></returns>
        public int GetSupportInfo(ulong docId, ulong funcId)
        {
            try
            {
                // Any exception from the hardware info provider is swallowed, so 0 is returned
                // both for "not supported" and for a failed query.
                return m_hwInfoIF.GetSupportInfo(docId, funcId);
            }
            catch
            {
            }

            return 0;
        }

        /// <summary>
        /// 存在しないデバイス文字列入力時のメッセージ
        /// </summary>
        /// <returns></returns>
        protected GXW3StringID GetUnusableDeviceErrorMessageID()
        {
            GXW3StringID result = 0;

            int nSupportCPUType =
                GetSupportInfo(
                   1,
                   27135
                );

            // Only a support value of exactly 1 selects the detailed message; 0 from a failed
            // query selects the message without details.
            if (1 == nSupportCPUType)
            {
                // 存在しないデバイス指定：詳細付き
                result = GXW3StringID.DEVICE_MONITOR_DEVICE_NAME_ERROR2;
            }
            else
            {
                // 存在しないデバイス指定：詳細なし
                result = GXW3StringID.DEVICE_MONITOR_DEVICE_NAME_ERROR4;
            }

            return result;
        }

        /// <summary>
        /// デバイスメモリエレメントIDを取得する
        /// </summary>
        /// <returns></returns>
        public ulong GetDeviceBufferMonitorElemID()
        {
            ulong elmid = 0;
            // 0 is returned while no device buffer monitor element has been assigned.
            if (m_elemDevBufMon != null)
            {
                elmid = m_elemDevBufMon.Id;
            }
            return elmid;
        }
    }
}
