/*
 * Holds the adapter's private state and the helpers around it: the element interfaces and slot ids
 * the constructor fills, the .NET events the slot callbacks raise, and the display scale, zoom,
 * font, clipboard, unused-comment and project-parameter helpers. Scale changes flow from the
 * shared ZoomInfo element through a slot filtered by the active window id into DispScale, whose
 * setter rebuilds the font and raises the font event. Font size changes go the other way:
 * SetFontSize writes a new height into the user's color-font data and requests a notification,
 * which comes back through the ColorFontInfo slot.
 */
using System;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Utility.Managed.ClipboardFormat;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Mileria.GXW3.Resource.StringTable.Managed;
using Syncfusion.Windows.Forms.Grid;
using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Device.Comment.Editor
{
    // デバイスコメントエディタ データアクセサ
    public partial class DataAdapter
    {
        #region private

        // 定数
        private readonly int Max_MultiComment_Count = 16;
        /// <summary>
        /// Id passed to GetColorFontData in SetFontSize.
        /// </summary>
        private readonly UInt32 Color_Font_Data_ID = 6;

        // フォントポイント
        // GridのGridFontInfoで作成できるフォントのサイズの範囲に合わせている
        // ライブリののフォント操作で失敗しないようにフォントのチェツクは行わない
        private readonly float MinFontPoint = 5f;
        /// <summary>
        /// CheckGridFontSize clamps LOGFONT heights into this 5 to 96 point range before building a
        /// GridFontInfo.
        /// </summary>
        private readonly float MaxFontPoint = 96f;
        #endregion
        #region member variable
        // 表示倍率のデフォルト値
        private int _dispScale = 100;
        #endregion
        #region member variable
        /// <summary>
        /// Created with the instance and disposed in Dispose(true); every slot the adapter connects
        /// comes from it.
        /// </summary>
        private SignalHandler m_signalHandler = new SignalHandler();

        private bool m_bIsPrint;
        private bool disposed;
        private ulong m_id;
        private IHWInfoProvider m_hwInfoIF;
        /// <summary>
        /// Protected, as is m_multiCommentInfo, so derived classes share these with the base
        /// methods.
        /// </summary>
        protected IDeviceComment m_deviceCommentIF;
        private IMultiCommentSetting m_deviceCommentSettingIF;
        private IUndoRedo m_undoRedoIF;
        private IDeviceCommentOption m_optionIF;
        private IColorFontInfo m_colorFontInfoIF;
        private IOption m_commonOptionIF;
        private CDeviceAnalyzerProxy m_deviceAnalyzer;
        private StringTable m_stringTable;
        /// <summary>
        /// Built by GetMultiCommentInfo and set back to null by the multi-comment settings signal;
        /// null means not yet read.
        /// </summary>
        protected MultiCommentInfo m_multiCommentInfo;
        private FontInfo m_fontInfo;
        private IZoomInfo m_zoomInfo;
        /// <summary>
        /// Nonzero while the ZoomInfo slot is connected; ConnectZoomInfo uses it to avoid
        /// connecting twice.
        /// </summary>
        private ulong m_idUpdatedZoomInfo;
        private ulong m_slotId;
        private ulong m_slotDeviceCommentSettingId;
        private ulong m_slotOptionId;
        private ulong m_slotColorFontInfoId;
        private ulong m_slotCommonOptionId;

        /// <summary>
        /// Each event starts with an empty handler, so raising it needs no null check even with no
        /// subscribers.
        /// </summary>
        public event EventHandler<EventArgs> UpdateCmtLengthEventHandler = (c, e) => { };
        public event EventHandler<EventArgs> UpdateCommentMultitSettingsEventHandler = (c, e) => { };
        public event UpdateCommentDataEventHandler UpdateCommentDataEventHandler = (s, e) => { };
        public event EventHandler<EventArgs> UpdateDeviceNameEventHandler = (c, e) => { };
        public event EventHandler<EventArgs> UpdateFontInfoEventHandler = (c, e) => { };
        public event EventHandler<EventArgs> UpdateAutoIMEEventHandler = (c, e) => { };
        #endregion

        #region 公開機能パブリック関数
        // 表示スケール
        public int DispScale
        {
            get
            {
                return _dispScale;
            }
            set
            {
                // An equal value is ignored, with no font rebuild and no event; the event is
                // raised only when UpdateFontInfo succeeds.
                if (value != _dispScale)
                {
                    _dispScale = value;
                    if (UpdateFontInfo() == true)
                    {
                        this.UpdateFontInfoEventHandler(this, EventArgs.Empty);
                    }
                }
            }
        }

        //CZoomInfo受信パブリック関数
        #region CZoomInfo受信パブリック関数
        // ｸﾞﾘｯﾄﾞﾍﾟｲﾝｳｨﾝﾄﾞｳにCZoomInfo情報の通知先を設定する
        public void ConnectZoomInfo()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            // Connects only once; calling again while connected does nothing.
            if ((zoomInfo != null) && (m_idUpdatedZoomInfo == 0))
            {
                m_idUpdatedZoomInfo = zoomInfo.Connect(m_signalHandler.CreateSlot((IElement s, SignalArgs e) =>
                {
                    string activeWindowId;
                    // ZoomInfo is shared, so the slot acts only on signals whose ActiveWindowId
                    // parses to this editor's tree view id.
                    if (e.TryGetValue("ActiveWindowId", out activeWindowId))
                    {
                        ulong id = 0;
                        if (ulong.TryParse(activeWindowId, out id) && (id == GetTreeViewId()))
                        {
                            if (e.ContainsKey("DispScale"))
                            {
                                // A DispScale notification copies the shared scale into this
                                // adapter through the setter.
                                this.DispScale = (s as IZoomInfo).DispScale;
                            }
                            else if (e.ContainsKey("RequestInitialize"))
                            {
                                // On RequestInitialize the adapter pushes its own settings: zoom
                                // on, auto zoom off and the current scale narrowed to ushort.
                                zoomInfo.ZoomEnable = true;
                                zoomInfo.AutoZoomEnable = false;
                                zoomInfo.AutoZoom = false;
                                zoomInfo.DispScale = (ushort)this.DispScale;
                            }
                        }
                    }
                    // Returns true whether or not the signal applied to this editor.
                    return true;
                }, Events.Updated, Mileria.GXW3.Entity.Managed.Base.Types.NoBubbling));
            }
        }
        // ｸﾞﾘｯﾄﾞﾍﾟｲﾝｳｨﾝﾄﾞｳからCZoomInfo情報の通知先を解除する
        public void DisconnectZoomInfo()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            if (zoomInfo != null)
            {
                // Resetting the id lets ConnectZoomInfo connect again later.
                zoomInfo.Disconnect(m_idUpdatedZoomInfo);
                m_idUpdatedZoomInfo = 0;
            }
        }
        #endregion

        // 表示倍率パブリック関数
        #region 表示倍率パブリック関数
        // 拡大表示を行なう
        public void IncreaseZoom()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            if (zoomInfo != null)
            {
                // Zoom requests go to the shared element; the resulting scale comes back through
                // the slot set up in ConnectZoomInfo.
                zoomInfo.ZoomIn();
            }
        }

        // 倍率表示を行う
        public void IncreaseZoom(int ZoomScale)
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            if (zoomInfo != null)
            {
                zoomInfo.ZoomIn(ZoomScale);
            }
        }

        // 拡大表示を行なうことができるか
        public bool CanIncreaseZoom()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            // False when no ZoomInfo element exists.
            return ((zoomInfo != null) && (zoomInfo.CanZoomIn));
        }

        // 縮小表示を行なう
        public void DecreaseZoom()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            if (zoomInfo != null)
            {
                zoomInfo.ZoomOut();
            }
        }

        // 縮小表示を行なうことができるか
        public bool CanDecreaseZoom()
        {
            IZoomInfo zoomInfo = GetZoomInfo();
            return ((zoomInfo != null) && (zoomInfo.CanZoomOut));
        }

        // 表示倍率情報を取得する
        private IZoomInfo GetZoomInfo()
        {
            // The element is looked up once and then cached. If the SystemInfo root or its
            // ZoomInfo element is missing, null is returned and the lookup is retried on the next
            // call.
            if (m_zoomInfo != null)
            {
                return m_zoomInfo;
            }

            using (EntityProvider entity = new EntityProvider())
            {
                IRoot root = entity.FindRoot("SystemInfo");
                if (root != null)
                {
                    IElement[] elements = root.FindDescendants(Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.ZoomInfo);
                    // Only the first ZoomInfo descendant is used.
                    m_zoomInfo = elements.Length != 0 ? elements[0] as IZoomInfo : null;
                }
            }

            return m_zoomInfo;
        }
        #endregion

        #region 公開機能パブリック関数
        // フォント取得
        public bool GetFontInfo(out FontInfo info)
        {
            info = null;
            // Returns the cached font when present; otherwise builds it, and on failure returns
            // false with info null.
            if (m_fontInfo != null)
            {
                info = m_fontInfo;
                return true;
            }

            bool bRet = UpdateFontInfo();
            if (bRet == true)
            {
                info = m_fontInfo;
            }

            return bRet;
        }

        // フォントサイズの変更
        public bool SetFontSize(float size)
        {
            // 新しいフォントサイズから新しいフォント情報を作成する
            LOGFONT logFont = new LOGFONT();
            // Builds a point-sized font from the current family and style only to read its LOGFONT
            // height; requires m_fontInfo to exist.
            using (Font newFont = new Font(m_fontInfo.Font.FontFamily, size, m_fontInfo.Font.Style, GraphicsUnit.Point))
            {
                newFont.ToLogFont(logFont);
            }

            // カラーフォント情報を取得し、新しいフォント情報に置き換えて保存する
            ColorFontData fontData = new ColorFontData();
            IColorFontInfo color = GetElementIF("User", Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo) as IColorFontInfo;
            // Only lfHeight of the stored data is replaced; every other font and color field is
            // written back unchanged.
            bool bRet = color.GetColorFontData(Color_Font_Data_ID, out fontData);
            if (bRet)
            {
                fontData.font.lfHeight = logFont.lfHeight;
                bRet = color.SetColorFontData(fontData);
                if (bRet)
                {
                    // 通知を行う
                    color.RequestUpdatedNotification();
                }
            }

            return bRet;
        }

        // GridのGridFontInfoで作成されるフォントの大きさを超えないかをチェックする
        public bool CheckGridFontPoints(float newPoints)
        {
            bool bRet = false;
            // Zero or negative sizes are rejected without building a font.
            if (0 < newPoints)
            {
                try
                {
                    using (Font newFont = new Font(m_fontInfo.Font.FontFamily, newPoints, m_fontInfo.Font.Style, GraphicsUnit.Point))
                    {
                        LOGFONT logFont = new LOGFONT();
                        newFont.ToLogFont(logFont);

                        bRet = CheckGridFontSize(ref logFont);
                    }
                }
                catch (ArgumentOutOfRangeException)
                {
                    // A font that cannot be constructed at this size counts as not fitting.
                    bRet = false;
                }
            }

            return bRet;
        }

        // フィールドの「エディタの表示倍率」以外が保持するフォントのチェック
        // GridのGridFontInfoで作成されるフォントの大きさを超えないかをチェックする
        private bool CheckGridFontSize(ref LOGFONT lf)
        {
            // Clamps lf in place to the 5 to 96 point range, then succeeds only if a GridFontInfo
            // can be built from the result; since lf is ref, the caller sees the clamped height.
            bool bRet = false;
            try
            {
                using (Font newFont = lf.ToFont())
                {
                    // チェック前にポイントが最大と最小を超えているかを確認する
                    // ポイント数が異なる状態で新しいLOGFONT情報を作成する
                    // SizeInPoints + 1とした状態で作成するとfr_logfont_height関数で小数点が出て丸め込まれて
                    // 内容が変更されてしまうので規定値で作成しなおすこと
                    if (MinFontPoint > newFont.SizeInPoints)
                    {
                        // 最小ポイント数に満たない場合はポイント数を最小サイズにする
                        lf.lfHeight = GetFontHeight(MinFontPoint);
                    }
                    else if (MaxFontPoint < newFont.SizeInPoints)
                    {
                        // 最大ポイント数を超えている場合はポイント数を最大サイズにする
                        lf.lfHeight = GetFontHeight(MaxFontPoint);
                    }

                    using (Font chkFont = lf.ToFont())
                    {
                        // GridのGridFontInfos.cs 90行目で Exceptionする、
                        // fontの高さ = fontのポイント*ディスプレイミックスのy軸方向のdpi / 72
                        // UInt16 を超えていれば失敗になるのでそれをチェックする
                        using (GridFontInfo gridFont = new GridFontInfo(chkFont))
                        {
                            bRet = true;
                        }
                    }
                }
            }
            catch (ArgumentOutOfRangeException)
            {
            }

            return bRet;
        }

        //2076357 dpiによるフォントサイズが整数にならないためgrid IfのOutOfRange発生
        //        float型計算によるフォント精度の問題のためのガード
        private int GetFontHeight(float point)
        {
            // Converts a point size to a LOGFONT height through Font, so the height matches what
            // LOGFONT.ToFont reads back.
            var style = (null == m_fontInfo) ? FontStyle.Regular : m_fontInfo.Font.Style;
            // A fresh LOGFONT's face name is passed as the family; only the height from ToLogFont
            // is used.
            LOGFONT chkLf = new LOGFONT();
            using (var font = new Font(chkLf.lfFaceName, point, style, GraphicsUnit.Point))
            {
                font.ToLogFont(chkLf);//フォント取得
            }
            return chkLf.lfHeight;
        }

        // 指定したルート配下で指定種別の最初の要素を取得する
        private IElement GetElementIF(string rootName, UInt32 type)
        {
            // Null when the root has no element of this type; otherwise the first one found.
            IElement element = null;

            using (EntityProvider entity = new EntityProvider())
            {
                IElement[] elements = entity.FindRoot(rootName).FindDescendants(type);
                if (elements.Length > 0)
                {
                    element = elements[0];
                }
            }

            return element;
        }

        // デバイスコメントエディタオプションを取得する
        private IDeviceCommentOption GetDeviceCommentsEditorIF()
        {
            // Looks up the DeviceComment child of the first option folder under Project.
            return (GetElementIF("Project", Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Option.Types.OptionFolder) as IOptionFolder).FindChild("DeviceComment") as IDeviceCommentOption;
        }

        // 複数行コメントの設定を取得する
        private IMultiCommentSetting GetDeviceCommentSettingIF()
        {
            // Direct cast: a null lookup gives null, while an element of another type throws
            // InvalidCastException.
            return (IMultiCommentSetting)GetElementIF("Project", Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.MultiCommentSetting);
        }

  
        #endregion
        #endregion

        #region CSV
        /// <summary>
        /// Holds the serialized clipboard data after SetData; it stays alive as a field and is
        /// disposed at the start of the next call.
        /// </summary>
        private System.IO.MemoryStream stream;

        /// <summary>
        /// Only a single-device selection produces clipboard data; with zero or several devices the
        /// previous stream is still disposed and nothing is set.
        /// </summary>
        public void CreateCommonClipboardFormat(System.Collections.Generic.List<string> deviceList, System.Windows.Forms.IDataObject dataObject)
        {
            // 表示用クリップボードデータを作成する
            if (stream != null)
            {
              stream.Dispose();
              stream = null;
            }
            CClipboardFormat cf = null;
            if (deviceList.Count == 1)
            {
                // The format records the DeviceComment type, the parts-selection data type and the
                // current process id.
                cf = new CClipboardFormat(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceComment, Mileria.GXW3.Utility.Managed.ClipboardFormat.DataType.ToPartsSelection, (uint)System.Diagnostics.Process.GetCurrentProcess().Id);
                foreach (string deviceString in deviceList)
                {
                    // Each entry identifies the device by its string, with element id 0.
                    CClipboardElementId elementId = new CClipboardElementId();
                    elementId.DataType = PartsType.Device;
                    elementId.ElementId = 0;
                    elementId.ElementString = deviceString;

                    cf.AddBinary(elementId.Serialize());
                }
                stream = new System.IO.MemoryStream(cf.Serialize());

                dataObject.SetData(DataTypeName.Base, stream);
            }
        }
        #endregion

        // 使用デバイス情報リストを作成
        #region 使用デバイス情報リスト作成
        public System.Collections.Generic.HashSet<ulong> GenerateUsedDeviceList(
            DeviceCodeSet devCodeSet)
        {
            // Uses the comment element this adapter is bound to.
            return GenerateUsedDeviceList(devCodeSet, m_deviceCommentIF);
        }

        private System.Collections.Generic.HashSet<ulong> GenerateUsedDeviceList(
            DeviceCodeSet devCodeSet,
            IDeviceComment comment)
        {
            // Formats device number 0 without a bit and trims trailing zeros to get the series
            // prefix passed to the generator.
            string devString = m_deviceAnalyzer.GetDeviceStringEx(devCodeSet.DevCode, devCodeSet.ExtCode, 0, devCodeSet.ExtNo, false, (byte)0, devCodeSet.IsLocal);
            // 末尾の"0"は再現できない表記のため、除く
            devString = devString.TrimEnd(new char[] { '0' });

            // POUのリストを準備
            System.Collections.Generic.List<ulong> pouIdList = new System.Collections.Generic.List<ulong>();
            using (EntityProvider entity = new EntityProvider())
            {
                foreach (IElement pouFile in entity.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ProgramFile))
                {
                    // A global comment collects POUs from every program file; any other comment
                    // only from the program file whose name equals the comment's name.
                    if (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.GlobalDeviceComment == comment.Type ||
                        pouFile.Name == comment.Name)
                    {
                        foreach (IElement pou in pouFile.FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Pou))
                        {
                            pouIdList.Add(pou.Id);
                        }
                    }
                }
            }

            // デバイスリストの文字列を作成
            IDeviceListGenerator deviceListGenerator;
            var serviceProvider = new ServiceProvider();
            serviceProvider.ProvideService<IDeviceListGenerator>(out deviceListGenerator);
            // The generator is fetched per call and returns the set of used device numbers for
            // that prefix within the listed POUs.
            return deviceListGenerator.GenerateUsedDeviceList(devString, pouIdList);
        }

        #endregion

        #region 個別デバイスコメントからの未使用デバイスコメント削除

        // 未使用コメントを消去する
        public void DeleteUnusedComments()
        {
            // Processes every DeviceComment element in the project, not only the bound one, and
            // ignores each per-comment result.
            using (EntityProvider entity = new EntityProvider())
            {
                // プロジェクトに存在するすべてのデバイスコメントを対象に処理を行う
                foreach (IElement commentElem in entity.FindRoot("Project").FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.DeviceComment))
                {
                    DeleteUnusedComments(commentElem as IDeviceComment);
                }
            }
        }

        // デバイスコメントエディタに対して、未使用コメントの削除処理を実行する。
        // 引数のデバイスコメント
        private bool DeleteUnusedComments(IDeviceComment comment)
        {
            System.Collections.Generic.List<DeviceCodeSet> registerdDevList;
            //コメント登録済みデバイス種別の取得
            if (false == comment.GetRegisterdCommentDeviceTypeList(out registerdDevList))
            {
                // A comment whose registered device types cannot be read is left untouched.
                return false;
            }
            // コメント登録済みの各デバイス種別に
            // 未使用コメント削除処理を未使用となったデバイス名を行う
            System.Collections.Generic.List<CommentData> senderCommentList
                = new System.Collections.Generic.List<CommentData>();
            // For each registered code set, every used device number becomes a CommentData with
            // bit 0 and empty text; the list passed on carries the devices in use.
            foreach (DeviceCodeSet devCode in registerdDevList)
            {
                // 実装済みのデバイスを含む使用中デバイスコメント
                System.Collections.Generic.HashSet<ulong> usedDevNoSet = GenerateUsedDeviceList(devCode, comment);
                // 対象装置中のデバイスコメントを設定した
                // デバイス名のデバイスのみで削除処理を行うデータを作成し、設定する。
                foreach (ulong devNo in usedDevNoSet)
                {
                    // Bit 0 in DeviceNoSet is the no-bit value used by GetDeviceString(DeviceSet).
                    senderCommentList.Add(new CommentData(new DeviceSet(devCode, new DeviceNoSet(devNo, 0)), 0, ""));
                }
            }
            // プログラム中で使用されていないデバイスのコメントを削除する
            return comment.DeleteUnusedComments(senderCommentList, "DeleteUnusedComments");
        }
        #endregion

        // 多言語対応
        #region 言語設定タイトル名取得

        // 指定した値の多言語対応変更タイトルを取得する
        public bool GetFixedLanguageTitle(string lang, ref string title, ref int cmtNo)
        {
            if (null == m_deviceCommentSettingIF)
            {
                m_deviceCommentSettingIF = GetDeviceCommentSettingIF();
                if (null == m_deviceCommentSettingIF)
                {
                    return false;
                }
            }
            // title and cmtNo are ref, so the element can both read and replace them.
            return m_deviceCommentSettingIF.GetFixedLanguageTitle(lang, ref title, ref cmtNo);
        }
        #endregion

        // スピードアップ対応
        #region 機種名取得
        // PCタイプの文字列を取得する
        public string GetPCTypeString()
        {
            using (EntityProvider entity = new EntityProvider())
            {
                IProject project = entity.FindRoot("Project").FindFirstDescendant(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Project) as IProject;
                // The project element is looked up anew on each call.
                return project.PCTypeString;
            }
        }
        #endregion

        #region CPU自局XYアドレス取得
        /// <summary>
        /// Finds the own-CPU XY address in the I/O assignment slot list; when the list is empty a
        /// fixed default chosen by a hardware support value is used.
        /// </summary>
        public bool GetOwnCpuXYNo(ref UInt32 uiXYNo)
        {
            // 親局CPU自局XYアドレスの取得
            using (EntityProvider entity = new EntityProvider())
            {
                Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider hwInfoIF;
                var serviceProvider = new ServiceProvider();
                serviceProvider.ProvideService<Mileria.GXW3.HardwareInfo.Managed.IHWInfoProvider>(out hwInfoIF);
                int setType = hwInfoIF.GetSupportInfo(1, 23300);

                IElement parameterFolder = entity.FindFirstElement(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterSystemFolder, "Project");
                // No parameter folder under Project means no address.
                if (null == parameterFolder)
                {
                    return false;
                }

                // A missing child or one of another type ends up null after the as cast, giving
                // false.
                parameterFolder = parameterFolder.FindChild("ParameterIoAssignment");
                IParameterMultiCpuInfo paramMultiCpu = parameterFolder as IParameterMultiCpuInfo;
                if (null == paramMultiCpu)
                {
                    return false;
                }

                CGCParam_IntermediateParam_SlotInfoList slotinfoList = new CGCParam_IntermediateParam_SlotInfoList();
                // A nonzero return from GetParameterData is treated as failure.
                if (0 != paramMultiCpu.GetParameterData(NID.NID_IO_SlotInfoList, slotinfoList))
                {
                    return false;
                }

                // 設定值:Count
                uint dwSetCount = 0;
                if (ParamErr.Success != slotinfoList.GetSlotInfoListSize(ref dwSetCount))
                {
                    return false;
                }
                // Empty slot list: uiXYNo gets 0 when setType is 1, otherwise 0x3E00, and the
                // method reports success.
                if (0 == dwSetCount)
                {
                    if (1 == setType)
                    {
                        uiXYNo = 0;
                    }
                    else
                    {
                        uiXYNo = 0x3E00;
                    }
                    return true;
                }
                // The first slot flagged as own CPU wins; if none is, false is returned and uiXYNo
                // is left unchanged.
                for (uint dwSetIdx = 0; dwSetIdx < dwSetCount; ++dwSetIdx)
                {
                    ST_PARAM_SLOTINFO pSetInfo = null;
                    slotinfoList.GetSlotInfoAt(ref pSetInfo, dwSetIdx);
                    if (pSetInfo.bOwnCpu)
                    {
                        uiXYNo = pSetInfo.dwXYNo;
                        return true;
                    }
                }
            }
            return false;
        }
        #endregion

        public bool IsReadOnly()
        {
            // 管理プロパティ上で確認するのでこの関数では常に検索可能にしておく
            return false;
        }
    }
}
