/*
 * Declares the managed contracts for project data items: conversion state, device assignment rows,
 * device memory, comments and initial values, diagram storage and its edit-data accessor, function
 * and function-block definitions, global labels, high-speed IO parameters and string ID
 * dictionaries. Most contracts extend shared base interfaces such as IProjectData, IBody, IPou or
 * IParameterInfo. Several combine a data interface with an editor interface of pane-numbered view
 * settings, so one implementing object carries both the stored data and its window state. Most
 * bool returns, parameters and accessors are marked MarshalAs U1, so they cross an interop
 * boundary as a single byte. A diagram storage can have an edit-data accessor attached and
 * detached, and it raises events when saved, when updating and when indexing data needs
 * refreshing.
 */
using System.Runtime.InteropServices;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project
{
    /// <summary>
    /// Adds conversion state to IProjectData; ConvertFlg is read-only here, and the other members
    /// query for a binary by ID and file name or adjust compile and rebuild flags.
    /// </summary>
    public interface IConvertData : IProjectData
    {
        bool ConvertFlg { [return: MarshalAs(UnmanagedType.U1)] get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool FindBinary(ulong ulId, string szFileName);

        void UpdateRootCompiledFlag();

        /// <summary>
        /// The flag is marshalled as one byte, matching the other U1 bools in these contracts.
        /// </summary>
        void SetOnlyRebuildAll([MarshalAs(UnmanagedType.U1)] bool bIsOnlyRebuildAll);
    }

    /// <summary>
    /// Holds one device assignment row as plain get/set properties with no declared behaviour. A
    /// row is identified by its own label and row, and it can also point to a related label and row
    /// and to a parent label, row and instance. The interface declares nothing that ties these IDs
    /// together.
    /// </summary>
    public interface IDeviceAssign
    {
        ulong LabelID { get; set; }
        int RowID { get; set; }
        ulong RelatedLabelID { get; set; }
        int RelatedRowID { get; set; }
        string MELSECDevice { get; set; }
        string IECAddress { get; set; }
        int Offset { get; set; }
        bool UseBit { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        /// <summary>
        /// BaseRegisterBitposition and BaseRegister are int, while BaseRegisterNo and
        /// BaseRegisterOffset widen to long.
        /// </summary>
        int BaseRegisterBitposition { get; set; }
        int BaseRegister { get; set; }
        long BaseRegisterNo { get; set; }
        long BaseRegisterOffset { get; set; }
        string InitialValue { get; set; }
        long InstanceID { get; set; }
        long AliasInstanceID { get; set; }
        bool ManualSetFlag { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        /// <summary>
        /// The parent triple pairs a ulong label ID and an int row ID with a long instance ID, the
        /// same shape as InstanceID beside LabelID and RowID.
        /// </summary>
        ulong ParentLabelID { get; set; }
        int ParentRowID { get; set; }
        long ParentInstanceID { get; set; }
    }

    /// <summary>
    /// Because this extends IDeviceMemoryEditor, its pane-numbered editor settings apply as well.
    /// Most of its own settings come as set/get pairs keyed by the same pane number.
    /// </summary>
    public interface IDeviceBufferMonitor : IProjectData, IDeviceMemoryEditor
    {
        void SetSelectDeviceOrBuffer(int iPaneNo, uint uiSelectDeviceOrBuffer);
        uint GetSelectDeviceOrBuffer(int iPaneNo);
        void SetUnitIOHistory(int iPaneNo, System.Collections.Generic.List<string> unitIOHistory);
        System.Collections.Generic.List<string> GetUnitIOHistory(int iPaneNo);
        void SetAddressHistory(int iPaneNo, System.Collections.Generic.List<string> addressHistory);
        System.Collections.Generic.List<string> GetAddressHistory(int iPaneNo);
        void SetRadix(int iPaneNo, uint uiRadix);
        uint GetRadix(int iPaneNo);
        void SetReferPrg(int iPaneNo, string referPrg);
        string GetReferPrg(int iPaneNo);
        void SetDeviceBufferMonitorWinNo(int iWinNo);
        int GetDeviceBufferMonitorWinNo();
        /// <summary>
        /// Unlike the bool-returning SetZoomScale on IDeviceCommentEditor and IDeviceMemory, this
        /// one returns nothing.
        /// </summary>
        void SetZoomScale(ushort usZoomScale);
        ushort GetZoomScale();
        /// <summary>
        /// The modified-date update is switched by two parameterless calls instead of one bool
        /// setter.
        /// </summary>
        void SetUpdateModifiedDateON();
        void SetUpdateModifiedDateOFF();
        void InitializeOwnEntity();
    }

    /// <summary>
    /// Joins comment data with the comment editor's view settings and IUndoRedo. The calls that
    /// change comments take a description string alongside the data. Queries report through out
    /// parameters and a bool result.
    /// </summary>
    public interface IDeviceComment : IProjectData, IDeviceCommentEditor, IUndoRedo
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetValue(System.Collections.Generic.List<CommentData> commentDataList, string description);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetValue(CommentData commentData);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAllValueWithTypeOrder(int iCmtNo, out System.Collections.Generic.List<CommentData> commentDataList);

        [return: MarshalAs(UnmanagedType.U1)]
        bool DeleteUnusedComments(System.Collections.Generic.List<CommentData> usedDeviceList, string description);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetRegisterdCommentDeviceTypeList(out System.Collections.Generic.List<DeviceCodeSet> stCodeSetList);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetRegisterdCommentDeviceCount(DeviceCodeSet codeSet, System.Collections.Generic.List<int> cmtNoList, out int count);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetRegisterdCommentDeviceIndex(DeviceSet device, System.Collections.Generic.List<int> cmtNoList, out int index);

        /// <summary>
        /// Besides the code set and comment numbers, this takes an incomplete flag plus an offset
        /// and a limit, so a caller can request part of the device list.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetRegisterdCommentDeviceList(DeviceCodeSet codeSet, System.Collections.Generic.List<int> cmtNoList, [MarshalAs(UnmanagedType.U1)] bool incomplete, int offset, int limit, out System.Collections.Generic.List<DeviceNoSet> noSetList);

        /// <summary>
        /// Its output is a dictionary keyed by DeviceCodeSet, with a list of ints for each code
        /// set.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAllIncompleteCommentDeviceList(System.Collections.Generic.List<int> cmtNoList, out System.Collections.Generic.Dictionary<DeviceCodeSet, System.Collections.Generic.List<int>> okCmtNoListMap);

        /// <summary>
        /// This overload clears only the given code set; the one below has no code set argument.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearAllValue(DeviceCodeSet codeSet, string description);

        // 全デバイス注釈削除
        [return: MarshalAs(UnmanagedType.U1)]
        bool ClearAllValue(string description);

        void SetTitle(string szTitle);

        /// <summary>
        /// Returns devices as DeviceSet values, whereas the per-code-set list call returns
        /// DeviceNoSet values.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetAllRegisterdCommentDeviceList(System.Collections.Generic.List<int> cmtNoList, out System.Collections.Generic.List<DeviceSet> devices);

        [return: MarshalAs(UnmanagedType.U1)]
        bool BeginImport();

        [return: MarshalAs(UnmanagedType.U1)]
        bool EndImport();

        [return: MarshalAs(UnmanagedType.U1)]
        bool ImportValue(CommentData commentData);
    }

    /// <summary>
    /// Per-pane view settings for the comment editor. Splitter position and zoom apply to the
    /// editor as a whole. Every setter returns a bool. Getters for names, histories, widths and
    /// filters report through out parameters with a bool result.
    /// </summary>
    public interface IDeviceCommentEditor
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool SetSplitterPosition(int splitterPosition);

        int GetSplitterPosition();

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetZoomScale(ushort usZoomScale);

        ushort GetZoomScale();

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetDeviceName(int paneNo, string deviceName);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDeviceName(int paneNo, out string deviceName);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetDeviceNameHistory(int paneNo, System.Collections.Generic.List<string> deviceNameHistory);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDeviceNameHistory(int paneNo, out System.Collections.Generic.List<string> deviceNameHistory);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetColumnWidthList(int paneNo, System.Collections.Generic.List<int> columnWidthList);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetColumnWidthList(int paneNo, out System.Collections.Generic.List<int> columnWidthList);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetCommentFilter(int paneNo, CommentFilter commentFilter);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetCommentFilter(int paneNo, out CommentFilter commentFilter);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetShowDetail(int paneNo, [MarshalAs(UnmanagedType.U1)] bool showDetail);

        /// <summary>
        /// Unlike the other getters here, this returns the setting itself rather than a success
        /// flag.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetShowDetail(int paneNo);
    }

    /// <summary>
    /// Initial-value data: a list of ranges, a flag, a memory name, and read and write calls that
    /// exchange DeviceMemoryData.
    /// </summary>
    public interface IDeviceInitialValue : IProjectData
    {
        System.Collections.Generic.List<DeviceInitRange> DevInitRangeList { get; set; }
        bool IsCalcurateEndDevice { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        string DeviceMemoryName { get; set; }
        /// <summary>
        /// Takes a single DeviceMemoryData, while the setter takes a list.
        /// </summary>
        void GetDeviceInitializeData(DeviceMemoryData memoryData);
        void SetDeviceInitializeData(System.Collections.Generic.List<DeviceMemoryData> memoryDataList);
    }

    /// <summary>
    /// Device memory values together with the memory editor's pane settings and IUndoRedo. SetValue
    /// accepts either a dictionary keyed by ulong or a list, and each form has an overload without
    /// the undo/redo flag.
    /// </summary>
    public interface IDeviceMemory : IProjectData, IDeviceMemoryEditor, IUndoRedo
    {
        void SetValue(System.Collections.Generic.Dictionary<ulong, DeviceMemoryData> memoryDataMap, int setValueType, [MarshalAs(UnmanagedType.U1)] bool bUndoRedoEnabled);
        void SetValue(System.Collections.Generic.Dictionary<ulong, DeviceMemoryData> memoryDataMap, int setValueType);

        void SetValue(System.Collections.Generic.List<DeviceMemoryData> memoryDataList, int setValueType, [MarshalAs(UnmanagedType.U1)] bool bUndoRedoEnabled);
        void SetValue(System.Collections.Generic.List<DeviceMemoryData> memoryDataList, int setValueType);

        void GetValue(System.Collections.Generic.List<DeviceMemoryData> memoryDataList);
        void GetValue(DeviceMemoryData memoryData);

        void ClearAllValue(System.Collections.Generic.List<DeviceSet> deviceList);

        void GetDevicesWithinDb(System.Collections.Generic.List<DeviceCodeSet> deviceList);

        /// <summary>
        /// Besides the list to fill, this takes an int line width in words.
        /// </summary>
        void GetDeviceRangesWithinDb(System.Collections.Generic.List<DeviceInitRange> stDeviceRangeList, int iLineWords);

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetZoomScale(ushort usZoomScale);

        ushort GetZoomScale();
    }

    /// <summary>
    /// Mostly pane-numbered settings, while the range history, selected-global flag, program file
    /// name and export settings are not per pane. Here GetDeviceNameHistory returns the list
    /// directly, whereas IDeviceCommentEditor's version uses an out parameter and a bool.
    /// </summary>
    public interface IDeviceMemoryEditor
    {
        void SetDeviceNameHistory(int paneNo, System.Collections.Generic.List<string> deviceNameHistory);
        System.Collections.Generic.List<string> GetDeviceNameHistory(int paneNo);
        void SetDeviceInitialValueName(int paneNo, string deviceInitialValueName);
        string GetDeviceInitialValueName(int paneNo);
        void SetDeviceCommentName(int paneNo, string deviceCommentName);
        string GetDeviceCommentName(int paneNo);
        void SetDisplayType(int paneNo, DisplayTypeData displayType);
        DisplayTypeData GetDisplayType(int paneNo);
        void SetFilterVisible(int iPaneNo, [MarshalAs(UnmanagedType.U1)] bool bIsVisible);
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetFilterVisible(int iPaneNo);

        void SetDevMemRangeRWHistory([MarshalAs(UnmanagedType.U1)] bool bDevMemRangeRWHistory);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetDevMemRangeRWHistory();
        void SetSelectedGlobal([MarshalAs(UnmanagedType.U1)] bool bSelectedGlobal);

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetSelectedGlobal();
        void SetProgramFileName(string ProgramFileName);

        string GetProgramFileName();
        /// <summary>
        /// Takes the first and last device as a pair of DeviceSet values.
        /// </summary>
        void SetExpDeviceSet(DeviceSet firstDeviceSet, DeviceSet lastDeviceSet);

        void SetExportSettingDeviceOnly([MarshalAs(UnmanagedType.U1)] bool exportSettingDeviceOnly);
    }

    /// <summary>
    /// Extends IBody with access to the diagram's storage and file locations, security information
    /// and a color-format upgrade.
    /// </summary>
    public interface IDiagramData : IBody
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool GetNewColorFormat();
        void VersionUpNewColorFormat();

        // プロジェクトフォルダの場所の情報取得
        IDiagramStorage GetStorage();
        string GetDiagramFileName();
        string GetWorkAreaPath();
        string GetDiagramComponentsFolderPath();
        /// <summary>
        /// The password and its salt are fetched by separate calls, and each call takes its own
        /// force flag.
        /// </summary>
        string GetEncryptionPassword([MarshalAs(UnmanagedType.U1)] bool bForce);
        string GetEncryptionPasswordSalt([MarshalAs(UnmanagedType.U1)] bool bForce);

        void OnChangeSecurityInfo();

        [return: MarshalAs(UnmanagedType.U1)]
        bool CanUseProgramDbCrc();
    }

    /// <summary>
    /// Edit-time access to a diagram's objects. Both object collections are typed only as object.
    /// Its AnyFbFunWithHiddenParameters and IsExistInlineObject mirror the members of the same
    /// names on IDiagramStorage.
    /// </summary>
    public interface IDiagramEditDataAccesser
    {
        object Objects { get; }

        object SelectedObjects { get; }

        /// <summary>
        /// The start and end positions bound the replaced span, and the text after replacement
        /// comes back through replacedText. The force and forceReadOnly flags are marshalled as
        /// single bytes.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool ReplaceObjectString(int objectId, int stringSelType, int startPosition, int endPosition, string replacement, [MarshalAs(UnmanagedType.U1)] bool force, [MarshalAs(UnmanagedType.U1)] bool forceReadOnly, out string replacedText);

        [return: MarshalAs(UnmanagedType.U1)]
        bool ReplaceObjectInstruction(int objectId, string instructionName, string label, int startPosition, int endPosition);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsReadOnly();

        void ExecFinishTransaction();

        /// <summary>
        /// The three out bools carry no MarshalAs attribute, unlike the other bools in these
        /// contracts. The StringComparison argument is passed in with the variable name.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool InsertDTV(string varName, int graphicObjectId, out bool isVariableAdded, out bool isManuallyEdited, out bool isHidden, System.StringComparison comparisonType);

        /// <summary>
        /// Declared as a start and finish pair of notifications with OnFinishCreatingDTV.
        /// </summary>
        void OnStartCreatingDTV();

        void OnFinishCreatingDTV();

        void OnLabelChangedAfterLDUpdated(System.Collections.Generic.List<ulong> ldBodyElementIds);

        void RenameFbFunTypeName(string oldName, string newName);

        /// <summary>
        /// Each tuple holds an int, a string and a list of ints.
        /// </summary>
        System.Collections.Generic.List<System.Tuple<int, string, System.Collections.Generic.List<int>>> GetNetworkInformation();

        [return: MarshalAs(UnmanagedType.U1)]
        bool Save();

        [return: MarshalAs(UnmanagedType.U1)]
        bool AnyFbFunWithHiddenParameters();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsExistInlineObject(string name);
    }

    /// <summary>
    /// Disposable storage for one diagram. It holds the program source string, a separate cached
    /// object form of the source, attached editor data, indexing data and export, import and
    /// encryption operations. It also exposes change events.
    /// </summary>
    public interface IDiagramStorage : System.IDisposable
    {
        void Open();
        void Close();

        Mileria.GXW3.Domain.Managed.Lang.GuidId GetBlockID();
        string GetProgramSource();
        void SetProgramSource(string source, [MarshalAs(UnmanagedType.U1)] bool clearCache);
        void SetProgramSource(string source);
        object GetProgramSourceCache();
        /// <summary>
        /// Takes the same three flags as the full Save overload; the single-argument overload and
        /// SetProgramSourceCacheDirect take none.
        /// </summary>
        void SetProgramSourceCache(object obj, [MarshalAs(UnmanagedType.U1)] bool diffCheck, [MarshalAs(UnmanagedType.U1)] bool updateTime, [MarshalAs(UnmanagedType.U1)] bool compileFlagOff);
        void SetProgramSourceCache(object obj);
        void SetProgramSourceCacheDirect(object obj);

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsExistProgramSourceCache();

        /// <summary>
        /// Typed only as object and exposed alongside the cache accessors.
        /// </summary>
        object ProgramSourceCacheSyncObject { get; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool Save([MarshalAs(UnmanagedType.U1)] bool diffCheck, [MarshalAs(UnmanagedType.U1)] bool updateTime, [MarshalAs(UnmanagedType.U1)] bool compileFlagOff);

        [return: MarshalAs(UnmanagedType.U1)]
        bool Save();

        // GX Dev 以下に取り込むとき、ブロックの GUID と GX Dev 側の LabelID とが一致しなくなる可能性がある。
        // その問題を回避するために、不連続なブロックの GUID を採番し直して連番化する。
        void RenumberBlockId();

        /// <summary>
        /// Attaching reports success as a bool; detaching takes no argument and returns nothing,
        /// and EditDataAccesser exposes the one attached.
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        bool AttachEditDataAccesser(IDiagramEditDataAccesser accesser);

        void DetachEditDataAccesser();

        IDiagramEditDataAccesser EditDataAccesser { get; }

        /// <summary>
        /// Editor data is stored as plain objects keyed by CustomDataKey, with matching add, remove
        /// and get calls.
        /// </summary>
        void AddCustomEditorData(CustomDataKey key, object customData);

        void RemoveCustomEditorData(CustomDataKey key);

        object GetCustomEditorData(CustomDataKey key);

        // プロジェクト・エクスプローラのファイルのエクスポート
        [return: MarshalAs(UnmanagedType.U1)]
        bool ExportFile(string szDatabaseName, string szFilePath);

        // プロジェクト・エクスプローラのファイルのインポート
        [return: MarshalAs(UnmanagedType.U1)]
        bool ImportFile(string szDatabaseName, string szFilePath);

        // プロジェクト・エクスプローラの上に表示されているファイルのエクスポート
        void MakeExportFileCache();
        void ClearExportFileCache();

        /// <summary>
        /// The add and remove sides each pair an object with an all flag, the same shape that
        /// IIndexingDataUpdateRequest exposes.
        /// </summary>
        void UpdateIndexingData(object addObjects, [MarshalAs(UnmanagedType.U1)] bool addAll, object removeObjects, [MarshalAs(UnmanagedType.U1)] bool removeAll);
        /// <summary>
        /// Takes a factory delegate that supplies all objects, rather than the objects themselves.
        /// </summary>
        void RemakeIndexingData(System.Func<object> funcAllObjects);
        /// <summary>
        /// The request is returned through an out parameter and is IDisposable, so the caller holds
        /// something that can be disposed.
        /// </summary>
        void GetIndexingDataUpdateRequest(out IIndexingDataUpdateRequest request);
        /// <summary>
        /// Reports the end of an indexing update, with a flag for whether it was interrupted.
        /// </summary>
        void OnIndexingDataUpdated([MarshalAs(UnmanagedType.U1)] bool interruption);

        [return: MarshalAs(UnmanagedType.U1)]
        bool CopyFileData(string srcFileName, [MarshalAs(UnmanagedType.U1)] bool srcArchive);

        // 暗号化.
        [return: MarshalAs(UnmanagedType.U1)]
        bool ChangeStorageType(string changeFileName, [MarshalAs(UnmanagedType.U1)] bool changeArchive, string decryptPassword, string decryptSalt, string encryptPassword, string encryptSalt);

        [return: MarshalAs(UnmanagedType.U1)]
        bool AnyFbFunWithHiddenParameters();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsExistInlineObject(string name);

        // ファイルに対しての復号.
        [return: MarshalAs(UnmanagedType.U1)]
        bool DecryptFileData(string filePathName, [MarshalAs(UnmanagedType.U1)] bool fileArchive, string password, string salt);

        /// <summary>
        /// All three events use the same DiagramStorageEventHandler delegate.
        /// </summary>
        event DiagramStorageEventHandler Saved;
        event DiagramStorageEventHandler Updating;
        event DiagramStorageEventHandler IndexingDataUpdateRequested;

        /// <summary>
        /// Like the source cache, the syntax tree cache is typed only as object, and it can be both
        /// read and replaced.
        /// </summary>
        object SyntaxTreeCache { get; set; }
        [return: MarshalAs(UnmanagedType.U1)]
        bool ReleaseExportedFile();
    }

    /// <summary>
    /// Adds three one-byte bool calls about a tool to IParameterInfo.
    /// </summary>
    public interface IDriveSlave : IParameterInfo
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool CloseTool();

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsLaunchedTool();

        [return: MarshalAs(UnmanagedType.U1)]
        bool CanUpdateTool();
    }

    /// <summary>
    /// The order is a settable list of ulong IDs; the matching name list has only a getter.
    /// </summary>
    public interface IExecuteOrderBody : IBody
    {
        System.Collections.Generic.List<ulong> BodyExecuteOrder { get; set; }
        System.Collections.Generic.List<string> BodyExecuteOrderName { get; }
    }

    /// <summary>
    /// IFbFile, IFunFile and IGlobalLabelFolder each expose the same GetLabelIdDictionary call that
    /// returns an IIdDictionary.
    /// </summary>
    public interface IFbFile : ICompilableData
    {
        bool Macro { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        IIdDictionary GetLabelIdDictionary();
    }

    /// <summary>
    /// Function-block POU settings. Most are settable, but the three reserved-area sizes are
    /// read-only ints.
    /// </summary>
    public interface IFbPou : IPou
    {
        bool Macro { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        bool UseENENO { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        bool UseMCMCR { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        string UnitNames { get; set; }
        string FBVersion { get; set; }
        string Help { get; set; }
        int ProcessControlType { get; set; } //パフォーマンスファンクション定義情報
        string InstancePath { get; set; }

        bool UseTagFB { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }

        string TagType { get; set; }

        int LabelReservedArea { get; }
        int LatchLabelReservedArea { get; }
        int SignalFlowReservedArea { get; }
    }

    public interface IFbdBody : IDiagramData
    {
        IFbdStorage GetFbdStorage();
    }

    public interface IFunFile : ICompilableData
    {
        IIdDictionary GetLabelIdDictionary();
    }

    /// <summary>
    /// Function POU settings. The return type can be set through the property or through
    /// SetFunctionReturnTypeAndForceUpdate, and only the latter reports a bool result.
    /// </summary>
    public interface IFunPou : IPou
    {
        bool UseENENO { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
        string FunctionReturnType { get; set; }
        int ExtendLabelStartNo { get; set; }
        int OperatorType { get; set; }
        string UnitNames { get; set; }
        string FUNVersion { get; set; }
        string Help { get; set; }

        [return: MarshalAs(UnmanagedType.U1)]
        bool IsInheritedReturnAnyType(); // 引数参照の型が任意型なら true

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetCheckArguments(); // CheckArguments か CheckArgumentsEx を使うのか取得

        [return: MarshalAs(UnmanagedType.U1)]
        bool GetUsableCheckArguments(); // ラベル置換判定で CheckArguments か CheckArgumentsEx を使うのか取得

        [return: MarshalAs(UnmanagedType.U1)]
        bool SetFunctionReturnTypeAndForceUpdate(string szFunReturnValue);
    }

    /// <summary>
    /// Extends ILabelBase with unit row checks, a string-to-string table and batch device
    /// assignment.
    /// </summary>
    public interface IGlobalLabel : ILabelBase
    {
        /// <summary>
        /// Takes a list and returns nothing, so any result would have to come through that list.
        /// </summary>
        void CheckUnitLabelRowStatus(System.Collections.Generic.List<int> lstNgRowIds);
        System.Collections.Generic.Dictionary<string, string> GetTimerDeviceLabelTable();
        System.Collections.Generic.List<STDeviceBatchAssignment> GetDeviceBatchAssignment();       // デバイス一括割付け
        /// <summary>
        /// The list is passed together with a separate int size.
        /// </summary>
        void SetDeviceBatchAssignment(System.Collections.Generic.List<STDeviceBatchAssignment> lplstBatchAssignmentList, int nSize);
    }

    public interface IGlobalLabelFolder : IProjectData
    {
        IIdDictionary GetLabelIdDictionary();
    }

    /// <summary>
    /// Read-only uint values in pairs, each a top value and a count, for X devices, Y devices,
    /// counter channels, channels and axes.
    /// </summary>
    public interface IHighSpeedIO : IParameterInfo
    {
        uint GetXDevNoTop();
        uint GetXDevCount();
        uint GetYDevNoTop();
        uint GetYDevCount();
        uint GetCountCHTop();
        uint GetCountCHCount();
        uint GetCHTop();
        uint GetCHCount();
        uint GetAxisTop();
        uint GetAxisCount();
    }

    /// <summary>
    /// Adds a single string query on top of the high-speed IO pairs.
    /// </summary>
    public interface IHighSpeedIOAddition : IHighSpeedIO
    {
        string GetSubFuncKindStr();
    };

    /// <summary>
    /// String lookups in both directions: TryGetKey goes from a value to its key and TryGetValue
    /// from a key to its value, each reporting success as a one-byte bool. ConvertKey turns a key
    /// into an int.
    /// </summary>
    public interface IIdDictionary
    {
        [return: MarshalAs(UnmanagedType.U1)]
        bool TryGetKey(string v, out string key);

        [return: MarshalAs(UnmanagedType.U1)]
        bool TryGetValue(string key, out string v);
        int ConvertKey(string key);
    }

    /// <summary>
    /// Disposable request whose add and remove members match the parameters of
    /// IDiagramStorage.UpdateIndexingData. Skip is the only member that can be set.
    /// </summary>
    public interface IIndexingDataUpdateRequest : System.IDisposable
    {
        object AddObjects { get; }
        bool AddAll { [return: MarshalAs(UnmanagedType.U1)] get; }
        object RemoveObjects { get; }
        bool RemoveAll { [return: MarshalAs(UnmanagedType.U1)] get; }
        bool Skip { [return: MarshalAs(UnmanagedType.U1)] get; [param: MarshalAs(UnmanagedType.U1)] set; }
    }
}
