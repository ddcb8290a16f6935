/*
 * Connects the ladder editor to the project's label database and element provider. Label lookups
 * start from a variable or id, resolve it to a label id, find the owning element through
 * m_provider and read its row data, then follow related-label links to function block definitions
 * or device assignments. Label information is read through m_LabelInfoCashe, and the user-string
 * and type-info caches are cleared separately before conversion. The add methods write local
 * labels into LabelDatabase.DomainId, or global labels into an element found under RootName. Most
 * of them turn platform exceptions into LDApplicationException codes that depend on the
 * last-empty-row flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Exception;
using LangDomain = Mileria.GXW3.Domain.Managed.Lang;
using CircuitModelDomain = Mileria.GXW3.Domain.Managed.Lang.Ladder.CircuitModel;
using Mileria.GXW3.Entity.Managed.Framework;
using EntityBase = Mileria.GXW3.Entity.Managed.Base;
using EntityStore = Mileria.GXW3.Entity.Managed.Storage;
using Mileria.GXW3.Exception;
using Mileria.GXW3.Controller.SymbolPos.Managed.Search;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// 変数テーブルなどラダーエディタの独自データが必要な処理を
    /// ラダーエディタ独自のインタフェースとしてまとめて隠蔽するクラス。
    /// </summary>
    public partial class PlatformAdapter : IDisposable
    {
        /// <summary>
        /// オンラインとLocalLabelsFBのFB定義名pouidが異なる場合のpouid取得処理.
        /// </summary>
        internal LangDomain.PouId GetFunctionBlockDefPouId(LangDomain.LabelInfo label)
        {
            // Every step below can fail: the cast to ILabelBase, a null element, or an empty row
            // list or relation list read at index 0. Any exception is swallowed and gives
            // PouId(0), the same value a non-local label gets, so callers see one result for both
            // cases.
            try
            {
                // ローカルラベル以外はスルー
                if (!(label.LabelId is LangDomain.LabelId))
                    return new LangDomain.PouId(0);
                // ローカルラベルは同じラベルにFB定義名が入ってくる

                var element = (EntityBase.ProjectInfo.Project.ILabelBase)m_provider.FindElement((label.LabelId as LangDomain.LabelId).ElementId);

                // GetRowData fills this list with rows for the ids it is given.
                List<EntityBase.ProjectInfo.Project.IRowData> r = new List<EntityBase.ProjectInfo.Project.IRowData>();

                List<int> array = new List<int>();
                // Only the label's own row id is requested, so r[0] is that label's row when the
                // row exists.
                array.Add((label.LabelId as LangDomain.LabelId).RowId);

                element.GetRowData(array, r);

                List<EntityBase.ProjectInfo.Project.IRelationData> d = new List<EntityBase.ProjectInfo.Project.IRelationData>();

                // The row's related-label links are read; for a local function block label the
                // first link leads to the function block definition.
                r[0].GetRelatedLabelData(d);
                // The definition element's Parent.Id becomes the result; for example, if the first
                // related label belongs to an element whose parent id is 42, PouId(42) is
                // returned.
                return new LangDomain.PouId(m_provider.FindElement(d[0].RelatedLabelID).Parent.Id);
            }
            catch
            {
                return new LangDomain.PouId(0);
            }                       
        }

        /// <summary>
        /// 「任意のラダー回路内で一意の、不変のIDを生成する」機能を提供する。
        /// </summary>
        /// <returns></returns>
        public static LangDomain.Id StaticGenerateId()
        {
            // Delegates to the singleton IdGenerator, so ids from this static entry and from
            // GenerateId come from the same generator instance.
            return Mileria.GXW3.Utility.Managed.Translator.Lang.IdGenerator.Instance.Generate();
        }
        /// <summary>
        /// 「任意のラダー回路内で一意の、不変のIDを生成する」機能を提供する。
        /// </summary>
        /// <returns></returns>
        public LangDomain.Id GenerateId()
        {
            // Same generator as StaticGenerateId, offered on the instance for callers that hold an
            // adapter.
            return Mileria.GXW3.Utility.Managed.Translator.Lang.IdGenerator.Instance.Generate();
        }

        /// <summary>
        /// 　文字列→CircuitElementArgを返す
        /// ただし、文字列が、定数の場合であっても、
        /// "ON", "TRUE", "OFF", "FALSE" を除き、数値に見えるか否かは、
        /// 現時点では 不問とする。
        /// </summary>
        /// <param name="s"></param>
        /// <param name="vt"></param>
        /// <returns></returns>
        public CircuitModelDomain.CircuitElementArg IdStringToVariableArg(string s, LangDomain.VariableType vt = LangDomain.VariableType.NONE)
        {
            // The string is resolved only through IdStringToVariable; constants such as numbers
            // are not validated here, as the summary says.
            LangDomain.Variable v = this.IdStringToVariable(s);
            // A string that resolves to no variable gives null rather than an argument object, so
            // callers must check the result.
            if (v != null)
            {
                return new CircuitModelDomain.CircuitElementVariableArg(v);
            }

            return null;
        }

        /// <summary>
        /// ユーザー文字列がラベルならtrue, 定数ならfalse
        /// </summary>
        /// <param name="p"></param>
        /// <returns></returns>
        public bool IsLabelAsUserString(string p)
        {
            // A name counts as a label exactly when the label database finds it by name; anything
            // not found, including any constant text, gives false.
            return LabelDatabase.LookupByName(p) != null;
        }

        /// <summary>
        /// ラベルを返す。
        /// ※ラベルデータベースのメソッドをそのまま公開
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public LangDomain.Label GetLabel(LangDomain.Id id)
        {
            // A Label wrapper is built first because the database lookup takes a Label, not a bare
            // id.
            LangDomain.Label l = new LangDomain.Label(id);
            if (LabelDatabase.Lookup(l) != null)
            {
                // The same wrapper passed to Lookup is returned, not the object Lookup found; only
                // its registration is checked.
                return l;
            }
            else
            {
                return null;       // 未登録のIDを指定
            }
        }

        /// <summary>
        /// ラベル情報を返す
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public LangDomain.LabelInfo GetLabelInfo(LangDomain.Id id)
        {
            // Wraps the id in a Label and reads through the label-info cache via the internal
            // overload.
            return GetLabelInfo(new LangDomain.Label(id));
        }

        /// <summary>
        /// ラベルが関連付けられているRowDataを返す.
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        EntityBase.ProjectInfo.Project.IRowData GetLabelRowData(LangDomain.Variable variable)
        {
            EntityBase.ProjectInfo.Project.IRowData r = null;
            // The variable is reduced to the id of its root label before the label table is
            // searched.
            var id = this.GetRootLabelId(variable);

            if (id != null)
            {
                // The root id is used as a LabelId to get ElementId and RowId; the element found
                // must be an ILabelBase.
                var element = (EntityBase.ProjectInfo.Project.ILabelBase)m_provider.FindElement((id as LangDomain.LabelId).ElementId);

                if (element != null)
                {
                    List<EntityBase.ProjectInfo.Project.IRowData> row = new List<EntityBase.ProjectInfo.Project.IRowData>();//行データ

                    List<int> array = new List<int>();
                    array.Add((id as LangDomain.LabelId).RowId);

                    // Only the root label's row id is requested, so at most that one row is
                    // expected.
                    element.GetRowData(array, row);

                    // An empty row list leaves r null; the caller treats null as "no row data".
                    if (0 < row.Count)
                    {
                        r = row.FirstOrDefault();
                    }                 
                }
            }
            return r;
        }

        /// <summary>
        /// ラベルに関連付けられている IDeviceAssign をたどり, 初期値の組を返す.
        /// この情報は変数テーブルには記載されていないもので, ラディコンの仕様より取って来なければならない
        /// ラダーエディタが知らなければならないのは不公平ではある.
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        public List<Tuple<LangDomain.LabelId, string>> GetInitialValueFromDeviceAssignInfo(LangDomain.Variable variable)
        {
            // The result list is never null; it stays empty when the variable is null, no row or
            // relation is found, or no device assignment has an initial value.
            List<Tuple<LangDomain.LabelId, string>> ret = new List<Tuple<LangDomain.LabelId, string>>();

            if (variable != null)
            {
                List<EntityBase.ProjectInfo.Project.IDeviceAssign> daList = new List<EntityBase.ProjectInfo.Project.IDeviceAssign>();

                // Row data comes from the root label, so members and array elements use their root
                // label's row.
                EntityBase.ProjectInfo.Project.IRowData rd = GetLabelRowData(variable);
               
                if (rd != null)
                {
                    List<EntityBase.ProjectInfo.Project.IRelationData> r = new List<EntityBase.ProjectInfo.Project.IRelationData>();//行データ

                    // The related-label links of the row lead to the device assignment records
                    // holding initial values.
                    rd.GetRelatedLabelData(r);

                    if (0 < r.Count)
                    {
                        // Only the first related label's device assignments are read; any further
                        // related labels are ignored.
                        r.FirstOrDefault().GetDeviceAssign(daList);

                        if (0 < daList.Count)
                        {
                            for (int i = 0; i < daList.Count; i++)
                            {
                                // Assignments whose InitialValue is null or empty are skipped; for
                                // example two assignments with values "0" and "" give one tuple.
                                if (!string.IsNullOrEmpty(daList[i].InitialValue))
                                {
                                    // Each pair is keyed by the assignment's related label id and
                                    // row id, not by the variable passed in, so one variable can
                                    // yield several keys.
                                    LangDomain.LabelId id = new LangDomain.LabelId(daList[i].RelatedLabelID,daList[i].RelatedRowID);

                                    ret.Add(new Tuple<LangDomain.LabelId, string>(id, daList[i].InitialValue));
                                }
                            }
                        }
                    }
                }
            }          
            return ret;
        }
        
        /// <summary>
        /// ラベル情報を返す
        /// </summary>
        /// <param name="variable"></param>
        /// <returns></returns>
        public LangDomain.LabelInfo GetLabelInfo(LangDomain.Variable variable)
        {
            // Stays null for any variable kind not handled below, and for wrapped variables whose
            // inner part is neither a defined label nor a compound variable.
            LangDomain.LabelInfo result = null;

            // A defined label is looked up directly by its id.
            if (variable is LangDomain.DefinedLabel)
            {
                result = GetLabelInfo((variable as LangDomain.DefinedLabel).Id);
            }
            else if (variable is LangDomain.InstanceMember)
            {
                // For an instance member, the member part decides the label: a defined label is
                // looked up by id, while a compound member is handed back to GetLabelInfo to be
                // unwrapped further.
                if ((variable as LangDomain.InstanceMember).Member is LangDomain.DefinedLabel)
                {
                    result = GetLabelInfo(((variable as LangDomain.InstanceMember).Member as LangDomain.DefinedLabel).Id);
                }
                else if ((variable as LangDomain.InstanceMember).Member is LangDomain.CompoundVariable)
                {
                    result = GetLabelInfo((variable as LangDomain.InstanceMember).Member);
                }
            }
            else if (variable is LangDomain.ArrayMember)
            {
                // Array elements take their label information from the array part, resolved the
                // same way as instance members.
                if ((variable as LangDomain.ArrayMember).Array is LangDomain.DefinedLabel)
                {
                    result = GetLabelInfo(((variable as LangDomain.ArrayMember).Array as LangDomain.DefinedLabel).Id);
                }
                else if ((variable as LangDomain.ArrayMember).Array is LangDomain.CompoundVariable)
                {
                    result = GetLabelInfo((variable as LangDomain.ArrayMember).Array);
                }
            }
            else if (variable is LangDomain.ModifiedVariable)
            {
                // A modified variable takes its label information from its base, resolved the same
                // way.
                if ((variable as LangDomain.ModifiedVariable).Base is LangDomain.DefinedLabel)
                {
                    result = GetLabelInfo(((variable as LangDomain.ModifiedVariable).Base as LangDomain.DefinedLabel).Id);
                }
                else if ((variable as LangDomain.ModifiedVariable).Base is LangDomain.CompoundVariable)
                {
                    result = GetLabelInfo((variable as LangDomain.ModifiedVariable).Base);
                }
            }

            return result;
        }

        /// <summary>
        /// Labelinfoキャッシュの破棄
        /// </summary>
        internal void ClearLabelInfoCashe()
        {
            // The null check allows clearing before the cache has been created.
            if (m_LabelInfoCashe != null)
            {
                m_LabelInfoCashe.ClearLabelInfoCashe();
            }
        }

        /// <summary>
        /// ラベル情報を返す
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        internal LangDomain.LabelInfo GetLabelInfo(LangDomain.Label l)
        {
            // No null check here, so m_LabelInfoCashe must already be set before any label
            // information is requested.
            return m_LabelInfoCashe.Lookup(l);           
        }

        /// <summary>
        /// 変換前処理;VariableManagerがクリアするキャッシュの組み合わせ
        /// </summary>
        internal void ClearLabelCasheAll()
        {
            //ユーザストリング→バリアブルキャッシュを破棄
            ClearUserStringToVariableCahse();

            //バリアブル→タイプ情報キャッシュを破棄
            ClearVariableToTypeInfoCahse();
        }
        
        /// <summary>
        /// ユーザストリング→バリアブルキャッシュの破棄;変換前処理
        /// </summary>
        private void ClearUserStringToVariableCahse()
        {
            // A missing cache is skipped, so clearing before first use is harmless.
            if (m_UserStringToVariableCahse != null)
            {
                //ユーザストリング→バリアブルキャッシュをクリアする
                m_UserStringToVariableCahse.Clear();
            }
        }

        /// <summary>
        /// VariableCahseの破棄;変換前処理
        /// </summary>
        private void ClearVariableToTypeInfoCahse()
        {

            // A missing cache is skipped the same way as the user-string cache.
            if (m_VariableToTypeInfoCahse != null)
            {
                //バリアブル→タイプ情報キャッシュをクリアする
                m_VariableToTypeInfoCahse.Clear();
            }
        }

        /// <summary>
        /// 指定した命令がコイルラベルの設定があるものか
        /// </summary>
        /// <param name="ce">CircuitElement</param>
        /// <returns>コイルラベルの設定があるものの場合：true、ないものの場合：false</returns>
        static internal bool IsCoilWithoutContact(CircuitModelDomain.CircuitElement ce)
        {
            // True only for an element whose operator type is "FEND"; every other element gives
            // false.
            return ce.IsOperatorType("FEND");
        }

        /// <summary>
        /// 「局所変数として新しい label を追加する」機能の提供。
        /// 渡された label の domain_id の値は無視される。
        /// 
        /// Modify for CH3:20090602
        /// 引数ti型のInstanceMemberかCompoundVariableの場合は例外をthrowする
        /// </summary>
        /// <param name="name"></param>
        public LangDomain.Label AddLocalArgLabel(string name, LangDomain.TypeInfo ti, LangDomain.IoMode im, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            // The label always goes into LabelDatabase.DomainId; unlike the member-label methods,
            // exceptions from Add are not translated here and reach the caller as thrown.
            return new LangDomain.Label(LabelDatabase.Add(LabelDatabase.DomainId, name, ti, im, pt));
        }

        /// <summary>
        /// 「ローカル変数として新しい label を追加する」機能の提供。
        /// 渡された label の domain_id の値は無視される。
        /// 
        /// Modify for CH3:20090602
        /// 引数ti型のInstanceMemberかCompoundVariableの場合は例外をthrowする
        /// </summary>
        /// <param name="name"></param>
        public LangDomain.Label AddLocalMemberLabel(string name, bool labelSetToLastRowFlag, LangDomain.TypeInfo ti, LangDomain.AccessModifier am, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            // Platform exceptions are mapped to editor codes: a system exception becomes one of
            // two codes chosen by labelSetToLastRowFlag, and an application exception becomes a
            // circular-reference code only when its message is exactly "CircularReference".
            try
            {
                return new LangDomain.Label(LabelDatabase.Add(LabelDatabase.DomainId, name, labelSetToLastRowFlag, ti, am, pt));
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
            {
                // With the flag set the failure is reported as "no empty last row in the local
                // label table"; without it, as the function block instance code.
                if (labelSetToLastRowFlag)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL);
                }
                else
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL);
                }
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3ApplicationException appException)
            {
                if (appException.Message.Equals("CircularReference"))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Fb_Circular_Reference_Error);
                }
                // Other application exceptions are rethrown with "throw;", which keeps the
                // original stack trace; exception types not caught here pass through unchanged.
                throw;
            }
        }

        /// <summary>
        /// 「ローカル変数としてFBインスタンスのラベルを追加する」機能の提供。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="fbDefineName"></param>
        /// <param name="labelSetToLastRowFlag"></param>
        /// <param name="iArrayNum"></param>
        /// <param name="ti"></param>
        /// <param name="am"></param>
        /// <param name="pt"></param>
        public LangDomain.Label AddLocalFBInstance(string name, string fbDefineName, bool labelSetToLastRowFlag, ushort iArrayNum, LangDomain.TypeInfo ti, LangDomain.AccessModifier am, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            try
            {
                // Like AddLocalMemberLabel but through AddFBInstance, which also receives the
                // definition name fbDefineName and the array count iArrayNum; the exception
                // mapping is the same.
                return new LangDomain.Label(LabelDatabase.AddFBInstance(LabelDatabase.DomainId, name, fbDefineName, labelSetToLastRowFlag, iArrayNum, ti, am, pt));
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
            {
                if (labelSetToLastRowFlag)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL);
                }
                else
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL);
                }
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3ApplicationException appException)
            {
                if (appException.Message.Equals("CircularReference"))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Fb_Circular_Reference_Error);
                }
                throw;
            }
        }

        /// <summary>
        /// 「ローカル変数として新しい label を追加する」機能の提供。
        /// 渡された label の domain_id の値は無視される。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="ti"></param>
        /// <param name="am"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public LangDomain.Label AddLocalMemberLabel(string name, LangDomain.TypeInfo ti, LangDomain.AccessModifier am, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            // Passes labelSetToLastRowFlag as false, so a system failure always maps to
            // NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL.
            return AddLocalMemberLabel(name, false, ti, am, pt);
        }

        /// <summary>
        /// 「ローカル変数として新しい label を追加する」機能の提供。
        /// 渡された label の domain_id の値は無視される。
        /// 
        /// Modify for GM3:20091022
        /// 引数ti型のInstanceMemberかCompoundVariableの場合は例外をthrowする
        /// </summary>
        /// <param name="name"></param>
        public LangDomain.Label AddLocalMemberLabel(string name, bool labelSetToLastRowFlag, LangDomain.TypeInfo ti, LangDomain.AccessModifier am, bool labelUpdate, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            try
            {
                // Same as the overload without labelUpdate, except that labelUpdate is passed on
                // to LabelDatabase.Add as its last argument.
                return new LangDomain.Label(LabelDatabase.Add(LabelDatabase.DomainId, name, labelSetToLastRowFlag, ti, am, pt, labelUpdate));
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
            {
                if (labelSetToLastRowFlag)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_LOCALLABEL);
                }
                else
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_LOCALLABEL);
                }
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3ApplicationException appException)
            {
                if (appException.Message.Equals("CircularReference"))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Fb_Circular_Reference_Error);
                }
                throw;
            }
        }

        /// <summary>
        /// 「ローカル変数として新しい label を追加する」機能の提供。
        /// 渡された label の domain_id の値は無視される。
        /// </summary>
        /// <param name="name"></param>
        /// <param name="ti"></param>
        /// <param name="am"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public LangDomain.Label AddLocalMemberLabel(string name, LangDomain.TypeInfo ti, LangDomain.AccessModifier am, bool labelUpdate, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            // Passes labelSetToLastRowFlag as false, so a system failure maps to the function
            // block instance code.
            return AddLocalMemberLabel(name, false, ti, am, labelUpdate, pt);
        }

        /// <summary>
        /// Global Label用コード
        /// </summary>
        /// <param name="name"></param>
        /// <param name="ti"></param>
        /// <param name="am"></param>
        /// <param name="elementID">Global Labelのラベル名ではなく、IDを探索するよう変更したため増やした</param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public LangDomain.Label AddGlobalMemberLabel(string name, LangDomain.TypeInfo ti, LangDomain.AccessModifier am, ulong elementID, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            //Global Labelの親Rootが存在しない場合、Global Labelを作成できなようなので、ここではglobal labelが存在する前提で話を進める
            IElement[] pous = null;
            // Global labels are added to an element of type GlobalLabel under RootName; when none
            // exists the call fails before elementID is checked.
            pous = GetElementByRoot(RootName, EntityBase.ProjectInfo.Project.Types.GlobalLabel);
            if (pous == null || pous.Count() == 0)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL);
            }

            // Zero is rejected as a programming error before the search, so no element with id 0
            // can be selected.
            if (elementID == 0)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // The search starts with the first element and compares the current candidate before
            // moving on, so each index checks the element loaded in the step before.
            LangDomain.PouId iElement = new LangDomain.PouId(pous[0].Id);
            bool isFound = false;
            // Example: ids [5, 9, 12] with elementID 9: at i=0, 5 does not match and 9 is loaded;
            // at i=1, 9 matches and the loop stops. With elementID 7 all three fail and isFound
            // stays false.
            for (int i = 0; i < pous.Count(); i++)
            {
                if (iElement.ElementId != elementID)
                {
                    // The bounds check stops the look-ahead at the last element, so the final
                    // comparison uses that element without reading past the array.
                    if (i + 1 < pous.Count())
                    {
                        iElement = new LangDomain.PouId(pous[i + 1].Id);
                    }
                }
                else
                {
                    isFound = true;
                    break;
                }
            }

            // An id that matches no global label element is treated as a programming error, not as
            // a user-facing condition.
            if (!isFound)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            try
            {
                // This overload has no last-row flag, so every system exception maps to
                // NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL.
                return new LangDomain.Label(LabelDatabase.Add(iElement, name, ti, am, pt));
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
            {
                throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL);
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3ApplicationException appException)
            {
                // Only the exact message "CircularReference" is translated; other application
                // exceptions are rethrown as they are.
                if (appException.Message.Equals("CircularReference"))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Fb_Circular_Reference_Error);
                }
                throw;
            }
        }

        /// <summary>
        /// Global Labelと[i-SX]グローバルファンクションブロック挿入実装のための修正.
        /// Global Labelのラベル名ではなく、IDを探索するよう変更したため増やした.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="labelSetToLastRowFlag"></param>
        /// <param name="ti"></param>
        /// <param name="am"></param>
        /// <param name="elementID"></param>
        /// <param name="labelUpdate"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public LangDomain.Label AddGlobalMemberLabel(string name, bool labelSetToLastRowFlag, LangDomain.TypeInfo ti, LangDomain.AccessModifier am, ulong elementID, bool labelUpdate, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            //Global Labelの親Rootが存在しない場合、Global Labelを作成できなようなので、ここではglobal labelが存在する前提で話を進める
            IElement[] pous = null;
            // Same element lookup as the shorter overload, but when no global label element exists
            // the error code already depends on labelSetToLastRowFlag.
            pous = GetElementByRoot(RootName, EntityBase.ProjectInfo.Project.Types.GlobalLabel);
            if (pous == null || pous.Count() == 0)
            {
                if (labelSetToLastRowFlag)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL);
                }
                else
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL);
                }
            }

            // Zero is rejected before the search, as in the shorter overload.
            if (elementID == 0)
            {
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            // Uses the same look-ahead search by element id; for example ids [3, 8] with elementID
            // 8 are matched at i=1.
            LangDomain.PouId iElement = new LangDomain.PouId(pous[0].Id);

            bool isFound = false;
            for (int i = 0; i < pous.Count(); i++)
            {
                if (iElement.ElementId != elementID)
                {
                    if (i + 1 < pous.Count())
                    {
                        iElement = new LangDomain.PouId(pous[i + 1].Id);
                    }
                }
                else
                {
                    isFound = true;
                    break;
                }
            }

            if (!isFound)
            {
                // An id that matches no element throws a system exception, not an application
                // error.
                throw new LDSystemException(LDSystemException.ErrorCode.PROGRAMMING_ERROR);
            }

            try
            {
                // labelSetToLastRowFlag and labelUpdate are both passed on, so the database can
                // place the label in the last empty row and update an existing label.
                return new LangDomain.Label(LabelDatabase.Add(iElement, name, labelSetToLastRowFlag, ti, am, pt, labelUpdate));
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
            {
                // The flag picks between the global "no empty last row" code and the global
                // function block instance code, mirroring the local overloads.
                if (labelSetToLastRowFlag)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL);
                }
                else
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL);

                }
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3ApplicationException appException)
            {
                if (appException.Message.Equals("CircularReference"))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Fb_Circular_Reference_Error);
                }
                // Unmatched application exceptions keep their original stack trace through
                // "throw;".
                throw;
            }
        }

        /// <summary>
        /// Global Label用コード
        /// </summary>
        /// <param name="name"></param>
        /// <param name="ti"></param>
        /// <param name="am"></param>
        /// <param name="elementID">Global Labelのラベル名ではなく、IDを探索するよう変更したため増やした</param>
        /// <param name="labelUpdate"></param>
        /// <param name="pt"></param>
        /// <returns></returns>
        public LangDomain.Label AddGlobalMemberLabel(string name, LangDomain.TypeInfo ti, LangDomain.AccessModifier am, ulong elementID, bool labelUpdate, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            // Passes labelSetToLastRowFlag as false, so failures map to the function block
            // instance code.
            return AddGlobalMemberLabel(name, false, ti, am, elementID, labelUpdate, pt);
        }

        /// <summary>
        /// 「～シリーズ」超えに対応できなかった部分に対応した。
        /// Global Labelのラベル名ではなく、IDで厳密に管理できるように変更した。
        /// </summary>
        /// <remarks>
        /// </remarks>
        public LangDomain.Label AddGlobalMemberLabelByName(string name, bool labelSetToLastRowFlag, LangDomain.TypeInfo ti, LangDomain.AccessModifier am, string labelName, LangDomain.Persistence pt = LangDomain.Persistence.Non)
        {
            IElement[] pous = null;

            // Global label elements are listed the same way as in the id-based overloads, but here
            // the target is matched by element name.
            pous = GetElementByRoot(RootName, EntityBase.ProjectInfo.Project.Types.GlobalLabel);

            // With no global label elements the error code depends on labelSetToLastRowFlag, as in
            // the id-based overload.
            if (pous == null || pous.Count() == 0)
            {
                if (labelSetToLastRowFlag)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL);
                }
                else
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL);
                }
            }

            // pouName always holds the name of the element at the current index, so the match at
            // index i belongs to pous[i].
            string pouName = pous[0].Name;

            bool isFound = false;
            LangDomain.PouId iElement = new LangDomain.PouId(pous[0].Id);

            // Example: names ["A", "B"] with labelName "B": at i=0, "A" does not match and "B" is
            // loaded; at i=1 it matches and iElement becomes pous[1].
            for (int i = 0; i < pous.Count(); i++)
            {
                if (pouName != labelName)
                {
                    if (i + 1 < pous.Count())
                    {
                        pouName = pous[i + 1].Name;
                    }
                }
                else
                {
                    // The id is taken from pous[i] at the match, because iElement is not advanced
                    // during the search in this method.
                    iElement = new LangDomain.PouId(pous[i].Id);
                    isFound = true;
                    break;
                }
            }

            // Unlike the id-based overloads there is no zero-id check and no labelUpdate argument;
            // the label is added to iElement with the flag and persistence given.
            try
            {
                return new LangDomain.Label(LabelDatabase.Add(iElement, name, labelSetToLastRowFlag, ti, am, pt));
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
            {
                // A system exception maps to a global code chosen by labelSetToLastRowFlag.
                if (labelSetToLastRowFlag)
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_LAST_EMPTY_ROW_IN_GLOBALLABEL);
                }
                else
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.NOT_EXISTS_FBINSTANCE_IN_GLOBALLABEL);

                }
            }
            catch (Mileria.GXW3.Exception.Managed.Gxw3ApplicationException appException)
            {
                // A circular reference between function blocks is reported with the same editor
                // code as in the other add methods.
                if (appException.Message.Equals("CircularReference"))
                {
                    throw new LDApplicationException(LDApplicationException.ErrorCode.Fb_Circular_Reference_Error);
                }
                throw;
            }
        }
    }
}
