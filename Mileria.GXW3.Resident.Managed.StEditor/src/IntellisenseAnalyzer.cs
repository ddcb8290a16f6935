/*
 * Resolves names typed in an ST body against the project's label data and the built-in instruction
 * tables, answering what kind of label a token is, which FB or function element a name points to,
 * and what arguments it takes. Provider must be set before Initialize and before every lookup,
 * because its getter throws while it is unset. Initialize records the POU, picks a language id
 * from the body's function-mode flags and fixes the single local label element as the first search
 * scope. Label lookups go through the nested LabelReferenceCache, which builds per-label row lists
 * and name dictionaries on first use. GetLabelType walks dotted tokens through the local scope and
 * an optional FB scope. That FB scope lives in m_fbScopeLabelId, which SetFbFunScope and the token
 * walk itself change and which later calls read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Entity_6 = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Controller_1 = Mileria.GXW3.Controller.Project.Managed.DataOperation;
using System.Text.RegularExpressions;
using Domain = Mileria.GXW3.Domain.Managed.Lang;

namespace Mileria.GXW3.Resident.Managed.StEditor
{
    /// <summary>
    /// 構文解析クラス
    /// </summary>
    public partial class IntellisenseAnalyzer : IDisposable
    {
        /// <summary>
        /// ラベル情報参照コントローラー
        /// </summary>
        public interface ILabelReferenceDataController
        {
            /// <summary>
            /// ラベル情報参照
            /// </summary>
            /// <param name="LabelID"></param>
            /// <param name="szLabelName"></param>
            /// <param name="lplstRowData"></param>
            void SeeLabelInfoByLabelName(UInt64 LabelID, string szLabelName, List<Entity_6.IRowData> lplstRowData);

            /// <summary>
            /// ラベルデータ一覧取得
            /// </summary>
            /// <param name="labelElement"></param>
            /// <param name="lplstRowData"></param>
            void GetRowData(Entity_6.ILabelBase labelElement, List<Entity_6.IRowData> lplstRowData);
        }

        /// <summary>
        /// Set by Initialize. GetLocalLabelElement, GetSafetyNormalMode and the FunPou self-name
        /// check in GetFbFunElementId all read this POU id.
        /// </summary>
        private ulong m_pouId = (ulong)0;
        /// <summary>
        /// Id of the POU's single local label element. It is always the first scope searched, and
        /// DetermineLabelType compares a scope against it to choose between the local and non-local
        /// rules.
        /// </summary>
        private ulong m_localLabelId = (ulong)0;

        /// <summary>
        /// 破棄済みフラグ
        /// </summary>
        private bool _disposed = false;

        #region IDisposable メンバ

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~IntellisenseAnalyzer()
        {
            // Passes false, so the finalizer only sets the disposed flag and leaves the device
            // analyzer alone.
            Dispose(false);
        }

        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            // Releases the device analyzer, then suppresses finalization so the finalizer does not
            // run a second time.
            Dispose(true);

            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Dispose処理
        /// </summary>
        /// <param name="disposing">trueの場合はマネージ リソースとアンマネージ</param>
        protected virtual void Dispose(bool disposing)
        {
            // After the first call the flag makes any later Dispose call do nothing.
            if (!_disposed)
            {
                if (disposing)
                {
                    // デバイス解析インスタンスを破棄する
                    this.m_deviceAnalyzer.Dispose();
                    this.m_deviceAnalyzer = null;
                }
                // 破棄済みフラグON
                _disposed = true;
            }
        }

        #endregion

        #region ILocalLabel プロパティ

        /// <summary>
        /// ILocalLabelの参照。
        /// </summary>
        public Entity_6.ILocalLabel ILocalLabel
        {
            // Stays null until Initialize assigns the element found by GetLocalLabelElement.
            get;
            private set;
        }

        #endregion
        #region PouType プロパティ

        /// <summary>
        /// ラングのPou種別を示す
        /// </summary>
        public uint PouType
        {
            // Initialize overwrites this with the POU element's Type. GetFbFunElementId compares
            // it with Types.FunPou to avoid matching a function to itself.
            get;
            set;
        }


        #endregion
        #region Provider プロパティ

        /// <summary>
        /// CPFile Provider
        /// </summary>
        public EntityProvider Provider
        {
            get
            {
                // Any lookup made before the provider is assigned fails here with Gxw3Exception
                // rather than with a null reference further down.
                if (null == m_provider)
                {
                    throw new Gxw3Exception();
                }
                return m_provider;
            }
            set
            {
                m_provider = value;
                // Forwards the provider to the label cache so both read the same project. The
                // cache is created in the constructor, so after construction the forward always
                // happens.
                if (null != m_labelCache)
                {
                    m_labelCache.Provider = value;
                }
            }
        }
        #endregion
        #region 定数定義

        /// <summary>
        /// Added to the instruction's iCircuitSign to cap how many arguments GetBuildinArgumentList
        /// lists when variable-length arguments are abbreviated.
        /// </summary>
        private static readonly int ExtendLabelStartNoOffset = 2;

        /// <summary>
        /// Integer values compared against the LABEL_TYPE stored in row data and against
        /// ILabelBase.LabelType. The Function value is also passed to GetClassTypeList.
        /// </summary>
        private class LabelTypeID
        {
            public const int Local = 5121;
            public const int Global = 5122;
            public const int Struct = 5123;
            public const int Task = 5124;
            public const int Function = 5125;
            public const int FunctionBlock = 5126;
        }

        /// <summary>
        /// Compared with stInstructionInfo.iPouKind. Only Function is used, in
        /// CheckBuildinInstructionName, to accept an instruction as a function.
        /// </summary>
        private struct PouKind
        {
            internal const int Instruction = 0;
            internal const int Fb = 1;
            internal const int Function = 2;
        }
        #endregion

        #region 変数
        /// <summary>
        /// Created in the constructor and used by IsDeveiceString. Dispose(true) disposes it and
        /// clears the field.
        /// </summary>
        private CDeviceAnalyzerProxy m_deviceAnalyzer = null;

        /// <summary>
        /// Label ids whose definition-cache entries are to be dropped later. It is only filled and
        /// drained while holding its SyncRoot lock, in ClearLabelDefinitionCache(ulong).
        /// </summary>
        private Queue<ulong> m_invalidateLabelCache = new Queue<ulong>();

        /// <summary>
        /// 組み込みライブラリ命令コンポーネント
        /// </summary>
        private Controller_1.IBuildinLibInstructionController m_buildinLibController;
        /// <summary>
        /// CPUハードウェア情報Managedプロバイダ
        /// </summary>
        private IHWInfoProvider m_hwInfoProvider;

        /// <summary>
        /// CPFile Provider
        /// </summary>
        private EntityProvider m_provider;

        /// <summary>
        /// Chosen in Initialize from the body's function mode. It is passed to the hardware info
        /// name check and tested by IsInternalInstruction.
        /// </summary>
        private int m_iLanguageId = (int)0;

        /// <summary>
        /// Filled only for SFC transition bodies. IsInternalInstruction compares names against it.
        /// </summary>
        private string m_szTranName = string.Empty;

        /// <summary>
        /// ラベル参照(定義)キャッシュ
        /// </summary>
        private LabelReferenceCache m_labelCache = null;

        /// <summary>
        /// Second scope searched by GetLabelType when nonzero. SetFbFunScope and
        /// IsRelationLabelData set it, while SetFbFunScope and struct rows in
        /// DetermineLabelTypeOutLocalScope clear it. It carries over from one call to the next.
        /// </summary>
        ulong m_fbScopeLabelId = (ulong)0;
        #endregion

        /// <summary>
        /// Label type reported for FB or function rows found while searching the FB scope. It is
        /// always written together with m_fbScopeLabelId.
        /// </summary>
        LabelType m_fbLabelType = LabelType.Undefine;

        /// <summary>
        /// コンストラクタ: the device analyzer, the label cache and the two services the lookups
        /// use, as the ST work window's analyzer has them.
        /// </summary>
        public IntellisenseAnalyzer()
        {
            // Constructor state: the device analyzer and label cache are created here, and the two
            // services come from a new service provider through out parameters.
            m_deviceAnalyzer = new CDeviceAnalyzerProxy();
            m_labelCache = new LabelReferenceCache();
            Mileria.GXW3.ServiceBus.Managed.ServiceProvider sp = new Mileria.GXW3.ServiceBus.Managed.ServiceProvider();
            // m_buildinLibController is used only by GetBuildinLibElementId. m_hwInfoProvider
            // serves the class tables, instruction-name checks, CPU ids and argument lists.
            sp.ProvideService(out m_buildinLibController);
            sp.ProvideService(out m_hwInfoProvider);
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="pouId"></param>
        /// <param name="bodyId"></param>
        public void Initialize(ulong pouId, ulong bodyId)
        {
            // POU取得
            m_pouId = pouId;

            // The element found is dereferenced directly, so pouId must name an existing element
            // and Provider must already be set.
            PouType = this.Provider.FindElement(m_pouId).Type;

            // BODY取得
            Entity_6.IBody bodyElement = this.Provider.FindElement(bodyId) as Entity_6.IBody;
            // The transition flag is tested before the action flag, so a body carrying both is
            // treated as a transition. A body with neither flag is plain ST.
            uint funcMode = ((Entity_6.IProjectData)bodyElement).FunctionMode;

            // 言語モード判定
            if ((Entity_6.FunctionMode.SfcTransition & funcMode) != 0)
            {
                // SFC遷移条件式
                m_iLanguageId = Mileria.GXW3.HardwareInfo.Managed.ProgramLanguageType.SFC_Tran_ST;

                // トランジション名
                m_szTranName = bodyElement.Name;
            }
            else if ((Entity_6.FunctionMode.SfcAction & funcMode) != 0)
            {
                // SFCアクション
                m_iLanguageId = Mileria.GXW3.HardwareInfo.Managed.ProgramLanguageType.SFC_Step_ST;
            }
            else
            {
                // ST言語式
                m_iLanguageId = Mileria.GXW3.HardwareInfo.Managed.ProgramLanguageType.ST;
            }

            // GetLocalLabelElement throws unless the POU has exactly one LocalLabel descendant.
            // Its id is cached because every scope comparison uses it.
            this.ILocalLabel = GetLocalLabelElement();
            this.m_localLabelId = this.ILocalLabel.Id;
        }

        /// <summary>
        /// デバイス判定
        /// </summary>
        public bool IsDeveiceString(string keyword)
        {
            // Delegates to the device analyzer, which must not have been disposed.
            return this.m_deviceAnalyzer.IsDeviceString(keyword);
        }

        /// <summary>
        /// ラベル参照データコントローラの取得
        /// </summary>
        /// <returns></returns>
        private ILabelReferenceDataController GetLabelReferenceDataController()
        {
            // Returns the cache, so every label lookup in this class reads through its cached row
            // lists instead of asking the provider each time.
            return m_labelCache;
        }

        /// <summary>
        /// Static so that LabelReferenceCache can call it when building its upper-cased name keys.
        /// Returns null when the row has no label-name column.
        /// </summary>
        public static string GetLabelName(Entity_6.IRowData rowData)
        {
            Entity_6.IColumnData colData = GetColumnData(
                rowData, Entity_6.COLUMNID_LIST.COLUMNID_LABELNAME);
            if (null != colData)
            {
                return colData.ColumnStringValue;
            }
            return null;
        }

        /// <summary>
        /// クラス取得
        /// </summary>
        public string GetClassString(Entity_6.IRowData rowData)
        {
            // Null means the class column is absent. An empty string means the column exists but
            // neither its string value nor its numeric lookup gave a name.
            Entity_6.IColumnData colData = GetColumnData(
                rowData, Entity_6.COLUMNID_LIST.COLUMNID_CLASS);
            if (null == colData)
            {
                return null;
            }
            // A nonempty string value is returned as is. Only an empty or null string falls back
            // to the numeric value.
            if (!string.IsNullOrEmpty(colData.ColumnStringValue))
            {
                return colData.ColumnStringValue;
            }

            // Stringが空がであればlonglをもとに検索

            Dictionary<int, string> classStrTbl = new Dictionary<int, string>();
            // The class table is fetched with the Function label type id and indexed by the
            // column's numeric value. For example, an empty string with ColumnLongValue 7 returns
            // the table's entry for 7 if there is one, and "" otherwise.
            m_hwInfoProvider.GetClassTypeList(
                (Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE)LabelTypeID.Function,
                out classStrTbl);

            if (!classStrTbl.ContainsKey((int)colData.ColumnLongValue))
            {
                return "";
            }
            return classStrTbl[(int)colData.ColumnLongValue];
        }

        /// <summary>
        /// Tries each scope from GetReferenceLabelScopeId in order, and the first result other than
        /// Undefine ends the search. relations is cleared at the start of each scope attempt, so it
        /// holds the chain from the last scope tried. safety is written only when the result is
        /// Global.
        /// </summary>
        public LabelType GetLabelType(string token, ref bool safety, List<Tuple<ulong,int>> relations = null)
        {
            ILabelReferenceDataController labelRefer = GetLabelReferenceDataController();
            LabelType retval = LabelType.Undefine;
            if (labelRefer == null)
            {
                return retval;
            }
            // すべての検索対象スコープラベルIDに対して
            foreach (ulong scopeLabelId in GetReferenceLabelScopeId())
            {
                // GetLabelTypeForToken may change m_fbScopeLabelId, for example clearing it on a
                // struct row. The scope list here is a fresh copy, so this loop is unaffected, but
                // later calls see the change.
                GetLabelTypeForToken(token, scopeLabelId, labelRefer, ref retval, ref safety, relations);
                if (retval != LabelType.Undefine)
                {
                    // 取得できたら次のスコープ検索は行わない
                    break;
                }
            }
            return retval;
        }

        /// <summary>
        /// 組み込みライブラリ関数内ローカルラベルチェック
        /// </summary>
        public LabelType GetBuildinLibLabelType(string funName, string varName)
        {
            // Returns Undefine for an empty function or variable name, for a function with no
            // argument list, and when the name matches no argument.
            LabelType retval = LabelType.Undefine;
            if (string.IsNullOrEmpty(funName) || string.IsNullOrEmpty(varName))
            {
                return retval;
            }
            string retType;

            // 組込みライブラリ関数の引数取得
            List<Tuple<string, string, string, string, int>> argList =
                GetBuildinArgumentList(funName, false, out retType);
            if (argList != null)
            {
                foreach (Tuple<string, string, string, string, int> arg in argList)
                {
                    // Argument names are matched case-insensitively. Item1 carries the names,
                    // including the EN and ENO rows that GetBuildinArgumentList inserts, so "en"
                    // matches the EN row, whose class is VAR_INPUT, and gives Local.
                    if (string.Compare(arg.Item1, varName,true,GXW3CultureInfo.CurrentCulture) == 0)
                    {
                        // 変数と同名に引数があり、引数のラベル種別が入力IN以外出力OUT、入出力IN_OUTなら関数引数
                        switch (arg.Item4)
                        {
                            case "VAR_INPUT":
                            case "VAR_OUTPUT":
                            case "VAR_OUTPUT_RETAIN":
                            case "VAR_IN_OUT":
                                retval = LabelType.Local;
                                break;
                        }
                        // The search stops at the first name match even when its class is not one
                        // of the four listed, which leaves the result Undefine.
                        break;
                    }
                }
            }
            return retval;
        }

        /// <summary>
        /// 指定されたスコープラベルに対応した指定されたRowDataがどんな種類のローカルラベルか判定する
        /// </summary>
        /// <param name="token">ラベル名</param>
        /// <param name="scopeLabelId">スコープラベルID</param>
        /// <param name="labelRefer">ラベル参照DataController</param>
        /// <param name="retval">ローカルラベルの戻り値</param>
        /// <param name="safety">安全ローカルラベルがどうかの戻り値</param>
        /// <param name="relations">ラベルと行IDの一覧</param>
        private void GetLabelTypeForToken(string token, ulong scopeLabelId, ILabelReferenceDataController labelRefer,
            ref LabelType retval,ref bool safety, List<Tuple<ulong,int>> relations = null)
        {
            // Each dot-separated segment is looked up in the current scope. A relation on a
            // segment's row redirects scopeLabelId to the related label, where the next segment is
            // looked up. For "a.b", a is found in the local scope and b is then searched in a's
            // related label.
            string[] tokens = token.Split('.');
            if (relations != null)
            {
                // Cleared for every scope attempt, so entries from an earlier scope never mix with
                // the current chain.
                relations.Clear();
            }
            ulong retLabelId = 0;
            for (int count = 0; count < tokens.Count(); count++)
            {
                // Strips one leading k followed by a digit from 1 to 8, ignoring case. "K4Var"
                // becomes "Var", "k9Var" stays as it is, and "K4" alone becomes empty, which stops
                // the walk with retval unchanged.
                Regex reg = new Regex("^k[1-8]", GXW3RegexOptions.IgnoreCase);
                string labelName = reg.Replace(tokens[count], string.Empty, 1);
                if (string.IsNullOrEmpty(labelName))
                {
                    break;
                }
                // True only when the regex removed something. A label reached through such a
                // prefix must then pass CanAppendDigitSpecifyPrefix.
                bool isPrefix = (labelName.Count() != tokens[count].Count());
                List<Entity_6.IRowData> rowDataList = new List<Entity_6.IRowData>();
                try
                {
                    // A Gxw3SystemException from the lookup is treated the same as finding
                    // nothing.
                    labelRefer.SeeLabelInfoByLabelName(scopeLabelId, labelName, rowDataList);
                }
                catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
                {
                    rowDataList.Clear();
                }
                // An unresolved segment makes the whole token Undefine even when earlier segments
                // resolved. For example, "a.zz" is Undefine when a exists but zz does not.
                if (rowDataList.Count == 0)
                {
                    // 取れなかった場合は先へ存在しないと思われる
                    retval = LabelType.Undefine;
                    break;
                }
                // 重複は認めない
                Entity_6.IRowData rowData = rowDataList[0];
                // Holds the label id of the last resolved row. After the loop it is used to look
                // up the element for the safety check.
                retLabelId = rowData.LabelID;
                if (relations != null)
                {
                    // ラベルIDと行番号を記録する
                    relations.Add(new Tuple<ulong, int>(rowData.LabelID,rowData.RowID));
                }
                // main/fbか、ラベルの種別を、返り値のLabelTypeに設定する。
                if (DetermineLabelType(rowData, scopeLabelId, ref retval))
                {
                    // The determine methods return true only after setting Undefine, so stopping
                    // here always leaves the token Undefine.
                    break;
                }
                // ここまでローカルラベルが確定
                if (isPrefix && CanAppendDigitSpecifyPrefix(rowData) == false)
                {
                    // A digit-specify prefix on a label that CanAppendDigitSpecifyPrefix rejects
                    // makes the token Undefine.
                    retval = LabelType.Undefine;
                    break;
                }
                // Only a segment with another segment after it needs a relation to descend
                // through.
                if (count < tokens.Count() - 1)
                {
                    // 配列、構造体の導出を探索
                    // scopeLabelIdはIsRelationLabelData内のActiveFBを見るため維持している。
                    if (IsRelationLabelData(rowData, retval, ref scopeLabelId) == false)
                    {
                        // 配列,構造体でもない
                        if ((count == tokens.Count() - 2) && IsAppendBitSpecifySuffix(rowData, tokens[count + 1]))
                        {
                            // ここまでローカルラベルが確定
                            break;
                        }
                        // Reached when the row has no relation and the next segment is not a final
                        // single-digit bit suffix. For example, "w.1F" (two characters) or "w.F.x"
                        // (the suffix is not last) both end as Undefine.
                        retval = LabelType.Undefine;
                        break;
                    }
                }
            }

            // safety is left as the caller passed it unless the result is Global and a row was
            // resolved. It then records whether that label's element is a SafetyCommonGlobalLabel.
            if (LabelType.Global == retval && 0 != retLabelId)
            {
                IElement element = Provider.FindElement(retLabelId);
                safety =
                    Entity_6.Types.SafetyCommonGlobalLabel == element.Type;
            }
        }

        /// <summary>
        /// ビット指定接尾詞が付与可能かどうか
        /// </summary>
        /// <param name="rowData">行データ</param>
        /// <param name="suffix">ビット指定接尾詞</param>
        /// <returns>判定結果(True：ビット指定接尾詞が付与可能 / False：ビット指定接尾詞が付与不可能)</returns>
        private bool IsAppendBitSpecifySuffix(Entity_6.IRowData rowData, string suffix)
        {
            // The suffix must be exactly one character from 0 to 9 or A to F, in either case: "A"
            // passes and "10" fails. The label must also pass CanAppendBitSpecifySuffix.
            bool retval = false;
            if (CanAppendBitSpecifySuffix(rowData) && new Regex("^[0-9a-f]$", GXW3RegexOptions.IgnoreCase).IsMatch(suffix))
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// 関連できるラベルデータがあるかどうか
        /// </summary>
        private bool IsRelationLabelData(Entity_6.IRowData rowData, LabelType labelType, ref ulong scopeLabelId)
        {
            // Only the first relation is used, and a RelatedLabelID of 0 counts as having no
            // relation.
            bool retval = false;
            List<Entity_6.IRelationData> relatedList = new List<Entity_6.IRelationData>();
            rowData.GetRelatedLabelDataEx(relatedList);
            // 関連は無条件で配列属性最初の1つ目を使用する。
            // （構造体は1つのラベルに対して1つの関連だけだから確認しなくてもよい。
            // うっかりDetermineLabelTypeOutLocalScope内でbreakしちゃわないよう注意。）
            Entity_6.IRelationData relation = relatedList.ElementAtOrDefault(0);
            if (relation != null && relation.RelatedLabelID != 0)
            {
                // ファンクションブロック型
                if (rowData.VarType == 3)
                {
                    // Rows whose VarType is 3 also make their related label the FB scope, with the
                    // current label type. This outlives the call, so later GetLabelType calls
                    // search that scope too.
                    m_fbScopeLabelId = relation.RelatedLabelID;
                    m_fbLabelType = labelType;
                }
                // Written back through ref, so the next segment is looked up in the related
                // label's rows. DetermineLabelType then applies the non-local rules, unless the
                // related id equals the local label id.
                scopeLabelId = relation.RelatedLabelID;
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// 参照されるラベルのスコープラベルID
        /// </summary>
        private List<ulong> GetReferenceLabelScopeId()
        {
            // The local scope always comes first and the FB scope second, only when it is nonzero.
            // A name defined in both therefore resolves in the local scope.
            List<ulong> retval = new List<ulong>() { m_localLabelId };

            if (m_fbScopeLabelId != 0)
            {
                retval.Add(m_fbScopeLabelId);
            }
            return retval;
        }

        /// <summary>
        /// ラベルタイプの特定を試みる
        /// </summary>
        /// <param name="rowData">ラベルデータ</param>
        /// <param name="scopeLabelId">ラベルのスコープ</param>
        /// <param name="labelType">ラベルタイプ</param>
        /// <returns>検索終了かどうか(True：終了 / False：継続)</returns>
        private bool DetermineLabelType(Entity_6.IRowData rowData, ulong scopeLabelId, ref LabelType labelType)
        {
            // Only the exact local label id selects the local rules. Any scope reached through a
            // relation, or the FB scope, uses the non-local rules.
            bool retval = false;
            if (scopeLabelId == m_localLabelId)
            {
                retval = DetermineLabelTypeInLocalScope(rowData, ref labelType);
            }
            else
            {
                retval = DetermineLabelTypeOutLocalScope(rowData, scopeLabelId, ref labelType);
            }
            return retval;
        }

        /// <summary>
        /// ラベルタイプの特定を試みる(ローカルスコープ内)
        /// </summary>
        /// <param name="rowData">ラベルデータ</param>
        /// <param name="labelType">ラベルタイプ</param>
        /// <returns>検索終了かどうか(True：終了 / False：継続)</returns>
        private bool DetermineLabelTypeInLocalScope(Entity_6.IRowData rowData, ref LabelType labelType)
        {
            // Local and FunctionBlock rows give Local, Function rows give FunctionOrLocal and
            // Global rows give Global. Any other kind gives Undefine and ends the walk.
            bool retval = false;
            Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE type = (Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE)rowData.LabelType;
            if ((int)type == LabelTypeID.Local ||
                (int)type == LabelTypeID.FunctionBlock)
            {
                labelType = LabelType.Local;
            }
            else if ((int)type == LabelTypeID.Function)
            {
                labelType = LabelType.FunctionOrLocal;
            }
            else if ((int)type == LabelTypeID.Global)
            {
                labelType = LabelType.Global;
            }
            else
            {
                labelType = LabelType.Undefine;
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// ラベルタイプの特定を試みる(ローカルスコープ外)
        /// </summary>
        /// <param name="rowData">ラベルデータ</param>
        /// <param name="scopeLabelId">ラベルのスコープ</param>
        /// <param name="labelType">ラベルタイプ</param>
        /// <returns>検索終了かどうか(True：終了 / False：継続)</returns>
        private bool DetermineLabelTypeOutLocalScope(Entity_6.IRowData rowData, ulong scopeLabelId, ref LabelType labelType)
        {
            // FB and Function rows take m_fbLabelType only when the scope is the FB scope.
            // Otherwise labelType keeps the previous segment's value, so a member reached from a
            // local label stays Local. Struct rows keep labelType and clear the FB scope. Any
            // other kind gives Undefine and ends the walk.
            bool retval = false;
            Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE type = (Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE)rowData.LabelType;
            if ((int)type == LabelTypeID.FunctionBlock ||
                (int)type == LabelTypeID.Function)
            {
                if (m_fbScopeLabelId == scopeLabelId)
                {
                    labelType = m_fbLabelType;
                }
            }
            else if ((int)type == LabelTypeID.Struct)
            {
                // 構造体の場合はFBスコープを解除する
                m_fbScopeLabelId = 0;
            }
            else
            {
                labelType = LabelType.Undefine;
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// ラベル情報キャッシュをクリア(名称解決)
        /// </summary>
        public void ClearLabelNameResolutionCache()
        {
            // Clears only the name lookups. The definition lists stay, and the next lookup
            // rebuilds name dictionaries from them.
            m_labelCache.ClearLabelNameResolutionCache();
        }
        /// <summary>
        /// ラベル情報キャッシュをクリア(指定のlabelIdを元にキャッシュを削除)
        /// </summary>
        /// <param name="labelId">内容が更新されたラベルのlabelId(0の場合は控えておいた分を削除)</param>
        public void ClearLabelDefinitionCache(ulong labelId)
        {
            // A nonzero id is only queued. Nothing is removed until a later call with 0 drains the
            // queue.
            if (labelId != 0)
            {
                // 削除対象のラベルIDを控えておくのみにする
                lock (((System.Collections.ICollection)m_invalidateLabelCache).SyncRoot)
                {
                    m_invalidateLabelCache.Enqueue(labelId);
                }
                return;
            }
            // 控えておいたラベルIDのキャッシュを削除する
            lock (((System.Collections.ICollection)m_invalidateLabelCache).SyncRoot)
            {
                // Each queued id goes to the cache's per-id clear, which also empties all
                // name-resolution dictionaries. Draining a nonempty queue therefore always drops
                // name resolution, and an empty queue changes nothing.
                while(0<m_invalidateLabelCache.Count)
                {
                    m_labelCache.ClearLabelDefinitionCache(m_invalidateLabelCache.Dequeue());
                }
            }
            return;
        }

        /// <summary>
        /// ラベル情報キャッシュをクリア
        /// </summary>
        public void ClearLabelDefinitionCache()
        {
            // Clears every definition and name entry at once, without touching the queue, so ids
            // already queued are still processed by a later call with 0.
            m_labelCache.ClearLabelDefinitionCache();
        }

        /// <summary>
        /// 指定したラベルに桁指定接頭詞が有効かどうか
        /// </summary>
        /// <param name="rowData"></param>
        /// <returns></returns>
        private bool CanAppendDigitSpecifyPrefix(Entity_6.IRowData rowData)
        {
            // True only when the data-type column value is 1 and the row has array information.
            bool retval = false;
            bool isArray = false;
            if (GetLabelDataType(rowData, ref isArray)
                == (ulong)1)
            {
                if (isArray)
                {
                    retval = true;
                }
            }
            return retval;
        }

        /// <summary>
        /// 指定したラベルデータにビット指定接尾詞が有効かどうか
        /// </summary>
        /// <param name="rowData"></param>
        /// <returns></returns>
        private bool CanAppendBitSpecifySuffix(Entity_6.IRowData rowData)
        {
            // True when the data-type column value is 4 or 2. Array status is read but does not
            // affect the result.
            bool retval = false;
            bool isArray = false;
            ulong type = GetLabelDataType(rowData, ref isArray);
            if (type == (ulong)4 ||
                type == (ulong)2)
            {
                retval = true;
            }
            return retval;
        }

        /// <summary>
        /// ラベルデータ列情報取得
        /// </summary>
        /// <param name="rowData"></param>
        /// <param name="columnId"></param>
        /// <returns></returns>
        private static Entity_6.IColumnData GetColumnData(Entity_6.IRowData rowData, Entity_6.COLUMNID_LIST columnId)
        {
            // Requests a single column and returns the first one returned, or null if the row has
            // none.
            List<Entity_6.COLUMNID_LIST> idList = new List<Entity_6.COLUMNID_LIST>() { columnId };
            List<Entity_6.IColumnData> columnDataList = new List<Entity_6.IColumnData>();
            rowData.GetColumnDataByColumnID(idList, columnDataList);

            return columnDataList.FirstOrDefault();
        }

        /// <summary>
        /// ラベルデータ型取得
        /// </summary>
        /// <param name="rowData"></param>
        /// <returns></returns>
        private static UInt64 GetLabelDataType(Entity_6.IRowData rowData, ref bool isArray)
        {
            // Returns the data-type column's numeric value and, as a side output, whether the row
            // has array information.
            List<Entity_6.COLUMNID_LIST> idList =
                new List<Entity_6.COLUMNID_LIST>() { Entity_6.COLUMNID_LIST.COLUMNID_DATATYPE };
            List<Entity_6.IColumnData> columnDataList = new List<Entity_6.IColumnData>();

            rowData.GetColumnDataByColumnID(idList, columnDataList);

            // 配列判定
            isArray = IsArrayLabel(rowData);

            return (UInt64)columnDataList.FirstOrDefault().ColumnLongValue;
        }

        /// <summary>
        /// 配列判定
        /// </summary>
        /// <param name="rowData"></param>
        /// <returns></returns>
        private static bool IsArrayLabel(Entity_6.IRowData rowData)
        {
            List<Entity_6.IArrayData> arrayList = new List<Entity_6.IArrayData>();
            rowData.GetArrayInfo(arrayList);

            // A row counts as an array when GetArrayInfo returns at least one entry.
            return arrayList.Count != 0;
        }

        /// <summary>
        /// ローカルラベルエレメントを取得する
        /// </summary>
        /// <returns></returns>
        private Entity_6.ILocalLabel GetLocalLabelElement()
        {
            // Zero or several LocalLabel descendants both throw, so Initialize fails for such a
            // POU.
            IElement[] local = Provider.FindElement(m_pouId).FindDescendants(Entity_6.Types.LocalLabel);
            if (local.Length != 1)
            {
                // ローカルラベルは唯一のインスタンスでないといけない
                throw new Gxw3Exception();
            }
            return local.ElementAt(0) as Entity_6.ILocalLabel;
        }

        /// <summary>
        /// プログラム上の関数名からIDを取得
        /// </summary>
        public UInt64 GetFbFunElementId(string name, bool header,bool buildinLib, ref uint type,
                ref bool global)
        {
            // The outputs are reset first. The first segment is searched in every global label
            // element plus the local label. Each resolved segment's header id (its related label)
            // becomes the only scope for the next one, so "inst.sub" finds inst and then finds sub
            // inside inst's related label.
            global = false;
            ulong retval = 0;
            type = 0;
            string[] tokens = name.Split('.');
            List<ulong> labelIdList = new List<ulong>();
            foreach (var tmpLabelElement in Provider.FindRoot("Project").FindDescendants(Entity_6.Types.GlobalLabel))
            {
                labelIdList.Add(tmpLabelElement.Id);
            }
            labelIdList.Add(m_localLabelId);
            foreach (string tmp in tokens)
            {
                // FB判定
                retval = GetFbFunElementId(tmp, true, labelIdList, ref type,ref global);
                // Any unresolved segment leaves 0. The whole name then falls through to the
                // project and built-in search below.
                if (retval == 0)
                {
                    break;
                }
                labelIdList.Clear();
                labelIdList.Add(retval);
            }
            // A body is wanted rather than a header: the header's parent POU supplies a Body or
            // FbdBody child, chosen by the POU's LangType. Non-POU parents give 0.
            if (0 != retval && (false == header))
            {
                // Bodyを検索し返却する
                Entity_6.IPou pou = this.Provider.FindElement(retval).Parent as Entity_6.IPou;
                if (null == pou)
                {
                    return 0;
                }
                uint FindBody = (Entity_6.POU_LANG_TYPE.FBD == pou.LangType) ? Entity_6.Types.FbdBody : Entity_6.Types.Body;
                IElement[] bodyList = ((IElement)pou).FindChildren(FindBody);
                retval = (null == bodyList[0]) ? 0 : bodyList[0].Id;
            }

            // The whole name, dots included, is now treated as a function name.
            if (retval == 0)
            {
                // FunPou検索
                if (Entity_6.Types.FunPou == PouType)
                {
                    Entity_6.IFunPou fun = Provider.FindElement(m_pouId) as Entity_6.IFunPou;
                    if (name.Equals(fun.Name, StringComparison.InvariantCultureIgnoreCase))
                    {
                        // ファンクションファイル内ファンクションにおいて、ファンクション自体と同じ命令が存在する場合、
                        // ファンクション自体がその命令として検索されてしまい誤ってヘッダーが見つかってしまうので、それを回避する。
                        return 0;
                    }
                }
                // type is set to FunPou before searching, so a failed project and built-in search
                // still reports FunPou. The self-name case above returns earlier with type still
                // 0.
                type = Entity_6.Types.FunPou;
                ulong foundId = GetProjectElementId(name, header, type);
                if(foundId != 0)
                {
                    retval = foundId;
                }
                else
                {
                    // 関数名が組込みライブラリかどうかチェックする
                    if (!buildinLib || -1 == CheckBuildinInstructionName(InstructionKind.NoType, name))
                    {
                        return 0;
                    }
                    // 組込みライブラリ取得
                    ulong libElementId = GetBuildinLibElementId(name);
                    if (0 < libElementId)
                    {
                        // The library element id is the header, and its parent is the library
                        // function element whose Type becomes the output type.
                        IElement libFunElement = Provider.FindElement(libElementId).Parent;
                        type = libFunElement.Type;
                        if (true == header)
                        {
                            retval = libElementId;
                        }
                        else
                        {
                            uint FindBody = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.Body;
                            Entity_6.IPou pou = libFunElement as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IPou;
                            if (null != pou && Entity_6.POU_LANG_TYPE.FBD == pou.LangType)
                            {
                                FindBody = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.Types.FbdBody;
                            }
                            IElement[] bodyList = libFunElement.FindChildren(FindBody);
                            // A body id is returned only when exactly one child of the chosen body
                            // type exists.
                            retval = (1 == bodyList.Count() && null != bodyList[0]) ? bodyList[0].Id : 0;
                        }
                    }
                }
            }
            return retval;
        }
        /// <summary>
        /// プログラム上の関数名からIDを取得
        /// </summary>
        public UInt64 GetFbFunElementId(string name, bool header, List<ulong> labelIdList, ref uint type,
                ref bool global)
        {
            // Scopes are tried in the given order, and the first row that passes every check
            // returns at once. A scope without such a row moves on to the next.
            ILabelReferenceDataController labelRefer = GetLabelReferenceDataController();
            if (labelRefer == null)
            {
                return 0;
            }
            // The current POU's Normal and Safety bits, which a label's function mode must overlap
            // unless the label is a struct.
            uint funcMode = GetSafetyNormalMode(m_pouId);
            // すべての検索対象スコープラベルIDに対して
            foreach (ulong scopeLabelId in labelIdList)
            {
                List<Entity_6.IRowData> rowDataList = new List<Entity_6.IRowData>();
                try
                {
                    // The name is passed as given. The cache upper-cases it, so the match ignores
                    // case.
                    labelRefer.SeeLabelInfoByLabelName(scopeLabelId, name, rowDataList);
                }
                catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
                {
                    rowDataList.Clear();
                }
                if (rowDataList.Count != 0)
                {
                    Entity_6.IRowData rowData = rowDataList[0];
                    // Rows with RowNo -1 are skipped and the next scope is tried.
                    if (rowData.RowNo == -1)
                    {
                        continue;
                    }
                    Entity_6.ILabelBase labelBase =
                        (Entity_6.ILabelBase)Provider.FindElement(rowData.LabelID);
                    bool isArray = false;
                    if (labelBase != null)
                    {
                        if (labelBase.LabelType == LabelTypeID.Struct)
                        {
                            // isArray is set only for label bases whose LabelType equals
                            // LabelTypeID.Struct, and it exempts them from the mode check.
                            isArray = true;
                        }
                    }
                    if (labelBase != null)
                    {
                        // 回路種別チェック
                        if ((funcMode & ((Entity_6.IProjectData)labelBase).FunctionMode) == 0 && (!isArray))
                        {
                            // Skipped when the label's function mode shares no bit with the POU's
                            // Normal and Safety bits. For example, a Safety-only POU skips a
                            // Normal-only label.
                            continue;
                        }
                        List<Entity_6.IRelationData> relatedList = new List<Entity_6.IRelationData>();
                        rowData.GetRelatedLabelDataEx(relatedList);

                        Entity_6.IRelationData releation = relatedList.FirstOrDefault();
                        if (releation != null && releation.RelatedLabelID != 0)
                        {
                            IElement rootElemt = Provider.FindElement(scopeLabelId);
                            if (Entity_6.Types.GlobalLabel == rootElemt.Type)
                            {
                                // global becomes true when the scope holding the row is a
                                // GlobalLabel element. The dotted-name caller does not reset it
                                // between segments.
                                global = true;
                            }

                            IElement element = Provider.FindElement(releation.RelatedLabelID);
                            ulong bodyId = 0;
                            if (Entity_6.Types.StructureData == element.Type)
                            {
                                // StructureData elements report their own type and leave bodyId at
                                // 0, so a body request for a struct returns 0.
                                type = element.Type;
                            }
                            else
                            {
                                // Otherwise the related element's parent is treated as the POU:
                                // its type is reported and its first Body or FbdBody child, chosen
                                // by LangType, is the body.
                                type = element.Parent.Type;
                                uint FindBody = Entity_6.Types.Body;
                                Entity_6.IPou pou = element.Parent as Entity_6.IPou;
                                if (null != pou && Entity_6.POU_LANG_TYPE.FBD == pou.LangType)
                                {
                                    FindBody = Entity_6.Types.FbdBody;
                                }
                                IElement body = element.Parent.FindFirstChild(FindBody);
                                bodyId = (ulong)((null == body) ? 0 : body.Id);
                            }
                            // header returns the related label id, which the dotted-name loop then
                            // uses as the next scope. Otherwise the body id is returned.
                            return header ? (ulong)releation.RelatedLabelID : bodyId;
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// 目的のテーブルからIDを取得
        /// </summary>
        private UInt64 GetProjectElementId(string name, bool header, uint type)
        {
            // The first element of the given type whose name matches, ignoring case, decides the
            // result. Every branch inside returns, so later elements are never examined.
            foreach (IElement element in Provider.FindRoot("Project").FindDescendants(type))
            {
                if (string.Compare(element.Name, name, true, GXW3CultureInfo.CurrentCulture) == 0)
                {
                    IElement parent = element.Parent;
                    if (Entity_6.Types.FunFile == parent.Type)
                    {
                        // slibfunfile,mlibfunfileの検索ケースは除外して返す
                        if (string.Compare("slibfunfile", parent.Name, true, GXW3CultureInfo.CurrentCulture) == 0
                            || string.Compare("mlibfunfile", parent.Name, true, GXW3CultureInfo.CurrentCulture) == 0)
                        {
                            // Elements inside files named slibfunfile or mlibfunfile are accepted
                            // only when the name is a built-in instruction for the current
                            // language id.
                            if(-1== m_hwInfoProvider.CheckBuildinInstructionName(InstructionKind.NoType, m_iLanguageId, element.Name))
                            {
                                return 0;
                            }
                        }
                    }

                    // A structure header returns the element itself, and a body request for a
                    // structure returns 0.
                    if (Entity_6.Types.StructureData == type)
                    {
                        if (!header)
                        {
                            return (ulong)0;
                        }
                        return element.Id;
                    }
                    else
                    {
                        if (header)
                        {
                            // For a POU, the header is its first LocalLabel child, which
                            // GetArgumentList casts back to ILocalLabel.
                            return (ulong)element.FindChildren(Entity_6.Types.LocalLabel)[0].Id;
                        }
                        uint FindBody = Entity_6.Types.Body;
                        Entity_6.IPou pou = element as Entity_6.IPou;
                        if (null != pou && Entity_6.POU_LANG_TYPE.FBD == pou.LangType)
                        {
                            FindBody = Entity_6.Types.FbdBody;
                        }
                        // The body child is chosen by LangType, as in the other body lookups.
                        IElement[] ielemetn = element.FindChildren(FindBody);
                        if (null != ielemetn[0])
                        {
                            return (ulong)ielemetn[0].Id;
                        }
                        return (ulong)0;
                    }
                }
            }
            return (ulong)0;
        }

        /// <summary>
        /// 関数引数リスト取得。
        /// 引数のラベルID、タイプを返す。(labelId,type)
        /// </summary>
        public List<Tuple<string, string, string, string, int>> GetArgumentList(string name, uint type, ulong labelId,
            bool abbrVariableLengthArgument, out string retType, out ulong argumentLabelId)
        {
            // ローカルラベルの場合
            List<Tuple<string, string, string, string, int>> retlist = null;
            // For local or global label types, the name's row in scope labelId is followed through
            // its first relation to a local label, whose POU supplies the arguments. For other
            // types the project element's header is used, and the built-in tables are the
            // fallback.
            retType = null;
            argumentLabelId = 0;
            if (Entity_6.Types.LocalLabel == type || Entity_6.Types.GlobalLabel == type)
            {
                ILabelReferenceDataController labelRefer = GetLabelReferenceDataController();
                List<Entity_6.IRowData> rowData = new List<Entity_6.IRowData>();
                try
                {
                    labelRefer.SeeLabelInfoByLabelName(labelId, name, rowData);
                }
                catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
                {
                    rowData.Clear();
                }
                if (0 < rowData.Count)
                {
                    List<Entity_6.IRelationData> rellist = new List<Entity_6.IRelationData>();
                    rowData[0].GetRelatedLabelDataEx(rellist);
                    Entity_6.IRelationData rel = rellist.FirstOrDefault();
                    if (rel != null && rel.RelatedLabelID != 0)
                    {
                        Entity_6.ILocalLabel lableElement =
                            Provider.FindElement(rel.RelatedLabelID) as Entity_6.ILocalLabel;
                        if (lableElement != null)
                        {
                            retlist = GetArgumentList(lableElement.Parent as Entity_6.IPou,
                                 lableElement, abbrVariableLengthArgument, out retType);
                            // argumentLabelId is set only when a local label element was found,
                            // and stays 0 otherwise.
                            argumentLabelId = lableElement.Id;
                        }
                    }
                }
            }
            else
            {
                // プログラム上に記述された関数名からFBFile/FunctionFileのルートIDを取得する
                ulong elementId = GetProjectElementId(name, true, type);
                if (elementId != 0)
                {
                    Entity_6.ILocalLabel lableElement =
                        Provider.FindElement(elementId) as Entity_6.ILocalLabel;
                    if (lableElement != null)
                    {
                        retlist = GetArgumentList(lableElement.Parent as Entity_6.IPou,
                             lableElement, abbrVariableLengthArgument, out retType);
                        argumentLabelId = lableElement.Id;
                    }
                }
                else
                {
                    // The built-in tables are consulted whenever no project element of the type
                    // matched, whatever the type.
                    retlist = GetBuildinArgumentList(name, abbrVariableLengthArgument, out retType);
                }
            }
            return retlist;
        }

        /// <summary>
        /// 組込みライブラリコンポーネントより呼出し
        /// 関数引数リスト取得。
        /// </summary>
        private List<Tuple<string, string, string, string, int>> GetBuildinArgumentList(string funName,
            bool abbrVariableLengthArgument, out string retType)
        {
            // SLib is tried before MLib. isMLibrary is true only when the SLib check fails and the
            // MLib check succeeds. The first CPU id is used for every table read.
            retType = null;
            if (string.IsNullOrEmpty(funName))
            {
                return null;
            }
            bool isMLibrary = false;
            int instCode = CheckBuildinInstructionName(InstructionKind.SLib, funName);
            if (-1 == instCode)
            {
                instCode = CheckBuildinInstructionName(InstructionKind.MLib, funName);
                isMLibrary = !(-1 == instCode);
            }
            if (-1 != instCode)
            {
                List<DbIdTable> CpuIdList = new List<DbIdTable>();
                if (0 == m_hwInfoProvider.GetCpuID(out CpuIdList) && 0<CpuIdList.Count)
                {
                    List<DbInstructionArgList> argList = new List<DbInstructionArgList>();
                    stInstructionInfo info = new stInstructionInfo();
                    if (0 == m_hwInfoProvider.GetInstructionArgList(CpuIdList[0].iID, instCode, true, out argList))
                    {
                        if (0 == m_hwInfoProvider.GetInstructionInformation(CpuIdList[0].iID, instCode, out info))
                            {
                            // -1 means no cap. Otherwise the cap is iCircuitSign plus 2 entries,
                            // so an iCircuitSign of 3 stops the list at 5 entries, counting the
                            // inserted EN and ENO rows. An iCircuitSign of -1 stays -1.
                            int abbreviationLabelCount = -1;
                            if (abbrVariableLengthArgument)
                            {
                                abbreviationLabelCount = info.iCircuitSign;
                                abbreviationLabelCount += (-1 == abbreviationLabelCount) ? 0 : ExtendLabelStartNoOffset;
                            }
                            List<Tuple<string, string, string, string, int>> retlist =
                                new List<Tuple<string, string, string, string, int>>();
                            using (Mileria.GXW3.Utility.Managed.StaticConverter.DataType.IDataTypeConverter typeConverter =
                                new Mileria.GXW3.Utility.Managed.StaticConverter.DataType.DataTypeConverter())
                            {
                                string defName = null;
                                // The return type name is converted only when the type id differs
                                // from 290. Any exception during conversion leaves defName null.
                                if (290 != info.iReturnValueTypeId)
                                {
                                    try
                                    {
                                        defName = typeConverter.ConvertNameToDefName(
                                            typeConverter.ConvertIdToName((ulong)info.iReturnValueTypeId));
                                    }
                                    catch { }
                                }
                                // ENO/ENの表示
                                if (0 != info.lIsENENO)
                                {
                                    // 戻り値のENOは隠し引数になっておりコンポーネントからは通知できないためここで入力する
                                    retlist.Insert(0, new Tuple<string, string, string, string, int>("EN",
                                        string.Empty, string.Empty, "VAR_INPUT", Entity_6.LabelHiddenRow.RowId_En));
                                    // Both rows are inserted at index 0, so an SLib list starts
                                    // with ENO and then EN, and an MLib list starts with EN alone.
                                    // When lIsENENO is 0 neither row is added and retType stays
                                    // null.
                                    if (!isMLibrary)
                                    {
                                        // mlibfunctionも同様だがreturnValueとして入力する
                                        retlist.Insert(0, new Tuple<string, string, string, string, int>("ENO",
                                            string.Empty, string.Empty, "VAR_OUTPUT", Entity_6.LabelHiddenRow.RowId_Eno));

                                        retType = defName;
                                    }
                                    else
                                    {
                                        // mlibfunctionのENOに限り戻り値の型を返す
                                        retType = "ENO";
                                    }
                                }

                                foreach (DbInstructionArgList arg in argList)
                                {
                                    // The cap compares against the whole list, EN and ENO rows
                                    // included.
                                    if (-1 != abbreviationLabelCount && abbreviationLabelCount <= retlist.Count())
                                    {
                                        break;
                                    }
                                    string type = arg.szClassName;
                                    // Only these four classes are listed. Arguments of other
                                    // classes are skipped and do not count toward the cap.
                                    if (type == "VAR_INPUT" ||
                                        type == "VAR_OUTPUT" ||
                                        type == "VAR_OUTPUT_RETAIN" ||
                                        type == "VAR_IN_OUT")
                                    {
                                        // Item1 holds szDataKind, which GetBuildinLibLabelType
                                        // matches as the argument name. Item4 holds the class and
                                        // Item5 holds 0.
                                        retlist.Add(new Tuple<string, string, string, string, int>
                                            (arg.szDataKind, string.Empty, string.Empty, arg.szClassName, 0));
                                    }
                                }

                                // MLib functions with EN/ENO and a converted return type get one
                                // trailing unnamed VAR_OUTPUT row carrying the return-type hidden
                                // row id.
                                if (isMLibrary && 0 != info.lIsENENO && null != defName)
                                {
                                    // mlibfunctionで戻り値が存在する場合に引数の最後にFUNCTIONTYPEを追加する。
                                    retlist.Add(new Tuple<string, string, string, string, int>
                                        ("", string.Empty, string.Empty, "VAR_OUTPUT", Entity_6.LabelHiddenRow.RowId_FunctionReturnType));
                                }
                            }
                            return retlist;
                        }
                    }
                }
            }
            // Null means an empty name, no matching instruction, no CPU id, or a nonzero status
            // from a table read.
            return null;
        }

        /// <summary>
        /// 組み込みライブラリネームのチェック
        /// </summary>
        /// <param name="instructionKind">命令種別</param>
        /// <param name="name">命令名</param>
        /// <returns>検索インデックス</returns>
        private int CheckBuildinInstructionName(
            int instructionKind, string name)
        {
            // An instruction code is returned only when the instruction is known for the language
            // and its iPouKind is Function. Otherwise, or on a Gxw3Exception, the result is -1.
            try
            {
                int instCode = m_hwInfoProvider.CheckBuildinInstructionName(instructionKind, m_iLanguageId, name);
                if (-1 != instCode)
                {
                    List<DbIdTable> CpuIdList = new List<DbIdTable>();
                    if (0 == m_hwInfoProvider.GetCpuID(out CpuIdList) && 0 < CpuIdList.Count)
                    {
                        stInstructionInfo info = new stInstructionInfo();
                        if (0 == m_hwInfoProvider.GetInstructionInformation(CpuIdList[0].iID, instCode, out info)
                            && PouKind.Function == info.iPouKind)
                        {
                            return instCode;
                        }
                    }
                }
                return -1;
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// 組み込みライブラリIDを取得
        /// </summary>
        private UInt64 GetBuildinLibElementId(string name)
        {
            // A false result or a Gxw3SystemException from the controller both give 0.
            ulong retval = 0;
            try
            {
                if (!m_buildinLibController.CreateBuildinInstructionDataByName(
                    Mileria.GXW3.HardwareInfo.Managed.InstructionKind.NoType, name, ref retval))
                {
                    retval = 0;
                }
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
            {
                return 0;
            }
            return retval;
        }

        public void SetFbFunScope(string name)
        {
            // The FB scope is cleared first, so an empty name simply removes it. A name that
            // resolves to nothing also leaves it cleared.
            m_fbScopeLabelId = 0;
            m_fbLabelType = LabelType.Undefine;
            if (String.IsNullOrEmpty(name))
            {
                return;
            }
            uint type = 0;
            bool global = false;
            // Resolves a header id with the built-in fallback off. The global flag decides whether
            // FB-scope members later report Global or Local.
            ulong fbId = GetFbFunElementId(name, true,false, ref type,ref global);
            if (fbId != 0)
            {
                m_fbScopeLabelId = fbId;
                m_fbLabelType = (global == true) ? LabelType.Global : LabelType.Local;
            }
        }

        /// <summary>
        /// 指定関数がファンクションとして定義されているかを判定する
        /// </summary>
        public bool IsFunction(string name)
        {
            // True for a project FunPou with that name, or for a built-in instruction whose kind
            // is Function.
            bool ret = GetProjectElementId(name, true, Entity_6.Types.FunPou) != 0;
            if (!ret)
            {
                ret = (-1 != CheckBuildinInstructionName(InstructionKind.NoType,name) );
            }
                return ret;
        }

        /// <summary>
        /// ノーマル,セーフティ情報を取得
        /// </summary>
        /// <param name="ElementId"></param>
        /// <returns></returns>
        private uint GetSafetyNormalMode(ulong ElementId)
        {
            // Safety is the default when the element is missing or is not a POU. Otherwise only
            // the Normal and Safety bits of its function mode are kept.
            uint mode = Entity_6.FunctionMode.Safety;
            IElement element = Provider.FindElement(ElementId);
            if (element != null)
            {
                Entity_6.IPou pou = element as Entity_6.IPou;
                if (pou != null)
                {
                    mode = ((Entity_6.IProjectData)pou).FunctionMode &
                        (Entity_6.FunctionMode.Normal | Entity_6.FunctionMode.Safety);
                }
            }
            return mode;
        }

        /// <summary>
        /// 内部命令判定
        /// </summary>
        public bool IsInternalInstruction(string name)
        {
            // True only in an SFC transition body, for the transition's own name or "tran", with
            // case ignored.
            return ((ProgramLanguageType.SFC_Tran_ST == m_iLanguageId)
                           && ((string.Compare(m_szTranName, name, true, GXW3CultureInfo.CurrentCulture) == 0)
                           || (string.Compare("tran", name, true, GXW3CultureInfo.CurrentCulture) == 0)));
        }

        #region クラス/ループ
        /// <summary>
        /// ラベル情報参照コントローラー
        /// </summary>
        public class LabelReferenceCache : ILabelReferenceDataController
        {
            /// <summary>
            /// CPFile Provider
            /// </summary>
            private EntityProvider m_provider;

            /// <summary>
            /// CPFile Provider
            /// </summary>
            public EntityProvider Provider
            {
                // Throws while unset. The outer Provider setter assigns this, so the cache uses
                // the same project.
                get
                {
                    if (null == m_provider)
                    {
                        throw new Gxw3Exception();
                    }
                    return m_provider;
                }
                set
                {
                    m_provider = value;
                }
            }

            /// <summary>
            /// ラベル定義(ローカルスコープ)キャッシュ
            /// </summary>
            private Dictionary<ulong, List<KeyValuePair<string, Entity_6.IRowData>>>
                m_definitionCache_ScopedLabel =
                    new Dictionary<ulong, List<KeyValuePair<string, Entity_6.IRowData>>>();

            /// <summary>
            /// ラベル定義(グローバルスコープ)キャッシュ
            /// </summary>
            private Dictionary<ulong, List<KeyValuePair<string, Entity_6.IRowData>>>
                m_definitionCache_GlobalLabel =
                    new Dictionary<ulong, List<KeyValuePair<string, Entity_6.IRowData>>>();

            /// <summary>
            /// ラベル名称解決キャッシュ(対象ラベルIDで、ローカルスコープ毎)
            /// </summary>
            private Dictionary<ulong, Dictionary<string, Entity_6.IRowData>>
                m_nameResolutionCache_TargetLabel =
                    new Dictionary<ulong, Dictionary<string, Entity_6.IRowData>>();

            /// <summary>
            /// ラベル名称解決キャッシュ(グローバルラベル名称)
            /// </summary>
            private Dictionary<string, Entity_6.IRowData>
                m_nameResolutionCache_GlobalLabel =
                    new Dictionary<string, Entity_6.IRowData>();

            /// <summary>
            /// ラベル名称解決キャッシュ(未定義ラベル名称)
            /// </summary>
            private HashSet<string> m_nameResolutionCache_UndefinedLabel =
                    new HashSet<string>();

            #region ILabelReferenceDataController メンバ

            /// <summary>
            /// ラベル情報参照
            /// </summary>
            /// <param name="LabelID"></param>
            /// <param name="szLabelName"></param>
            /// <param name="lplstRowData"></param>
            public void SeeLabelInfoByLabelName(ulong LabelID, string szLabelName, List<Entity_6.IRowData> lplstRowData)
            {
                // 名称解決第1洗い(ラベルIDを辿った後でスコープエリアからラベル名称)キャッシュを参照する
                Entity_6.IRowData rowData = null;
                // Keys are built with the same invariant upper-casing, so "myVar" and "MYVAR" hit
                // the same entry.
                string normalizedLabelName = szLabelName.ToUpperInvariant();
                // LabelID 0 skips the scoped lookup and goes straight to global names. A scoped
                // hit wins over a global one of the same name.
                if (LabelID != 0)
                {
                    GetTargetLabelRowData(LabelID, normalizedLabelName, out rowData);
                }
                // 名称解決第2洗い(グローバル変数名称)キャッシュを参照する
                if (rowData == null)
                {
                    GetGlobalLabelRowData(normalizedLabelName, out rowData);
                }

                if (rowData != null)
                {
                    // At most one row is added, and on a miss the list is left unchanged.
                    lplstRowData.Add(rowData);
                }
            }

            /// <summary>
            /// ラベルデータ一覧取得
            /// </summary>
            /// <param name="labelElement"></param>
            /// <param name="lplstRowData"></param>
            public void GetRowData(Entity_6.ILabelBase labelElement, List<Entity_6.IRowData> lplstRowData)
            {
                if (labelElement == null)
                {
                    return;
                }
                // ラベル定義キャッシュを洗う(ノーマル/セーフティのみ状態もインスタンス干渉のしようがないので同じキャッシュを参照できる)
                List<KeyValuePair<string, Entity_6.IRowData>> itemsRowData;

                // The dictionary is chosen by whether the element's type derives from GlobalLabel.
                // On a miss the rows are read and cached.
                if (!(Provider.IsDerived(labelElement.Type, Entity_6.Types.GlobalLabel)
                    ? m_definitionCache_GlobalLabel : m_definitionCache_ScopedLabel).TryGetValue(
                    ((IElement)labelElement).Id, out itemsRowData))
                {
                    GetRowDataByLabelBase(labelElement, out itemsRowData);
                }

                // Rows with a negative RowID are left out, so hidden rows stay cached but are not
                // returned.
                if (itemsRowData != null)
                {
                    // 非表示データを除外して返却する
                    lplstRowData.AddRange(itemsRowData.Where(
                        row => 0 <= row.Value.RowID
                            ).Select(row => row.Value));
                }
            }
            #endregion

            /// <summary>
            /// ラベル定義キャッシュをクリア
            /// ラベル名称解決キャッシュも連鎖してクリアする。
            /// </summary>
            public bool ClearLabelDefinitionCache(ulong LabelID)
            {
                // Name dictionaries are built from the definition lists, so they are always
                // emptied too. The non-short-circuit | makes both removals run, and the result is
                // true if either dictionary held the id.
                ClearLabelNameResolutionCache();
                return m_definitionCache_GlobalLabel.Remove(LabelID)
                    | m_definitionCache_ScopedLabel.Remove(LabelID);
            }

            /// <summary>
            /// ラベル定義キャッシュをクリア
            /// ラベル名称解決キャッシュも連鎖してクリアする。
            /// </summary>
            public void ClearLabelDefinitionCache()
            {
                ClearLabelNameResolutionCache();
                m_definitionCache_GlobalLabel.Clear();
                m_definitionCache_ScopedLabel.Clear();
            }

            /// <summary>
            /// ラベル名称解決キャッシュをクリア
            /// ラベル定義キャッシュは変更されないので、次の名称解決時にキャッシュを復元する。
            /// </summary>
            public void ClearLabelNameResolutionCache()
            {
                // Emptying the undefined-name set lets names that failed earlier be retried. It
                // also allows the global dictionary to be rebuilt on the next global lookup.
                m_nameResolutionCache_TargetLabel.Clear();
                m_nameResolutionCache_GlobalLabel.Clear();
                m_nameResolutionCache_UndefinedLabel.Clear();
            }

            /// <summary>
            /// 対象ラベルの行データ取得
            /// </summary>
            /// <param name="LabelID"></param>
            /// <param name="szLabelName"></param>
            /// <param name="rowData"></param>
            private void GetTargetLabelRowData(ulong LabelID, string szLabelName, out Entity_6.IRowData rowData)
            {
                // A name dictionary is built once per label id from its scoped or global
                // definition list, which is built first if missing, and is cached even when empty.
                rowData = null;
                // ラベル名称解決キャッシュを洗う(ノーマル/セーフティのみ状態もインスタンス干渉のしようがないので同じキャッシュを参照できる)
                Dictionary<string, Entity_6.IRowData> nameResolution;
                if (!m_nameResolutionCache_TargetLabel.TryGetValue(LabelID, out nameResolution))
                {
                    nameResolution = new Dictionary<string, Entity_6.IRowData>();

                    // ラベル名称解決キャッシュが無かったら、ラベル定義を洗った後でラベル名称解決キャッシュを構築する
                    List<KeyValuePair<string, Entity_6.IRowData>> labelDefinition;
                    if (!m_definitionCache_ScopedLabel.TryGetValue(LabelID, out labelDefinition)
                        && !m_definitionCache_GlobalLabel.TryGetValue(LabelID, out labelDefinition))
                    {
                        // An id that is not an ILabelBase yields no definition list. The cached
                        // dictionary for it is then empty, and every lookup in it misses until a
                        // clear.
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase labelElement =
                            this.Provider.FindElement(LabelID) as Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ILabelBase;
                        // ラベル定義キャッシュが無かったら構築する
                        GetRowDataByLabelBase(labelElement, out labelDefinition);
                    }

                    AddRangeNameResolutionCache(labelDefinition, nameResolution);

                    // 最後にラベル名称解決キャッシュを登録する
                    m_nameResolutionCache_TargetLabel[LabelID] = nameResolution;
                }
                // rowData stays null when the name is not in this scope, so the caller goes on to
                // global names.
                nameResolution.TryGetValue(szLabelName, out rowData);
            }

            private void AddRangeNameResolutionCache(
                List<KeyValuePair<string, Entity_6.IRowData>> labelDefinition,
                Dictionary<string, Entity_6.IRowData> nameResolution)
            {
                if (labelDefinition == null || nameResolution == null)
                {
                    return;
                }
                foreach (var labelDef in labelDefinition)
                {
                    // The first row for an upper-cased name wins, and later duplicates, including
                    // those from another global label element, are ignored.
                    if (!nameResolution.ContainsKey(labelDef.Key))
                    {
                        nameResolution.Add(labelDef.Key, labelDef.Value);
                    }
                }
            }

            private void GetRowDataByLabelBase(Entity_6.ILabelBase labelElement,
                out List<KeyValuePair<string, Entity_6.IRowData>> lplstRowData)
            {
                lplstRowData = null;
                if (labelElement == null)
                {
                    return;
                }

                // 1つ1つアクセスするのは時間がオーバーヘッドするので1発で取得しておく
                List<Entity_6.IRowData> idList = new List<Entity_6.IRowData>();

                // The hidden return-type, EN and ENO rows are requested by id, and the element's
                // GetRowData(idList) call then fills the same list.
                List<int> rowIdLsit = new List<int>()
                {
                    Entity_6.LabelHiddenRow.RowId_FunctionReturnType,
                    Entity_6.LabelHiddenRow.RowId_En,
                    Entity_6.LabelHiddenRow.RowId_Eno,
                };
                labelElement.GetRowData(rowIdLsit, idList);

                labelElement.GetRowData(idList);
                // Each row is keyed by its upper-cased label name. The list is then added to the
                // matching definition dictionary with Add, which throws on a duplicate id, so
                // callers build only after a cache miss.
                lplstRowData = idList.ConvertAll<KeyValuePair<string, Entity_6.IRowData>>(row =>
                        new KeyValuePair<string, Entity_6.IRowData>(IntellisenseAnalyzer.GetLabelName(row).ToUpperInvariant(),
                            row));

                (Provider.IsDerived(labelElement.Type, Entity_6.Types.GlobalLabel)
                    ? m_definitionCache_GlobalLabel : m_definitionCache_ScopedLabel).Add(
                    ((IElement)labelElement).Id, lplstRowData);
            }

            private void GetGlobalLabelRowData(string szLabelName, out Entity_6.IRowData rowData)
            {
                // Names already known to be missing return at once without another dictionary
                // lookup.
                rowData = null;
                // 未定義ラベル名称解決キャッシュにあった場合、
                if (m_nameResolutionCache_UndefinedLabel.Contains(szLabelName))
                {
                    return;
                }

                // The global dictionary is rebuilt from every GlobalLabel element only when both
                // it and the undefined-name set are empty, which happens on the first lookup after
                // a clear.
                if (m_nameResolutionCache_UndefinedLabel.Count <= 0 && m_nameResolutionCache_GlobalLabel.Count <= 0)
                {
                    foreach (IElement glabInst in Provider.FindRoot("Project").FindDescendants(Entity_6.Types.GlobalLabel))
                    {
                        // ラベル定義キャッシュを洗う(ノーマル/セーフティのみ状態もインスタンス干渉のしようがないので同じキャッシュを参照できる)
                        List<KeyValuePair<string, Entity_6.IRowData>> labelDefinition;
                        if (!m_definitionCache_GlobalLabel.TryGetValue(glabInst.Id, out labelDefinition))
                        {
                            // ラベル定義キャッシュが無かったら構築する
                            GetRowDataByLabelBase(glabInst as Entity_6.ILabelBase, out labelDefinition);
                        }

                        // Each global label element's rows are merged into one dictionary, so a
                        // name keeps the row from the first element that defines it.
                        AddRangeNameResolutionCache(labelDefinition, m_nameResolutionCache_GlobalLabel);
                    }
                }

                // ラベル名称解決キャッシュを洗う。グローバルスコープ変数だからラベルIDは関係ない。
                if (!m_nameResolutionCache_GlobalLabel.TryGetValue(szLabelName, out rowData))
                {
                    // ラベル名称解決キャッシュになかったら、未定義ラベル名称解決キャッシュに登録する
                    m_nameResolutionCache_UndefinedLabel.Add(szLabelName);
                }
            }
        }
        #endregion
    }
}
