/*
 * Adapts device memory data for the memory editor grid. Concrete subclasses supply per-pane
 * display settings, value reads and writes, zoom and undo/redo. This base turns typed device
 * strings into DeviceInfo records through a device analyzer proxy and the hardware info provider,
 * and builds device strings back from DeviceSet values. It also finds comments, program files and
 * CPU parameters in the Project, User and SystemInfo entity trees, and keeps a cached grid
 * FontInfo whose size is held to a fixed point range. For range read/write, it shows the dialog
 * and stores the chosen target, file kind and size as entity settings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Grid;
using Mileria.GXW3.Controller.Checker.Managed;
using Mileria.GXW3.Controller.Offline.ImportExport.Managed.DeviceMemory;
using Mileria.GXW3.Controller.ReferenceData.Managed.DeviceComment;
using Mileria.GXW3.Dialog.Online.OnlineOperation.DevMemRangeRWDialog.Managed;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Base.SystemInfo;
using Mileria.GXW3.Entity.Managed.Base.User;
using Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.HardwareInfo.Managed.ParameterData;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Parameter;
using Project = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using ResultCode = Mileria.GXW3.Utility.Managed.DeviceAnalyzer.ResultCode;

namespace Mileria.GXW3.WorkWindow.Device.Memory.Editor
{
    /// <summary>
    /// メモリエディタのデータアダプタ
    /// </summary>
    public abstract partial class MemoryDataAdapter : IDisposable
    {
        #region フィールド

        /// <summary>
        /// Raised by the DispScale setter after a scale change has rebuilt the font info. Because
        /// it starts with an empty handler, the setter can invoke it without a null check even when
        /// no one has subscribed.
        /// </summary>
        public event EventHandler<EventArgs> UpdateFontInfoEventHandler = (c, e) =>
        {
        };

        /// <summary>
        /// Smallest point size CheckGridFontSize accepts. A smaller request is replaced by the
        /// height of a font at this size before the grid font is built.
        /// </summary>
        private readonly float MinFontPoint = 5;
        /// <summary>
        /// Largest point size CheckGridFontSize accepts. For example, a request for 120 points is
        /// checked as if it were 96 points, so it still succeeds instead of being refused.
        /// </summary>
        private readonly float MaxFontPoint = 96;

        /// <summary>
        /// デバイスメモリデータのリソースを解放する処理が行われたかのフラグ
        /// </summary>
        protected bool disposed = false;

        /// <summary>
        /// デバイスメモリデータのID
        /// </summary>
        protected ulong m_id = 0;

        /// <summary>
        /// カラーフォントデータID
        /// </summary>
        protected uint Color_Font_Data_ID;

        /// <summary>
        /// StringTableの管理クラス
        /// </summary>
        private StringTable m_stringTable = null;

        /// <summary>
        /// ハードウェア情報インターフェイス
        /// </summary>
        protected IHWInfoProvider m_hwInfoIF = null;

        /// <summary>
        /// デバイスコメントインターフェイス
        /// </summary>
        private IDeviceCommentReferDataController m_deviceCommentIF = null;

        /// <summary>
        /// デバイス解析ラッパーインターフェイス
        /// </summary>
        protected CDeviceAnalyzerProxy m_deviceAnalyzer = null;

        /// <summary>
        /// Grid用のフォント情報
        /// </summary>
        private FontInfo m_fontInfo = null;

        /// <summary>
        /// Display scale behind DispScale, starting at 100. It is changed only through the property
        /// setter, which also refreshes the font info.
        /// </summary>
        private int _dispScale = 100;

        /// <summary>
        /// Cached zoom info from the SystemInfo tree. It is filled by the first GetZoomInfo call
        /// that finds an IZoomInfo and is then returned on later calls.
        /// </summary>
        private IZoomInfo m_zoomInfo = null;

        private bool m_bIsPrint = false;

        #endregion フィールド

        #region プロパティ

        /// <summary>
        /// ID
        /// </summary>
        public ulong Id
        {
            get { return m_id; }
        }

        public void SetIsPrint( bool bIsPrint )
        {
            // Only stores the flag; SetIsPrint does not refresh fonts or raise any event.
            m_bIsPrint = bIsPrint;
        }

        public int DispScale
        {
            get
            {
                return _dispScale;
            }
            set
            {
                // Assigning the current value does nothing, so repeated assignments neither
                // rebuild the font nor notify listeners.
                if( value != _dispScale )
                {
                    _dispScale = value;
                    // Listeners hear about the change only when UpdateFontInfo reports success. On
                    // failure the new scale is still kept in _dispScale, but no event is raised.
                    if( UpdateFontInfo() )
                    {
                        UpdateFontInfoEventHandler( this, EventArgs.Empty );
                    }
                }
            }
        }

        #endregion プロパティ

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MemoryDataAdapter()
        {
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~MemoryDataAdapter()
        {
            // Finalizer path: disposing is false, so the font info and analyzer are not disposed;
            // only the references are dropped.
            Dispose( false );
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        public void Dispose()
        {
            Dispose( true );
            // The managed resources are already released, so the finalizer would have nothing left
            // to do and is skipped.
            GC.SuppressFinalize( this );
        }

        /// <summary>
        /// リソースを解放する
        /// </summary>
        /// <param name="disposing">マネージリソースも解放するかどうか</param>
        protected virtual void Dispose( bool disposing )
        {
            // The disposed flag turns every later call into a no-op, so Dispose and the finalizer
            // together cannot dispose the font info or the analyzer twice.
            if ( !disposed )
            {
                if ( disposing )
                {
                    // m_fontInfo is disposed first, then the analyzer. Either may be null if
                    // GetFontInfo or the analyzer setup never ran.
                    if ( m_fontInfo != null )
                    {
                        m_fontInfo.Dispose();
                    }
                    if ( m_deviceAnalyzer != null )
                    {
                        m_deviceAnalyzer.Dispose();
                    }
                }
                // The references are cleared on both paths. The lazy helpers that test
                // m_deviceAnalyzer for null would create a new proxy if they were called after
                // this.
                m_fontInfo = null;
                m_deviceAnalyzer = null;
                disposed = true;
            }
        }

        #endregion コンストラクタ・デストラクタ

        #region メソッド

        /// <summary>
        /// ディスプレイタイプを取得する処理
        /// </summary>
        /// <param name="paneNo">画面番号</param>
        /// <param name="displayTypeData">ディスプレイタイプ情報</param>
        /// <returns>処理結果</returns>
        public abstract bool SetDisplayType( int paneNo, DisplayTypeData displayTypeData );

        /// <summary>
        /// ディスプレイタイプ情報を取得する処理
        /// </summary>
        /// <param name="paneNo">画面番号</param>
        /// <param name="displayTypeData">取得する表示設定情報のリスト</param>
        /// <returns>処理結果</returns>
        /// <details>
        /// 引数に指定された画面番号の表示設定情報をプロパティデータより設定して取得する。
        /// </details>
        public abstract bool GetDisplayType( int paneNo, out DisplayTypeData displayTypeData );

        /// <summary>
        /// デバイスコメントのデバイスコメント名を設定する処理
        /// </summary>
        /// <param name="paneNo">画面番号</param>
        /// <param name="name">デバイスコメント名</param>
        /// <returns>処理結果</returns>
        /// <details>
        /// 引数に指定された画面番号のデバイスコメント情報に書き込む処理
        /// </details>
        public abstract bool SetDeviceCommentName( int paneNo, string name );

        /// <summary>
        /// 現在値を書き込む処理
        /// </summary>
        /// <param name="memoryData">デバイスメモリ情報</param>
        /// <param name="setValueType">値を設定する方法</param>
        /// <param name="bUndoRedoEnabled">UNDOREDOを有効にする場合：true　無効にする場合：false</param>
        /// <returns>処理結果</returns>
        public abstract bool SetValue( DeviceMemoryData memoryData, int setValueType, bool bUndoRedoEnabled = true );

        /// <summary>
        /// 現在値を書き込む処理
        /// </summary>
        /// <param name="memoryDataList">デバイスメモリ情報のリスト</param>
        /// <param name="setValueType">値を設定する方法</param>
        /// <param name="bUndoRedoEnabled">UNDOREDOを有効にする場合：true　無効にする場合：false</param>
        /// <returns>処理結果</returns>
        public abstract bool SetValue( List<DeviceMemoryData> memoryDataList, int setValueType, bool bUndoRedoEnabled = true );

        /// <summary>
        /// 現在値を書き込む処理(辞書対応)
        /// </summary>
        /// <param name="setData">デバイスメモリ値情報の辞書</param>
        /// <param name="setValueType">値を設定する方法</param>
        /// <param name="bUndoRedoEnabled">UNDOREDOを有効にする場合：true　無効にする場合：false</param>
        /// <returns>処理結果</returns>
        public abstract bool SetValue(Dictionary<ulong, DeviceMemoryData> memoryDataMap, int setValueType, bool bUndoRedoEnabled = true);


        /// <summary>
        /// 現在値を読み出す処理
        /// </summary>
        /// <param name="_DeviceSettingData">読み出すデバイス情報</param>
        /// <returns>処理結果</returns>
        public abstract bool GetValue( DeviceMemoryData memoryData );
 
        /// <summary>
        /// 現在値を読み出す処理
        /// </summary>
        /// <param name="memoryDataList">デバイスメモリ情報のリスト</param>
        /// <returns>処理結果</returns>
        public abstract bool GetValue( List<DeviceMemoryData> memoryDataList );

        /// <summary>
        /// 全ての値を0クリアする
        /// </summary>
        /// <returns>処理結果</returns>
        /// <details> 
        /// 全のバンクをクリアする。
        /// </details> 
        public abstract bool ClearAllValue();
 
        /// <summary>
        /// 全ての値を0クリアする
        /// </summary>
        /// <returns>処理結果</returns>
        /// <details> 
        /// デバイスメモリで指定されたデバイスが属するバンクをクリアする。
        /// </details> 
        public abstract bool ClearAllValue( DeviceSet device );

        /// <summary>
        /// アクティブパネルのズーム倍率をIDataに保存しておく。
        /// </summary>
        /// <returns>処理結果</returns>
        /// <details> 
        /// ディスプレイ初期化前にズーム倍率をIDataに格納する
        /// </details> 
        public abstract bool SaveZoomScale();

        /// <summary>
        /// ズーム倍率をディスプレイに設定する。
        /// </summary>
        /// <details> 
        /// 格納されていたズーム倍率をディスプレイに再設定する。
        /// </details> 
        public abstract void LoadZoomScale();

        /// <summary>
        /// 名前を取得する。
        /// </summary>
        /// <returns>名前</returns>
        public abstract string GetName();

        /// <summary>
        /// Number of undo steps available. Like the other undo/redo members, it is implemented by
        /// the concrete adapter.
        /// </summary>
        public abstract int GetUndoCount();

        /// <summary>
        /// Number of redo steps available, from the concrete adapter.
        /// </summary>
        public abstract int GetRedoCount();

        /// <summary>
        /// Undo and Redo take a name whose use is defined by the concrete adapter, and both report
        /// success as a bool.
        /// </summary>
        public abstract bool Undo( string name );

        public abstract bool Redo( string name );

        /// <summary>
        /// Discards all recorded undo and redo points in the concrete adapter.
        /// </summary>
        public abstract bool ClearAllUndoRedoPoints();

        /// <summary>
        /// StringTableから文字列を取得する。
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列</returns>
        public string GetString( GXW3StringID id )
        {
            // The string table is created on first use by either GetString or GetFontName and then
            // shared by both for the life of the adapter.
            if ( m_stringTable == null )
            {
                m_stringTable = StringTable.CreateStringTable<MemoryDataAdapter>( this );
            }

            return m_stringTable.GetString( id );
        }

        /// <summary>
        ///  初期化済みのStringTableから文字列を取得する。
        /// </summary>
        /// <param name="id">文字列ID</param>
        /// <returns>文字列</returns>
        public string GetString( int id )
        {
            // The integer is cast straight to GXW3StringID. Any int value is therefore looked up
            // as that enum value.
            return GetString( ( GXW3StringID )id );
        }

        /// <summary>
        /// フォント名を取得する
        /// </summary>
        /// <returns>フォント名</returns>
        public string GetFontName()
        {
            // Same lazy creation as in GetString, so calling GetFontName first also prepares the
            // table for GetString.
            if ( m_stringTable == null )
            {
                m_stringTable = StringTable.CreateStringTable<MemoryDataAdapter>( this );
            }

            return m_stringTable.GetFontName();
        }

        /// <summary>
        /// 選択可能な表示形式かを判定する
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="dispType">表示形式</param>
        /// <returns>実行結果</returns>
        public virtual bool CanSelectDispType( DeviceInfo deviceInfo, ushort dispType )
        {
            // Only the single-bit display type has restrictions. Every other display type is
            // accepted without asking the analyzer or the hardware.
            if ( DisplayTypeData.DispTypeSingleBit == dispType )
            {
                byte deviceCode = 0;
                byte extDeviceCode = 0;

                try
                {
                    // If the analyzer can't get the device codes from the string, the single-bit
                    // format is not offered.
                    m_deviceAnalyzer.GetDeviceCode( deviceInfo.DeviceString, out deviceCode, out extDeviceCode );
                }
                catch ( Gxw3Exception )
                {
                    return false;
                }

                uint extNo = 0;
                // An extended part that fails to parse rejects the format. The no-extended-device
                // result that GetExtendedDeviceNo tolerates does not reject it.
                if ( !GetExtendedDeviceNo( deviceInfo.DeviceString, out extNo ) )
                {
                    return false;
                }

                try
                {
                    // Single-bit display is offered for devices exactly one bit wide or devices
                    // the hardware reports as bit-addressable. Any exception from the hardware
                    // query counts as not selectable.
                    return ( ( 1 == deviceInfo.Device.BitWidth ) || m_hwInfoIF.IsBitMode( deviceCode, extDeviceCode ) );
                }
                catch
                {
                    return false;
                }
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 選択可能なデータ型かを判定する
        /// </summary>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <param name="dataType">データ型</param>
        /// <returns>実行結果</returns>
        public virtual bool CanSelectDataType( DeviceInfo deviceInfo, ushort dataType )
        {
            // The 16-bit signed and unsigned data types are refused only for devices 32 bits wide.
            // Every other combination of width and data type is allowed here; subclasses may
            // override this.
            if ( ( DisplayTypeData.DataType16Bit == dataType ) || ( DisplayTypeData.DataTypeU16Bit == dataType ) )
            {
                if ( 32 == deviceInfo.Device.BitWidth )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// 選択されている表示形式を取得する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="dispType">表示形式</param>
        /// <returns>実行結果</returns>
        public bool IsDispType( int paneNo, ushort dispType )
        {
            DisplayTypeData displayTypeData = null;
            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // A true result means both that the fetch worked and that the stored display type
            // equals the argument.
            return displayTypeData.DispType == dispType;
        }

        /// <summary>
        /// 選択されている表示形式を設定する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="dispType">表示形式</param>
        /// <returns>実行結果</returns>
        public bool SetDispType( int paneNo, ushort dispType )
        {
            DisplayTypeData displayTypeData = null;
            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // Read-modify-write: only DispType changes. The other fields go back to SetDisplayType
            // exactly as they were fetched.
            displayTypeData.DispType = dispType;
            return SetDisplayType( paneNo, displayTypeData );
        }

        /// <summary>
        /// 選択されているデータ型を取得する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="dataType">データ型</param>
        /// <returns>実行結果</returns>
        public bool IsDataType( int paneNo, ushort dataType )
        {
            DisplayTypeData displayTypeData = null;

            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // Compares only DataType; the display, text, hex and bit order fields are not looked
            // at.
            return displayTypeData.DataType == dataType;
        }

        /// <summary>
        /// 選択されているデータ型を設定する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="dataType">データ型</param>
        /// <returns>実行結果</returns>
        public bool SetDataType( int paneNo, ushort dataType )
        {
            DisplayTypeData displayTypeData = null;

            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // Only DataType is replaced before the whole record is handed back to SetDisplayType,
            // whose result is returned.
            displayTypeData.DataType = dataType;
            return SetDisplayType( paneNo, displayTypeData );
        }

        /// <summary>
        /// 選択されている文字型を取得する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="textType">文字型</param>
        /// <returns>実行結果</returns>
        public bool IsTextType( int paneNo, ushort textType )
        {
            DisplayTypeData displayTypeData = null;

            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // Compares only TextType of the pane's display settings.
            return displayTypeData.TextType == textType;
        }

        /// <summary>
        /// 選択されている文字型を設定する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="textType">文字型</param>
        /// <returns>実行結果</returns>
        public bool SetTextType( int paneNo, ushort textType )
        {
            DisplayTypeData displayTypeData = null;

            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // Replaces TextType and writes the whole record back, so the result is whatever
            // SetDisplayType reports.
            displayTypeData.TextType = textType;
            return SetDisplayType( paneNo, displayTypeData );
        }

        /// <summary>
        /// 選択されている16進表示方式を取得する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="textType">16進表示方式</param>
        /// <returns>実行結果</returns>
        public bool IsHexType( int paneNo, ushort hexType )
        {
            DisplayTypeData displayTypeData = null;

            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // Compares only HexType of the pane's display settings.
            return displayTypeData.HexType == hexType;
        }

        /// <summary>
        /// 選択されている16進表示方式を設定する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="textType">16進表示方式</param>
        /// <returns>実行結果</returns>
        public bool SetHexType( int paneNo, ushort hexType )
        {
            DisplayTypeData displayTypeData = null;

            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // Replaces HexType and writes the record back through SetDisplayType.
            displayTypeData.HexType = hexType;
            return SetDisplayType( paneNo, displayTypeData );
        }

        /// <summary>
        /// 選択されているビット順を取得する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="bitOrderType">ビット順</param>
        /// <returns>実行結果</returns>
        public bool IsBitOrderType( int paneNo, ushort bitOrderType )
        {
            DisplayTypeData displayTypeData = null;
            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // Compares only BitOrderType of the pane's display settings.
            return displayTypeData.BitOrderType == bitOrderType;
        }
        
        /// <summary>
        /// 選択されているビット順を設定する
        /// </summary>
        /// <param name="paneNo">ペイン番号</param>
        /// <param name="bitOrderType">ビット順</param>
        /// <returns>実行結果</returns>
        public bool SetBitOrderType(int paneNo, ushort bitOrderType)
        {
            DisplayTypeData displayTypeData = null;
            if ( !GetDisplayType( paneNo, out displayTypeData ) )
            {
                return false;
            }

            // Replaces BitOrderType and writes the record back through SetDisplayType.
            displayTypeData.BitOrderType = bitOrderType;
            return SetDisplayType( paneNo, displayTypeData );
        }

        /// <summary>
        /// システムの表示倍率情報を取得する
        /// </summary>
        public IZoomInfo GetZoomInfo()
        {
            // The cached instance is returned once found. A null result is not cached, so each
            // call retries the lookup until the SystemInfo tree provides a zoom element.
            if ( m_zoomInfo != null )
            {
                return m_zoomInfo;
            }

            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                // When the SystemInfo root is absent the method returns the current cache, which
                // is null on a first call.
                IRoot system = entityProvider.FindRoot( "SystemInfo" );
                if ( system != null )
                {
                    IElement[] displayElements = system.FindDescendants( Mileria.GXW3.Entity.Managed.Base.SystemInfo.Types.ZoomInfo );
                    // The first ZoomInfo descendant is taken. The as-cast yields null when that
                    // element is not an IZoomInfo, which leaves the cache empty.
                    m_zoomInfo = displayElements[0] as IZoomInfo;
                }
            }
            return m_zoomInfo;
        }

        /// <summary>
        /// プログラムファイルの一覧を取得する
        /// </summary>
        /// <param name="programFileList">プログラムファイルの一覧</param>
        /// <returns>処理結果</returns>
        public bool GetProgramFileList( out List<DeviceFilterItem> programFileList )
        {
            // The list is rebuilt from scratch on every call. Its first entry has a null element
            // and the common-scope label, and stands for global devices.
            programFileList = new List<DeviceFilterItem>();

            // 共通編プログラムを追加
            programFileList.Add( new DeviceFilterItem( null, GetString( GXW3StringID._STID_2010012 ) ) ); //［共通編］

            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                IElement project = entityProvider.FindRoot( "Project" );
                IElement[] programFileElms = project.FindDescendants( Project.Types.ProgramFile );
                // One entry is added for each program file in the project, in the order
                // FindDescendants returns them. All of them share the same local-scope label text,
                // and the method always returns true.
                foreach ( IElement programFileElm in programFileElms )
                {
                    programFileList.Add( new DeviceFilterItem( programFileElm, GetString( GXW3StringID._STID_2010013 ) ) ); //［ローカル編：］
                }
            }
            return true;
        }

        /// <summary>
        /// デバイスコメントの文字列を取得する
        /// </summary>
        /// <param name="programFileId">プログラムファイルのElemId</param>
        /// <param name="device">デバイス</param>
        /// <returns>実行結果</returns>
        public string GetDeviceComment( ulong programFileId, DeviceSet device )
        {
            // An empty comment is the result whenever the controller gives nothing back.
            string comment = string.Empty;
            uint len = 0;
            try
            {
                // The DeviceSet is first turned back into a device string by GetDeviceString, then
                // looked up for the given program file. The returned length is not used.
                m_deviceCommentIF.GetDeviceCommentOptiongSize( programFileId, GetDeviceString( device ), out comment, out len );
            }
            catch ( Gxw3Exception )
            {
                // Any Gxw3Exception from the comment controller gives an empty string instead of
                // propagating.
                return string.Empty;
            }

            return comment;
        }

        /// <summary>
        /// デバイスコメントデータフォルダのIFを取得する
        /// </summary>
        /// <returns>デバイスコメントデータフォルダのIF</returns>
        public IElement GetDeviceCommentDataFolderElement()
        {
            // Returns the first DeviceCommentDataFolder under the Project root, or null when the
            // project has none.
            return GetElementIF( "Project", Project.Types.DeviceCommentDataFolder );
        }

        /// <summary>
        /// ローカルデバイスコメントを取得する
        /// </summary>
        /// <param name="nane">デバイスコメント名</param>
        /// <returns>ローカルデバイスコメント</returns>
        public IElement GetLocalDeviceCommentElement( string name )
        {
            IElement element = null;
            try
            {
                using ( EntityProvider entityProvider = new EntityProvider() )
                {
                    IElement project = entityProvider.FindRoot( "Project" );
                    IElement[] children = project.FindDescendants( Project.Types.LocalDeviceComment );
                    // Names are compared with ==, an exact ordinal match. When several local
                    // comments share a name, the first one found wins.
                    foreach ( IElement child in children )
                    {
                        if ( name == child.Name )
                        {
                            element = child;
                            break;
                        }
                    }
                }
            }
            catch ( Gxw3Exception )
            {
                // Entity errors return null, the same result as finding no matching local comment.
                return null;
            }

            return element;
        }

        /// <summary>
        /// デバイスから取得可能なグループを取得する
        /// </summary>
        /// <param name="deviceName">デバイス(P001.12 の様に添字をつける事はできない。)</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>取得に成功したかどうか</returns>
        public virtual bool GetDeviceInfo( string deviceName, out DeviceInfo deviceInfo )
        {
            // deviceInfo is always a new object, even when false is returned. Callers never get
            // null, but they must ignore the partly filled record on failure.
            deviceInfo = new DeviceInfo();

            // Normalization runs first because every later analyzer and hardware query works on
            // the normalized DeviceString. It also rejects indexed, local, indirect, bit and digit
            // forms.
            if ( !DeviceNormalize( deviceName, ref deviceInfo ) )
            {
                return false;
            }

            byte devPCode = 0;
            byte extPCode = 0;
            try
            {
                // The device code and extended code identify the device type for all the hardware
                // queries that follow.
                m_deviceAnalyzer.GetDeviceCode( deviceInfo.DeviceString, out devPCode, out extPCode );
            }
            catch ( Gxw3Exception )
            {
                return false;
            }

            //拡張部のデバイス番号の取得
            uint extNo = 0;
            // The extended number is part of the code set and of the editability query. A parse
            // failure other than the tolerated no-extended-device case ends the lookup.
            if ( !GetExtendedDeviceNo( deviceInfo.DeviceString, out extNo ) )
            {
                return false;
            }

            try
            {
                // Devices the hardware marks unavailable are rejected outright. The rest are
                // read-only or read-write, and special relays may be downgraded below.
                int editable = m_hwInfoIF.CanSetDeviceMemory( devPCode, extPCode, extNo );
                if ( DeviceEditableFlag.Unavailable == editable )
                {
                    return false;
                }

                //SFC機能の読み取り専用対応
                IHWInfoProvider hwInfo;
                // A separate hardware provider is obtained from the service bus for the support
                // query; m_hwInfoIF is not used for it.
                ServiceBus.Managed.ServiceProvider provider = new ServiceBus.Managed.ServiceProvider();
                provider.ProvideService( out hwInfo );

                // The result is compared with 1 below to decide whether the CPU has the SFC
                // function.
                int sfcDeviceFlag = hwInfo.GetSupportInfo( 1, 34400 );
                // SFC機能を持っている場合
                if ( 1 == sfcDeviceFlag
                    // 特殊リレー(SM)
                    && DevicePCode.DevicePCode_S == devPCode
                    && 0 == extPCode
                    && DeviceEditableFlag.ReadWrite == editable )
                {
                    // Only a read-write special relay device on an SFC-capable CPU reaches this
                    // point. It becomes read-only when the project's SFC program setting is on. If
                    // that setting can't be read, the whole lookup fails.
                    bool isUse = false;
                    if ( !GetSFCProgramUse( ref isUse ) )
                    {
                        return false;
                    }
                    if ( isUse )
                    {
                        editable = DeviceEditableFlag.ReadOnly;
                    }
                }

                // IsReadonly is true only for ReadOnly. ReadWrite leaves the device editable in
                // the grid.
                deviceInfo.IsReadonly = ( DeviceEditableFlag.ReadOnly == editable );
            }
            catch
            {
                // This catch takes any exception from the hardware queries, not only
                // Gxw3Exception, and turns it into false.
                return false;
            }


            // The base CheckDeviceString already rejects local devices. This flag is therefore
            // false unless DeviceNormalize or CheckDeviceString is overridden.
            bool isLocal = m_deviceAnalyzer.IsLocalDevice( deviceInfo.DeviceString );

            deviceInfo.Device = new DeviceSet();
            // The code set bundles device code, extended code, extended number and local flag.
            // GetDeviceString later uses these to rebuild the text.
            deviceInfo.Device.CodeSet = new DeviceCodeSet( devPCode, extPCode, extNo, isLocal );

            //デバイス番号の取得
            ulong devNo = 0;
            try
            {
                // A device without an extended part can raise NoneExtendeddeviceError here. That
                // case is tolerated and devNo stays 0. Every other analyzer error fails the
                // lookup.
                devNo = m_deviceAnalyzer.GetDeviceNo( deviceInfo.DeviceString );
            }
            catch ( Gxw3Exception e )
            {
                if ( ResultCode.NoneExtendeddeviceError != e.Code )
                {
                    return false;
                }
            }

            //デバイス範囲の取得
            ulong startNo = 0;
            ulong count = 0;
            try
            {
                m_hwInfoIF.GetDeviceRange( devPCode, extPCode, out startNo, out count );
            }
            catch ( Gxw3Exception )
            {
                return false;
            }
            // Half-open range check [startNo, startNo + count). For example, startNo 0 with count
            // 1024 accepts device numbers 0 through 1023 and rejects 1024.
            if ( ( startNo > devNo ) || ( ( startNo + count ) <= devNo ) )
            {
                return false;
            }
            // The range values are narrowed to int for DeviceInfo.
            deviceInfo.StartNo = ( int )startNo;
            deviceInfo.Count = ( int )count;

            try
            {
                //ビットアクセス可能かどうか
                deviceInfo.IsBitIndex = m_hwInfoIF.IsBitMode( devPCode, extPCode );

                //ビット数の取得
                deviceInfo.Device.BitWidth = ( int )m_hwInfoIF.GetBitCount( devPCode, extPCode, extNo );
            }
            catch
            {
                // As above, any exception from the hardware provider ends the lookup with false.
                return false;
            }

            //ビット指定
            byte bitNo = 0;
            // The base CheckDeviceString rejects bit-specified strings. This branch therefore only
            // runs when a subclass relaxes DeviceNormalize or CheckDeviceString.
            if ( m_deviceAnalyzer.IsBitSpecified( deviceInfo.DeviceString ) )
            {
                if ( !GetBitNo( deviceInfo.DeviceString, out bitNo ) )
                {
                    return false;
                }

                // Bit numbers are stored plus one so that 0 in DeviceNoSet means no bit is given.
                // For example, analyzer bit 5 is stored as 6, and GetDeviceString subtracts one
                // again to rebuild the text.
                bitNo = ( byte )( bitNo + 1 );
            }

            //デバイスNo設定情報
            deviceInfo.Device.NoSet = new DeviceNoSet( devNo, bitNo );

            //進数取得
            deviceInfo.RadixType = m_deviceAnalyzer.GetRadixType( deviceInfo.DeviceString );

            return true;
        }

        /// <summary>
        /// デバイス解析ラッパーを経由して、デバイスを正規化する
        /// </summary>
        /// <param name="deviceName">デバイス</param>
        /// <param name="deviceInfo">デバイス情報</param>
        /// <returns>処理成功の有無</returns>
        protected virtual bool DeviceNormalize( string deviceName, ref DeviceInfo deviceInfo )
        {
            //デバイス名の正規化
            try
            {
                // Normalize throws for strings the analyzer can't parse. That becomes a false
                // result rather than an exception for the caller.
                deviceInfo.DeviceString = m_deviceAnalyzer.Normalize( deviceName );
            }
            catch ( Gxw3Exception )
            {
                return false;
            }

            //デバイス文字列の確認
            if ( !CheckDeviceString( deviceInfo.DeviceString ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス文字列のチェック
        /// </summary>
        /// <param name="deviceString">デバイス文字列</param>
        /// <returns>チェック結果</returns>
        protected virtual bool CheckDeviceString( string deviceString )
        {
            //添字付きデバイスのチェック
            if ( m_deviceAnalyzer.HasIndexForDevice( deviceString ) || m_deviceAnalyzer.IsLocalDevice( deviceString ) ||
                 m_deviceAnalyzer.IsIndirect( deviceString ) || m_deviceAnalyzer.IsBitSpecified( deviceString ) ||
                 m_deviceAnalyzer.IsDigit( deviceString ) )
            {
                // Index-qualified, local, indirect, bit-specified and digit-specified strings all
                // fail here. Only plain device names go on to GetDeviceInfo.
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拡張部の番号を取得する
        /// </summary>
        /// <param name="deviceString">デバイス</param>
        /// <param name="extNo">拡張部の番号</param>
        /// <returns>取得成功の有無</returns>
        protected bool GetExtendedDeviceNo( string deviceString, out uint extNo )
        {
            // extNo stays 0 when the string has no extended part. It also stays 0 when the
            // analyzer reports NoneExtendeddeviceError, which counts as success.
            extNo = 0;

            //拡張部のデバイス番号の取得
            if ( m_deviceAnalyzer.HasExtendedDevice( deviceString ) )
            {
                try
                {
                    extNo = m_deviceAnalyzer.GetExtendedDeviceNo( deviceString );
                }
                catch ( Gxw3Exception error )
                {
                    // Only errors other than the missing-extended-device code are failures.
                    if ( ResultCode.NoneExtendeddeviceError != error.Code )
                    {
                        return false;
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// デバイスの文字列を取得する
        /// </summary>
        /// <param name="device">デバイス</param>
        /// <returns>デバイスの文字列</returns>
        public virtual string GetDeviceString( DeviceSet device )
        {
            string deviceString = string.Empty;

            // BitNo is stored one higher than the real bit, with 0 meaning word access. The bit
            // overload receives the real bit; for example, BitNo 6 gives the string for bit 5.
            if ( 0 < device.NoSet.BitNo )
            {
                // The overload's bool result is not checked. If it fails, deviceString stays empty
                // and the empty string is returned.
                GetDeviceString( device.CodeSet.DevCode, device.CodeSet.ExtCode, device.CodeSet.ExtNo, device.CodeSet.IsLocal,
                                  device.NoSet.DevNo, ( byte )( device.NoSet.BitNo - 1 ), out deviceString );
            }
            else
            {
                GetDeviceString( device.CodeSet.DevCode, device.CodeSet.ExtCode, device.CodeSet.ExtNo, device.CodeSet.IsLocal,
                                  device.NoSet.DevNo, out deviceString );
            }

            return deviceString;
        }

        /// <summary>
        /// ビット番号を取得する
        /// </summary>
        /// <param name="deviceString">デバイス</param>
        /// <param name="bitNo">ビット番号</param>
        /// <returns>ビット番号</returns>
        protected bool GetBitNo( string deviceString, out byte bitNo )
        {
            bitNo = 0;

            // ビット番号の取得
            try
            {
                // The analyzer's specified number is narrowed to byte and used as the bit index.
                // Any Gxw3Exception gives false with bitNo 0.
                bitNo = ( byte )m_deviceAnalyzer.GetSpecifiedNo( deviceString );
            }
            catch ( Gxw3Exception )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス毎の文字列定数を取得する
        /// </summary>
        /// <param name="deviceCode">デバイスコード</param>
        /// <param name="extendedDeviceCode">デバイスコード拡張部</param>
        /// <param name="bIsLocal">ローカルかどうか</param>
        /// <param name="devNo">デバイス番号</param>
        /// <param name="deviceString">デバイスの文字列</param>
        /// <returns>true 成功</returns>
        protected virtual bool GetDeviceString( byte ucDeviceCode, byte ucExtendedDeviceCode, uint dwExtDevNo, bool bIsLocal,
                                                ulong ullDeviceNo, out string szDeviceString )
        {
            szDeviceString = string.Empty;
            try
            {
                // The false and 0 arguments ask GetDeviceStringEx for the word form without a bit
                // part. Errors leave an empty string and return false.
                szDeviceString = m_deviceAnalyzer.GetDeviceStringEx( ucDeviceCode, ucExtendedDeviceCode, ullDeviceNo, dwExtDevNo, false, 0, bIsLocal );
            }
            catch ( Gxw3Exception )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// デバイス毎の文字列定数を取得する
        /// </summary>
        /// <param name="deviceCode">デバイスコード</param>
        /// <param name="extendedDeviceCode">デバイスコード拡張部</param>
        /// <param name="bIsLocal">ローカルかどうか</param>
        /// <param name="devNo">デバイス番号</param>
        /// <param name="deviceString">ビット番号</param>
        /// <returns>デバイスの文字列</returns>
        protected virtual bool GetDeviceString( byte ucDeviceCode, byte ucExtendedDeviceCode, uint dwExtDevNo, bool bIsLocal,
                                                ulong ullDeviceNo, byte ucBitNo, out string szDeviceString )
        {
            szDeviceString = string.Empty;
            try
            {
                // Passing true with ucBitNo asks for the bit-qualified form; ucBitNo is the real
                // bit, not the stored plus-one value.
                szDeviceString = m_deviceAnalyzer.GetDeviceStringEx( ucDeviceCode, ucExtendedDeviceCode, ullDeviceNo, dwExtDevNo, true, ucBitNo, bIsLocal );
            }
            catch ( Gxw3Exception )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// 拡張デバイスかどうかを返す
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>拡張デバイスかどうか</returns>
        public bool HasExtendedDevice( string deviceName )
        {
            // The analyzer is created lazily, so this and the next few helpers work before the
            // adapter has set one. Methods such as GetDeviceInfo use m_deviceAnalyzer directly and
            // expect it to be set already.
            if ( null == m_deviceAnalyzer )
            {
                m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            }

            return m_deviceAnalyzer.HasExtendedDevice( deviceName );
        }

        /// <summary>
        /// 安全デバイスかどうかを返す
        /// </summary>
        /// <param name="deviceName">デバイス名</param>
        /// <returns>安全デバイスかどうか</returns>
        public bool IsSafetyDevice( string deviceName )
        {
            if ( null == m_deviceAnalyzer )
            {
                // Same lazy creation as in HasExtendedDevice.
                m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            }

            return m_deviceAnalyzer.IsSafetyDevice( deviceName );
        }

        /// <summary>
        /// デバイスがデバイス範囲内にあるかチェックする
        /// </summary>
        /// <param name="name">デバイス名</param>
        /// <returns>実行結果</returns>
        public bool CheckDeviceOptionRange( string name )
        {
            ServiceBus.Managed.ServiceProvider provider = new ServiceBus.Managed.ServiceProvider();
            ICheckerController checker;
            // The checker controller comes from the service bus on each call; nothing is cached.
            provider.ProvideService( out checker );

            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                Project.IProject projectInfo = entityProvider.FindRoot( "Project" ).
                                                              FindFirstDescendant( Project.Types.Project ) as Project.IProject;

                CheckResults results;
                // The check is run for the project's CPU type. The safety flag comes from
                // IsSafetyDevice, which may create the analyzer as a side effect.
                checker.DeviceCheck( projectInfo.PCType, name, IsSafetyDevice( name ), out results );

                // The device is in range only when the checker returns exactly one result and that
                // result's code is 0. No results, or several, count as out of range.
                return ( 1 == results.GetSize() && results.GetErrorCode( 0 ) == 0 );
            }
        }

        /// <summary>
        /// デバイスメモリ範囲読み書きダイアログの対象デバイスであるかチェックする
        /// </summary>
        /// <param name="name">デバイス名</param>
        /// <returns>実行結果</returns>
        public bool IsDevMemRangeRWTargetDevice( string deviceString )
        {
            // Extended devices are excluded unless they are safety devices.
            if ( HasExtendedDevice( deviceString ) && !IsSafetyDevice( deviceString ) )
            {
                return false;
            }

            // Extended file registers are excluded in every case, even when the earlier test
            // passed.
            if ( IsExtFileRegister( deviceString ) )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// ファイルレジスタのデバイスかどうか
        /// </summary>
        /// <param name="deviceString">デバイス名</param>
        /// <returns>実行結果</returns>
        public bool IsFileRegister( string deviceString )
        {
            if ( null == m_deviceAnalyzer )
            {
                // Lazy analyzer creation, as in HasExtendedDevice.
                m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            }

            return ( m_deviceAnalyzer.IsFileRegister( deviceString ) );
        }

        /// <summary>
        /// 拡張ファイルレジスタのデバイスかどうか
        /// </summary>
        /// <param name="deviceString">デバイス名</param>
        /// <returns>実行結果</returns>
        public bool IsExtFileRegister( string deviceString )
        {
            if ( null == m_deviceAnalyzer )
            {
                // Lazy analyzer creation, as in HasExtendedDevice.
                m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            }

            return ( m_deviceAnalyzer.IsExtFileRegister( deviceString ) );
        }

        /// <summary>
        /// ローカルデバイスを設定することが可能なデバイスかどうかを調べる
        /// </summary>
        /// <param name="deviceInfo">設定するデバイス情報</param>
        /// <returns>ローカルデバイスを設定可能かどうか</returns>
        public bool CanSetLocalDevice( DeviceInfo deviceInfo )
        {
            string localDevType = string.Empty;

            try
            {
                // Uses the codes already stored in deviceInfo, so GetDeviceInfo must have filled
                // Device.CodeSet first.
                localDevType = m_deviceAnalyzer.GetLocalDeviceType( deviceInfo.Device.CodeSet.DevCode, deviceInfo.Device.CodeSet.ExtCode );
            }
            catch ( Gxw3Exception )
            {
                // An analyzer error counts as not settable as a local device.
                return false;
            }

            //ローカルデバイスが設定できない場合は何も返却されない
            return ( !string.IsNullOrEmpty( localDevType ) );
        }

        /// <summary>
        /// Grid用のフォント情報取得
        /// </summary>
        /// <param name="info">Grid用フォント情報</param>
        /// <returns>処理結果</returns>
        public bool GetFontInfo( out FontInfo info )
        {
            info = null;
            // The cached font info is returned as is. It is rebuilt only when missing here, or
            // through UpdateFontInfo when DispScale changes.
            if ( m_fontInfo != null )
            {
                info = m_fontInfo;
                return true;
            }

            // On failure info stays null and false is returned, so callers must check the result
            // before using info.
            bool result = UpdateFontInfo();
            if ( result )
            {
                info = m_fontInfo;
            }
            return result;
        }

        /// <summary>
        /// フォントサイズ変更
        /// </summary>
        /// <param name="size">フォントサイズ</param>
        /// <returns>成功・失敗</returns>
        public bool SetFontSize( float size )
        {
            // A temporary font in the current family and style, at the new point size, is built
            // only to get its LOGFONT height. m_fontInfo must already exist when this is called.
            LOGFONT lf = new LOGFONT();

            // Font情報にフォントの大きさを代入する。
            using ( Font fnt = new Font( m_fontInfo.Font.FontFamily, size, m_fontInfo.Font.Style, GraphicsUnit.Point ) )
            {
                fnt.ToLogFont( lf );
            }

            // User情報から、このデバイスメモリのカラーフォントを取得
            ColorFontData colorFontData = new ColorFontData();
            // Looks up the first ColorFontInfo in the User tree. Only this adapter's
            // Color_Font_Data_ID entry is read and changed.
            IColorFontInfo colorFontInfo = ( IColorFontInfo )GetElementIF( "User", Mileria.GXW3.Entity.Managed.Base.User.Types.ColorFontInfo );
            bool blRet = colorFontInfo.GetColorFontData( Color_Font_Data_ID, out colorFontData );

            if ( blRet )
            {
                // フォントサイズ情報をUser情報（カラーフォント情報）に代入する
                colorFontData.font.lfHeight = lf.lfHeight;

                // 変更をユーザ情報に反映する。
                blRet = colorFontInfo.SetColorFontData( colorFontData );
                // Observers are notified only after the new height has been written.
                if ( blRet )
                {
                    // OC通知要求
                    colorFontInfo.RequestUpdatedNotification();
                }
            }

            // False when the entry can't be read or written. m_fontInfo itself is not changed
            // here; the grid picks up the change through the notification.
            return blRet;
        }


        /// <summary>
        /// Gridのフォントに関する処理
        /// </summary>
        public bool CheckGridFontPoints( float newPoints )
        {
            bool result = false;

            // newPointsの値チェック
            if ( 0 < newPoints )
            {
                // Zero and negative sizes are rejected before any font is built.
                try
                {
                    // 指定したポイントの新フォントを作成してフォント情報を作る。
                    using ( Font newFont = new Font( m_fontInfo.Font.FontFamily, newPoints, m_fontInfo.Font.Style, GraphicsUnit.Point ) )
                    {
                        LOGFONT lf = new LOGFONT();
                        newFont.ToLogFont( lf );

                        // CheckGridFontSize clamps this local LOGFONT, so only the true/false
                        // result reaches the caller. For example, 200 points is checked as 96 and
                        // succeeds.
                        result = CheckGridFontSize( ref lf );
                    }
                }
                catch ( ArgumentOutOfRangeException )
                {
                    // フォント作成に失敗した所は処理しないでスルー
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Gridのフォントに関する処理
        /// </summary>
        /// <param name="lf">ユーザー設定情報</param>
        private bool CheckGridFontSize( ref LOGFONT lf )
        {
            bool result = false;

            try
            {
                using ( Font fnt = lf.ToFont() )
                {
                    // The size is measured after the LOGFONT round trip. Below 5 points the height
                    // is replaced by the 5-point height; above 96 it is replaced by the 96-point
                    // height.
                    if ( MinFontPoint > fnt.SizeInPoints )
                    {
                        lf.lfHeight = GetFontHeight( MinFontPoint );
                    }
                    else if ( MaxFontPoint < fnt.SizeInPoints )
                    {
                        lf.lfHeight = GetFontHeight( MaxFontPoint );
                    }

                    // The font is rebuilt from the possibly clamped height.
                    using ( Font fntupd = lf.ToFont() )
                    {
                        // Gridの描画を生成。
                        using ( GridFontInfo info = new GridFontInfo( fntupd ) )
                        {
                            // Building a GridFontInfo from the clamped font is the real test. If
                            // it throws ArgumentOutOfRangeException, result stays false. The
                            // object is disposed at once and not kept.
                            result = true;
                        }
                    }
                }
            }
            catch ( ArgumentOutOfRangeException )
            {
                // フォント作成に失敗した所は処理しないでスルー
            }

            return result;
        }

        /// <summary>
        /// フォント高さを取得する
        /// </summary>
        /// <param name="point">ポイント</param>
        /// <returns>フォント高さ</returns>
        private int GetFontHeight( float point )
        {
            // The style follows the current grid font when there is one; otherwise Regular is
            // used.
            FontStyle fontStyle = ( m_fontInfo == null ? FontStyle.Regular : m_fontInfo.Font.Style );
            LOGFONT lf = new LOGFONT();
            using ( Font fnt = new Font( lf.lfFaceName, point, fontStyle, GraphicsUnit.Point ) )
            {
                fnt.ToLogFont( lf );
            }
            // The height field ToLogFont computed for the given point size, used by
            // CheckGridFontSize for its limits.
            return lf.lfHeight;
        }

        /// <summary>
        /// CPUから取得した設定情報を取得
        /// </summary>
        /// <param name="fileRegisterUseOrNot">ファイルレジスタの動作設定</param>
        /// <param name="fileRegisterCapacity">メモリー容量</param>
        /// <param name="fileRegisterFileName">ファイル名</param>
        /// <returns>実行結果</returns>
        public bool GetFileRegisterSettingDataFromCPU( out uint fileRegisterUseOrNot, out uint fileRegisterCapacity, out string fileRegisterFileName )
        {
            // The outputs are preset so callers get zeros and an empty name on every early return.
            fileRegisterUseOrNot = 0;
            fileRegisterCapacity = 0;
            fileRegisterFileName = string.Empty;

            //対応CPUかをチェックする
            if ( !IsSupportFileRegisterSetting() )
            {
                // CPUs that lack the file register setting report success with the zero defaults,
                // not failure.
                return true;
            }

            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                // Reads from the PcFileSettings parameter block of the project's own CPU info.
                IParameterInfo parameterInfo = entityProvider.FindRoot( "Project" ).FindFirstDescendant( Project.Types.ParameterOwnCpuInfo )
                                                                                   .FindChild( "PcFileSettings" ) as IParameterInfo;

                IGCParam_IntermediateParam intermediateParam = null;
                parameterInfo.GetParameterData( NID.PCF_FregFile_Switch, out intermediateParam );
                IGCParam_IntermediateParam_UInteger useOrNoGcip = intermediateParam as IGCParam_IntermediateParam_UInteger;
                // Each parameter must come back with the expected intermediate type. A mismatch
                // returns false and leaves any outputs already read filled in.
                if ( null == useOrNoGcip )
                {
                    return false;
                }
                useOrNoGcip.GetUInteger( ref fileRegisterUseOrNot );

                //メモリー容量
                parameterInfo.GetParameterData( NID.PCF_FregFile_Capa, out intermediateParam );
                IGCParam_IntermediateParam_UInteger capacityGcip = intermediateParam as IGCParam_IntermediateParam_UInteger;
                if ( null == capacityGcip )
                {
                    return false;
                }
                capacityGcip.GetUInteger( ref fileRegisterCapacity );

                //ファイル名
                parameterInfo.GetParameterData( NID.PCF_FregFile_Fname, out intermediateParam );
                // The file name must be a text parameter; otherwise false is returned with the
                // earlier values already set.
                IGCParam_IntermediateParam_Text fileNameGcip = intermediateParam as IGCParam_IntermediateParam_Text;
                if ( null == fileNameGcip )
                {
                    return false;
                }
                fileNameGcip.GetText( ref fileRegisterFileName );
            }

            return true;
        }

        /// <summary>
        /// ファイルレジスタ機能の有無を判定する
        /// </summary>
        /// <remarks>
        /// 前提条件：Projectが作成済み
        /// </remarks>
        /// <returns>ファイルレジスタ機能の有無</returns>
        public bool IsSupportFileRegisterSetting()
        {
            ServiceBus.Managed.ServiceProvider provider = new ServiceBus.Managed.ServiceProvider();
            IParameterData parameterData;
            // The parameter data service comes from the service bus for each call.
            provider.ProvideService( out parameterData );

            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                Project.IProject projectInfo = entityProvider.FindRoot( "Project" ).
                                                                FindFirstDescendant( Project.Types.Project ) as Project.IProject;
                // The service is set up with the project's CPU type and execution mode before it
                // is asked about file register support.
                parameterData.Initialize( new ST_PARAM_CPU_INFO( projectInfo.PCType, projectInfo.ExecMode ) );
            }

            return parameterData.IsSupportFileRegisterSetting();
        }

        /// <summary>
        /// ファイルレジスタのプログラム毎設定が有効か
        /// </summary>
        /// <returns>実行結果</returns>
        public bool IsSupportFileRegOfEachProgram()
        {
            IParameterInfo parameterInfo = null;
            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                IElement paramPCInfoFolder = entityProvider.FindRoot( "Project" ).
                                                            FindFirstDescendant( Project.Types.ParameterOwnCpuInfo );
                // A missing parameter folder, a missing block, or a failure in any later step
                // answers true. Per-program file registers count as allowed unless the checker
                // reports an error.
                if ( null == paramPCInfoFolder )
                {
                    return true;
                }

                parameterInfo = paramPCInfoFolder.FindChild( "PcFileSettings" ) as IParameterInfo;
                if ( null == parameterInfo )
                {
                    return true;
                }
            }

            // Starts a setup session. Every return after the try begins goes through the finally
            // block that cancels it, so the trial value never persists.
            if ( ParamErr.Success != parameterInfo.StartSetupParameterData() )
            {
                return true;
            }

            bool result = true;
            try
            {
                CGCParam_IntermediateParam_UInteger gcip = new CGCParam_IntermediateParam_UInteger();
                if ( ParamErr.Success != gcip.SetUInteger( ( uint )FileRegisterSettingType.EachProgram ) )
                {
                    return true;
                }

                // The file-register switch is set to EachProgram for the trial, so the checker can
                // judge that value against the current CPU parameters.
                if ( ParamErr.Success != parameterInfo.SetParameterData( NID.PCF_FregFile_Switch, gcip ) )
                {
                    return true;
                }

                ServiceBus.Managed.ServiceProvider provider = new ServiceBus.Managed.ServiceProvider();
                ICheckerController checkerController;
                provider.ProvideService( out checkerController );
                if ( null == checkerController )
                {
                    return true;
                }

                long treeId = parameterInfo.GetIntParamTreeID();
                CheckResultsParam results = new CheckResultsParam();
                // Only the switch parameter in this parameter tree is checked.
                checkerController.CheckSimpleParameter( treeId, Mileria.GXW3.Utility.Managed.Parameter.NID.PCF_FregFile_Switch, out results );

                //エラーなしならプログラム毎設定が有効
                result = !results.IsExgistResult();
            }
            finally
            {
                // CancelSettings discards the trial switch value, even after an early return from
                // inside the try block.
                parameterInfo.EndSetupParameterData( ParamSettings.CancelSettings );
            }

            return result;
        }

        /// <summary>
        /// デバイスラベルの容量を取得する
        /// </summary>
        /// <param name="DeviceLabelCpacitySize">デバイスラベルの容量</param>
        /// <returns>取得結果</returns>
        public bool GetDeviceLabelCpacitySize( out uint DeviceLabelCpacitySize )
        {
            // Stays 0 when false is returned.
            DeviceLabelCpacitySize = 0;

            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                IParameterInfo parameterInfo = ( IParameterInfo )( entityProvider.FindRoot( "Project" ).FindFirstDescendant( Project.Types.ParameterOwnCpuInfo )
                                                                                                         .FindChild( "DeviceSettings" ) );

                IGCParam_IntermediateParam intermediateParam = null;
                // This capacity is the upper bound that SetRangeRWTargetFileSettig applies to file
                // register sizes.
                parameterInfo.GetParameterData( NID.PCDev_FileStore_Capa, out intermediateParam );
                IGCParam_IntermediateParam_UInteger decimalFileRegister = intermediateParam as IGCParam_IntermediateParam_UInteger;
                if ( null == decimalFileRegister )
                {
                    return false;
                }
                decimalFileRegister.GetUInteger( ref DeviceLabelCpacitySize );
            }

            return true;
        }

        /// <summary>
        /// デバイスメモリ範囲読み書きダイアログを開く
        /// </summary>
        /// <param name="targetDataName">対象となるデータ名、取得後プログラムファイルが選択された場合はプログラムファイル名が取得できる</param>
        /// <param name="global">共通編が選択されているかどうか</param>
        /// <returns>実行結果</returns>
        public bool ShowDevMemRangeRWDialog( bool read, bool fileRegister, bool canGlobal, bool canLocal, out string targetDataName, out bool global )
        {
            // Defaults are the adapter's own name and global scope. The name is replaced only when
            // the user picks a local program file.
            targetDataName = GetName();
            global = true;
            using ( DevMemRangeRWDialog dialog = new DevMemRangeRWDialog() )
            {
                // A failed dialog setup returns false with the defaults still in the outputs.
                if ( !dialog.InitializeSetting( m_id, canGlobal, canLocal, read, fileRegister, targetDataName ) )
                {
                    return false;
                }

                // Cancelling the dialog also gives false, which callers cannot tell apart from a
                // setup failure.
                if ( DialogResult.OK != dialog.DoModal() )
                {
                    return false;
                }

                global = dialog.IsGlobalSelected();
                if ( !global )
                {
                    targetDataName = dialog.GetProgramFileName();
                }
            }

            return true;
        }

        /// <summary>
        /// デバイスメモリ範囲読み書きの設定データを1回目はCreate、次回からはSetする
        /// </summary>
        /// <param name="read">読み出しかどうか</param>
        /// <param name="fileRegister">ファイルレジスタかどうか</param>
        /// <param name="fileRegisterCapacity">容量</param>
        /// <param name="targetProgramFileName">対象プログラムローカル編名</param>
        /// <param name="global">共通編が選択されているかどうか</param>
        /// <param name="firstDevice">先頭デバイス</param>
        /// <param name="lastDevice">最終デバイス</param>
        /// <returns>実行結果</returns>
        public bool SetDevMemRangeRWSettingData( bool read, bool fileRegister, uint fileRegisterCapacity, string targetProgramFileName,
                                                 bool global, DeviceInfo firstDevice, DeviceInfo lastDevice )
        {
            // Order matters: the detail element must exist before its ElemId can be recorded in
            // the target file settings. The kind-specific settings are written last.
            IElement detailSettingElement = null;
            if ( !GetDetailSettingElement( fileRegister, out detailSettingElement ) )
            {
                return false;
            }
            // The create helpers shown here always produce an element. This guard covers overrides
            // or entity calls that return null.
            if ( null == detailSettingElement )
            {
                return false;
            }

            // Writes the read or write target list that points at the detail element by its
            // ElemId.
            if ( !SetRangeRWTargetFileSettig( read, fileRegister, fileRegisterCapacity, global, targetProgramFileName, detailSettingElement.ElemId ) )
            {
                return false;
            }
            // SetRangeRWFileRegisterSetting or SetRangeRWMemorySetting then fills the detail
            // element for the chosen kind.
            if ( fileRegister )
            {
                if ( !SetRangeRWFileRegisterSetting( read, targetProgramFileName, firstDevice, lastDevice, detailSettingElement ) )
                {
                    return false;
                }
            }
            else
            {
                if ( !SetRangeRWMemorySetting( read, targetProgramFileName, global, firstDevice, lastDevice, detailSettingElement ) )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// DevMemRangeRWの設定情報を作成する
        /// </summary>
        /// <param name="detailSettingElement">設定情報</param>
        /// <param name="fileRegister">ファイルレジスタかどうか</param>
        /// <returns>実行結果</returns>
        public bool GetDetailSettingElement( bool fileRegister, out IElement detailSettingElement )
        {
            detailSettingElement = null;
            // File registers and device memory keep their settings in separate child elements of
            // the same dialog folder.
            if ( fileRegister )
            {
                if ( !CreateFileRegRangeRWSettingData( out detailSettingElement ) )
                {
                    return false;
                }
            }
            else
            {
                if ( !CreateDevMemRangeRWSettingData( out detailSettingElement ) )
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// DevMemRangeRWの設定情報を作成する
        /// </summary>
        /// <param name="detailSettingElement">設定情報</param>
        private bool CreateDevMemRangeRWSettingData( out IElement detailSettingElement )
        {
            detailSettingElement = null;

            // Find-or-create: the OnlineOperationDlgFolder and its DeviceMemorySettingData child
            // are created under the functions folder only when absent. Repeated calls reuse the
            // same element, and the method always returns true.
            using ( EntityProvider entityprovider = new EntityProvider() )
            {
                // ファンクション配下のフォルダを取得する
                IElement functionsFolderElem = entityprovider.FindRoot( "Project" ).FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder );
                // オンライン操作ダイアログフォルダを取得する
                IElement onlineOperationDlgFolderElem = functionsFolderElem.FindFirstChild( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder );
                if ( null == onlineOperationDlgFolderElem )
                {
                    // オンライン操作ダイアログフォルダを作成する
                    onlineOperationDlgFolderElem = entityprovider.CreateElement( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder,
                                                                                 "OnlineOperationDlgFolder", functionsFolderElem );
                }
                // デバイスメモリ設定データ を取得する
                IElement deviceMemorySettingData = onlineOperationDlgFolderElem.FindChild( "DeviceMemorySettingData" );
                if ( null == deviceMemorySettingData )
                {
                    // デバイスメモリ設定データを作成
                    IElement newDeviceMemorySettingData = entityprovider.CreateElement( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.DeviceMemorySettingData,
                                                                                        "DeviceMemorySettingData", onlineOperationDlgFolderElem );
                    detailSettingElement = newDeviceMemorySettingData;
                }
                else
                {
                    detailSettingElement = deviceMemorySettingData;
                }
            }

            return true;
        }

        /// <summary>
        /// DevMemRangeRWの設定情報を作成する
        /// </summary>
        /// <param name="detailSettingElement">設定情報</param>
        private bool CreateFileRegRangeRWSettingData( out IElement detailSettingElement )
        {
            detailSettingElement = null;

            // Same find-or-create pattern as CreateDevMemRangeRWSettingData, but for the
            // FileRegistorSettingData child. It also always returns true.
            using ( EntityProvider entityprovider = new EntityProvider() )
            {
                // ファンクション配下のフォルダを取得する
                IElement functionsFolderElem = entityprovider.FindRoot( "Project" ).FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.Types.FunctionsFolder );
                // オンライン操作ダイアログフォルダを取得する
                IElement onlineOperationDlgFolderElem = functionsFolderElem.FindFirstChild( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder );
                if ( null == onlineOperationDlgFolderElem )
                {
                    // オンライン操作ダイアログフォルダを作成する
                    onlineOperationDlgFolderElem = entityprovider.CreateElement( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.Types.OnlineOperationDlgFolder,
                                                                                 "OnlineOperationDlgFolder", functionsFolderElem );
                }
                // ファイルレジスタ設定データ を取得する
                IElement fileregistorSettingData = onlineOperationDlgFolderElem.FindChild( "FileRegistorSettingData" );
                if ( null == fileregistorSettingData )
                {
                    // ファイルレジスタ設定データを作成
                    IElement newFileregistorSettingData = entityprovider.CreateElement( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.OnlineOperationDlg.PLCDataOperation.Types.FileRegistorSettingData,
                                                                                        "FileRegistorSettingData", onlineOperationDlgFolderElem );
                    detailSettingElement = newFileregistorSettingData;
                }
                else
                {
                    detailSettingElement = fileregistorSettingData;
                }
            }

            return true;
        }

        /// <summary>
        /// DevMemRangeRWの対象ファイル設定
        /// </summary>
        /// <param name="read">読み出しかどうか</param>
        /// <param name="fileRegister">ファイルレジスタかどうか</param>
        /// <param name="fileRegisterCapacity">ファイルレジスタの容量</param>
        /// <param name="global">共通編を対象とするかどうか</param>
        /// <param name="targetDataName">対象データ名</param>
        /// <param name="detailElementID">詳細情報ID</param>
        public bool SetRangeRWTargetFileSettig( bool read, bool fileRegister, uint fileRegisterCapacity, bool global, string targetDataName, ulong detailElementID )
        {
            // Builds a one-item list that describes the target. It is stored as the read or write
            // information of the first OnlineOperationDevMemRangeRW element under User.
            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                // ユーザファンクションを取得する。
                IElement[] elements = entityProvider.FindRoot( "User" ).FindDescendants( Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.Types.OnlineOperationDevMemRangeRW );
                // Entityの初期値を設定する。
                PcReadWriteItemDataList array = new PcReadWriteItemDataList();
                List<PcReadWriteItemData> itemList = new List<PcReadWriteItemData>();
                PcReadWriteItemData itemData = new PcReadWriteItemData();

                // The single item is marked checked and linked to the detail settings element
                // through its ID.
                itemData.Cheked = true;
                itemData.DetailDataID = detailElementID;

                itemData.MemorySize1 = 0;
                itemData.MemorySize2 = 0;
                itemData.time = DateTime.Now; /* 上書き防止 */
                itemData.RunStep = 0;
                itemData.StepSize = 0;

                // Device memory targets program memory. A read names the common scope with
                // ElementID 0; a write names the given data and this adapter's m_id.
                if ( !fileRegister )
                {
                    itemData.Kind = 18;
                    itemData.DriveNo = ( uint )Project.DriveNo.ProgramMemory;
                    itemData.FileSize = 0;
                    if ( read )
                    {
                        itemData.FileName = GetString( GXW3StringID._STID_2010033 ); //共通編
                        itemData.ElementID = 0;
                    }
                    else
                    {
                        itemData.FileName = targetDataName;
                        itemData.ElementID = m_id;
                    }
                }
                else
                {
                    // File register targets use the file register drive and always carry
                    // targetDataName, whether reading or writing.
                    itemData.Kind = 34;
                    itemData.FileName = targetDataName;
                    itemData.DriveNo = ( uint )Project.DriveNo.DeviceFileregister;
                    uint size = fileRegisterCapacity;
                    // A capacity of 0 means the hardware default size is used. The size is then
                    // capped at the device label capacity; for example, a default of 4096 with a
                    // limit of 2048 stores 2048.
                    if ( size == 0 )
                    {
                        size = m_hwInfoIF.GetFileRegisterDefaultSize();
                    }

                    uint limit = 0;
                    // If the limit can't be read, nothing is written to the entity and false is
                    // returned.
                    if ( !GetDeviceLabelCpacitySize( out limit ) )
                    {
                        return false;
                    }
                    if ( size > limit )
                    {
                        size = limit;
                    }

                    itemData.FileSize = size;
                    if ( read )
                    {
                        // ElementID follows the same rule as for device memory: 0 for reads and
                        // m_id for writes.
                        itemData.ElementID = 0;
                    }
                    else
                    {
                        itemData.ElementID = m_id;
                    }
                }

                // Add処理
                itemList.Add( itemData );

                // Entityに書込み
                array.ItemDataList = itemList;
                // The cast and index require at least one OnlineOperationDevMemRangeRW element
                // under the User root.
                IOnlineOperationDevMemRangeRW entity = ( IOnlineOperationDevMemRangeRW )elements[0];
                // The read flag picks whether the list becomes the PLC read or the PLC write
                // information; the other is left untouched.
                if ( read )
                {
                    entity.SetPlcReadInformation( array );
                }
                else
                {
                    entity.SetPlcWriteInformation( array );
                }
            }

            return true;
        }

        /// <summary>
        /// 要素のIFを取得する
        /// </summary>
        /// <param name="rootName">取得したい要素のRoot名</param>
        /// <param name="type">取得したい要素のType</param>
        /// <returns>要素のIF</returns>
        public IElement GetElementIF( string rootName, uint type )
        {
            // Each call opens its own EntityProvider, and the element is handed out after the
            // provider is disposed.
            IElement element = null;
            using ( EntityProvider entityProvider = new EntityProvider() )
            {
                IRoot root = entityProvider.FindRoot( rootName );
                IElement[] elements = root.FindDescendants( type );

                // Returns the first descendant of the type, or null when there is none.
                if ( elements.Length > 0 )
                {
                    element = elements[0];
                }
            }
            return element;
        }

        /// <summary>
        /// CSVエクスポートを実行
        /// </summary>
        /// <param name="PaneNo">ペインNo</param>
        /// <returns>true:エクスポート実行 false:エクスポートキャンセル</returns>
        public bool CsvExport( int PaneNo )
        {
            ServiceBus.Managed.ServiceProvider serviceProvider;
            serviceProvider = new ServiceBus.Managed.ServiceProvider();

            IDeviceMemoryImportExportController cOffCsv;
            // The import/export controller comes from the service bus on each call.
            serviceProvider.ProvideService( out cOffCsv );

            try
            {
                // Export of the given pane of this data item is handed to the controller. A
                // Gxw3Exception is reported as false, which the return value treats as
                // cancellation.
                cOffCsv.CsvExport( PaneNo, m_id );
            }
            catch ( Gxw3Exception )
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// SFCプログラムの使用有無を取得する
        /// </summary>
        /// <param name="bSFCProgramUse">SFCプログラムの使用有無</param>
        protected bool GetSFCProgramUse( ref bool bSFCProgramUse )
        {
            // Reads the project's SFC program availability from the CpuOtherSettings parameters.
            EntityProvider entityProvider = new EntityProvider();
            IElement root = entityProvider.FindRoot( "Project" );
            IElement childElement = root.FindFirstDescendant( Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.ParameterOwnCpuInfo );
            IParameterInfo projectParameterInfo = childElement.FindChild( "CpuOtherSettings" ) as IParameterInfo;

            IGCParam_IntermediateParam settingParam = null;
            projectParameterInfo.GetParameterData( NID.SFCSetting_ProgramAvailability, out settingParam );
            IGCParam_IntermediateParam_Bool isUseData = settingParam as IGCParam_IntermediateParam_Bool;
            // Returns false when the parameter is not a boolean; bSFCProgramUse then keeps the
            // caller's value. Otherwise it writes the flag and returns true.
            if ( null == isUseData ) return false;
            isUseData.GetCondition( ref bSFCProgramUse );

            return true;
        }

        #endregion メソッド
    }
}
