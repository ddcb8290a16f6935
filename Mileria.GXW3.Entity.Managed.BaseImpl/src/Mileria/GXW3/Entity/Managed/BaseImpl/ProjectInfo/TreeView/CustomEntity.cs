/*
 * Declares the concrete entity classes for tree-view items, work-window settings, system status
 * and user dialog settings. Each class pairs an implementation base (TreeViewItem,
 * TreeViewCategory, UserFolder, WorkWindowPass or Element) with the matching interface from the
 * Base namespaces. Most classes add no members and take all their behaviour from that base. The
 * few stored properties keep their state through the inherited GetValue/SetValue pair, keyed by a
 * string, so each accessor pair must use the same key. DevBuffMonitor holds private helpers that
 * copy device, display-type, memory and string data between managed objects and native structures
 * through raw pointers, with the native layout fixed by the offsets and casts written in them.
 */
using System.Collections.Generic;
using System.Diagnostics;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Entity.Managed.BaseImpl;
using Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project;
using Mileria.GXW3.Entity.Native.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView
{
    /// <summary>
    /// システム保護グローバルラベルのTreeViewItemクラス
    /// </summary>
    public class SafetyGlobalLabel
        : GlobalLabel, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISafetyGlobalLabel
    {
    }

    /// <summary>
    /// 実行タイプが指定できないプログラムのフォルダのTreeViewItemクラス
    /// </summary>
    public class NoExecutionType
        : TreeViewSingleCategory, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.INoExecutionType
    {
    }

    /// <summary>
    /// ProgramsのTreeViewItemクラスです。	
    /// </summary>
    public class PrgPou
        : TreeViewCategory, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IPrgPou
    {
    }

    /// <summary>
    /// PrgUserFolderフォルダのインスタンス
    /// </summary>
    public class PrgUserFolder
        : UserFolder, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IPrgUserFolder
    {
    }

    /// <summary>
    /// ProgramsファイルのTreeViewItemクラス
    /// </summary>
    public class ProgramFile
        : TreeViewCategory, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFile
    {
        /// <summary>
        /// Flag kept under the key "UseProcessEx". The getter passes false as the second GetValue
        /// argument and the setter writes the same key. If the string is renamed in one accessor
        /// and not the other, reads and writes go to different keys.
        /// </summary>
        public bool UseProcessEx
        {
            // The false literal types this GetValue call as bool, which matches the property type.
            get { return GetValue("UseProcessEx", false); }
            set { SetValue("UseProcessEx", value); }
        }

        /// <summary>
        /// Virtual, so derived file entries such as SafetyProgramFile can override it. The value
        /// lives under the "CompiledFlag" key, and false is passed to GetValue on reads.
        /// </summary>
        public virtual bool CompiledFlag
        {
            get { return GetValue("CompiledFlag", false); }
            set { SetValue("CompiledFlag", value); }
        }

        /// <summary>
        /// Unsigned mode value kept under the "FunctionMode" key.
        /// </summary>
        public virtual uint FunctionMode
        {
            // The u suffix on 0u types the GetValue argument as uint to match the property. A
            // plain 0 would make the argument an int instead.
            get { return GetValue("FunctionMode", 0u); }
            set { SetValue("FunctionMode", value); }
        }

        /// <summary>True when a program of the file has an SFC body.</summary>
        public virtual bool HasSfcBlock()
        {
            // Looks for items of the SfcBody type beneath this file entry, passing true as
            // FindDescendants' second argument, and returns them as an array.
            var bodies = FindDescendants(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.SfcBody, true);
            // A null result and an empty array both yield false, so callers always get a plain
            // bool, even when the search finds nothing.
            return bodies != null && bodies.Length > 0;
        }
    }

    /// <summary>
    /// Programsフォルダのエンティティの実装
    /// </summary>
    public class ProgramFolder
        : TreeViewCategory, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IProgramFolder
    {
    }

    /// <summary>
    /// システム保護プログラムのTreeViewItemクラスです。
    /// </summary>
    public class SafetyPrgPou
        : PrgPou, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISafetyPrgPou
    {
    }

    /// <summary>
    /// 保護プログラム内のプログラムのフォルダのTreeViewItemクラス
    /// </summary>
    public class SafetyPrgUserFolder
        : UserFolder, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISafetyPrgUserFolder
    {
    }

    /// <summary>
    /// システム保護プログラムファイルのTreeViewItemクラスです。
    /// </summary>
    public class SafetyProgramFile
        : ProgramFile, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISafetyProgramFile
    {
    }

    /// <summary>
    /// Scan Programのエンティティの実装
    /// </summary>
    public class ScanProgram
        : TreeViewSingleCategory, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IScanProgram
    {
    }

    /// <summary>
    /// SfcDiagramBody item
    /// </summary>
    public class SfcDiagramBody
        : TreeViewItem, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISfcBody
    {
        /// <summary>
        /// Uses the same "FunctionMode" key string and uint type as ProgramFile.FunctionMode, but
        /// is declared separately because SfcDiagramBody derives from TreeViewItem, not
        /// ProgramFile.
        /// </summary>
        public virtual uint FunctionMode
        {
            // 0u keeps the GetValue argument typed as uint, the property's type.
            get { return GetValue("FunctionMode", 0u); }
            set { SetValue("FunctionMode", value); }
        }
    }

    /// <summary>
    /// Standby Programのエンティティの実装
    /// </summary>
    public class StandbyProgram
        : TreeViewSingleCategory
        , Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStandbyProgram
    {
    }

    /// <summary>
    /// 文のTreeViewItemクラスの実装
    /// </summary>
    public class Statement
        : TreeViewItem, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatement
    {
    }

    /// <summary>
    /// Statement body item
    /// </summary>
    public class StatementBody
        : Statement, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementBody
    {
        /// <summary>
        /// Block identifier kept under the "BlockId" key. Reads pass string.Empty as the GetValue
        /// argument, with the type argument given explicitly as string.
        /// </summary>
        public virtual string BlockId
        {
            get { return GetValue<string>("BlockId", string.Empty); }
            set { SetValue("BlockId", value); }
        }

        /// <summary>
        /// Ordering value under the "SortIndex" key. Being a double, it can hold fractional values
        /// such as 1.5, which sorts between items at 1.0 and 2.0. Reads pass 0.0 as the GetValue
        /// argument.
        /// </summary>
        public virtual double SortIndex
        {
            get { return GetValue("SortIndex", 0.0); }
            set { SetValue("SortIndex", value); }
        }
    }

    /// <summary>
    /// Statement end item
    /// </summary>
    public class StatementEnd
        : Statement, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStatementEnd
    {
    }

    /// <summary>
    /// ST PROGRAM ダイアグラムアイテムクラス
    /// </summary>
    public class StBody
        : TreeViewItem, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStBody
    {
    }

    /// <summary>
    /// Tree-view item for a structured data type. It adds no members, so everything it does comes
    /// from TreeViewItem, and it satisfies IStructuredDataType through the base.
    /// </summary>
    public class StructuredDataType
        : TreeViewItem
        , Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStructuredDataType
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView
{
    /// <summary>
    /// Entity class item
    /// </summary>
    public class NetworkUnitModuleParameter
        : TreeViewItem
        , Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.INetworkUnitModuleParameter
    {
    }

    /// <summary>
    /// TreeView
    /// </summary>
    public class StructuredDataTypesFolder
        : TreeViewCategory
        , Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IStructuredDataTypesFolder
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView
{
    /// <summary>
    /// System Parameter フォルダのエンティティの実装
    /// </summary>
    public class SystemParameterFolder
        : TreeViewItem, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.ISystemParameterFolder
    {

        #region フィールド
        /// <summary>
        /// Backing field for DialogSize. Rectangle is a value type, so the getter hands out a copy,
        /// and changing that copy's X, Y, Width or Height does not update this field. To store a
        /// change, assign DialogSize.
        /// </summary>
        private System.Drawing.Rectangle m_Rect;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemParameterFolder()
            : base()
        {
            // Starts as the all-zero rectangle, with X, Y, Width and Height all 0. This matches a
            // default-initialized Rectangle and stays until DialogSize is assigned.
            m_Rect = new System.Drawing.Rectangle(0, 0, 0, 0);
        }

        /// <summary>
        /// ダイアログサイズの取得/設定
        /// </summary>
        public virtual System.Drawing.Rectangle DialogSize
        {
            get
            {
                // Returns the stored rectangle by value, a copy of the field.
                return m_Rect;
            }
            set
            {
                // Replaces the whole rectangle in one assignment. No check is made, so zero or
                // negative sizes are kept as given.
                m_Rect = value;
            }
        }

        /// <summary>
        /// ダイアログ表示中か
        /// </summary>
        public virtual bool Opened { get; set; }
        #endregion

    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.TreeView
{
    /// <summary>
    /// 未登録プログラムフォルダ用エンティティ
    /// </summary>
    public class UnregisteredProgram
        : TreeViewCategory, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView.IUnregisteredProgram
    {
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.WindowControl
{
    /// <summary>
    /// 比較ウィンドウの情報を格納するWindowControlPassクラス
    /// </summary>
    internal class ComparisonPass
        : WorkWindowPass, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IComparisonPass
    {
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.WindowControl
{
    /// <summary>
    /// デバイスバッファモニターのウィンドウ情報を格納するWindowControlPassクラス
    /// </summary>
    internal partial class DevBuffMonitor
        : WorkWindowPass, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.IDevBuffMonitor
    {

        #region 関数定義
        #region ◆Publicメソッド
        #region ◇Setterメソッド

        /// <summary>
        /// フィルター表示状態の設定
        /// </summary>
        /// <param name="iPaneNo">ペイン No。PaneNo enum を参照。</param>
        /// <param name="bIsVisible">フィルター表示</param>
        public virtual void SetFilterVisible(int iPaneNo, bool bIsVisible)
        {
        }
        #endregion

        #region ◇Getterメソッド

        /// <summary>
        /// フィルター表示状態の取得
        /// </summary>
        /// <param name="iPaneNo">ペイン No。PaneNo enum を参照。</param>
        /// <returns>フィルター表示</returns>
        public virtual bool GetFilterVisible(int iPaneNo)
        {
            return false;
        }

        /// <summary>
        /// デバイスバッファ選択時のデバイス初期値ファイル名を設定
        /// </summary>
        /// <param name="paneNo">ペイン No。PaneNo enum を参照。</param>
        /// <param name="deviceInitialValueName">デバイス初期値ファイル名</param>
        public virtual void SetDeviceInitialValueName(int paneNo, string deviceInitialValueName)
        {
        }
        /// <summary>
        /// デバイスバッファ選択時のデバイス初期値ファイル名を取得
        /// </summary>
        /// <param name="paneNo">ペイン No。PaneNo enum を参照。</param>
        /// <returns>デバイス初期値ファイル名</returns>
        public virtual string GetDeviceInitialValueName(int paneNo)
        {
            return "";
        }

        /// <summary>
        /// 読み出し／書込みをしたデバイス範囲を強調表示を設定
        /// </summary>
        /// <param name="bDevMemRangeRWHistory">true:読み書きをデバイスの範囲を強調表示する/false:強調表示しない</param>
        public virtual void SetDevMemRangeRWHistory(bool bDevMemRangeRWHistory)
        {
        }
        /// <summary>
        /// 読み出し／書込みをしたデバイス範囲を強調表示を取得
        /// </summary>
        /// <returns>true:読み書きをデバイスの範囲を強調表示する/false:強調表示しない</returns>
        public virtual bool GetDevMemRangeRWHistory()
        {
            return false;
        }

        /// <summary>
        /// グローバルデバイスをデバイスバッファモニタ選択時に選択する/しないを設定
        /// </summary>
        /// <param name="bSelectedGlobal">true:する/false:しない</param>
        public virtual void SetSelectedGlobal(bool bSelectedGlobal)
        {
        }
        /// <summary>
        /// グローバルデバイスをデバイスバッファモニタ選択時に選択する/しないを取得
        /// </summary>
        /// <returns>true:する/false:しない</returns>
        public virtual bool GetSelectedGlobal()
        {
            return false;
        }

        /// <summary>
        /// SFC格納命令用の参照先プログラムのファイル名を設定
        /// </summary>
        /// <param name="ProgramFileName">プログラムファイル名</param>
        public virtual void SetProgramFileName(string ProgramFileName)
        {
        }
        /// <summary>
        /// SFC格納命令用の参照先プログラムのファイル名を取得
        /// </summary>
        /// <returns>プログラムファイル名</returns>
        public virtual string GetProgramFileName()
        {
            return null;
        }

        /// <summary>
        /// エキスポートデバイスで指定する先頭デバイス、最終デバイスを設定
        /// </summary>
        /// <param name="firstDeviceSet">先頭デバイス</param>
        /// <param name="lastDeviceSet">最終デバイス</param>
        public virtual void SetExpDeviceSet(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet firstDeviceSet, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet lastDeviceSet)
        {
        }

        /// <summary>設定デバイスのみエクスポートするかの設定
        /// </summary>
        /// <param name="exportSettingDeviceOnly">true=設定デバイスのみエクスポートする/false=しない</param>
        public virtual void SetExportSettingDeviceOnly(bool exportSettingDeviceOnly)
        {
        }

        #endregion
        #endregion
        #region ◆Privateメソッド

        /// <summary>
        /// Copies the six display-type fields one to one into the native structure the pointer
        /// refers to, so the caller must pass a writable _DisplayTypeData address. The reverse
        /// direction is the _DisplayTypeData* overload of CnvToManaged, which sets the same six
        /// fields.
        /// </summary>
        private unsafe void CnvToNative(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData inItem, _DisplayTypeData* outItem)
        {
            // Fields are written straight through the pointer with no range checks, so each value
            // must already fit the native field's type.
            outItem->DataType = inItem.DataType;
            outItem->DispType = inItem.DispType;
            outItem->TextType = inItem.TextType;
            outItem->HexType = inItem.HexType;
            outItem->BitOrderType = inItem.BitOrderType;
            outItem->Points = inItem.Points;
        }
        /// <summary>
        /// Fills a native _DeviceMemoryData from the managed object in three steps: the device
        /// header, then the size, then the memory data.
        /// </summary>
        private unsafe void CnvToNative(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceMemoryData inItem, _DeviceMemoryData* outItem)
        {
            // The device is written through the same pointer cast to _STDEVICE*, so the device
            // fields must sit at the very start of _DeviceMemoryData. The CnvToManaged overload
            // for this structure reads them back with the same cast.
            CnvToNative(inItem.Device, (_STDEVICE*)outItem);
            // MemSize goes through CnvToNativeULong, a plain uint store into the native MemSize
            // field.
            CnvToNativeULong(inItem.MemSize, &outItem->MemSize);
            chpl(inItem.MemData, &outItem->MemData);
        }
        /// <summary>
        /// Writes a DeviceSet as three pieces in one native block: the code set at the start, the
        /// number set at byte offset 7, and the bit width through its typed field.
        /// </summary>
        private unsafe void CnvToNative(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet device, _STDEVICE* stDevice)
        {
            // Casting the _STDEVICE pointer to _STDEVICECODESET* writes the code-set fields at
            // offset 0 of the device structure.
            CnvToNative(device.CodeSet, (_STDEVICECODESET*)stDevice);
            // The byte* cast makes "+ 7" advance by exactly 7 bytes, not by whole structures. The
            // number set is written there, so this offset and the one in the matching CnvToManaged
            // overload must stay equal.
            CnvToNative(device.NoSet, (_STDEVICENOSET*)((byte*)stDevice + 7));
            // Bit width is stored last, after both sub-blocks, through the typed field.
            stDevice->usBitWidth = device.BitWidth;
        }
        /// <summary>
        /// Copies a device number into its native form as a high part, a low part and a bit number.
        /// </summary>
        private unsafe void CnvToNative(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet noSet, _STDEVICENOSET* stNoSet)
        {
            // If BitNo is wider than a byte, the cast keeps only its low 8 bits in an unchecked
            // context; for example, 260 is stored as 4.
            byte textBit = (byte)noSet.BitNo;
            // The value is converted to uint before it is stored in ulDevNoLow. If DevNoLow is
            // signed, a negative value wraps in an unchecked context, so -1 becomes 4294967295.
            uint srtNo = (uint)noSet.DevNoLow;
            stNoSet->usDevNoHigh = noSet.DevNoHigh;
            stNoSet->ulDevNoLow = srtNo;
            stNoSet->ucBitNo = textBit;
        }
        private unsafe void CnvToNative(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet codeSet, _STDEVICECODESET* stCodeSet)
        {
            // The four code-set fields are copied without conversion. The reverse overload builds
            // a DeviceCodeSet from the same four values, in the order device code, extension code,
            // extension number, local flag.
            stCodeSet->ucDevCode = codeSet.DevCode;
            stCodeSet->ucExtCode = codeSet.ExtCode;
            stCodeSet->usExtNo = codeSet.ExtNo;
            stCodeSet->bLocal = codeSet.IsLocal;
        }
        private unsafe void CnvToNative(ushort inItem, ushort* outItem)
        {
            *outItem = inItem;
        }
        private unsafe void CnvToNative(uint inItem, uint* outItem)
        {
            *outItem = inItem;
        }
        /// <summary>
        /// Performs the same single store as the uint CnvToNative overload. It is the form the
        /// _DeviceMemoryData writer calls for MemSize.
        /// </summary>
        private unsafe void CnvToNativeULong(uint inItem, uint* outItem)
        {
            *outItem = inItem;
        }
        /// <summary>
        /// Reads a native range of string elements and appends one managed string per element to
        /// outList. The list is added to, not cleared first, so existing entries stay ahead of the
        /// new ones.
        /// </summary>
        private unsafe void CnvToManagedList(void* inList, System.Collections.Generic.List<string> outList)
        {
            string header;

            // The range is read as two byte pointers: the begin at range[0] and the end at
            // range[1].
            byte** range = (byte**)inList;
            byte* it = range[0];
            // The loop tests pointer equality, so the end must be reached exactly in 24-byte
            // steps. When begin equals end, nothing is added.
            while (it != range[1])
            {
                header = null;
                // Each element is decoded by the void* string overload of CnvToManaged. That
                // overload chooses between inline and pointed-to characters.
                CnvToManaged(it, out header);
                outList.Add(header);
                // Advances one element. The 24-byte stride must match the native element size, or
                // the following elements are read from the wrong addresses.
                it += 24;
            }
        }
        /// <summary>
        /// Builds a new DisplayTypeData and copies the six native fields into it. This is the
        /// reverse of the _DisplayTypeData* overload of CnvToNative.
        /// </summary>
        private unsafe void CnvToManaged(_DisplayTypeData* inItem, out Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData outItem)
        {
            var applyEntity =
                new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DisplayTypeData();
            // outItem is assigned before any member is set because an out parameter must be
            // definitely assigned before its members can be written.
            outItem = applyEntity;
            applyEntity.DispType = inItem->DispType;
            outItem.DataType = inItem->DataType;
            outItem.TextType = inItem->TextType;
            outItem.HexType = inItem->HexType;
            outItem.BitOrderType = inItem->BitOrderType;
            outItem.Points = inItem->Points;
        }
        /// <summary>
        /// Updates a DeviceMemoryData passed by ref in three steps: the device from the start of
        /// the native block, then the size, then the memory data. This is the same order
        /// CnvToNative uses to write them.
        /// </summary>
        private unsafe void CnvToManaged(_DeviceMemoryData* inItem, ref Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceMemoryData outItem)
        {

            // The current Device is read only to give the local its type. The out call that
            // follows overwrites it, so the old device value never reaches the result.
            var applyEntity = outItem.Device;
            // Reinterprets the _DeviceMemoryData pointer as _STDEVICE*, matching how CnvToNative
            // wrote the device at the start of the block.
            CnvToManaged((_STDEVICE*)inItem, out applyEntity);
            outItem.Device = applyEntity;
            // Same pattern for MemSize: the value read here is replaced by the out call below.
            var applyEntity2 = outItem.MemSize;
            // The native MemSize is cast to uint and copied by the uint out overload, then stored
            // back on outItem.
            CnvToManaged((uint)inItem->MemSize, out applyEntity2);
            outItem.MemSize = applyEntity2;
            chpp(&inItem->MemData, outItem.MemData);
        }
        /// <summary>
        /// Rebuilds a DeviceSet from native memory, mirroring CnvToNative. The code set comes from
        /// offset 0, the number set from byte offset 7, and the bit width from usBitWidth.
        /// </summary>
        private unsafe void CnvToManaged(_STDEVICE* inItem, out Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet outItem)
        {
            // The null initial values are never read; each out call below assigns a new object to
            // its local.
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet applyEntity = null;
            Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet applyEntity3 = null;
            // Reading the code set from the start of the device block mirrors the
            // _STDEVICECODESET* cast in the writer.
            CnvToManaged((_STDEVICECODESET*)inItem, out applyEntity3);
            applyEntity = null;
            // Uses the same 7-byte offset as the writer. Changing one offset without the other
            // would read the number set from the wrong bytes.
            CnvToManaged((_STDEVICENOSET*)((byte*)inItem + 7), out applyEntity);
            // The DeviceSet constructor takes the code set, then the number set, then the bit
            // width.
            outItem = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceSet(applyEntity3, applyEntity, inItem->usBitWidth);
        }
        /// <summary>
        /// Reads the number set back. The DeviceNoSet constructor takes the high part first, then
        /// the low part, then the bit number, which differs from the order of the local
        /// declarations above it.
        /// </summary>
        private unsafe void CnvToManaged(_STDEVICENOSET* inItem, out Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet outItem)
        {
            byte textBit = (byte)inItem->ucBitNo;
            // ulDevNoLow is cast to uint before it is passed to the constructor.
            var srtNo = (uint)inItem->ulDevNoLow;
            // usDevNoHigh is widened to uint for the constructor. Widening loses nothing, so 65535
            // stays 65535.
            var modNo = (uint)inItem->usDevNoHigh;
            outItem = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceNoSet(modNo, srtNo, textBit);
        }
        private unsafe void CnvToManaged(_STDEVICECODESET* inItem, out Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet outItem)
        {
            // Each native field is cast to the type the DeviceCodeSet constructor takes, in order:
            // byte, byte, uint, bool.
            outItem = new Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.DeviceCodeSet((byte)inItem->ucDevCode, (byte)inItem->ucExtCode, (uint)inItem->usExtNo, (bool)inItem->bLocal);
        }
        //*****************************************************************************
        // 関数名： CnvToManaged
        // 機能概要： native型文字列からmanaged型文字列に変換する処理を行う。
        // 引数　　： inItem……………変換前の文字列
        //            outItem…………変換後の文字列
        //*****************************************************************************
        private unsafe void CnvToManaged(void* inItem, out string outItem)
        {
            // Starts by assuming the characters are stored inline, beginning at inItem itself.
            char* pStr = (char*)inItem;
            // When the uint at byte offset 20 is 8 or more, the block holds a pointer to the
            // characters in its first field instead.
            if (*(uint*)((byte*)inItem + 20) >= 8u)
            {
                // Reloads pStr from that first field, so the characters are read from the address
                // stored there rather than from the block itself.
                pStr = *(char**)inItem;
            }
            // new string(char*) copies UTF-16 characters up to the first null character, so the
            // native text must be null-terminated. An embedded null ends the managed string early.
            outItem = new string(pStr);
        }
        private void CnvToManaged(ushort inItem, out ushort outItem)
        {
            outItem = inItem;
        }
        /// <summary>
        /// Plain value copy. This is the overload the _DeviceMemoryData reader uses when MemSize is
        /// read back.
        /// </summary>
        private void CnvToManaged(uint inItem, out uint outItem)
        {
            outItem = inItem;
        }
        private void CnvToManaged(int inItem, out int outItem)
        {
            outItem = inItem;
        }
        #endregion
        #endregion
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.WindowControl
{
    /// <summary>
    /// SFC結果モニタ(発生中のブロック)ウィンドウの情報を格納する WindowControlPasse クラス
    /// </summary>
    internal class SfcActiveBlockMonitor
        : WorkWindowPass, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.ISfcActiveBlockMonitor
    {
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.WindowControl
{
    /// <summary>
    /// SFC 結果モニタ(発生中のステップ)ウィンドウの情報を格納する WindowControlPasse クラス
    /// </summary>
    internal class SfcActiveStepMonitor
        : WorkWindowPass, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.ISfcActiveStepMonitor
    {
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.WindowControl
{
    /// <summary>
    /// ブロック一覧検索／置換ウィンドウの情報を格納する WindowControlPasse クラス
    /// </summary>
    internal class SfcBlockList
        : WorkWindowPass, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl.ISfcBlockList
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{

    /// <summary>
    /// チャンネル
    /// </summary>
    internal partial class Channel
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.SystemInfo.IChannel
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public Channel()
            : base()
        {
        }
        #endregion

        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    /// <summary>
    /// モニタ ステータス。
    /// </summary>
    internal partial class MonitorStatus
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.SystemInfo.IMonitorStatus
    {
    }

    /// <summary>
    /// モニタ ステータスキュー
    /// </summary>
    internal partial class MonitorStatusQueue
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.SystemInfo.IMonitorStatusQueue
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    /// <summary>
    /// ステータスバー情報
    /// </summary>
    internal partial class StatusBarInfo
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.SystemInfo.IStatusBarInfo
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public StatusBarInfo()
            : base()
        {
        }
        #endregion

        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    /// <summary>
    /// システム／システム要素の ステータスエンティティクラス
    /// </summary>
    internal partial class SystemStatus
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.SystemInfo.ISystemStatus
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public SystemStatus()
            : base()
        {
        }
        #endregion

        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    /// <summary>
    /// ウィンドウ制御情報
    /// </summary>
    internal partial class WindowControl
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.SystemInfo.IWindowControl
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public WindowControl()
            : base()
        {
        }
        #endregion

        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.SystemInfo
{
    /// <summary>
    /// ズームインフォクラス
    /// </summary>
    internal partial class ZoomInfo
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.SystemInfo.IZoomInfo
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ZoomInfo()
            : base()
        {
        }
        #endregion

        #region ◆Publicメソッド
        #region ◇Setterメソッド

        /// <summary>拡大します。
        /// </summary>
        public virtual void ZoomIn()
        {
            // Delegates to the one-argument ZoomIn with 1, so both calls share that overload's
            // behaviour.
            ZoomIn(1);
        }

        /// <summary>縮小します。
        /// </summary>
        public virtual void ZoomOut()
        {
            // Delegates to the one-argument ZoomOut with 1, mirroring ZoomIn.
            ZoomOut(1);
        }

        #endregion
        #endregion
        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User
{

    /// <summary>
    /// ユーザ.カラーフォントクラス
    /// </summary>
    internal partial class ColorFontInfo
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.User.IColorFontInfo
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public ColorFontInfo()
            : base()
        {
        }
        #endregion

        #endregion
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User
{
    /// <summary>
    /// カルチャ情報。
    /// </summary>
    public partial class CultureInfo
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.User.ICultureInfo
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions
{

    /// <summary>
    /// ユーザ.application
    /// </summary>
    internal partial class Application
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.User.Functions.IApplication
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public Application()
            : base()
        {
        }
        #endregion

        #endregion
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.CommandTool
{
    /// <summary>
    /// コマンドツールClass。
    /// </summary>
    internal partial class CommandTool
        : Mileria.GXW3.Entity.Managed.Framework.Element,
          Mileria.GXW3.Entity.Managed.Base.User.Functions.CommandTool.ICommandTool
    {
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.DataOperationDlg
{
    /// <summary>
    /// ユーザ.Functions.DataOperationDlg
    /// </summary>
    internal class DataOperationDlg
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.DataOperationDlg.IDataOperationDlg
    {
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.DataOperationDlg
{
    /// <summary>
    /// ユーザ.Functions.DataOperationDlg フォルダ
    /// </summary>
    internal class DataOperationDlgFolder
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.DataOperationDlg.IDataOperationDlgFolder
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions
{
    /// <summary>
    /// ユーザ.Functions フォルダ
    /// </summary>
    internal class FunctionsFolder
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.User.Functions.IFunctionsFolder
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.ImportExportDialog
{
    /// <summary>
    /// ユーザ.Functions.ImportExportDialog
    /// </summary>
    internal class DeviceCommentCsvDialog
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.ImportExportDialog.IDeviceCommentCsvDialog
    {
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.ImportExportDialog
{
    /// <summary>
    /// ユーザ.Functions.ImportExportDialog フォルダ
    /// </summary>
    internal class ImportExportDialogFolder
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.ImportExportDialog.IImportExportDialogFolder
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions
{
    /// <summary>
    /// ユーザ.Mainframe
    /// </summary>
    internal partial class Mainframe
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.User.Functions.IMainframe
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public Mainframe()
            : base()
        {
        }
        #endregion

        #endregion
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ユーザ.Functions.OnlineOperationDlg.DevMemRangeRWのクラス
    /// </summary>
    internal partial class OnlineOperationDevMemRangeRW
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationDevMemRangeRW
    {

        #region 関数定義
        #region ◆Publicメソッド
        #region ◇Getterメソッド

        /// <summary>
        /// 読み書きをしたデバイス範囲の表示設定を取得
        /// </summary>
        /// <param name="p">表示設定データ</param>
        public virtual void GetPcReadWriteDispSetData(bool[] p)
        { Debug.Assert(false); }
        #endregion

        #region ◇Setterメソッド

        /// <summary>
        /// 読み書きをしたデバイス範囲の表示設定を設定
        /// </summary>
        /// <param name="p">表示設定データ</param>
        public virtual void SetPcReadWriteDispSetData(bool[] p)
        { Debug.Assert(false); }

        #endregion
        #endregion

        #region ◆Publicメソッド
        #region ◇Getterメソッド

        /// <summary>
        /// 読み書きをしたデバイス範囲の表示項目の取得
        /// </summary>
        /// <param name="p">表示項目データ</param>
        public virtual void GetPcReadWriteDispItemData(bool[] p)
        { Debug.Assert(false); }
        #endregion

        #region ◇Setterメソッド

        /// <summary>
        /// 読み書きをしたデバイス範囲の表示項目の設定
        /// </summary>
        /// <param name="p">表示項目データ</param>
        public virtual void SetPcReadWriteDispItemData(bool[] p)
        { Debug.Assert(false); }

        #endregion
        #endregion

        #region ◆Publicメソッド
        #region ◇Getterメソッド

        /// <summary>
        /// お気に入り設定データの取得
        /// </summary>
        /// <param name="p">お気に入り設定データ</param>
        public virtual void GetPcReadWriteFavoriteSetData(bool[] p)
        { Debug.Assert(false); }

        #endregion

        #region ◇Setterメソッド

        /// <summary>
        /// お気に入り設定データの設定
        /// </summary>
        /// <param name="p">お気に入り設定データ</param>
        public virtual void SetPcReadWriteFavoriteSetData(bool[] p)
        { Debug.Assert(false); }

        #endregion
        #endregion

        #region ◆Publicメソッド
        #region ◇Getterメソッド

        /// <summary>
        /// 空き容量読み出し設定の取得
        /// </summary>
        /// <param name="bReadLeftCapacity">空き容量を読み出すか</param>
        public virtual void GetReadingLeftCapacitySetData(out bool bReadLeftCapacity)
        { Debug.Assert(false); bReadLeftCapacity = new bool(); }
        #endregion

        #region ◇Setterメソッド

        /// <summary>
        /// 空き容量読み出し設定の設定
        /// </summary>
        /// <param name="bReadLeftCapacity">空き容量を読み出すか</param>
        public virtual void SetReadingLeftCapacitySetData(bool bReadLeftCapacity)
        { Debug.Assert(false); }

        #endregion
        #endregion

        #region ◆Publicメソッド
        #region ◇Getterメソッド

        /// <summary>
        /// メモリ容量結果ダイアログデータの取得。
        /// </summary>
        /// <param name="iDispOption">表示オプション</param>
        /// <param name="ulOfflineSDCardSize">オフライン時のSDカードサイズ</param>
        public virtual void GetMemoryCapacityCalcResultDlgData(out int iDispOption, out ulong ulOfflineSDCardSize)
        { Debug.Assert(false); iDispOption = 0; ulOfflineSDCardSize = new ulong(); }

        #endregion

        #region ◇Setterメソッド

        /// <summary>
        /// メモリ容量結果ダイアログデータの設定。
        /// </summary>
        /// <param name="iDispOption">表示オプション</param>
        /// <param name="ulOfflineSDCardSize">オフライン時のSDカードサイズ</param>
        public virtual void SetMemoryCapacityCalcResultDlgData(int iDispOption, ulong ulOfflineSDCardSize)
        { Debug.Assert(false); }

        #endregion
        #endregion

        #region ◆Publicメソッド
        #region ◇Getterメソッド

        /// <summary>
        /// 転送完了後にPLC転送ダイアログを自動的に閉じるかの取得
        /// </summary>
        /// <returns>TRUE=自動的に閉じる、FALSE=自動的には閉じない</returns>
        public virtual bool GetPLCProgressAutoClose()
        { Debug.Assert(false); return false; }

        #endregion

        #region ◇Setterメソッド

        /// <summary>
        /// 転送完了後にPLC転送ダイアログを自動的に閉じるかの設定
        /// </summary>
        /// <param name="bPLCProgressAutoClose">TRUE=自動的に閉じる、FALSE=自動的には閉じない</param>
        public virtual void SetPLCProgressAutoClose(bool bPLCProgressAutoClose)
        { Debug.Assert(false); }

        #endregion
        #endregion

        #region ◆Publicメソッド
        #region ◇Setterメソッド

        /// <summary>
        /// PLC読み出しフラグの設定
        /// </summary>
        /// <param name="bPLCReadingFlg">PLC読み出しフラグ</param>
        /// <param name="bExecutePLCRead">PLC読み出しを実行したか</param>
        /// <param name="ulLastError">最終エラー</param>
        public virtual void SetPLCReadingFlg(bool bPLCReadingFlg, bool bExecutePLCRead, uint ulLastError)
        { Debug.Assert(false); }

        #endregion

        #region ◇Getterメソッド
        /// <summary>
        /// PLC読み出しフラグの取得
        /// </summary>
        /// <returns>PLC読み出しフラグ</returns>
        public virtual bool GetPLCReadingFlg()
        { Debug.Assert(false); return false; }

        #endregion
        #endregion

        #region ◆Publicメソッド
        #region ◇Setterメソッド

        /// <summary>
        /// メモリカードパスを設定
        /// </summary>
        /// <param name="stProjectID">プロジェクトID</param>
        /// <param name="szPath">パス</param>
        public virtual void SetMemCardPath(ulong stProjectID, string szPath)
        { Debug.Assert(false); }

        #endregion

        #region ◇Getterメソッド

        /// <summary>
        /// メモリカードパスを取得
        /// </summary>
        /// <param name="stProjectID">プロジェクトID</param>
        /// <param name="szPath">パス</param>
        public virtual void GetMemCardPath(ulong stProjectID, out string szPath)
        { Debug.Assert(false); szPath = null; }

        #endregion
        #endregion
        #region ◆Publicメソッド
        #region ◇Setterメソッド

        /// <summary>
        /// シミュレーションPLCへの書込時に全て変換するフラグの設定
        /// </summary>
        /// <param name="bSimPLCWriteConvertAllFlag">false=ﾌﾟﾛｸﾞﾗﾑ変更時のみ変換、true=常に全て変換</param>
        public virtual void SetSimPLCWriteConvertAllFlag(bool bSimPLCWriteConvertAllFlag)
        { Debug.Assert(false); }

        #endregion

        #region ◇Getterメソッド

        /// <summary>
        /// シミュレーションPLCへの書込時に全て変換するフラグの取得
        /// </summary>
        /// <returns>false=ﾌﾟﾛｸﾞﾗﾑ変更時のみ変換、true=常に全て変換</returns>
        public virtual bool GetSimPLCWriteConvertAllFlag()
        { Debug.Assert(false); return false; }

        #endregion
        #endregion

        #region ◆Publicメソッド
        #region ◇Setterメソッド

        /// <summary>
        /// シミュレーションPLCへの書込時に全て変換するフラグの保持値の設定
        /// </summary>
        /// <param name="bSimPLCWriteConvertAllHoldFlag">false=ﾌﾟﾛｸﾞﾗﾑ変更時のみ変換、true=常に全て変換</param>
        public virtual void SetSimPLCWriteConvertAllHoldFlag(bool bSimPLCWriteConvertAllHoldFlag)
        { Debug.Assert(false); }

        #endregion

        #region ◇Getterメソッド

        /// <summary>
        /// シミュレーションPLCへの書込時に全て変換するフラグの保持値の取得
        /// </summary>
        /// <returns>false=ﾌﾟﾛｸﾞﾗﾑ変更時のみ変換、true=常に全て変換</returns>
        public virtual bool GetSimPLCWriteConvertAllHoldFlag()
        { Debug.Assert(false); return false; }

        #endregion
        #endregion

        #region ◆Publicメソッド
        #region ◇Setterメソッド

        /// <summary>
        /// シミュレーション立ち上げフラグの設定
        /// </summary>
        /// <param name="bSimStartUpFlag">シミュレーション立ち上げフラグ</param>
        public virtual void SetSimStartUpFlag(bool bSimStartUpFlag)
        { Debug.Assert(false); }

        #endregion

        #region ◇Getterメソッド

        /// <summary>
        /// シミュレーション立ち上げフラグの取得
        /// </summary>
        /// <returns>シミュレーション立ち上げフラグ</returns>
        public virtual bool GetSimStartUpFlag()
        { Debug.Assert(false); return false; }

        #endregion
        #endregion
        #region ◆Publicメソッド
        #region ◇Setterメソッド

        /// <summary>
        /// シミュレーション時のラベル全変換フラグの設定
        /// </summary>
        /// <param name="bSimAllConvertLabelFlag">ラベル全変換フラグ</param>
        public virtual void SetSimAllConvertLabelFlag(bool bSimAllConvertLabelFlag)
        { Debug.Assert(false); }

        #endregion

        #region ◇Getterメソッド

        /// <summary>
        /// シミュレーション時のラベル全変換フラグの取得
        /// </summary>
        /// <returns>ラベル全変換フラグ</returns>
        public virtual bool GetSimAllConvertLabelFlag()
        { System.Diagnostics.Debug.Assert(false); return false; }

        #endregion
        #endregion
        #region ◆Publicメソッド
        #region ◇Getterメソッド

        /// <summary>
        /// システム保護プログラムをシミュレーション立ち上げ時に開始状態にするプログラムリストの取得
        /// </summary>
        /// <param name="list">システム保護プログラムをシミュレーション立ち上げ時に開始状態にするプログラムリスト</param>
        public virtual void GetSafetyProgramSettingList(ref System.Collections.Generic.List<string> list)
        { Debug.Assert(false); }

        #endregion

        #region ◇Setterメソッド

        /// <summary>
        /// システム保護プログラムをシミュレーション立ち上げ時に開始状態にするプログラムリストの設定
        /// </summary>
        /// <param name="list">システム保護プログラムをシミュレーション立ち上げ時に開始状態にするプログラムリスト</param>
        public virtual void SetSafetyProgramSettingList(System.Collections.Generic.List<string> list)
        { Debug.Assert(false); }

        #endregion
        #endregion
        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// OnlineOperationDlgフォルダのクラス
    /// </summary>
    internal class OnlineOperationDlgFolder
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationDlgFolder
    {
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ユーザ.Functions.OnlineOperationDlg.Remote
    /// </summary>
    internal class OnlineOperationRemote
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationRemote
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public OnlineOperationRemote()
            : base()
        {
        }
        #endregion
        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ユーザ.Functions.OnlineOperationDlg.SetTime
    /// </summary>
    internal class OnlineOperationSetTime
        : Mileria.GXW3.Entity.Managed.Framework.Element, Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSetTime
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public OnlineOperationSetTime()
            : base()
        {
        }
        #endregion

        #endregion
    }
}
namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ユーザ.Functions.OnlineOperationDlg.SystemMonitor
    /// </summary>
    internal partial class OnlineOperationSystemMonitor
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationSystemMonitor
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public OnlineOperationSystemMonitor()
            : base()
        {
        }
        #endregion

        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// [特殊機能ユーティリティ/二重化オペレーション]ダイアログの内容
    /// </summary>
    internal partial class OnlineOperationDuplexOperation
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationDuplexOperation
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public OnlineOperationDuplexOperation()
            : base()
        {
        }
        #endregion

        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ユーザ.Functions.OnlineOperationDlg.ModValForcedONOFF
    /// </summary>
    internal partial class OnlineOperationModValForcedONOFF
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationModValForcedONOFF
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public OnlineOperationModValForcedONOFF()
            : base()
        {
        }
        #endregion

        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// [特殊機能ユーティリティ/メモリ一括操作]ダイアログ
    /// </summary>
    internal partial class OnlineOperationMemoryOperation
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationMemoryOperation
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public OnlineOperationMemoryOperation()
            : base()
        {
        }
        #endregion

        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ユーザ.Functions.OnlineOperationDlg.PLCDataOperation
    /// </summary>
    internal partial class OnlineOperationPLCDataOperation
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IOnlineOperationPLCDataOperation
    {
        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public OnlineOperationPLCDataOperation()
            : base()
        {
        }
        #endregion

        #endregion
    }
}

namespace Mileria.GXW3.Entity.Managed.BaseImpl.User.Functions.OnlineOperationDlg
{
    /// <summary>
    /// ユーザ.Functions.OnlineOperationDlg.BinaryWatch
    /// </summary>
    internal partial class BinaryWatch
        : Mileria.GXW3.Entity.Managed.Framework.Element,
        Mileria.GXW3.Entity.Managed.Base.User.Functions.OnlineOperationDlg.IBinaryWatch
    {

        #region 関数定義
        #region ◆Constructor
        /// <summary>
        /// コンストラクター
        /// </summary>
        public BinaryWatch()
            : base()
        {
        }
        #endregion

        #endregion
    }
}
