/*
 * Tracks which subroutine call the cursor is inside while a caller walks ST elements by index key,
 * and resolves argument information for the element under the cursor. The constructor takes the
 * relation and indexing dictionaries from the ST storage, picks a language ID from the function
 * mode bits and seeks to key 0. Seek pops enclosing calls off a stack when the key leaves their
 * range, and pushes a new SubroutineInfo when the key carries a "CalledWith" relation, so nested
 * calls form a stack. Argument lookups go through the current SubroutineInfo, whose argument list
 * is built lazily from the hardware info provider, including device ranges and octal flags. All
 * lookups read the current key, so Seek must come first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.HardwareInfo.Managed;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Utility.Managed;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Controller.SymbolPos.Managed.St
{
    /// <summary>
    /// サブルーチン呼出し情報キャッシュ
    /// STのエレメント探索情報からサブルーチンに至る参照関係情報に対応.
    /// </summary>
    internal class SubroutineCallCache
    {
        /// <summary>
        /// STボディ
        /// </summary>
        private IStBody m_stBody;

        /// <summary>
        /// エレメント探索情報
        /// </summary>
        private Dictionary<ulong, Tuple<string, int, int, int, int>> m_indexingData;

        /// <summary>
        /// 参照関係情報
        /// </summary>
        private Dictionary<ulong, Dictionary<string, List<ulong>>> m_relationData;

        /// <summary>
        /// 参照中のエレメントインデックスキー
        /// </summary>
        private ulong m_currentIndexKey;

        /// <summary>
        /// 参照中のサブルーチン情報
        /// </summary>
        private SubroutineInfo m_currentSubroutineInfo;

        /// <summary>
        /// サブルーチン情報退避スタック
        /// </summary>
        private Stack<SubroutineInfo> m_subroutineInfoStack = new Stack<SubroutineInfo>();

        /// <summary>
        /// ハードウェア情報プロバイダ
        /// </summary>
        private Lazy<IHWInfoProvider> m_hwInfoProvider = new Lazy<IHWInfoProvider>(() =>
        {
            // Runs only the first time Value is read, so a cache that never looks up a built-in
            // never asks the service provider.
            IHWInfoProvider provider;
            new ServiceProvider().ProvideService<IHWInfoProvider>(out provider);
            return provider;
        });

        /// <summary>
        /// プログラム言語識別ID
        /// </summary>
        private int m_iLanguageId;

        /// <summary>
        /// FB/FUNのインデックスキー取得.
        /// </summary>
        /// <returns></returns>
        internal ulong? GetFbFunIndexKey()
        {
            // Null means the cursor is not inside any call; otherwise this is the key of the
            // innermost call.
            if (m_currentSubroutineInfo == null)
            {
                return null;
            }
            return m_currentSubroutineInfo.IndexKey;
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="stBody">STボディ</param>
        internal SubroutineCallCache(IStBody stBody)
        {
            m_stBody = stBody;

            IStStorage stStorage = m_stBody.GetStStorage();

            //STストレージから参照関係情報、エレメント探索情報を取得
            m_relationData = stStorage.RelationData as Dictionary<ulong, Dictionary<string, List<ulong>>>;
            // If the storage holds another dictionary type, these as casts give null; Seek returns
            // early when the relation data is null, so no call is ever tracked.
            m_indexingData = stStorage.IndexingData as Dictionary<ulong, Tuple<string, int, int, int, int>>;

            //STの種類からプログラム言語識別IDを取得
            uint functionMode = (m_stBody as IProjectData).FunctionMode;
            // The transition bit is tested first, so a mode with both the transition and action
            // bits set gets SFC_Tran_ST.
            if ((functionMode & FunctionMode.SfcTransition) != 0)
            {
                m_iLanguageId = ProgramLanguageType.SFC_Tran_ST;
            }
            else if ((functionMode & FunctionMode.SfcAction) != 0)
            {
                m_iLanguageId = ProgramLanguageType.SFC_Step_ST;
            }
            else
            {
                m_iLanguageId = ProgramLanguageType.ST;
            }

            // Sets the cursor to key 0 and opens a call at once if key 0 itself carries a
            // CalledWith relation.
            Seek(0);
        }

        /// <summary>
        /// エレメント探索情報インデックスデータ参照
        /// </summary>
        internal Dictionary<ulong, Tuple<string, int, int, int, int>> IndexingData
        {
            get
            {
                // Returns the storage's own dictionary instance, not a copy.
                return m_indexingData;
            }
        }
        /// <summary>
        /// エレメントインデックスキーによるカーソルを移動させます.
        /// </summary>
        /// <param name="indexKey">エレメントインデックスキー</param>
        internal void Seek(ulong indexKey)
        {
            // The key is stored before the null check, so argument lookups always refer to the
            // latest sought key.
            m_currentIndexKey = indexKey;

            if (m_relationData == null)
            {
                return;
            }

            //エレメントインデックスキーから参照関係情報を取得
            Dictionary<string, List<ulong>> relationValue = null;
            // Leaves relationValue null when the key has no relation entry, which skips the push
            // below.
            m_relationData.TryGetValue(indexKey, out relationValue);

            //サブルーチン参照中に、引数の範囲外へカーソルが移動した場合、サブルーチン情報から戻る
            while (m_currentSubroutineInfo != null && !m_currentSubroutineInfo.Inner(indexKey))
            {
                // Pops until some enclosing call contains the key. Example: outer call at 10 with
                // parameters up to 30 and inner call at 15 with parameters up to 20. Seeking 25
                // drops the inner call and stops at the outer one. Seeking 40 drops both and
                // leaves null. Popping runs before the push, so a new call is nested under
                // whichever call still contains it.
                m_currentSubroutineInfo = (0 < m_subroutineInfoStack.Count) ? m_subroutineInfoStack.Pop() : null;
            }

            // A call is opened only when the key has a CalledWith relation and also an indexing
            // entry. The entry's Item1 becomes the call's name, which is used to look up built-in
            // arguments.
            Tuple<string, int, int, int, int> indexingValue;

            //条件:
            // 呼出し引数の参照関係情報を持つ
            // かつ エレメント探索情報インデックスデータに存在する

            if (relationValue != null && relationValue.ContainsKey("CalledWith") && m_indexingData.TryGetValue(indexKey, out indexingValue))
            {
                //参照中のサブルーチン情報を退避
                if (m_currentSubroutineInfo != null)
                {
                    // The enclosing call is saved so it becomes current again when the cursor
                    // leaves the nested call's range.
                    m_subroutineInfoStack.Push(m_currentSubroutineInfo);
                }

                //参照中のサブルーチン情報を作成
                m_currentSubroutineInfo = new SubroutineInfo(indexKey, indexingValue, relationValue, GetBuildinArgumentList);
            }
        }
        /// <summary>
        /// 引數の情報を取得
        /// </summary>
        /// <returns>引數の情報</returns>
        internal ArgumentInfo GetArgumentInfo()
        {
            // Yields null unless a call is current and the element under the cursor has a
            // VariableParameterOf relation.
            ArgumentInfo argumentInfo = null;
            Dictionary<string, List<ulong>> relationValue = null;
            List<ulong> paramIndexData = null;

            //サブルーチン参照中、参照関係情報の存在確認
            if (m_currentSubroutineInfo != null && m_relationData.TryGetValue(m_currentIndexKey, out relationValue)
                && relationValue.TryGetValue("VariableParameterOf", out paramIndexData))
            {
                //上位の引數参照エレメントが存在する場合
                List<ulong> indexKeys;
                Tuple<string, int, int, int, int> indexingValue;
                // If the element is assigned (AssignTo) or is an output (OutputOf), the first
                // target's name selects the argument by name. Otherwise the element's own position
                // in the call's CalledWith list selects it.
                if ((relationValue.TryGetValue("AssignTo", out indexKeys) || relationValue.TryGetValue("OutputOf", out indexKeys))
                    && m_indexingData.TryGetValue(indexKeys.First(), out indexingValue))
                {
                    // The name match is case-insensitive and returns the first argument whose name
                    // matches.
                    argumentInfo = m_currentSubroutineInfo.GetArgumentInfo(indexingValue.Item1);
                }
                else
                {
                    //上位の引數参照エレメントが存在しない(ビルトイン呼出し)
                    argumentInfo = m_currentSubroutineInfo.GetArgumentInfo(m_currentIndexKey);
                }
            }

            return argumentInfo;
        }
        /// <summary>
        /// 引數のデバイス番號情報を取得
        /// </summary>
        /// <returns>引數のデバイス番號情報</returns>
        internal int GetDeviceRange()
        {
            // Without argument information the range defaults to 1, the same value ArgumentInfo
            // starts with.
            int result = 1;

            ArgumentInfo argumentInfo = GetArgumentInfo();

            //引数情報が存在する場合
            if (argumentInfo != null)
            {
                result = argumentInfo.DeviceNum;
            }

            return result;
        }

        /// <summary>
        /// 引数のデバイス番号8進数表記フラグを取得する
        /// </summary>
        /// <returns>引数のデバイス番号8進数表記フラグ</returns>
        internal bool GetDeviceOctFlag()
        {
            // Without argument information the element is treated as not octal.
            bool result = false;

            ArgumentInfo argumentInfo = GetArgumentInfo();

            //アーギュメント情報が存在する場合
            if (argumentInfo != null)
            {
                result = argumentInfo.DeviceOctFlag;
            }

            return result;
        }

        /// <summary>
        /// ビルトイン名称チェック
        /// </summary>
        /// <param name="instructionKind">命令種別</param>
        /// <param name="name">名称</param>
        /// <returns>ビルトイン命令情報番号(見つからない場合、-1)</returns>
        private int CheckBuildinInstructionName(int instructionKind, string name)
        {
            int result;
            try
            {
                // A Gxw3Exception is reported the same way as a name that is not found (-1); other
                // exception types propagate.
                result = m_hwInfoProvider.Value.CheckBuildinInstructionName(instructionKind, m_iLanguageId, name);
            }
            catch (Gxw3Exception)
            {
                result = -1;
            }
            return result;
        }

        /// <summary>
        /// ビルトイン命令の引数情報一覧を取得
        /// </summary>
        /// <param name="funName">ビルトインファンクション名称</param>
        /// <returns>ビルトイン命令の引数情報一覧</returns>
        private List<ArgumentInfo> GetBuildinArgumentList(string funName)
        {
            if (string.IsNullOrEmpty(funName))
            {
                // A null list makes every argument lookup of the SubroutineInfo return null.
                return null;
            }

            bool args_is_SmallVar = false;
            // SLib is searched first and MLib only as a fallback; args_is_SmallVar is true only
            // when the name was found in MLib.
            int funBuildinInfoNo = CheckBuildinInstructionName(InstructionKind.SLib, funName);
            if (-1 == funBuildinInfoNo)
            {
                funBuildinInfoNo = CheckBuildinInstructionName(InstructionKind.MLib, funName);
                args_is_SmallVar = (-1 != funBuildinInfoNo);
            }
            //ビルトイン命令が見つかった
            if (-1 != funBuildinInfoNo)
            {
                List<DbIdTable> dbIdTables = new List<DbIdTable>();
                // A return code of 0 counts as success; only the first CPU ID entry is used for
                // the instruction queries.
                if (m_hwInfoProvider.Value.GetCpuID(out dbIdTables) == 0
                    && 0 < dbIdTables.Count)
                {
                    List<DbInstructionArgList> argInfoDatas = new List<DbInstructionArgList>();
                    stInstructionInfo instruction_info = new stInstructionInfo();

                    //引数情報を取得
                    if (m_hwInfoProvider.Value.GetInstructionArgList(dbIdTables[0].iID, funBuildinInfoNo, true, out argInfoDatas) == 0)
                    {
                        //命令基本情報取得
                        if (m_hwInfoProvider.Value.GetInstructionInformation(dbIdTables[0].iID, funBuildinInfoNo, out instruction_info) == 0)
                        {
                            List<ArgumentInfo> argInfoList = new List<ArgumentInfo>();

                            //EN/ENO付加判定
                            if (instruction_info.lIsENENO != 0)
                            {
                                // Both inserts go to index 0, so with EN/ENO the list starts ENO,
                                // EN. An MLib instruction gets only EN.
                                argInfoList.Insert(0, new ArgumentInfo("EN", 1, "VAR_INPUT", 1));
                                //返値ありの場合、ENOはなし
                                if (!args_is_SmallVar)
                                {
                                    argInfoList.Insert(0, new ArgumentInfo("ENO", 1, "VAR_OUTPUT", 1));
                                }
                            }
                            // Only the four argument classes named below are kept, appended in the
                            // order the provider returns them.
                            foreach (DbInstructionArgList argInfoData in argInfoDatas)
                            {
                                string strClassName = argInfoData.szClassName;
                                if (strClassName == "VAR_INPUT" || strClassName == "VAR_OUTPUT" || strClassName == "VAR_OUTPUT_RETAIN" || strClassName == "VAR_IN_OUT")
                                {
                                    argInfoList.Add(new ArgumentInfo(argInfoData.szDataKind, argInfoData.iDataTypeID, argInfoData.szClassName, 1));
                                }
                            }
                            // For an MLib instruction with EN/ENO, the return value is appended as
                            // an unnamed VAR_OUTPUT, unless its type ID is 290.
                            if (args_is_SmallVar
                                && instruction_info.lIsENENO != 0 && 290 != instruction_info.iReturnValueTypeId)
                            {
                                argInfoList.Add(new ArgumentInfo("", instruction_info.iReturnValueTypeId, "VAR_OUTPUT", 1));
                            }

                            // Yields one name per argument other than EN and ENO, in list order,
                            // which keeps the item counter below aligned with deviceRanges.
                            List<string> deviceNames = GetDeviceNameList(argInfoList);

                            var deviceRanges = Mileria.GXW3.Utility.Managed.Translator.Mil.Mnemonic.QueryArgumentRange(funName, deviceNames);

                            // Example: for the list ENO, EN, IN1, OUT, ranges[0] goes to IN1 and
                            // ranges[1] to OUT. EN and ENO keep the DeviceNum 1 and false flag
                            // they were created with.
                            int item = 0;
                            foreach (var argInfo in argInfoList)
                            {
                                // 引數がENとENO以外であれば
                                if (string.Compare("EN", argInfo.ArgumentName) != 0 &&
                                       string.Compare("ENO", argInfo.ArgumentName) != 0) 
                                {
                                    // item値は、デバイス名リストの数と一致しているので大丈夫
                                    var deviceRange = deviceRanges[item];

                                    // Item1は一番目のItemで型 int で、デバイス番號
                                    argInfo.DeviceNum = deviceRange.Item1;
                                    // Item2は二番目のItemで型 bool で、デバイス番號8進数表記か否か
                                    argInfo.DeviceOctFlag = deviceRange.Item2;
                                    // 次をみたかったら、次に進む。
                                    item++;
                                }
                            }

                            return argInfoList;
                        }
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// デバイス名称一覧を取得
        /// </summary>
        /// <param name="buildinArgList">ビルトインの引数情報一覧</param>
        /// <returns>デバイス名称一覧</returns>
        private List<string> GetDeviceNameList(List<ArgumentInfo> buildinArgList)
        {
            // Maps a lowercased device or argument name to the parameter element's name, then
            // emits the names in built-in argument order.
            Dictionary<string, string> argDevDictioanly = new Dictionary<string, string>();
            // This runs inside the Lazy of the current SubroutineInfo, which is only forced
            // through m_currentSubroutineInfo, so these are the parameter keys of the call being
            // resolved.
            List<ulong> paramIndexDataList = m_currentSubroutineInfo.GetParamIndexData();

            //引數にアサインされた変數が存在するかどうかチェック
            bool assignExist = CheckArgumentExists(paramIndexDataList[0]);

            // assignExist is decided from the first parameter alone and holds for every parameter.
            // If it is set, names come from assignment targets; if not, they come from the
            // built-in argument at the same position.
            foreach (ulong paramIndexKey in paramIndexDataList)
            {
                //引數情報データから名称を取得
                Tuple<string, int, int, int, int> indexDataTuple = null;
                // A parameter without an indexing entry gets an empty name.
                string paramName = (m_indexingData.TryGetValue(paramIndexKey, out indexDataTuple)) ? indexDataTuple.Item1 : "";

                Dictionary<string, List<ulong>> paramRelationData = null;
                List<ulong> assignList;
                // 参照関係情報を取得
                if (m_relationData.TryGetValue(paramIndexKey, out paramRelationData) && paramRelationData.TryGetValue("VariableParameterOf", out assignList))
                {
                    List<ulong> indexKeys;
                    Tuple<string, int, int, int, int> augData;
                    string devName = null;

                    //引數アサインデータが存在し、デバイス名称を参照できる時
                    if ((paramRelationData.TryGetValue("AssignTo", out indexKeys) || paramRelationData.TryGetValue("OutputOf", out indexKeys))
                        && m_indexingData.TryGetValue(indexKeys.First(), out augData))
                    {
                        //アサインあり時のみ利用
                        if (assignExist)
                        {
                            // Target names are lowercased with the current culture before being
                            // used as keys.
                            devName = augData.Item1.ToLower(GXW3CultureInfo.CurrentCulture);
                        }
                    }
                    //デバイスが存在しない場合
                    else if (!assignExist)
                    {
                        // The position counts from the start of buildinArgList, EN/ENO entries
                        // included. Example: with list EN, IN1, the parameter at position 1 maps
                        // to "in1"; a position past the end gives null.
                        int paramNo = paramIndexDataList.IndexOf(paramIndexKey);
                        //ビルトインの引数から取得
                        devName = (paramNo < buildinArgList.Count) ? buildinArgList[paramNo].ArgumentName.ToLower(GXW3CultureInfo.CurrentCulture) : null;
                    }

                    //デバイス名称取得
                    if (devName != null && !argDevDictioanly.ContainsKey(devName)
                        && string.Compare("en", devName) != 0 && string.Compare("eno", devName) != 0)
                    {
                        // The first parameter for a name wins; later duplicates and the en/eno
                        // names are skipped.
                        argDevDictioanly.Add(devName, paramName);
                    }
                }
            }

            //ビルトイン情報の引数順でデバイス名リストを生成(引数のないビルトインは、「」とする)
            List<string> devNameList = new List<string>();
            foreach (ArgumentInfo filename in buildinArgList)
            {
                if (string.Compare("EN", filename.ArgumentName) != 0 &&
                    string.Compare("ENO", filename.ArgumentName) != 0)
                {

                    // Arguments without a matched parameter get an empty name, so the list keeps
                    // one entry per argument other than EN and ENO.
                    string curDeviceName = "";
                    if (argDevDictioanly.ContainsKey(filename.ArgumentName))
                    {
                        curDeviceName = argDevDictioanly[filename.ArgumentName];
                    }
                    devNameList.Add(curDeviceName);
                }
            }
            return devNameList;
        }
        /// <summary>
        /// 引數にアサインされた變數が存在するかどうかチェック
        /// </summary>
        /// <param name="key">インデックス</param>
        /// <returns>アサインされた變數が存在するかどうか</returns>
        private bool CheckArgumentExists(ulong key)
        {
            bool retVal = false;
            Dictionary<string, List<ulong>> paramRelationData = null;
            // 参照関係情報を取得
            if (m_relationData.TryGetValue(key, out paramRelationData))
            {
                // An assigned variable means the key has an AssignTo or OutputOf relation.
                if (paramRelationData.ContainsKey("AssignTo") || paramRelationData.ContainsKey("OutputOf"))
                {
                    retVal = true;
                }
            }
            return retVal;
        }

        /// <summary>
        /// サブルーチン情報
        /// </summary>
        internal class SubroutineInfo
        {
            /// <summary>
            /// エレメント探索情報
            /// </summary>
            private Tuple<string, int, int, int, int> m_indexingValue;

            /// <summary>
            /// 参照関係情報
            /// </summary>
            private Dictionary<string, List<ulong>> m_relationValue;

            /// <summary>
            /// 引数情報一覧
            /// </summary>
            private Lazy<List<ArgumentInfo>> m_argumentList;

            /// <summary>
            /// 引數探索情報
            /// </summary>
            private List<ulong> m_paramIndexData;

            /// <summary>
            /// エレメントインデックスキー
            /// </summary>
            internal ulong IndexKey { get; private set; }

            /// <summary>
            /// 最上位引数のエレメントインデックスキー
            /// </summary>
            internal ulong MostOuterParameterIndexKey { get; private set; }

            /// <summary>
            /// 名称
            /// </summary>
            internal string Name
            {
                // Item1 of the indexing tuple is the element name.
                get { return m_indexingValue.Item1; }
            }

            /// <summary>
            /// SymbolType
            /// </summary>
            internal int SymbolType
            {
                // Item2 of the indexing tuple is the symbol type.
                get { return m_indexingValue.Item2; }
            }


            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="indexKey">エレメントインデックスキー</param>
            /// <param name="indexingValue">エレメント探索情報</param>
            /// <param name="relationValue">参照関係情報</param>
            /// <param name="getArgumentList">引數依存情報取得関數</param>
            internal SubroutineInfo(ulong indexKey, Tuple<string, int, int, int, int> indexingValue, Dictionary<string, List<ulong>> relationValue, Func<string, List<ArgumentInfo>> getArgumentList)
            {
                IndexKey = indexKey;
                m_indexingValue = indexingValue;
                m_relationValue = relationValue;
                // Fetches the argument list on the first lookup only. Any exception yields null,
                // and Lazy keeps that null for later lookups.
                m_argumentList = new Lazy<List<ArgumentInfo>>(() =>
                {
                    try
                    {
                        return getArgumentList(Name);
                    }
                    catch (System.Exception)
                    {
                        return null;
                    }
                });

                //エレメント探索情報から引數依存情報を取得(このキーの內、最大値を最上位とする)
                if (m_relationValue.TryGetValue("CalledWith", out m_paramIndexData) && 0 < m_paramIndexData.Count)
                {
                    // The largest CalledWith key marks the end of the call's range. With no
                    // entries it stays 0, so Inner is true only for key 0 when IndexKey is 0.
                    MostOuterParameterIndexKey = m_paramIndexData.Max();
                }
            }
            /// <summary>
            /// 指定したエレメントインデックスキーが最上位の引數に含まれるか判定
            /// </summary>
            /// <param name="srcIndexKey">エレメントインデックスキー</param>
            /// <returns>含まれるか (true: 含まれる, false: 含まれない)</returns>
            internal bool Inner(ulong srcIndexKey)
            {
                //最上位の引數に含まれる場合、true
                bool result = (IndexKey <= srcIndexKey && srcIndexKey <= MostOuterParameterIndexKey);

                // The bounds are inclusive. Example: IndexKey 10 and outer key 30 contain both 10
                // and 30 but not 31.
                return result;
            }
            /// <summary>
            /// 引數順序で引數情報を参照/引數が含まれない場合、nullを返す
            /// </summary>
            /// <param name="argNo">引數順序</param>
            /// <returns>引數の情報</returns>
            internal ArgumentInfo GetArgumentInfo(int argNo)
            {
                // An index past the end of the list returns null rather than throwing.
                if (m_argumentList.Value == null || argNo >= m_argumentList.Value.Count)
                {
                    return null;
                }
                //argNoから引數情報リストの引數情報を返す
                return m_argumentList.Value[argNo];
            }
            /// <summary>
            /// 引數名称から引數情報を参照/引數が含まれない場合、nullを返す
            /// </summary>
            /// <param name="argName">引數名称</param>
            /// <returns>引數の情報</returns>
            internal ArgumentInfo GetArgumentInfo(string argName)
            {
                if (m_argumentList.Value == null)
                {
                    return null;
                }

                // Names are compared case-insensitively in the current culture, and the first
                // match is returned.
                return m_argumentList.Value.Where(arg => string.Compare(arg.ArgumentName, argName, true, GXW3CultureInfo.CurrentCulture) == 0).FirstOrDefault();
            }
            /// <summary>
            /// 引數の変數エレメントのインデックスキーから引數情報を参照/引數が含まれない場合、nullを返す
            /// </summary>
            /// <param name="indexKey">引數の変數エレメントインデックスキー</param>
            /// <returns>引數の情報</returns>
            internal ArgumentInfo GetArgumentInfo(ulong indexKey)
            {
                //nullチェック
                if (m_paramIndexData != null)
                {
                    //指定したインデックスキーから、引數の位置を決定
                    int iNo = m_paramIndexData.IndexOf(indexKey);
                    // The parameter's position in the CalledWith list is the index into the
                    // argument list; a key not in the list returns null.
                    if (iNo >= 0)
                    {
                        return GetArgumentInfo(iNo);
                    }
                    else
                    {
                        return null;
                    }
                }
                return null;
            }

            /// <summary>
            /// 引数探索情報を返します。
            /// </summary>
            /// <returns>引数探索情報</returns>
            internal List<ulong> GetParamIndexData()
            {
                // Returns the internal list itself, so changes by a caller affect this call's
                // lookups.
                return m_paramIndexData;
            }
        }
        /// <summary>
        /// 引數の情報
        /// </summary>
        internal class ArgumentInfo
        {
            /// <summary>
            /// 引數名
            /// </summary>
            internal string ArgumentName { get; private set; }

            /// <summary>
            /// 引數データ型
            /// </summary>
            internal int DataTypeID { get; private set; }

            /// <summary>
            /// 引數変數クラス
            /// </summary>
            internal string ClassName { get; private set; }

            /// <summary>
            /// デバイスレンジ
            /// </summary>
            internal int DeviceNum { get; set; }

            /// <summary>
            /// デバイス表記
            /// </summary>
            internal bool DeviceOctFlag { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="argumentName">引數名</param>
            /// <param name="dataTypeID">データ型</param>
            /// <param name="className">変數クラス</param>
            /// <param name="deviceNum">デバイスレンジ</param>
            internal ArgumentInfo(string argumentName, int dataTypeID, string className, int deviceNum)
            {
                ArgumentName = argumentName;
                DataTypeID = dataTypeID;
                ClassName = className;
                // DeviceNum starts at the given value and is overwritten later for arguments other
                // than EN and ENO.
                DeviceNum = deviceNum;
                // The octal flag starts false until a device range query sets it.
                DeviceOctFlag = false;
            }
        }
    }
}
