/*
 * Declares the contracts that storage, project-tree, label-table, text-document and id-translation
 * code program against, plus two classes of string constants; nothing here holds state or runs
 * logic of its own. IBlockStorage works on rows of a table described by a BlockStorage.TableDef,
 * IIndexingDocument extends IDocument with indexing and relation dictionaries, and the two
 * translator interfaces share TranslatorContext to move between element ids and traceability ids.
 * StructTokens and VariableTokens hold compile-time const strings, so other assemblies embed their
 * values when built and see a changed value only after they are rebuilt.
 */
namespace Mileria.GXW3.Utility.Managed.Storage.Base {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Mileria.GXW3.Domain.Managed.Lang;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Utility.Managed.Translator;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;

    /// <summary>
    /// Extends IDisposable, so the owner ends its life with a using block or an explicit Dispose
    /// call; Open, BeginTransaction, Commit and Close are declared here, but the interface itself
    /// fixes no order among them.
    /// </summary>
    public interface IBlockStorage : System.IDisposable {
        /// <summary>
        /// Hands out an object for callers to lock on; the interface only exposes it, so
        /// serialising access across threads is left to whoever uses SyncRoot.
        /// </summary>
        object SyncRoot { get; }
        /// <summary>
        /// The two single-change events share StorageChangeEventHandler, while
        /// AfterMultiChangeHandler uses StorageMultiChangeEventHandler, so a handler written for
        /// one kind cannot be attached to the other without adapting its signature.
        /// </summary>
        event Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.StorageChangeEventHandler BeforeChangeHandler;
        event Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.StorageChangeEventHandler AfterChangeHandler;
        event Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.StorageMultiChangeEventHandler AfterMultiChangeHandler;
        void Open(string name);

        /// <summary>
        /// Overload of Open that adds a startTransaction flag; the one-argument form takes no such
        /// flag, so which behaviour it picks is up to the implementation.
        /// </summary>
        void Open(string name, bool startTransaction);

        void BeginTransaction();

        bool IsConnected();

        void Close();

        void Commit();

        /// <summary>
        /// CreateTable returns nothing, so TableExists is the only member here that reports whether
        /// a table described by a TableDef is present.
        /// </summary>
        void CreateTable(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def);

        bool TableExists(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def);

        void Insert(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def, Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block block);

        /// <summary>
        /// Same as the two-argument Insert plus a bWithAfterChange flag, whose name ties it to
        /// AfterChangeHandler; the two-argument form leaves that choice to the implementation.
        /// </summary>
        void Insert(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def, Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block block, bool bWithAfterChange);

        /// <summary>
        /// Takes a whole Block plus a ModificationType, whereas the next overload takes only
        /// BlockItems and the Id of the target row, so items can be changed without building a
        /// Block object.
        /// </summary>
        void Update(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def, Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block block, bool bWithAfterChange, ModificationType type);

        void Update(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def, Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block.BlockItems items, Mileria.GXW3.Domain.Managed.Lang.Id targetId);

        /// <summary>
        /// Deletes by the Domain Id type, whereas FindFirstBlockId, ImportBlockItemData and
        /// ExportBlockItemData identify blocks by string, so a caller mixing the two must convert
        /// between the forms.
        /// </summary>
        void Delete(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def, Mileria.GXW3.Domain.Managed.Lang.Id id);

        /// <summary>
        /// Takes only a TableDef and no Id, so unlike Delete it is not aimed at one block.
        /// </summary>
        void DeleteAllForPLCRead(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def);

        /// <summary>
        /// Returns BlockItems rather than whole Blocks; besides the TableDef in qdef it takes
        /// column names in cols and a table name as a separate string, so the signature lets both
        /// differ from what qdef describes.
        /// </summary>
        List<Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.Block.BlockItems> SelectRaw(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef qdef, List<string> cols, string tableName);

        int GetBlockCount(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef def);

        /// <summary>
        /// Reports an error as an int code; since Insert, Update, Delete and Commit all return
        /// void, this is the interface's only channel for an error result apart from exceptions.
        /// </summary>
        int GetLastError();

        string FindFirstBlockId(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef defTable);

        /// <summary>
        /// Moves one item's value in as a string, addressed by table definition, item definition
        /// and block id; ExportBlockItemData reads the same address back as a string.
        /// </summary>
        void ImportBlockItemData(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef defTable, Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef.ItemDef defItem, string blockId, string value);

        string ExportBlockItemData(Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef defTable, Mileria.GXW3.Utility.Managed.Storage.Base.BlockStorage.TableDef.ItemDef defItem, string blockId);

        /// <summary>
        /// Takes a thread id as uint and answers with a bool; it does not look at the current
        /// thread implicitly, so the caller chooses which thread to ask about.
        /// </summary>
        bool IsOwnThreadOpenedConnection(uint threadId);
    }

    /// <summary>
    /// Returns arrays for whole sets of POUs, structures and global labels and single values by
    /// name; AddDef and RemoveDef change the definitions, and Reset takes no parameters.
    /// </summary>
    public interface ITree {
        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou[] GetPrgPous();

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou[] GetFbPous();

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou[] GetFunPous();

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStructureData[] GetStructData();

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IGlobalLabel[] GetGlobalLabels();

        /// <summary>
        /// Name lookups return one interface value; the contract does not state what comes back for
        /// a name that is not found, so callers should not assume null without checking the
        /// implementation.
        /// </summary>
        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPrgPou GetPrgPou(string name);

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFbPou GetFbPou(string name);

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IFunPou GetFunPou(string name);

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IStructureData GetStructData(string name);

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IMultiCommentSetting GetMultiCommentSetting();

        /// <summary>
        /// Looks up a label by a ulong id, not by the Domain Id type used by HeaderId, GetName and
        /// GetTitle.
        /// </summary>
        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase GetLabelBase(ulong id);

        /// <summary>
        /// The two HeaderId overloads both yield an Id, one starting from an IElement and one from
        /// an Id, so callers holding either form need no conversion first.
        /// </summary>
        Mileria.GXW3.Domain.Managed.Lang.Id HeaderId(Mileria.GXW3.Entity.Managed.Framework.IElement e);

        Mileria.GXW3.Domain.Managed.Lang.Id HeaderId(Mileria.GXW3.Domain.Managed.Lang.Id id);

        /// <summary>
        /// GetName and GetTitle take the same element Id and both return strings, giving two
        /// separate text views of one element.
        /// </summary>
        string GetName(Mileria.GXW3.Domain.Managed.Lang.Id elementId);

        string GetTitle(Mileria.GXW3.Domain.Managed.Lang.Id elementId);

        /// <summary>
        /// Both AddDef overloads return an Id, but RemoveDef takes a string dataName, so removing a
        /// definition needs its name and not the Id returned when it was added.
        /// </summary>
        Mileria.GXW3.Domain.Managed.Lang.Id AddDef(Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel.Grid.PouDef pouDef);

        Mileria.GXW3.Domain.Managed.Lang.Id AddDef(Mileria.GXW3.Domain.Managed.Lang.StructDef structDef);

        void RemoveDef(string dataName);

        void Reset();
    }

    public interface LabelCrossInfo {
        /// <summary>
        /// Passes lpRowData by ref, so the implementation can replace the caller's variable with a
        /// different IRowData object instead of returning one.
        /// </summary>
        void SeeLabelInfoByLabelName(ulong LabelID, string szLabelName, ref Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData lpRowData);

        /// <summary>
        /// Returns two results, AliasLabelID and AliasRowID, through ref parameters; as C# requires
        /// for ref, the caller must assign both variables before the call.
        /// </summary>
        void SeeAliasLabelIDWithStructMember(ulong LabelID, ulong RowID, ref ulong AliasLabelID, ref ulong AliasRowID);

        /// <summary>
        /// The list is passed without ref, so the implementation can add to or change the caller's
        /// list but cannot swap in a new one; the caller creates the list beforehand.
        /// </summary>
        void GetRowDataAllGlobalAndLocal(ulong LabelID, List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> lpRowData);
    }

    /// <summary>
    /// Rows are addressed in two ways, by row number (RowNo, lRowNo) and by row id (lRowID, rowid,
    /// iRowId); GetRowID converts the first into the second.
    /// </summary>
    public interface LabelTable {

        /// <summary>
        /// Id can be set as well as read, while Name is read-only.
        /// </summary>
        Mileria.GXW3.Domain.Managed.Lang.Id Id { get; set; }

        string Name { get; }               

        /// <summary>
        /// GetEmptyRowNo and GetLastEmptyRowNo both return a row number, the form taken by the
        /// lRowNo overloads of AddNewRow.
        /// </summary>
        int GetEmptyRowNo();

        void AddNewRow(int lRowNo, int lVarType);

        /// <summary>
        /// Unlike the two void overloads, which are told where to add through lRowNo, this one
        /// takes the row's variable type group, class, data type, name, comment and default value
        /// and returns an int; AddNewRowToLast takes the same parameters.
        /// </summary>
        int AddNewRow(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP lVarType, Mileria.GXW3.Domain.Managed.Lang.ClassTypeID eClassTypeID, int lDataTypeID, System.String szLabelName, System.String szComment, System.String szDefaultValue);

        /// <summary>
        /// Same as the two-int overload plus a bLabelUpdate flag.
        /// </summary>
        void AddNewRow(int lRowNo, int lVarType, bool bLabelUpdate);

        int GetLastEmptyRowNo();

        int AddNewRowToLast(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP lVarType, Mileria.GXW3.Domain.Managed.Lang.ClassTypeID eClassTypeID, int lDataTypeID, System.String szLabelName, System.String szComment, System.String szDefaultValue);

        /// <summary>
        /// Row numbers and row ids are both plain int parameters, so passing one where the other is
        /// expected compiles without any error; convert with this method before calling GetRow,
        /// DeleteRow, UpdateArrayData or DeleteArrayInfoData.
        /// </summary>
        int GetRowID(int RowNo);

        /// <summary>
        /// The GetRowData overloads and GetRowDataByName fill a list the caller supplies; this
        /// overload also takes row ids in llstRowID, and GetRowDataByName takes a label name
        /// instead.
        /// </summary>
        void GetRowData(List<int> llstRowID, List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> lplstRowData);

        void GetRowData(List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> lplstRowData);

        void GetRowDataAll(List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> lplstRowData);

        void GetRowDataByName(System.String labelName, List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> lplstRowData);

        bool GetUseENENOInfo();

        /// <summary>
        /// Unlike the GetRowData family, rows is passed by ref, so the implementation may replace
        /// the caller's list rather than only adding to it.
        /// </summary>
        void GetAllRows(ref List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData> rows);

        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData GetRow(int rowid);

        /// <summary>
        /// UpdateColumnData and UpdateRelationData take lists of column and relation data, while
        /// UpdateArrayData takes a row id plus three long values named array number, start number
        /// and count.
        /// </summary>
        void UpdateColumnData(List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IColumnData> lplstColumnData);

        void UpdateArrayData(int lRowID, long lArrayNo, long lArrayStartNo, long lArrayCount);

        void DeleteArrayInfoData(int lRowID);

        void UpdateRelationData(List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRelationData> reldata);

        void SetCompiledFlag(bool bCompiled);

        /// <summary>
        /// EventAutoFire, EventHold and HoldingEventFire take no arguments and return nothing, so
        /// any held state between these calls is kept inside the implementing object.
        /// </summary>
        void EventAutoFire();

        void EventHold();

        void HoldingEventFire();

        /// <summary>
        /// EndHistory gives lRow and lCol optional defaults of 1; C# copies optional defaults into
        /// each call site, so changing them here reaches callers only when they are recompiled.
        /// </summary>
        void StartHistory(System.Int32 lOperationType, System.String szOutline);

        void EndHistory(System.Int32 lRow = 1, System.Int32 lCol = 1);

        void ClearHistory();

        /// <summary>
        /// Deletes by row id, not by row number.
        /// </summary>
        void DeleteRow(int iRowId);

        /// <summary>
        /// Factory for IRowData, so callers can build a row object without knowing its concrete
        /// type.
        /// </summary>
        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IRowData CreateRowData();

        void Reset();

        bool Empty();
    }
}
namespace Mileria.GXW3.Utility.Managed.Storage.Text {
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
    using Mileria.GXW3.Entity.Managed.Framework;
    using Mileria.GXW3.Utility.Managed.Translator;
    using Mileria.GXW3.Utility.Managed.Translator.Lang;

    /// <summary>
    /// Text is read-write, and TextChanged and SavePointChanged are typed as System.EventHandler,
    /// so subscribers get only a sender and EventArgs, not the changed text.
    /// </summary>
    public interface IDocument {
        event System.EventHandler TextChanged;

        event System.EventHandler SavePointChanged;

        string Text { get; set; }

        /// <summary>
        /// DataSource is get-only and typed object, so callers must cast it.
        /// </summary>
        object DataSource { get; }

        /// <summary>
        /// LimitCharacters is a uint, so it cannot hold a negative limit.
        /// </summary>
        uint LimitCharacters { get; set; }

        /// <summary>
        /// 名前とラベルの自動同期用
        /// </summary>
        bool AutoSyncWithLabel { set; }

        /// <summary>
        /// AutoSyncWithLabel and SetLineModificationMarking are set-only, so callers cannot read
        /// back the current setting through this interface.
        /// </summary>
        bool SetLineModificationMarking { set; }

        /// <summary>
        /// SemanticParsingEnabled and IndexingDataChangeEnabled can be both read and written.
        /// </summary>
        bool SemanticParsingEnabled { get; set; }

        bool IndexingDataChangeEnabled { get; set; }

        /// <summary>
        /// Takes the name of a language assembly as a plain string.
        /// </summary>
        void SetConfigFile(string langAssemblyName);

        /// <summary>
        /// Takes a HashSet, so each name appears at most once in what is passed.
        /// </summary>
        void RemoveLineIndicators(HashSet<string> names);

        /// <summary>
        /// Receives an element id and three int-keyed string maps named before, after and check,
        /// and returns an untyped object that callers must cast.
        /// </summary>
        object OnLabelChanged(ulong elemId, Dictionary<int, string> before, Dictionary<int, string> after, Dictionary<int, string> check);

        void Reparse();
    }

    /// <summary>
    /// Adds indexing and relation data to IDocument; anything typed as IIndexingDocument can also
    /// be used where an IDocument is expected.
    /// </summary>
    public interface IIndexingDocument : IDocument {
        event EventHandler IndexingDataChanged;

        /// <summary>
        /// QueryDeviceOrLabel uses its own delegate type from the project namespace, unlike the
        /// plain EventHandler of IndexingDataChanged.
        /// </summary>
        event Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.QueryDeviceOrLabelEventHandler QueryDeviceOrLabel;

        /// <summary>
        /// IndexingData, RelationData and DataflowRelationData are non-generic IDictionary values
        /// with setters, so callers can replace a whole map and must cast keys and values when
        /// reading.
        /// </summary>
        IDictionary IndexingData { get; set; }

        IDictionary RelationData { get; set; }

        IDictionary DataflowRelationData { get; set; }

        /// <summary>
        /// LabelSpanIndicator and HasSyntaxErrors are get-only; IsSymbolDataChangeEnabled below is
        /// read-write.
        /// </summary>
        Object LabelSpanIndicator { get; }

        bool HasSyntaxErrors { get; }

        bool IsSymbolDataChangeEnabled { get; set; }
    }
}
namespace Mileria.GXW3.Utility.Managed.Translator.Lang {
    using System;
    using System.Collections.Generic;
    using System.Security.Cryptography;
    using Mileria.GXW3.Domain.Managed.Lang;

    /// <summary>
    /// Generate takes no arguments, so any state needed to produce the next Id lives in the
    /// implementing object.
    /// </summary>
    public interface IIdGenerator {
        Mileria.GXW3.Domain.Managed.Lang.Id Generate();
    }

    /// <summary>
    /// Match and Translate take the same Id, so a caller can test an Id with Match before calling
    /// Translate, which also needs a TranslatorContext.
    /// </summary>
    public interface IIdToStringTranslator {
        bool Match(Mileria.GXW3.Domain.Managed.Lang.Id id);

        string Translate(Mileria.GXW3.Domain.Managed.Lang.Id id, Mileria.GXW3.Utility.Managed.Translator.Lang.TranslatorContext context);
    }

    /// <summary>
    /// Counterpart of IIdToStringTranslator for string input, with a second method,
    /// TraceabilityIdTranslate, whose parameters match Translate.
    /// </summary>
    public interface IStringToIdTranslator {
        bool Match(String id);

        Mileria.GXW3.Domain.Managed.Lang.Id Translate(String id, Mileria.GXW3.Utility.Managed.Translator.Lang.TranslatorContext context);

        Mileria.GXW3.Domain.Managed.Lang.Id TraceabilityIdTranslate(String id, Mileria.GXW3.Utility.Managed.Translator.Lang.TranslatorContext context);
    }

    /// <summary>
    /// Static class of const strings, so it cannot be instantiated.
    /// </summary>
    public static class StructTokens {
        public const string Ref = "#";
        public const string EndOfList = "eol";
    }

    /// <summary>
    /// Converts in both directions between element ids and traceability ids, both as ulong; this is
    /// the context object every Translate and TraceabilityIdTranslate call receives.
    /// </summary>
    public interface TranslatorContext {
        ulong ElementIdToTraceabilityId(ulong eid);

        ulong TraceabilityIdToElementId(ulong tid);
    }

    /// <summary>
    /// Groups string tokens in runs: dev-based variable forms, constant forms with .ds twins, label
    /// and element forms, ANY type groups, type names, and device names whose value equals the
    /// member name. Ordinary string equality is case-sensitive, so NONE and None are two different
    /// tokens.
    /// </summary>
    public static class VariableTokens {

        /// <summary>
        /// The dev tokens append suffixes to dev in a fixed order, .l then .vt then .ds; for
        /// example DeviceLocalWithVariableTypeAndDisplayString is dev + .l + .vt + .ds, giving
        /// dev.l.vt.ds.
        /// </summary>
        public const string Device = "dev";

        public const string DeviceWithVariableType = "dev.vt";

        public const string DeviceWithDisplayString = "dev.ds";

        public const string DeviceWithVariableTypeAndDisplayString = "dev.vt.ds";

        public const string DeviceLocal = "dev.l";

        /// ロ-カル+型
        public const string DeviceLocalWithVariableType = "dev.l.vt";

        /// ロ-カル+ラベル名
        public const string DeviceLocalWithDisplayString = "dev.l.ds";

        /// ロ-カル+型+ラベル名
        public const string DeviceLocalWithVariableTypeAndDisplayString = "dev.l.vt.ds";

        /// <summary>
        /// DeviceAll appends .a and has no combined variants with .l, .vt or .ds.
        /// </summary>
        public const string DeviceAll = "dev.a";

        /// <summary>
        /// Each of these values is the prefix, then 16, 32 or 64, then s or u, and each has a twin
        /// that appends .ds; for example KConst32U is kconst32u and its twin is kconst32u.ds.
        /// </summary>
        public const string KConst16S = "kconst16s";

        public const string KConst16SWithDisplayText = "kconst16s.ds";

        public const string KConst16U = "kconst16u";

        public const string KConst16UWithDisplayText = "kconst16u.ds";

        public const string KConst32S = "kconst32s";

        public const string KConst32SWithDisplayText = "kconst32s.ds";

        public const string KConst32U = "kconst32u";

        public const string KConst32UWithDisplayText = "kconst32u.ds";

        public const string KConst64S = "kconst64s";

        public const string KConst64SWithDisplayText = "kconst64s.ds";

        public const string KConst64U = "kconst64u";

        public const string KConst64UWithDisplayText = "kconst64u.ds";

        /// <summary>
        /// Same pattern as the kconst tokens with the hconst prefix, so the two families differ
        /// only in their first letter.
        /// </summary>
        public const string HConst16S = "hconst16s";

        public const string HConst16SWithDisplayText = "hconst16s.ds";

        public const string HConst16U = "hconst16u";

        public const string HConst16UWithDisplayText = "hconst16u.ds";

        public const string HConst32S = "hconst32s";

        public const string HConst32SWithDisplayText = "hconst32s.ds";

        public const string HConst32U = "hconst32u";

        public const string HConst32UWithDisplayText = "hconst32u.ds";

        public const string HConst64S = "hconst64s";

        public const string HConst64SWithDisplayText = "hconst64s.ds";

        public const string HConst64U = "hconst64u";

        public const string HConst64UWithDisplayText = "hconst64u.ds";

        /// <summary>
        /// The enconst and eeconst tokens exist only with 32 and 64 and carry no s or u letter,
        /// each again with a .ds twin.
        /// </summary>
        public const string EnConst32 = "enconst32";

        public const string EnConst32WithDisplayText = "enconst32.ds";

        public const string EeConst32 = "eeconst32";

        public const string EeConst32WithDisplayText = "eeconst32.ds";

        public const string EnConst64 = "enconst64";

        public const string EnConst64WithDisplayText = "enconst64.ds";

        public const string EeConst64 = "eeconst64";

        public const string EeConst64WithDisplayText = "eeconst64.ds";

        // 文字定数
        public const string StringConst = "sconst";

        // 文字定数+ラベル名
        public const string StringConstWithDisplayText = "sconst.ds";

        /// <summary>
        /// DotsConst, KsConst and AtsConst follow the same shape as StringConst: a bare token and a
        /// .ds twin.
        /// </summary>
        public const string DotsConst = "dotsconst";

        public const string DotsConstWithDisplayText = "dotsconst.ds";

        public const string KsConst = "ksconst";

        public const string KsConstWithDisplayText = "ksconst.ds";

        public const string AtsConst = "atsconst";

        public const string AtsConstWithDisplayText = "atsconst.ds";

        // ラベル名
        public const string Label = "label";

        /// <summary>
        /// PseudoLabel has no .ds twin, like the other label forms that follow it.
        /// </summary>
        public const string PseudoLabel = "pseudo";

        // 未定義のラベル
        public const string UndefinedLabel = "undef";

        // temporary label
        public const string TempLabel = "tmp";

        // 要素のIdでアクセスする
        public const string ElementId = "element";

        /// <summary>
        /// ModifiedVariable, BlockVariable, ArrayMember and InstanceMember are plain tokens with no
        /// suffix variants.
        /// </summary>
        public const string ModifiedVariable = "modif";

        public const string BlockVariable = "block";

        public const string ArrayMember = "array";

        public const string InstanceMember = "instance";

        /// <summary>
        /// From here the values are type-group and type names that equal their member names
        /// exactly; the bracketed lists in the doc comments name the types each group covers.
        /// </summary>
        public const string ANY = "ANY";

        /// ANY_BITADDR(BOOL、WDEVICE、BDEVICE、BIT_ARRAY)
        public const string ANY_BITADDR = "ANY_BITADDR";

        /// ANY_WORDADDR(INT、UINT_WORD、DINT、UDINT_DWORD、REAL、LINT、ULINT_LWORD、LREAL、INT_ARRAY、UINT_WORD_ARRAY、DINT_ARRAY、UDINT_DWORD_ARRAY、ULINT_ARRAY、ULINT_LWORD_ARRAY、REAL_ARRAY、LREAL_ARRAY、
        ///  STRING、STRING_ARRAY)
        public const string ANY_WORDADDR = "ANY_WORDADDR";

        /// ANY_STRING(STRING、ANYSTRING_SINGLE、ANYSTRING_DOUBLE)
        public const string ANY_STRING = "ANY_STRING";

        /// ANYSTRING_SINGLE
        public const string ANYSTRING_SINGLE = "ANYSTRING_SINGLE";

        /// ANYSTRING_DOUBLE
        public const string ANYSTRING_DOUBLE = "ANYSTRING_DOUBLE";

        /// ANY_ELEMENTARY(BOOL、WDEVICE、BDEVICE、INT、UINT_WORD、DINT、UDINT_DWORD、REAL、STRING、DUMMYDEVICE)
        public const string ANY_ELEMENTARY = "ANY_ELEMENTARY";

        /// ANY_ELEMENTARY_IEC(BOOL、INT、UINT_WORD、DINT、UDINT_DWORD、REAL、STRING、DUMMYDEVICE)
        public const string ANY_ELEMENTARY_IEC = "ANY_ELEMENTARY_IEC";

        /// ANY_MAGNITUDE(WDEVICE、BDEVICE)
        public const string ANY_MAGNITUDE = "ANY_MAGNITUDE";

        /// ANY_NUM(INT、UINT_WORD、DINT、UDINT_DWORD、REAL、LINT、ULINT_LWORD、LREAL)
        public const string ANY_NUM = "ANY_NUM";

        /// ANY_BOOL(BOOL)
        public const string ANY_BOOL = "ANY_BOOL";

        /// ANY_INT(INT、UINT_WORD、DINT、UDINT_DWORD、LINT、ULINT_LWORD)
        public const string ANY_INT = "ANY_INT";

        /// ANY_SIGNED(INT、DINT、LINT)
        public const string ANY_SIGNED = "ANY_SIGNED";

        /// ANY_UNSIGNED(UINT_WORD、UDINT_DWORD、ULINT_LWORD)
        public const string ANY_UNSIGNED = "ANY_UNSIGNED";

        /// ANY_REAL(REAL、LREAL)
        public const string ANY_REAL = "ANY_REAL";

        /// ANYREAL_64(LREAL)
        public const string ANYREAL_64 = "ANYREAL_64";

        /// ANYREAL_32(REAL)
        public const string ANYREAL_32 = "ANYREAL_32";

        /// ANY_BIT(BOOL、WDEVICE)
        public const string ANY_BIT = "ANY_BIT";

        /// ANY_DERIVED
        public const string ANY_DERIVED = "ANY_DERIVED";

        /// ANY16(INT、UINT_WORD)
        public const string ANY16 = "ANY16";

        /// ANY16_S(INT)
        public const string ANY16_S = "ANY16_S";

        /// ANY16_U(UINT_WORD)
        public const string ANY16_U = "ANY16_U";

        /// ANY32(DINT、UDINT_DWORD、REAL)
        public const string ANY32 = "ANY32";

        /// ANY32_S(DINT)
        public const string ANY32_S = "ANY32_S";

        /// ANY32_U(UDINT_DWORD)
        public const string ANY32_U = "ANY32_U";

        /// ANY64(LINT、ULINT_LWORD、LREAL)
        public const string ANY64 = "ANY64";

        /// ANY64_S(LINT)
        public const string ANY64_S = "ANY64_S";

        /// ANY64_U(ULINT_LWORD)
        public const string ANY64_U = "ANY64_U";

        /// ANY_STRUCT
        public const string ANY_STRUCT = "ANY_STRUCT";

        /// ANYWORD_ARRAY(INT_ARRAY、UINT_WORD_ARRAY、DINT_ARRAY、UDINT_DWORD_ARRAY、REAL_ARRAY)
        public const string ANYWORD_ARRAY = "ANYWORD_ARRAY";

        /// ANY16_ARRAY(INT_ARRAY、UINT_WORD_ARRAY)
        public const string ANY16_ARRAY = "ANY16_ARRAY";

        /// ANY16_S_ARRAY(INT_ARRAY)
        public const string ANY16_S_ARRAY = "ANY16_S_ARRAY";

        /// ANY16_U_ARRAY(UINT_WORD_ARRAY)
        public const string ANY16_U_ARRAY = "ANY16_U_ARRAY";

        /// ANY32_ARRAY(DINT_ARRAY、UDINT_DWORD_ARRAY、REAL_ARRAY)
        public const string ANY32_ARRAY = "ANY32_ARRAY";

        /// ANY32_S_ARRAY(DINT_ARRAY)
        public const string ANY32_S_ARRAY = "ANY32_S_ARRAY";

        /// ANY32_U_ARRAY(UDINT_DWORD_ARRAY)
        public const string ANY32_U_ARRAY = "ANY32_U_ARRAY";

        /// ANY64_ARRAY(LINT_ARRAY、ULINT_LWORD_ARRAY、LREAL_ARRAY)
        public const string ANY64_ARRAY = "ANY64_ARRAY";

        /// ANY64_S_ARRAY(LINT_ARRAY)
        public const string ANY64_S_ARRAY = "ANY64_S_ARRAY";

        /// ANY64_U_ARRAY(ULINT_LWORD_ARRAY)
        public const string ANY64_U_ARRAY = "ANY64_U_ARRAY";

        /// ANY_REAL_ARRAY(REAL_ARRAY、LREAL_ARRAY)
        public const string ANY_REAL_ARRAY = "ANY_REAL_ARRAY";

        /// ANY_REAL_32_ARRAY(REAL_ARRAY)
        public const string ANY_REAL_32_ARRAY = "ANY_REAL_32_ARRAY";

        /// ANY_REAL_64_ARRAY(LREAL_ARRAY)
        public const string ANY_REAL_64_ARRAY = "ANY_REAL_64_ARRAY";

        /// ANY_STRING_ARRAY(STRING_ARRAY、ANYSTRING_SINGLE_ARRAY、ANYSTRING_DOUBLE_ARRAY)
        public const string ANY_STRING_ARRAY = "ANY_STRING_ARRAY";

        /// ANYSTRING_SINGLE_ARRAY
        public const string ANYSTRING_SINGLE_ARRAY = "ANYSTRING_SINGLE_ARRAY";

        /// ANYSTRING_DOUBLE_ARRAY
        public const string ANYSTRING_DOUBLE_ARRAY = "ANYSTRING_DOUBLE_ARRAY";

        /// ANYBIT_ARRAY(BIT_ARRAY)
        public const string ANYBIT_ARRAY = "ANYBIT_ARRAY";

        /// <summary>
        /// ANY16_OR_STRING_SINGLE is the one group token in this run without a doc comment listing
        /// its members.
        /// </summary>
        public const string ANY16_OR_STRING_SINGLE = "ANY16_OR_STRING_SINGLE";

        /// BOOL(BOOL)
        public const string BOOL = "BOOL";

        /// INT(INT)
        public const string INT = "INT";

        /// DINT(DINT)
        public const string DINT = "DINT";

        /// LINT(LINT)
        public const string LINT = "LINT";

        /// UINT_WORD(UINT_WORD)
        public const string UINT_WORD = "UINT_WORD";

        /// UDINT_DWORD(UDINT_DWORD)
        public const string UDINT_DWORD = "UDINT_DWORD";

        /// ULINT_LWORD(ULINT_LWORD)
        public const string ULINT_LWORD = "ULINT_LWORD";

        /// UINT(UINT)
        public const string UINT = "UINT";

        /// UDINT(UDINT)
        public const string UDINT = "UDINT";

        /// ULINT(ULINT)
        public const string ULINT = "ULINT";

        /// WORD(WORD)
        public const string WORD = "WORD";

        /// DWORD(DWORD)
        public const string DWORD = "DWORD";

        /// LWORD(LWORD)
        public const string LWORD = "LWORD";

        /// REAL(REAL)
        public const string REAL = "REAL";

        /// LREAL(LREAL)
        public const string LREAL = "LREAL";

        /// STRING(STRING)
        public const string STRING = "STRING";

        /// WSTRING(WSTRING)
        public const string WSTRING = "WSTRING";

        /// POINTER(POINTER)
        public const string POINTER = "POINTER";

        /// DATE(DATE)
        public const string DATE = "DATE";

        /// TIME(TIME)
        public const string TIME = "TIME";

        /// TIME2(TIME2)
        public const string TIME2 = "TIME2";

        /// KBIT64(KBIT64)
        public const string KBIT64 = "KBIT64";

        /// KBIT32(KBIT32)
        public const string KBIT32 = "KBIT32";

        /// KBIT16(KBIT16)
        public const string KBIT16 = "KBIT16";

        /// WDEVICE(WDEVICE)
        public const string WDEVICE = "WDEVICE";

        /// BDEVICE(BDEVICE)
        public const string BDEVICE = "BDEVICE";

        /// DUMMYDEVICE(DUMMYDEVICE)
        public const string DUMMYDEVICE = "DUMMYDEVICE";

        /// TIMER(TIMER)
        public const string TIMER = "TIMER";

        /// COUNTER(COUNTER)
        public const string COUNTER = "COUNTER";

        /// RETENTIVETIMER(RETENTIVETIMER)
        public const string RETENTIVETIMER = "RETENTIVETIMER";

        /// LONGTIMER(LONGTIMER)
        public const string LONGTIMER = "LONGTIMER";

        /// LONGCOUNTER(LONGCOUNTER)
        public const string LONGCOUNTER = "LONGCOUNTER";

        /// LONGRETENTIVETIMER(LONGRETENTIVETIMER)
        public const string LONGRETENTIVETIMER = "LONGRETENTIVETIMER";

        /// FB(FB)
        public const string FB = "FB";

        /// FUN(FUN)
        public const string FUN = "FUN";

        /// STRUCT(STRUCT)
        public const string STRUCT = "STRUCT";

        /// STRUCT_MEMBER(STRUCT_MEMBER)
        public const string STRUCT_MEMBER = "STRUCT_MEMBER";

        /// BIT_ARRAY(BIT_ARRAY)
        public const string BIT_ARRAY = "BIT_ARRAY";

        /// STRUCT_ARRAY(STRUCT_ARRAY)
        public const string STRUCT_ARRAY = "STRUCT_ARRAY";

        /// STRING_ARRAY(STRING_ARRAY)
        public const string STRING_ARRAY = "STRING_ARRAY";

        /// WSTRING_ARRAY(WSTRING_ARRAY)
        public const string WSTRING_ARRAY = "WSTRING_ARRAY";

        /// LINT_ARRAY(LINT_ARRAY)
        public const string LINT_ARRAY = "LINT_ARRAY";

        /// ULINT_LWORD_ARRAY(ULINT_LWORD_ARRAY)
        public const string ULINT_LWORD_ARRAY = "ULINT_LWORD_ARRAY";

        /// DINT_ARRAY(DINT_ARRAY)
        public const string DINT_ARRAY = "DINT_ARRAY";

        /// UDINT_DWORD_ARRAY(UDINT_DWORD_ARRAY)
        public const string UDINT_DWORD_ARRAY = "UDINT_DWORD_ARRAY";

        /// INT_ARRAY(INT_ARRAY)
        public const string INT_ARRAY = "INT_ARRAY";

        /// UINT_WORD_ARRAY(UINT_WORD_ARRAY)
        public const string UINT_WORD_ARRAY = "UINT_WORD_ARRAY";

        /// REAL_ARRAY(REAL_ARRAY)
        public const string REAL_ARRAY = "REAL_ARRAY";

        /// LREAL_ARRAY(LREAL_ARRAY)
        public const string LREAL_ARRAY = "LREAL_ARRAY";

        /// TIME_ARRAY(TIME_ARRAY)
        public const string TIME_ARRAY = "TIME_ARRAY";

        /// ANY_DT(DATE)
        public const string ANY_DT = "ANY_DT";

        /// ANY_TM(TIME)
        public const string ANY_TM = "ANY_TM";

        /// NONE
        public const string NONE  = "NONE";

        /// M
        public const string M  = "M";

        /// SM
        public const string SM  = "SM";

        /// L
        public const string L  = "L";

        /// F
        public const string F  = "F";

        /// V
        public const string V  = "V";

        /// SfcS
        public const string SfcS  = "SfcS";

        /// SfcTR
        public const string SfcTR  = "SfcTR";

        /// X
        public const string X  = "X";

        /// Y
        public const string Y  = "Y";

        /// FX
        public const string FX  = "FX";

        /// FY
        public const string FY  = "FY";

        /// B
        public const string B  = "B";

        /// SB
        public const string SB  = "SB";

        /// DX
        public const string DX  = "DX";

        /// DY
        public const string DY  = "DY";

        /// RX
        public const string RX  = "RX";

        /// RY
        public const string RY  = "RY";

        /// D
        public const string D  = "D";

        /// SD
        public const string SD  = "SD";

        /// FD
        public const string FD  = "FD";

        /// G
        public const string G  = "G";

        /// VD
        public const string VD  = "VD";

        /// R
        public const string R  = "R";

        /// ZR
        public const string ZR  = "ZR";

        /// W
        public const string W  = "W";

        /// SW
        public const string SW  = "SW";

        // リンク装置ユーザーエリア
        /// RWr-リンク装置の受信エリア
        public const string RWr  = "RWr";

        /// RWw-リンク装置の送信エリア
        public const string RWw  = "RWw";

        /// TC
        public const string TC  = "TC";

        /// TS
        public const string TS  = "TS";

        /// TN
        public const string TN  = "TN";

        /// CC
        public const string CC  = "CC";

        /// CS
        public const string CS  = "CS";

        /// CN
        public const string CN  = "CN";

        /// STC
        public const string STC  = "STC";

        /// STS
        public const string STS  = "STS";

        /// STN
        public const string STN  = "STN";

        /// LTC
        public const string LTC  = "LTC";

        /// LTS
        public const string LTS  = "LTS";

        /// LTN
        public const string LTN  = "LTN";

        /// LCC
        public const string LCC  = "LCC";

        /// LCS
        public const string LCS  = "LCS";

        /// LCN
        public const string LCN  = "LCN";

        /// LSTC
        public const string LSTC  = "LSTC";

        /// LSTS
        public const string LSTS  = "LSTS";

        /// LSTN
        public const string LSTN  = "LSTN";

        /// Z
        public const string Z  = "Z";

        /// Vi
        public const string Vi  = "Vi";

        /// P
        public const string P  = "P";

        /// I
        public const string I  = "I";

        /// N
        public const string N  = "N";

        /// U
        public const string U  = "U";

        /// J
        public const string J  = "J";

        /// SfcBL
        public const string SfcBL  = "SfcBL";

        /// DummyDevice
        public const string DummyDevice  = "DummyDevice";

        // 索引付けされた変数
        /// Vis
        public const string Vis  = "Vis";

        /// ZZs
        public const string ZZs = "ZZs";

        /// Us
        public const string Us = "Us";

        /// Js
        public const string Js = "Js";

        /// SfcBLs
        public const string SfcBLs = "SfcBLs";

        /// T
        public const string T = "T";

        /// ST
        public const string ST = "ST";

        /// C
        public const string C = "C";

        /// LT
        public const string LT = "LT";

        /// LST
        public const string LST = "LST";

        /// LC
        public const string LC = "LC";

        // Indexing付けされた変数
        /// ZZ
        public const string ZZ = "ZZ";

        /// RD
        public const string RD = "RD";

        /// HG
        public const string HG = "HG";

        /// LZ
        public const string LZ = "LZ";

        /// LZs
        public const string LZs = "LZs";

        /// None
        public const string None = "None";
    }
}
