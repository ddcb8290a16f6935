/*
 * Resolves label names typed in the ladder editor into project element IDs and label details for
 * intellisense. Initialize climbs from a body element to its owning POU and records that POU's ID
 * and its local label element. Every later lookup uses those two IDs, so Initialize must run
 * first. GetFbFunElementId splits a dotted name and resolves it one segment at a time: each hit
 * becomes the only label set searched for the next segment, and a project-wide name search is the
 * fallback. GetLabelInfo translates a user string into a variable tree and unwinds array, member
 * and modifier wrappers down to a defined label, which it looks up in a lazily built label
 * database. LabelReference wraps one label row and reads its columns on demand.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Utility.Managed.DeviceAnalyzer;
using Mileria.GXW3.Utility.Managed.Storage.Base;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;
using Mileria.GXW3.Utility.Managed.Translator.Lang;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.ServiceBus.Managed;
using Mileria.GXW3.Controller.ReferenceData.Managed.Label;

namespace Mileria.GXW3.WorkWindow.Program.Ladder.Editor.Model
{
    /// <summary>
    /// インテリセンス用ラベル解析クラス
    /// ラベル名からＦＢ／ファンクション／構造体の要素やラベル情報を取得する
    /// </summary>
    public class IntellisenseAnalyzer : IDisposable
    {
        /// <summary>
        /// ID of the POU that owns the body given to Initialize, and zero until then. It locates
        /// the local label element and supplies the Normal/Safety mode bits that filter which label
        /// tables count as matches.
        /// </summary>
        private ulong m_pouId = 0;
        /// <summary>
        /// Created with the instance, then disposed and nulled only on the Dispose(true) path.
        /// </summary>
        private Mileria.GXW3.Utility.Managed.DeviceAnalyzer.CDeviceAnalyzerProxy m_deviceAnalyzer
            = new CDeviceAnalyzerProxy();

        /// <summary>
        /// ID of the POU's local label element, set by Initialize. It is the first label set
        /// searched when bFindLocalLabel is true, and its header ID seeds the label database.
        /// </summary>
        private ulong m_localLabelId = 0;
        public ILocalLabel ILocalLabel { get; private set; }

        private bool _disposed = false; // Flag: Has Dispose already been called? 

        /// <summary>
        /// フィナライザ
        /// </summary>
        ~IntellisenseAnalyzer()
        {
            // The finalizer passes false, so by the dispose pattern managed members such as the
            // device analyzer proxy are left alone and only the disposed flag is set.
            Dispose(false);
        }
        public void Dispose()
        {
            // By Disposable pattern, "True: release managed resources" is specified.
            Dispose(true);
            // After a full dispose the finalizer is suppressed, so Dispose(false) does not run
            // again later.
            System.GC.SuppressFinalize(this);
        }
        /// <summary>
        /// 多重Disposeを防ぐ処理付き
        /// </summary>
        /// <param name="disposing"></param>
        protected virtual void Dispose(bool disposing)
        {
            // Check to see if Dispose has already been called. 
            if (!this._disposed)
            {
                // Only the explicit path releases the proxy. Any later call finds _disposed
                // already set and does nothing, so the proxy is never disposed twice.
                if (disposing)
                {
                    // Release managed/unmanaged resources.
                    m_deviceAnalyzer.Dispose();
                    m_deviceAnalyzer = null;
                }
                // The flag is set on both paths, so neither a later Dispose() nor the finalizer
                // repeats the work.
                _disposed = true;
            }
        }

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="bodyId">ボディId</param>
        public void Initialize(ulong bodyId)
        {
            // GetPouElementByBodyId returns null when no POU ancestor exists, and then reading
            // pou.Id throws. The body passed in must therefore sit under a POU.
            IPou pou = GetPouElementByBodyId(bodyId);
            m_pouId = pou.Id;

            // This must follow the assignment of m_pouId, because GetLocalLabelElement searches
            // beneath that ID.
            ILocalLabel = GetLocalLabelElement();
            m_localLabelId = ILocalLabel.Id;
        }

        /// <summary>
        /// エレメントツリー上のコラム情報からID指定してコラムデータを取得する
        /// </summary>
        /// <param name="rowData">行単位情報オブジェクト</param>
        /// <param name="columnId">コラムID</param>
        /// <returns>コラムデータ</returns>
        private static IColumnData GetColumnData(IRowData rowData, COLUMNID_LIST columnId)
        {
            // The row fills a caller-supplied list for the requested column IDs. Asking for a
            // single ID makes the first entry the answer, or null when the row has no such column.
            List<COLUMNID_LIST> columnIDList = new List<COLUMNID_LIST>() { columnId };
            List<IColumnData> columnDataList = new List<IColumnData>();

            rowData.GetColumnDataByColumnID(columnIDList, columnDataList);

            return columnDataList.FirstOrDefault();
        }

        /// <summary>
        /// 行単位情報からラベルコメントを取得する
        /// </summary>
        /// <param name="rowData">ラベル情報取得用行単位情報オブジェクト</param>
        /// <returns>ラベルコメント</returns>
        private static string GetLabelComment(IRowData rowData)
        {
            ILabelReferenceDataController iLabelDataController = null;
            var GXProvider = new ServiceProvider();
            // A new ServiceProvider is asked for the label reference data controller on every
            // call. When none is provided, the comment is reported as null.
            GXProvider.ProvideService<ILabelReferenceDataController>(out iLabelDataController);	//	ラベル参照データコントローラ取得
            if (iLabelDataController == null)
            {
                return null;
            }

            var columnDataList = new List<IColumnData>();
            // The comment is fetched through the controller by the row's label ID and row ID, not
            // read from the row object.
            iLabelDataController.SeeLabelComment(rowData.LabelID,(ulong) rowData.RowID, columnDataList);    // 外部データから読み込む

            var columnData = columnDataList.FirstOrDefault();

            if (columnData != null)
            {
                return columnData.ColumnStringValue;
            }

            return null;
        }

        /// <summary>
        /// ローカルラベル要素取得
        /// </summary>
        /// <returns>ローカルラベル要素</returns>
        private ILocalLabel GetLocalLabelElement()
        {
            // Takes the first LocalLabel descendant of the POU. ElementAt(0) throws when the POU
            // has none.
            using (var entityProvider = new EntityProvider())
            {
                //ローカルラベルはひとつ
                return entityProvider.FindElement(m_pouId).FindDescendants(Types.LocalLabel).ElementAt(0) as ILocalLabel;
            }
        }

        /// <summary>
        /// 指定したボディ要素から親を検索し、ＰＯＵ要素を取得する
        /// </summary>
        /// <param name="bodyId">ボディ要素ID</param>
        /// <returns>ＰＯＵ要素</returns>
        private IPou GetPouElementByBodyId(ulong bodyId)
        {
            // The provider is disposed on return, but the IPou handed back is still used by the
            // caller for its Id.
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement element = entityProvider.FindElement(bodyId);

                // 親がnullだったり、親がＰＯＵ型じゃなかったらループ
                while (element != null && !(element is IPou))
                {
                    // Follows Parent links upward until an IPou is met. Running past the root
                    // leaves element null, so null is returned. Passing a POU ID itself returns it
                    // with no step taken.
                    element = element.Parent;
                }

                return element as IPou;
            }
        }

        /// <summary>
        /// 指定した名称のＦＢ／ファンクションの要素Idを取得する
        /// </summary>
        /// <param name="name">ＦＢ名</param>
        /// <param name="header">true:ヘッダID，false:ボディID</param>
        /// <returns>ヘッダまたはボディのID。見つからなかった場合0を返却する</returns>
        public ulong GetFbFunElementId(string name, bool header, bool bFindLocalLabel = true, bool bFindGlobalLabel = true, bool bFindUnitLabel = true)
        {
            // This overload discards the element type that the search reports.
            uint type = 0;
            return GetFbFunElementId(name, header, ref type, bFindLocalLabel, bFindGlobalLabel, bFindUnitLabel);
        }

        /// <summary>
        /// 指定した名称のＦＢ／ファンクションの要素Idを取得する
        /// </summary>
        /// <param name="name">ＦＢ名</param>
        /// <param name="header">true:ヘッダID，false:ボディID</param>
        /// <returns>ヘッダまたはボディのID。見つからなかった場合0を返却する</returns>
        public ulong GetFbFunElementId(string name, bool header, ref uint type, bool bFindLocalLabel = true, bool bFindGlobalLabel = true, bool bFindUnitLabel = true)
        {
            ulong funId = 0;

            // A path such as "a.b" is resolved segment by segment. A name with no dot is a single
            // segment.
            string[] pNameArray = name.Split('.');

            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement projElem = entityProvider.FindRoot("Project");

                // Initial search sets: the local label table, then each global label table, in
                // that order, which is also the order in which they are searched.
                List<UInt64> labelIdList = new List<UInt64>();
                if (bFindLocalLabel)
                {
                    labelIdList.Add(m_localLabelId);
                }

                if (bFindGlobalLabel)
                {
                    foreach (IElement e in projElem.FindDescendants(Types.GlobalLabel))
                    {
                        // Global label tables whose name starts with "M+" are skipped unless
                        // bFindUnitLabel is true.
                        if(bFindUnitLabel || !e.Name.StartsWith("M+"))
                        {
                            labelIdList.Add(e.Id);
                        }
                    }
                }

                // Each segment is always resolved as a header. For "a.b", a is searched in the
                // initial sets; the ID it returns (a related structure or FB header) becomes the
                // only set searched for b. A miss sets funId to 0 and breaks, so the whole path
                // yields 0.
                foreach (string pName in pNameArray)
                {
                    funId = GetFbFunElementId(pName, true, labelIdList, ref type);

                    if (funId == 0)
                    {
                        break;
                    }

                    labelIdList.Clear();
                    labelIdList.Add(funId);
                }

                // A body ID is only derived after the full path resolved to a header. The header's
                // parent is taken as the POU, and its first Body child is returned, or its first
                // FbdBody child for an FBD POU. If the parent is not an IPou, the result is 0.
                if (funId != 0 && !header)
                {
                    var fbFun = entityProvider.FindElement(funId).Parent as IPou;
                    uint bodyType = Types.Body;
                    if (fbFun != null && fbFun.LangType == POU_LANG_TYPE.FBD)
                    {
                        bodyType = Types.FbdBody; 
                    }
                    funId = fbFun != null ? fbFun.FindChildren(bodyType)[0].Id : 0;
                }
            }

            return funId;
        }

        /// <summary>
        /// 指定した名称のＦＢ／ファンクションの要素Idを取得する
        /// </summary>
        /// <param name="name">ＦＢ／ファンクション名</param>
        /// <param name="header">true:ヘッダID，false:ボディID</param>
        /// <param name="labelIdList">ラベルIDリスト</param>
        /// <param name="type">上位のラベルのタイプ。戻り値に格納したElementIDの要素のタイプを返却する</param>
        /// <returns>ヘッダまたはボディのID。見つからなかった場合0を返却する</returns>
        private ulong GetFbFunElementId(string name, bool header, List<UInt64> labelIdList, ref uint type)
        {
            ILabelReferenceDataController iLabelDataController = null;
            var GXProvider = new ServiceProvider();
            GXProvider.ProvideService<ILabelReferenceDataController>(out iLabelDataController);	//	ラベル参照データコントローラ取得
            if (iLabelDataController == null)
            {
                // Without the controller nothing can be looked up, so the segment counts as not
                // found.
                return 0;
            }

            // Mode bits of the POU being edited. A label table only counts when its FunctionMode
            // shares at least one of these bits, unless it is a structure definition.
            uint safetyNormalMode = GetSafetyNormalMode(m_pouId);

            // Tables are tried in list order. The first table whose matching row passes the mode
            // check and has a nonzero related label ends the search with a return, even when that
            // return value is 0.
            foreach (ulong labelId in labelIdList)
            {
                IRowData rowData = null;
                iLabelDataController.SeeLabelInfoByLabelName(labelId, name, ref rowData, "Project");
                // A null row or a row number of -1 is treated as no match in this table, and the
                // loop moves to the next one.
                if (rowData != null && rowData.RowNo != -1)
                {
                    using (EntityProvider entityProvider = new EntityProvider())
                    {
                        // The element named by the row's LabelID is the label table that holds the
                        // row. Its LabelType decides whether the match is treated as a structure
                        // member or as an FB/function-style label.
                        var element = entityProvider.FindElement(rowData.LabelID) as ILabelBase;
                        bool isStruct = false;
                        bool isFB = false;
                        if (element != null)
                        {
                            // Task label tables fall into neither branch, so both flags stay false
                            // for them.
                            if (LabelTypeID.Struct == element.LabelType)
                            {
                                isStruct = true;
                            }
                            else if (LabelTypeID.Local == element.LabelType
                                || LabelTypeID.Function == element.LabelType
                                || LabelTypeID.FunctionBlock == element.LabelType
                                || LabelTypeID.Global == element.LabelType 
                                )
                            {
                                isFB = true;
                            }
                        }
                        // Structure tables pass whatever their mode. Other tables must share a
                        // mode bit with the edited POU: a table with only the Safety bit is
                        // skipped while editing a POU whose mode has only the Normal bit.
                        if (element != null && ((safetyNormalMode & element.FunctionMode) != 0 || isStruct))
                        {
                            var valueInfoList = new List<IRelationData>();
                            rowData.GetRelatedLabelDataEx(valueInfoList);

                            // Only the first relation entry is used. A missing entry or a zero
                            // related ID means the row's type is not tied to another element, so
                            // the next table is tried.
                            var relationData = valueInfoList.FirstOrDefault();

                            if (relationData != null && relationData.RelatedLabelID != (ulong)0)
                            {

                                //ストラクト型の場合
                                var elemStruct = entityProvider.FindElement(relationData.RelatedLabelID);
                                // When the related element is a structure definition, type reports
                                // StructureData. A header request returns the structure's element
                                // ID, while a body request goes through GetProjectElementId, which
                                // returns 0 for structures in every case.
                                if (Types.StructureData == elemStruct.Type)
                                {
                                    var label = new LabelReference(rowData, LabelType.Undefine);
                                    type = Types.StructureData;
                                    var elemId = header ? relationData.RelatedLabelID :
                                                          GetProjectElementId(label.DataType, header, type);
                                    return elemId;
                                }
                                else
                                {
                                    var label = new LabelReference(rowData, LabelType.Undefine);
                                    // Anything related that is not a structure is reported as an
                                    // FB POU, whether or not the related element really is one.
                                    type = Types.FbPou;
                                    //ＦＢまたはＦＵＮの場合は専用エリアのラベルは無視する
                                    uint safetyNormalMode2 = element.FunctionMode;
                                    ulong pouWithHeaderId = 0;
                                    if (header)
                                    {
                                        // For a header request the related label ID itself is the
                                        // answer. When the row came from a local, global, function
                                        // or FB table, the POU owning that related label must also
                                        // share a mode bit with the edited POU, or the answer
                                        // becomes 0.
                                        pouWithHeaderId = relationData.RelatedLabelID;
                                        if(isFB)
                                        {
                                            safetyNormalMode2 = GetSafetyNormalMode(0, relationData.RelatedLabelID); //対象ＦＢの専用エリアをチェックする
                                            if ((safetyNormalMode & safetyNormalMode2) == 0) pouWithHeaderId = 0;
                                        }
                                    }
                                    else
                                    {
                                        // For a body request the row's formatted data type text is
                                        // looked up by name among the project's FB POUs.
                                        pouWithHeaderId = GetProjectElementId(label.DataType, header, type);
                                    }
                                    // A zero here is still returned at once, and the remaining
                                    // label tables are not tried.
                                    return pouWithHeaderId;
                                }
                            }
                        }
                    }
                }
            }

            // Reached when no table produced a related label. A header request fails with 0. A
            // body request treats the segment as a function name and searches function POUs, so a
            // plain function name resolves to its body. type is set to FunPou even when that
            // search finds nothing.
            if (header)
            {
                return 0;
            }
            else
            {
                type = Types.FunPou;
                return GetProjectElementId(name, header, type);
            }

        }

        /// <summary>
        /// プロジェクト以下に存在するＦＢ／ファンクションを検索し、
        /// 指定した名称と一致するＰＯＵの要素IDを取得する。
        /// </summary>
        /// <param name="name">名称</param>
        /// <param name="header">true:ヘッダID，false:ボディID</param>
        /// <param name="type">Fb/Fun/Struct/GlobalLabel/LocalLabelタイプ</param>
        /// <returns>指定した名称と一致するＰＯＵの要素ＩＤ</returns>
        private ulong GetProjectElementId(string name, bool header, uint type)
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement projectElem = entityProvider.FindRoot("Project");
                // Candidates are limited to descendants of the requested type under the project
                // root.
                IEnumerable<IElement> elements = projectElem.FindDescendants(type);

                foreach (IElement elem in elements)
                {
                    // The match is case-insensitive under the application culture, and the first
                    // match in enumeration order wins.
                    if (0 == string.Compare(elem.Name, name, true, GXW3CultureInfo.CurrentCulture))
                    {
                        if (Types.StructureData == type)
                        {
                            // Structures have no body, so only a header request yields their ID
                            // and a body request gives 0.
                            return (ulong)(header ? elem.Id : 0);
                        }
                        else if (header)
                        {
                            // For an FB or function, the header is its first LocalLabel child.
                            // Indexing [0] throws if it has none.
                            return elem.FindChildren(Types.LocalLabel)[0].Id;
                        }
                        else
                        {
                            // The body child type follows the POU language: FbdBody for FBD and
                            // Body otherwise.
                            var bodyType = Types.Body;
                            var pou = elem as IPou;
                            if (pou != null && pou.LangType == POU_LANG_TYPE.FBD)
                            {
                                bodyType = Types.FbdBody;
                            }
                            return elem.FindChildren(bodyType)[0].Id;
                        }
                    }
                }
            }

            // No element of that type carries the name.
            return 0;
        }

        /// <summary>
        /// 専用モードを取得する
        /// </summary>
        /// <param name="ElementId">エレメントID</param>
        /// <param name="LabelId">ラベルID</param>
        /// <returns>専用モード</returns>
        /// <remarks>ElementIdを指定する場合、LabelIdはゼロを指定する。LabelIdを指定する場合、ElementIdはゼロを指定する。
        /// 出来るだけElementIdをしていすること</remarks>
        uint GetSafetyNormalMode(ulong ElementId, ulong LabelId = 0)
        {
            using (EntityProvider entityProvider = new EntityProvider())
            {
                // Defaults to Safety alone when no ID is given, the element is missing, or it is
                // not a POU. Otherwise only the Normal and Safety bits of the POU's FunctionMode
                // are kept.
                uint safetyNormalMode = FunctionMode.Safety;
                if (ElementId != 0)
                {
                    IElement element = null;
                    element = entityProvider.FindElement(ElementId);
                    if(element != null)
                    {
                        var pou = element as IPou;
                        if (pou != null)
                        {
                            safetyNormalMode = pou.FunctionMode & (FunctionMode.Normal | FunctionMode.Safety);
                        }
                    }
                }
                else if (LabelId != 0)
                {
                    IElement label = null;
                    label = entityProvider.FindElement(LabelId);
                    if (label != null)
                    {
                        // With a label ID, the POU is the label's parent element. ElementId takes
                        // precedence, so this branch runs only when ElementId is 0.
                        var pou = entityProvider.FindElement(label.Parent.ElemId) as IPou;
                        if (pou != null)
                        {
                            safetyNormalMode = pou.FunctionMode & (FunctionMode.Normal | FunctionMode.Safety);
                        }
                    }
                }

                return safetyNormalMode;
            }
        }
        /// <summary>
        /// ポインタ構造体ラベルのメンバチェック
        /// </summary>
        /// <param name="labelId">構造体定義ラベルID</param>
        /// <param name="name">チェックするメンバ名称</param>
        /// <returns>見つかる場合、true</returns>
        public bool IsPointerStructLabelMember(ulong labelId, string name)
        {
            var result = false;
            // An empty name returns false without any lookup.
            if ("" != name)
            {
                ILabelReferenceDataController iLabelDataController = null;
                var GXProvidor = new ServiceProvider();
                GXProvidor.ProvideService<ILabelReferenceDataController>(out iLabelDataController);	//	ラベル参照データコントローラ取得
                if (iLabelDataController != null)
                {
                    var rowDataList = new List<IRowData>();
                    // All rows of the given label table are fetched and scanned in order.
                    iLabelDataController.SeeRowDataByLabelID(labelId, rowDataList);
                    if (0 < rowDataList.Count())
                    {
                        foreach (var rowData in rowDataList)
                        {
                            // Names are compared exactly and case-sensitively. The first row with
                            // that name decides: it yields true only when its data type column
                            // code is 11; otherwise the scan stops with false, even if later rows
                            // share the name.
                            var columnData = GetColumnData(rowData, COLUMNID_LIST.COLUMNID_LABELNAME);
                            if (columnData != null && name.Equals(columnData.ColumnStringValue))
                            {
                                var columnData2 = GetColumnData(rowData, COLUMNID_LIST.COLUMNID_DATATYPE);
                                if (11 != columnData2.ColumnLongValue)
                                {
                                    break;
                                }
                                result = true;
                                break;
                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// グローバルラベルが指定された名称であるかをチェック
        /// </summary>
        /// <param name="name">チェックする名称</param>
        /// <returns>指定名称と一致する場合、true</returns>
        public bool IsGlobalLabel(string name)
        {
            var result = false;
            // Only the text before the first dot is checked, so "g1.m" checks "g1". With no dot,
            // IndexOf gives -1 and Substring throws ArgumentOutOfRangeException.
            var nameKey = name.Substring(0, name.IndexOf('.'));
            using (EntityProvider entityProvider = new EntityProvider())
            {
                IElement projElem = entityProvider.FindRoot("Project");

                List<UInt64> labelIdList = new List<UInt64>();
                // Every global label table is searched, including "M+" ones, and the local label
                // table is not.
                foreach (IElement e in projElem.FindDescendants(Types.GlobalLabel))
                {
                    labelIdList.Add(e.Id);
                }
                uint refType = 0;
                ulong labelId = 0;
                // True only when the prefix resolves to a nonzero header ID. A matching row whose
                // first related-label entry is missing or zero, or whose mode check fails, yields
                // false.
                labelId = GetFbFunElementId(nameKey, true, labelIdList, ref refType);
                if (labelId == 0)
                {
                    result = false;
                }
                else
                {
                    result = true;
                }
            }

            return result;
        }

        /// <summary>
        /// ラベル情報を取得する
        /// </summary>
        /// <param name="labelName">ラベル名(インデックス・構造体メンバ付き)</param>
        /// <returns>ラベル情報</returns>
        public LabelInfo GetLabelInfo(string labelName)
        {
            Variable variable = null;
            try
            {
                // The translator and label database are built on first use here. Any exception
                // from translation is swallowed and reported as null.
                variable = us2vTran.Translate(labelName);
                if (variable == null)
                {
                    return null;
                }
            }
            catch
            {
                variable = null;
                return null;
            }

            return GetLabelInfo(variable);
        }

        /// <summary>
        /// ラベル情報を取得する
        /// </summary>
        /// <param name="variable">バリアブル情報</param>
        /// <returns>ラベル情報</returns>
        LabelInfo GetLabelInfo(Variable variable)
        {
            LabelInfo labelInfo = null;
            // Resolution recurses through wrappers. An array element resolves to the info of the
            // whole array label, and a modified variable resolves through its base. A structure
            // access resolves only when its member is itself a DefinedLabel, otherwise null. Any
            // other variable kind gives null.
            if (variable is DefinedLabel)
            {
                labelInfo = LabelDatabase.Lookup(variable as DefinedLabel);
            }
            // 配列の場合は配列をおってラベル情報を取得する
            else if (variable is ArrayMember)
            {
                variable = ((ArrayMember)variable).Array;
                labelInfo = GetLabelInfo(variable);
            }
            // 構造体の場合は構造体メンバのラベル情報を取得する
            else if (variable is InstanceMember)
            {
                variable = ((InstanceMember)variable).Member;
                if (variable is DefinedLabel)
                {
                    labelInfo = GetLabelInfo(variable);
                }
            }
            // 変調の場合はベースの情報を取得する
            else if (variable is ModifiedVariable)
            {
                variable = ((ModifiedVariable)variable).Base;
                labelInfo = GetLabelInfo(variable);
            }

            return labelInfo;
        }

        /// <summary>
        /// LabelDatabaseの作成。必要な時点で生成を行う
        /// </summary>
        protected AbstractLabelDatabase LabelDatabase
        {
            get
            {
                // Built once from the header ID of m_localLabelId, so it must first be read after
                // Initialize. It is cached for the instance's lifetime, and a later Initialize
                // call does not rebuild it.
                if (m_LabelDatabase == null)
                {
                    EntityAdapterFactory factory = new EntityAdapterFactory();
                    Id id = factory.GetHeaderId(m_localLabelId);
                    m_LabelDatabase = new EntityLabelDatabase(id, factory, "Project");
                }
                return m_LabelDatabase;
            }
        }

        /// <summary>
        /// ユーザ文字列を変数クラスに変換するためのコンバータ
        /// </summary>
        protected UserStringToVariableTranslator us2vTran
        {
            get
            {
                // Bound to the label database at first use, so it shares that database's lifetime
                // and scope.
                if (m_us2vTran == null)
                {
                    m_us2vTran = new UserStringToVariableTranslator(LabelDatabase);
                }
                return m_us2vTran;
            }
        }

        /// <summary>
        /// Backing fields for the two lazily created properties above, null until first read.
        /// </summary>
        AbstractLabelDatabase m_LabelDatabase = null;
        UserStringToVariableTranslator m_us2vTran = null;

        /// <summary>
        /// ラベル情報構造体
        /// </summary>
        public class LabelReference
        {
            /// <summary>
            /// The single row this reference reads from; every property queries it afresh on each
            /// read.
            /// </summary>
            IRowData m_rowData;

            /// <summary>
            /// ラベルコメント取得
            /// </summary>
            public string Comment
            {
                get
                {
                    // Looked up through the label reference controller on each read, and null when
                    // no controller is provided or no comment column is returned.
                    return GetLabelComment(m_rowData);
                }
            }

            /// <summary>
            /// ラベルのタイプ取得
            /// </summary>
            public LabelType LabelType { get; protected set; }

            /// <summary>
            /// ラベル名取得
            /// </summary>
            public string LabelName
            {
                get
                {
                    // Each column getter below returns null when the row lacks that column.
                    IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_LABELNAME);
                    if (columnData != null)
                    {
                        return columnData.ColumnStringValue;
                    }
                    return null;
                }
            }

            /// <summary>
            /// ラベルの型取得
            /// </summary>
            public string DataType
            {
                get
                {
                    // Codes other than 99 are converted ID to name to definition name by
                    // DataTypeConverter. Code 99 uses the column's string value as the type text.
                    // Array dimensions are then appended: for a type text T with dimension counts
                    // 3 and 4, the result is "T(0..2,0..3)".
                    IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_DATATYPE);

                    string dataType = "";
                    int columnDataType = columnData.ColumnLongValue;

                    if (99 != columnDataType)
                    {
                        using (IDataTypeConverter converter = new Mileria.GXW3.Utility.Managed.StaticConverter.DataType.DataTypeConverter())
                        {
                            dataType = converter.ConvertNameToDefName(converter.ConvertIdToName((ulong)columnDataType));
                        }

                        //文字列型の場合は長さを付ける
                        if (9 == columnDataType || 10 == columnDataType)
                        {
                            int length = 0;
                            // The length is appended only when the column string parses as a
                            // positive int, and the original string is appended rather than the
                            // parsed number. For example, T with "32" becomes "T(32)", and with an
                            // array also "T(32)(0..9)".
                            if (false != int.TryParse(columnData.ColumnStringValue, out length))
                            {
                                if (0 < length)
                                {
                                    dataType = dataType + '(' + columnData.ColumnStringValue + ')';
                                }
                            }
                        }
                    }
                    else
                    {
                        dataType += columnData.ColumnStringValue;
                    }

                    var rowDataList = new List<IArrayData>();
                    m_rowData.GetArrayInfo(rowDataList);

                    if (0 < rowDataList.Count)
                    {
                        dataType += '(';
                        foreach (var rowData in rowDataList)
                        {
                            // Every dimension after the first is preceded by a comma. A dimension
                            // with count n shows as 0..n-1, so a count of 0 shows "0..-1".
                            if (rowData != rowDataList[0])
                            {
                                dataType += ',';
                            }
                            dataType = dataType + "0.." + (rowData.ArrayCount - 1).ToString();
                        }
                        dataType += ')';
                    }

                    return dataType;
                }
            }

            /// <summary>
            /// ラベル分類取得
            /// </summary>
            public string Class
            {
                get
                {
                    IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_CLASS);
                    if (columnData != null)
                    {
                        return columnData.ColumnStringValue;
                    }
                    return null;
                }
            }

            /// <summary>
            /// 定数値取得
            /// </summary>
            public string ConstantValue
            {
                get
                {
                    // Reads the CONSTANT column.
                    IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.CONSTANT);
                    if (columnData != null)
                    {
                        return columnData.ColumnStringValue;
                    }
                    return null;
                }
            }

            /// <summary>
            /// エイリアス名取得
            /// </summary>
            public string AliasName
            {
                get
                {
                    // Reads the COLUMNID_NEW_NAME column.
                    IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_NEW_NAME);
                    if (columnData != null)
                    {
                        return columnData.ColumnStringValue;
                    }
                    return null;
                }
            }

            /// <summary>
            /// アドレス取得
            /// </summary>
            public string Address
            {
                get
                {
                    // Reads the ADR column.
                    IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.ADR);
                    if (columnData != null)
                    {
                        return columnData.ColumnStringValue;
                    }
                    return null;
                }
            }

            /// <summary>
            /// モニタ値取得
            /// </summary>
            public string MonitorValue
            {
                get
                {
                    // Nothing is read from the row here, so this getter always yields null.
                    return null;
                }
            }
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="rowData">行単位情報オブジェクト</param>
            public LabelReference(IRowData rowData, LabelType labelType)
            {
                // Only the row is stored, and every other property is derived from it when read.
                m_rowData = rowData;
            }

        }

        /// <summary>
        /// ラベルタイプと定数値の対応表
        /// </summary>
        private class LabelTypeID
        {
            /// <summary>ローカル</summary>
            public const int Local = 5121;

            /// <summary>グローバル</summary>
            public const int Global = 5122;

            /// <summary>構造体</summary>
            public const int Struct = 5123;

            /// <summary>タスク</summary>
            public const int Task = 5124;

            /// <summary>ファンクション</summary>
            public const int Function = 5125;
            
            /// <summary>ファンクションブロック</summary>
            public const int FunctionBlock = 5126;
        }
    }
}
