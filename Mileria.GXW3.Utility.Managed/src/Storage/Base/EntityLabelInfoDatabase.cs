/*
 * Converts between label rows kept in per-element LabelTable objects, fetched through
 * AdapterFactory, and the domain's LabelInfo and TypeInfo objects. On the write side, the Add
 * overloads and AddFBInstance insert a row. Function-block types either reuse a same-named row
 * already linked to the same POU or get a new V_FB row whose relation and instance-name columns
 * are then patched. Other types claim an empty row and have their name, data type, class and
 * comment columns written. The overloads taking an AccessModifier, and AddFBInstance, wrap this in
 * EventHold/StartHistory and close with EndHistory, HoldingEventFire, EventAutoFire and
 * ClearHistory. On the read side, an alias row is first swapped for its target row (and struct
 * member) before EntityLabelDatabaseUtil decodes the columns. The result is then given array
 * ranges, a LabelId and a LabelMode taken from the tree. State shared by all methods is the
 * constructor's Table, the cross-info object Info and _tree.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Exception.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    /// <summary>
    /// This class keeps no table cache of its own: besides Table, every lookup by a given id
    /// fetches its table from AdapterFactory again on each call.
    /// </summary>
    public class EntityLabelInfoDatabase : ILabelInfoDatabase
    {
        /// <summary>
        /// This fixed value is handed to AddNewRow and AddNewRowToLast in every function-block
        /// insert. The new row's ID comes back as their return value, not from this argument.
        /// </summary>
        private const Int32 ReturnRowNo = 0;
        /// <summary>
        /// These are compared against IRowData.LabelType. EnoRowNo gates reuse of an existing
        /// function-block row inside a FunctionBlock domain and adds the T_TYPE_VALUE column, and
        /// both values decide how GetLabelMode derives a mode.
        /// </summary>
        private const Int32 EnRowNo = 5121;
        private const Int32 EnoRowNo = 5122;

        /// <summary>
        /// This is the shared column codec: every decode of column lists into LabelInfo, and every
        /// encode of class and variable type, goes through it.
        /// </summary>
        public EntityLabelDatabaseUtil Util;
        private AdapterFactory AdapterFactory;

        /// <summary>
        /// Built once in the constructor from the raw root-name argument. It serves comment-column
        /// selection, struct type names and LabelMode lookups; LookupAllGlobalRows builds its own
        /// tree instead.
        /// </summary>
        private ITree                   _tree;

        
        public Id Id { get; set; }
        /// <summary>
        /// Table belongs to the constructor's id. It is the source for FilterLabel, Reset,
        /// GetRelatedLabelId, LookupAllLocalRows and GetLabelDataAllGlobalAndLocal; other methods
        /// resolve a table per call from the id they receive.
        /// </summary>
        public LabelTable Table { get; set; }
        public LabelCrossInfo Info { get; set; }

        /// <summary>
        /// This default is overwritten at the end of each constructor, after the tree, Util and
        /// cross info have already been created from the unnormalised argument.
        /// </summary>
        protected string szRootName = "Project";

        /// <summary>
        /// Order matters: AdapterFactory must be stored before _tree and Table are created through
        /// it, and Table must exist before the emptiness check below.
        /// </summary>
        public EntityLabelInfoDatabase(Id id, AdapterFactory factory, string szRootName)
        {
            this.AdapterFactory = factory;
            _tree = this.AdapterFactory.CreateTree(szRootName);

            Id = id;
            Util = new EntityLabelDatabaseUtil(factory, szRootName);
            Table = GetTable(id);
            Info = this.AdapterFactory.CreateLabelCrossInfo(szRootName);
            if (!Table.Empty())
            {
                List<IRowData> rowData = new List<IRowData>();
                Table.GetRowDataAll(rowData);							//20200825 ins just for debug
            }

            // Blank or whitespace-only names fall back to "Project". Only LookupAllGlobalRows
            // reads this field, so passing "" gives CreateTree("") above but CreateTree("Project")
            // there.
            this.szRootName = String.IsNullOrWhiteSpace(szRootName) ? "Project" : szRootName;
        }

        /// <summary>
        /// The construction is the same as in the three-argument overload. bGetRowDataFlg only
        /// decides whether the read-all call runs when the table has rows.
        /// </summary>
        public EntityLabelInfoDatabase(Id id, AdapterFactory factory, string szRootName, Boolean bGetRowDataFlg)
        {
            this.AdapterFactory = factory;
            _tree = this.AdapterFactory.CreateTree(szRootName);

            Id = id;
            Util = new EntityLabelDatabaseUtil(factory, szRootName);
            Table = GetTable(id);
            Info = this.AdapterFactory.CreateLabelCrossInfo(szRootName);
            if (!Table.Empty())
            {
                if (bGetRowDataFlg)
                {
                    List<IRowData> rowData = new List<IRowData>();
                    Table.GetRowDataAll(rowData);                           //20200825 ins just for debug
                }
            }

            this.szRootName = String.IsNullOrWhiteSpace(szRootName) ? "Project" : szRootName;
        }

        /// <summary>
        /// Nothing is stored here, so a caller that needs the same table twice fetches it twice.
        /// </summary>
        private LabelTable GetTable(Id id)
        {
            return AdapterFactory.GetTable(id);
        }

        /// <summary>
        /// Returns the offset added to COLUMNID_COMMENT1 to choose the comment column. A visible
        /// number of 2 selects COMMENT1 + 2, and a tree with no multi-comment setting yields 0, so
        /// COMMENT1 itself.
        /// </summary>
        private Int32 GetVisibleCommentNo()
        {
            Int32 visibleNo = 0;
            var multiSetting = _tree.GetMultiCommentSetting();
            if (multiSetting != null)
            {
                visibleNo = multiSetting.GetVisibleNo();
            }
            return visibleNo;
        }

        /// <summary>
        /// Collects every global and local label reachable from this instance's Table element
        /// through the cross info. Only some rows get a full decode; the rest get a light
        /// three-column decode, so they carry no device, initial value, comment, dimensions or
        /// LabelMode.
        /// </summary>
        public List<LabelInfo> GetLabelDataAllGlobalAndLocal()
        {
            List<LabelInfo> list = new List<LabelInfo>();
            List<IRowData> rowData = new List<IRowData>();
            // The cast requires Table.Id to be a PouId, or an InvalidCastException is thrown.
            Info.GetRowDataAllGlobalAndLocal(((PouId)Table.Id).ElementId, rowData);
            foreach (IRowData rd in rowData)
            {
                List<IArrayData> arrayList = new List<IArrayData>();
                rd.GetArrayInfo(arrayList);

                // Rows of VarType 3, 2 or 4, and any row with array entries, go through
                // RowDataToInfo, which also resolves aliases, relations and array ranges. Passing
                // arrayList along avoids reading the arrays a second time.
                if (rd.VarType == 3 || rd.VarType == 2 || rd.VarType == 4 || arrayList.Count != 0)
                {
                    list.Add(RowDataToInfo(rd, arrayList));
                }
                else
                {
                    List<IColumnData> columnList = new List<IColumnData>();
                    rd.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                               {
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE,
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS
                                               },
                                               columnList);
                    // The name given to DecodeInfo is the owning table's name found via the row's
                    // LabelID, not the row's own label-name column.
                    string name = GetTable(new PouId(rd.LabelID)).Name;
                    LabelInfo info = Util.DecodeInfo(columnList, (VARTYPE_GROUP)rd.VarType, (LABEL_TYPE)rd.LabelType, name);
                    // Pairs the owning element id with the row ID, the same shape LookupById takes
                    // apart again.
                    info.LabelId = new LabelId(rd.LabelID, rd.RowID);
                    list.Add(info);
                }
            }

            return list;
        }

        /// <summary>
        /// Delegates with labelSetToLastRowFlag false, so the AddNewRow / GetEmptyRowNo placement
        /// is used rather than the last-row variants.
        /// </summary>
        public Id Add(DomainInfo domainInfo, string name, TypeInfo type, Domain.Managed.Lang.AccessModifier am, Persistence pt)
        {
            return Add(domainInfo, name, false, type, am, pt);
        }

        /// <summary>
        /// Inserts one label into the domain's table inside a history block and returns its
        /// LabelId. Array entries are rebuilt and the table is marked uncompiled before the block
        /// is closed.
        /// </summary>
        public Id Add(DomainInfo domainInfo, string name, Boolean labelSetToLastRowFlag, TypeInfo type, Domain.Managed.Lang.AccessModifier am, Persistence pt)
        {
            // The table comes from the domain id, not from this instance's Table, so labels can be
            // added to any element.
            LabelTable table = GetTable(domainInfo.DomainId);
            Int32 rowId;
            List<IRowData> rowData = new List<IRowData>();

            // EventHold and StartHistory open a block. The success and reuse exits close it with
            // EndHistory, HoldingEventFire, EventAutoFire and ClearHistory in that order; the
            // catch blocks below close only parts of it before rethrowing.
            table.EventHold();							//20200825 ins
            table.StartHistory(13, "");			        //20200825 ins

            if (type is FunctionBlockTypeInfo)
            {
                MemberLabelInfo memberLabelInfo = new MemberLabelInfo(name, domainInfo, type, am, pt);
                try
                {
                    IRowData orgFB = null;
                    Info.SeeLabelInfoByLabelName(((PouId)domainInfo.DomainId).ElementId, name, ref orgFB);
                    // Reuse needs a row of that name which, in a FunctionBlock domain, has
                    // LabelType EnoRowNo, or, in any other domain, belongs to this domain's
                    // element. Its first relation must also point at the POU element of type: an
                    // existing row related to element 42 is returned when type's PouId element is
                    // 42, and a new row is added when it is 43.
                    if ((orgFB != null) && (((DomainType.FunctionBlock == domainInfo.Type) && (EnoRowNo == orgFB.LabelType)) ||
                        ((DomainType.FunctionBlock != domainInfo.Type) && (((PouId)domainInfo.DomainId).ElementId == orgFB.LabelID))))
                    {
                        List<IRelationData> rds1 = new List<IRelationData>();
                        orgFB.GetRelatedLabelData(rds1);
                        if((rds1.Count != 0) && (rds1[0].RelatedLabelID == ((PouId)((FunctionBlockTypeInfo)type).PouId).ElementId))
                        {
                            // Reuse exit: nothing was inserted, so the block is closed and cleared
                            // and the existing row's own LabelID and RowID are returned.
                            table.EndHistory(1, 1);			//20200825 ins
                            table.HoldingEventFire();		//20200825 ins
                            table.EventAutoFire();			//20200825 ins
                            table.ClearHistory();		    //20200825 ins
                            return new LabelId(orgFB.LabelID, orgFB.RowID);
                        }
                    }

                    // AddNewRowToLast versus AddNewRow only chooses placement. Both return the row
                    // ID used by every later call on this row.
                    if (labelSetToLastRowFlag)
                    {
                        rowId = table.AddNewRowToLast(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_FB, Util.EncodeClassType(memberLabelInfo, false), ReturnRowNo, name, "", "");
                    }
                    else
                    {
                        rowId = table.AddNewRow(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_FB, Util.EncodeClassType(memberLabelInfo, false), ReturnRowNo, name, "", "");
                    }
                }
                catch (Gxw3SystemException)
                {
                    table.EndHistory(1, 1);			//20200825 ins
                    table.HoldingEventFire();		//20200825 ins
                    table.EventAutoFire();			//20200825 ins
                    throw;
                }
                // Re-reads the inserted row to get its relation and column objects. An empty read
                // would throw at rowData[0].
                table.GetRowData(new List<Int32>() { rowId }, rowData);					//20200825 ins
                List<IRelationData> rds = new List<IRelationData>();					//20200825 ins
                rowData[0].GetRelatedLabelData(rds);									//20200825 ins

                ulong elementId = ((PouId)((FunctionBlockTypeInfo)type).PouId).ElementId;   //20200825 ins
                // LabelidBefore is read after this assignment, so it always equals elementId; it
                // feeds the instance-name column below.
                rds[0].RelatedLabelID = elementId;                                	//20200825 ins
                ulong LabelidBefore = rds[0].RelatedLabelID;						//20200825 ins
                try
                {
                    // This relation update links the instance to its POU. If it throws
                    // Gxw3SystemException, the new row is deleted, events are auto-fired, and the
                    // error surfaces as Gxw3ApplicationException("CircularReference").
                    table.UpdateRelationData(rds);									//20200825 ins
                }
                catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
                {
                    table.DeleteRow(rowId);											//20200825 ins
                    table.EventAutoFire();											//20200825 ins
                    throw new Mileria.GXW3.Exception.Managed.Gxw3ApplicationException("CircularReference");
                                                                                    //20200825 ins
                }
                try
                {
                    var columnList = new List<IColumnData>();
                    // Only the instance-name and class columns are requested, so only those two
                    // are rewritten. DecodeInfo rebuilds the class expression text from them.
                    rowData[0].GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST> { Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.T_FB_INSTANCENAME, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS }, columnList);	//20200825 ins
                    var cni = Util.DecodeInfo(columnList, (VARTYPE_GROUP)rowData[0].VarType, (LABEL_TYPE)rowData[0].LabelType, name);
                    foreach (IColumnData columnData in columnList)									//20200825 ins
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST id = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST)columnData.ColumnID;
                        switch (id)
                        {
                            case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS:
                                columnData.ColumnStringValue = cni.GetLabelClassExpression();
                                break;
                            case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.T_FB_INSTANCENAME:
                                // The instance-name column gets the name AdapterFactory returns
                                // for the related POU element id, not the label's own name.
                                columnData.ColumnStringValue = AdapterFactory.HeaderIdToName(LabelidBefore);
                                break;
                        }
                    }
                    table.UpdateColumnData(columnList);
                }
                catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
                {
                    // A column-update failure removes the half-built row and closes the history
                    // block, then rethrows the original exception.
                    table.DeleteRow(rowId);						//20200825 ins
                    table.EndHistory(1, 1);
                    table.HoldingEventFire();
                    table.EventAutoFire();
                    throw;
                }
            }
            else
            {
                // Non-FB path: a free row number is taken first, AddNewRow fills it, and GetRowID
                // turns that number into the row ID used by every later call. The two values are
                // not interchangeable.
                if (labelSetToLastRowFlag)
                {
                    rowId = table.GetLastEmptyRowNo();
                }
                else
                {
                    rowId = table.GetEmptyRowNo();
                }
                // Only StructTypeInfo becomes V_STRUCT. Every other non-FB type, including system
                // structs and strings, is stored as V_SIMPLE.
                Int32 varType = (type is StructTypeInfo) ? (Int32)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_STRUCT : (Int32)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_SIMPLE;
                table.AddNewRow(rowId, varType);
                rowId = table.GetRowID(rowId);

                table.GetRowData(new List<Int32>() { rowId }, rowData);				//20200825 ins
                string typeName = string.Empty;
                // For user structs, the row's first relation is pointed at the struct element and
                // the struct's name is taken from the tree. That name then decides the data-type
                // column below.
                if (type is StructTypeInfo)
                {
                    var pouId = ((PouId)((StructTypeInfo)type).StructId).ElementId;

                    typeName = ((IElement)_tree.GetLabelBase(pouId)).Name;          //20200825 ins
                    List<IRelationData> rds = new List<IRelationData>();			//20200825 ins
                    rowData[0].GetRelatedLabelData(rds);							//20200825 ins
                    rds[0].RelatedLabelID = pouId;       	                        //20200825 ins
                    table.UpdateRelationData(rds);									//20200825 ins
                }
                var columnList    = new List<IColumnData>();						//20200825 ins
                // Only the listed columns come back, so only these are written. The comment column
                // is the visible one, e.g. COMMENT1 when no multi-comment setting exists.
                rowData[0].GetColumnDataByColumnID(new List<COLUMNID_LIST>
                                               {
                                                   COLUMNID_LIST.COLUMNID_LABELNAME,
                                                   COLUMNID_LIST.COLUMNID_DATATYPE,
                                                   COLUMNID_LIST.COLUMNID_CLASS,
                                                   COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo()
                                               },
                                               columnList);				    //20200825 ins
                var info = new MemberLabelInfo(name, domainInfo, type, am, pt);
                foreach (IColumnData columnData in columnList)									//20200825 ins
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST id = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST)columnData.ColumnID;
                    switch (id)
                    {
                        case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME:
                            columnData.ColumnStringValue = name;
                            break;
                        case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE:
                            // The encoded base type is written first and may then be overridden,
                            // checked in this order: a system struct writes its own code and name;
                            // a non-empty struct name is stored as text with long value 99; a
                            // string type stores its length as text, e.g. "32" for length 32.
                            columnData.ColumnLongValue = Util.EncodeVariableType(type.Type);

                            if (type is SystemStructTypeInfo)
                            {
                                var struct_type = (type as SystemStructTypeInfo).SystemStructType;
                                columnData.ColumnLongValue = Util.EncodeVariableType(struct_type);
                                columnData.ColumnStringValue = struct_type.ToString();
                            }
                            else if (!string.IsNullOrEmpty(typeName))
                            {
                                columnData.ColumnStringValue = typeName;
                                columnData.ColumnLongValue = 99;
                            }
                            else if (type is StringTypeInfo)
                            {
                                columnData.ColumnStringValue = (type as StringTypeInfo).Length.ToString();
                            }

                            break;
                        case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS:
                            // The class is stored both as the encoded number and as its text form,
                            // both derived from the same MemberLabelInfo.
                            columnData.ColumnLongValue = (int)Util.EncodeClassType(info, false);	//20200825 ins
                            columnData.ColumnStringValue = info.GetLabelClassExpression();		    //20200825 ins
                            break;
                    }
                }
                table.UpdateColumnData(columnList);
            }

            //変数の配列設定対応
            table.DeleteArrayInfoData(rowId);
            // Old array entries are cleared, then rebuilt with 1-based dimension numbers.
            // Dimensions [MinIndex 0, Size 10] and [MinIndex 1, Size 3] become entries 1:(0,10)
            // and 2:(1,3); null Dimensions leaves the row with no entries.
            if (type.Dimensions != null)
                for (int i = 0; i < type.Dimensions.Count<IndexRange>(); ++i)
                    table.UpdateArrayData(rowId, i + 1, type.Dimensions[i].MinIndex, type.Dimensions[i].Size);

            // Every successful insert marks the table as not compiled.
            table.SetCompiledFlag(false);           //20200825 ins

            table.EndHistory(1, 1);					//20200825 ins
            table.HoldingEventFire();				//20200825 ins
            table.EventAutoFire();					//20200825 ins
            table.ClearHistory();				    //20200825 ins

            // The result pairs the domain table's element id with the row ID; the reuse exit
            // returns the existing row's own ids instead.
            return new LabelId(((PouId)table.Id).ElementId, rowId);
        }

        /// <summary>
        /// Adds or reuses a function-block instance, also taking the definition name and an
        /// explicit element count. The overall flow matches the six-argument Add, with two
        /// differences: the reuse check can also compare the stored instance name, and iArrayNum
        /// takes precedence over the type's Dimensions.
        /// </summary>
        public Id AddFBInstance(DomainInfo domainInfo, string name, string fbDefineName, Boolean labelSetToLastRowFlag, UInt16 iArrayNum, TypeInfo type, Domain.Managed.Lang.AccessModifier am, Persistence pt)
        {
            LabelTable table = GetTable(domainInfo.DomainId);
            Int32 rowId = 0;
            List<IRowData> rowData = new List<IRowData>();

            table.EventHold();							//20200825 ins
            table.StartHistory(13, "");			        //20200825 ins

            if (type is FunctionBlockTypeInfo)
            {
                MemberLabelInfo memberLabelInfo = new MemberLabelInfo(name, domainInfo, type, am, pt);
                try
                {
                    IRowData orgFB = null;
                    Info.SeeLabelInfoByLabelName(((PouId)domainInfo.DomainId).ElementId, name, ref orgFB);
                    // Uses the same reuse condition as Add: a row of this name, either
                    // EnoRowNo-typed in a FunctionBlock domain or owned by this element otherwise,
                    // whose first relation points at type's POU element.
                    if ((orgFB != null) && (((DomainType.FunctionBlock == domainInfo.Type) && (EnoRowNo == orgFB.LabelType)) ||
                        ((DomainType.FunctionBlock != domainInfo.Type) && (((PouId)domainInfo.DomainId).ElementId == orgFB.LabelID))))
                    {
                        List<IRelationData> rds1 = new List<IRelationData>();
                        orgFB.GetRelatedLabelData(rds1);
                        if ((rds1.Count != 0) && (rds1[0].RelatedLabelID == ((PouId)((FunctionBlockTypeInfo)type).PouId).ElementId))
                        {
                            // If the existing relation is 0, the POU ids matched only because both
                            // are 0, so the stored instance-name column must also equal
                            // fbDefineName. For example, two unlinked instances defined as "X" and
                            // "Y" do not match, and a new row is added.
                            bool isMatched = false;
                            if (rds1[0].RelatedLabelID == 0)
                            {
                                List<IColumnData> colList = new List<IColumnData>();
                                // colList[0] requires the instance-name column to be returned for
                                // the existing row.
                                orgFB.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST> { Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.T_FB_INSTANCENAME}, colList);
                                if (fbDefineName == colList[0].ColumnStringValue)
                                {
                                    isMatched = true;
                                }
                            }
                            else
                            {
                                isMatched = true;
                            }
                            if (isMatched)
                            {
                                table.EndHistory(1, 1);			//20200825 ins
                                table.HoldingEventFire();		//20200825 ins
                                table.EventAutoFire();			//20200825 ins
                                table.ClearHistory();		    //20200825 ins
                                return new LabelId(orgFB.LabelID, orgFB.RowID);
                            }
                        }
                    }

                    if (labelSetToLastRowFlag)
                    {
                        rowId = table.AddNewRowToLast(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_FB, Util.EncodeClassType(memberLabelInfo, false), ReturnRowNo, name, "", "");
                    }
                    else
                    {
                        rowId = table.AddNewRow(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_FB, Util.EncodeClassType(memberLabelInfo, false), ReturnRowNo, name, "", "");
                    }
                }
                catch (Gxw3SystemException)
                {
                    table.EndHistory(1, 1);			//20200825 ins
                    table.HoldingEventFire();		//20200825 ins
                    table.EventAutoFire();			//20200825 ins
                    throw;
                }
                table.GetRowData(new List<Int32>() { rowId }, rowData);					//20200825 ins
                List<IRelationData> rds = new List<IRelationData>();					//20200825 ins
                rowData[0].GetRelatedLabelData(rds);									//20200825 ins

                ulong elementId = ((PouId)((FunctionBlockTypeInfo)type).PouId).ElementId;   //20200825 ins
                rds[0].RelatedLabelID = elementId;                                	//20200825 ins
                // As in Add, this always equals elementId; here it also decides which instance
                // name is stored.
                ulong LabelidBefore = rds[0].RelatedLabelID;						//20200825 ins
                try
                {
                    table.UpdateRelationData(rds);									//20200825 ins
                }
                catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
                {
                    table.DeleteRow(rowId);											//20200825 ins
                    table.EventAutoFire();											//20200825 ins
                    throw new Mileria.GXW3.Exception.Managed.Gxw3ApplicationException("CircularReference");
                    //20200825 ins
                }
                try
                {
                    var columnList = new List<IColumnData>();
                    rowData[0].GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST> { Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.T_FB_INSTANCENAME, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS }, columnList);	//20200825 ins
                    var cni = Util.DecodeInfo(columnList, (VARTYPE_GROUP)rowData[0].VarType, (LABEL_TYPE)rowData[0].LabelType, name);
                    foreach (IColumnData columnData in columnList)
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST id = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST)columnData.ColumnID;
                        switch (id)
                        {
                            case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS:
                                columnData.ColumnStringValue = cni.GetLabelClassExpression();
                                break;
                            case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.T_FB_INSTANCENAME:
                                // With POU element 0, the caller's definition name is stored;
                                // otherwise the name comes from AdapterFactory for that element.
                                if (LabelidBefore == 0)
                                {
                                    columnData.ColumnStringValue = fbDefineName;
                                }
                                else
                                {
                                    columnData.ColumnStringValue = AdapterFactory.HeaderIdToName(LabelidBefore);
                                }
                                break;
                        }
                    }
                    table.UpdateColumnData(columnList);
                }
                catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
                {
                    table.DeleteRow(rowId);						//20200825 ins
                    table.EndHistory(1, 1);
                    table.HoldingEventFire();
                    table.EventAutoFire();
                    throw;
                }
            }

            //変数の配列設定対応
            table.DeleteArrayInfoData(rowId);										//20200825  ins
            // A positive iArrayNum makes a one-dimensional array starting at 0 and ignores
            // Dimensions, e.g. 4 gives entry 1:(0,4). A value of 0 falls back to Dimensions as in
            // Add.
            if (0 < iArrayNum)
            {
                table.UpdateArrayData(rowId, 1, 0, iArrayNum);                      //20200825 ins
            }
            else if (type.Dimensions != null)
            {
                for (int i = 0; i < type.Dimensions.Count<IndexRange>(); ++i)
                    table.UpdateArrayData(rowId, i + 1, type.Dimensions[i].MinIndex, type.Dimensions[i].Size);
                                                                                    //20200825 ins
            }

            table.SetCompiledFlag(false);                               //20200825 ins

            table.EndHistory(1, 1);					//20200825 ins
            table.HoldingEventFire();				//20200825 ins
            table.EventAutoFire();					//20200825 ins
            table.ClearHistory();				    //20200825 ins

            return new LabelId(((PouId)table.Id).ElementId, rowId);
        }

        /// <summary>
        /// Forwards labelUpdate with labelSetToLastRowFlag false. labelUpdate only reaches
        /// AddNewRow on the non-function-block path.
        /// </summary>
        public Id Add(DomainInfo domainInfo, string name, TypeInfo type, Domain.Managed.Lang.AccessModifier am, Persistence pt, Boolean labelUpdate)
        {
            return Add(domainInfo, name, false, type, am, pt, labelUpdate);
        }

        /// <summary>
        /// Same flow as the six-argument Add, with two differences: labelUpdate is passed to
        /// AddNewRow(rowId, varType, labelUpdate), and rows whose LabelType is EnoRowNo also get
        /// T_TYPE_VALUE written.
        /// </summary>
        public Id Add(DomainInfo domainInfo, string name, Boolean labelSetToLastRowFlag, TypeInfo type, Domain.Managed.Lang.AccessModifier am, Persistence pt, Boolean labelUpdate)
        {
            LabelTable table = GetTable(domainInfo.DomainId);
            Int32 rowId;
            List<IRowData> rowData = new List<IRowData>();

            table.EventHold();							//20200825 ins
            table.StartHistory(13, "");			        //20200825 ins

            if (type is FunctionBlockTypeInfo)
            {
                MemberLabelInfo memberLabelInfo = new MemberLabelInfo(name, domainInfo, type, am, pt);
                try
                {
                    IRowData orgFB = null;
                    Info.SeeLabelInfoByLabelName(((PouId)domainInfo.DomainId).ElementId, name, ref orgFB);
                    if ((orgFB != null) && (((DomainType.FunctionBlock == domainInfo.Type) && (EnoRowNo == orgFB.LabelType)) ||
                        ((DomainType.FunctionBlock != domainInfo.Type) && (((PouId)domainInfo.DomainId).ElementId == orgFB.LabelID))))
                    {
                        List<IRelationData> rds1 = new List<IRelationData>();
                        orgFB.GetRelatedLabelData(rds1);
                        if ((rds1.Count != 0) && (rds1[0].RelatedLabelID == ((PouId)((FunctionBlockTypeInfo)type).PouId).ElementId))
                        {
                            table.EndHistory(1, 1);			//20200825 ins
                            table.HoldingEventFire();		//20200825 ins
                            table.EventAutoFire();			//20200825 ins
                            table.ClearHistory();		    //20200825 ins
                            return new LabelId(orgFB.LabelID, orgFB.RowID);
                        }
                    }

                    if (labelSetToLastRowFlag)
                    {
                        rowId = table.AddNewRowToLast(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_FB, Util.EncodeClassType(memberLabelInfo, false), ReturnRowNo, name, "", "");
                    }
                    else
                    {
                        rowId = table.AddNewRow(Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_FB, Util.EncodeClassType(memberLabelInfo, false), ReturnRowNo, name, "", "");
                    }
                }
                catch (Gxw3SystemException)
                {
                    table.EndHistory(1, 1);			//20200825 ins
                    table.HoldingEventFire();		//20200825 ins
                    table.EventAutoFire();			//20200825 ins
                    throw;
                }
                table.GetRowData(new List<Int32>() { rowId }, rowData);					//20200825 ins
                List<IRelationData> rds = new List<IRelationData>();					//20200825 ins
                rowData[0].GetRelatedLabelData(rds);									//20200825 ins

                ulong elementId = ((PouId)((FunctionBlockTypeInfo)type).PouId).ElementId;   //20200825 ins
                rds[0].RelatedLabelID = elementId;                                	//20200825 ins
                ulong LabelidBefore = rds[0].RelatedLabelID;						//20200825 ins
                try
                {
                    table.UpdateRelationData(rds);									//20200825 ins
                }
                catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
                {
                    table.DeleteRow(rowId);											//20200825 ins
                    table.EventAutoFire();											//20200825 ins
                    // Maps a relation-update failure to the same "CircularReference" application
                    // exception as the other Add paths.
                    throw new Mileria.GXW3.Exception.Managed.Gxw3ApplicationException("CircularReference");
                    //20200825 ins
                }
                try
                {
                    var columnList = new List<IColumnData>();
                    rowData[0].GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST> { Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.T_FB_INSTANCENAME, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS }, columnList);	//20200825 ins
                    var cni = Util.DecodeInfo(columnList, (VARTYPE_GROUP)rowData[0].VarType, (LABEL_TYPE)rowData[0].LabelType, name);
                    foreach (IColumnData columnData in columnList)									//20200825 ins
                    {
                        Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST id = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST)columnData.ColumnID;
                        switch (id)
                        {
                            case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS:
                                columnData.ColumnStringValue = cni.GetLabelClassExpression();
                                break;
                            case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.T_FB_INSTANCENAME:
                                columnData.ColumnStringValue = AdapterFactory.HeaderIdToName(LabelidBefore);
                                break;
                        }
                    }
                    table.UpdateColumnData(columnList);
                }
                catch (Mileria.GXW3.Exception.Managed.Gxw3SystemException)
                {
                    table.DeleteRow(rowId);						//20200825 ins
                    table.EndHistory(1, 1);
                    table.HoldingEventFire();
                    table.EventAutoFire();
                    throw;
                }
            }
            else
            {
                if (labelSetToLastRowFlag)
                {
                    rowId = table.GetLastEmptyRowNo();
                }
                else
                {
                    rowId = table.GetEmptyRowNo();
                }
                Int32 varType = (type is StructTypeInfo) ? (Int32)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_STRUCT : (Int32)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_SIMPLE;
                // labelUpdate is only forwarded here; its effect is decided inside LabelTable.
                table.AddNewRow(rowId, varType, labelUpdate);
                rowId = table.GetRowID(rowId);

                table.GetRowData(new List<Int32>() { rowId }, rowData);				//20200825 ins
                string typeName = string.Empty;
                if (type is StructTypeInfo)
                {
                    var pouId = ((PouId)((StructTypeInfo)type).StructId).ElementId;

                    typeName = ((IElement)_tree.GetLabelBase(pouId)).Name;          //20200825 ins
                    List<IRelationData> rds = new List<IRelationData>();			//20200825 ins
                    rowData[0].GetRelatedLabelData(rds);							//20200825 ins
                    rds[0].RelatedLabelID = pouId;       	                        //20200825 ins
                    table.UpdateRelationData(rds);									//20200825 ins
                }
                var columnList = new List<IColumnData>();						//20200825 ins
                List<COLUMNID_LIST> columnIds;
                // The LabelType is read from the newly added row, so it reflects what AddNewRow
                // assigned to the chosen slot.
                if (EnoRowNo == rowData[0].LabelType)
                {
                    columnIds = new List<COLUMNID_LIST>
                                {
                                    COLUMNID_LIST.COLUMNID_LABELNAME,
                                    COLUMNID_LIST.COLUMNID_DATATYPE,
                                    COLUMNID_LIST.COLUMNID_CLASS,
                                    COLUMNID_LIST.T_TYPE_VALUE,
                                    COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo()
                                };
                }
                else
                {
                    columnIds = new List<COLUMNID_LIST>
                                {
                                    COLUMNID_LIST.COLUMNID_LABELNAME,
                                    COLUMNID_LIST.COLUMNID_DATATYPE,
                                    COLUMNID_LIST.COLUMNID_CLASS,
                                    COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo()
                                };
                }
                rowData[0].GetColumnDataByColumnID(columnIds, columnList);
                var info = new MemberLabelInfo(name, domainInfo, type, am, pt);
                foreach (IColumnData columnData in columnList)									//20200825 ins
                {
                    Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST id = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST)columnData.ColumnID;
                    switch (id)
                    {
                        case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME:
                            columnData.ColumnStringValue = name;
                            break;
                        case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE:
                            columnData.ColumnLongValue = Util.EncodeVariableType(type.Type);

                            if (type is SystemStructTypeInfo) {
                                var struct_type = (type as SystemStructTypeInfo).SystemStructType;
                                columnData.ColumnLongValue = Util.EncodeVariableType(struct_type);
                                columnData.ColumnStringValue = struct_type.ToString();
                            }
                            else if (!string.IsNullOrEmpty(typeName))
                            {
                                columnData.ColumnStringValue = typeName;
                                columnData.ColumnLongValue = 99;
                            }
                            else if (type is StringTypeInfo)
                            {
                                columnData.ColumnStringValue = (type as StringTypeInfo).Length.ToString();
                            }

                            break;
                        case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS:
                            columnData.ColumnLongValue = (int)Util.EncodeClassType(info, false);	//20200825 ins
                            columnData.ColumnStringValue = info.GetLabelClassExpression();		    //20200825 ins
                            break;
                        case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.T_TYPE_VALUE:
                            // T_TYPE_VALUE is requested only for EnoRowNo rows and is always
                            // written as the string "0".
                            columnData.ColumnStringValue = "0";
                            break;
                    }
                }
                table.UpdateColumnData(columnList);
            }

            //変数の配列設定対応
            table.DeleteArrayInfoData(rowId);
            if (type.Dimensions != null)
                for (int i = 0; i < type.Dimensions.Count<IndexRange>(); ++i)
                    table.UpdateArrayData(rowId, i + 1, type.Dimensions[i].MinIndex, type.Dimensions[i].Size);

            table.SetCompiledFlag(false);           //20200825 ins

            table.EndHistory(1, 1);					//20200825 ins
            table.HoldingEventFire();				//20200825 ins
            table.EventAutoFire();					//20200825 ins
            table.ClearHistory();				    //20200825 ins

            return new LabelId(((PouId)table.Id).ElementId, rowId);
        }

        /// <summary>
        /// Adds an argument label with an IoMode. Compared with the AccessModifier overloads, it
        /// opens no history block, holds no events, has no function-block reuse or linking, does
        /// not clear the compiled flag, and always uses the first empty row.
        /// </summary>
        public Id Add(DomainInfo domainInfo, string name, TypeInfo type, IoMode im, Persistence pt)
        {
            LabelTable table = GetTable(domainInfo.DomainId);
            Int32 rowId;
            rowId = table.GetEmptyRowNo();
            Int32 varType = (type is StructTypeInfo) ? (Int32)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_STRUCT : (Int32)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_SIMPLE;

            table.AddNewRow(rowId, varType);
            int newRowId = table.GetRowID(rowId);

            List<IRowData> rowData   = new List<IRowData>();
            table.GetRowData(new List<Int32>() { newRowId }, rowData);				//20200825 ins
            var columnList    		 = new List<IColumnData>();						//20200825 ins
            rowData[0].GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                               {
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE,
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS,
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo()
                                               },
                                               columnList);
            // ArgLabelInfo is built with null domain info. It is used to encode the class column
            // and receives any values read back from the row.
            var info          		 = new ArgLabelInfo(name, null, type, im, pt);
            foreach (IColumnData columnData in columnList)									//20200825 ins
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST id = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST)columnData.ColumnID;
                switch (id)
                {
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME:
                        columnData.ColumnStringValue = name;
                        break;
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE:
                        columnData.ColumnLongValue = Util.EncodeVariableType(type.Type);
                        break;
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS:
                        columnData.ColumnLongValue = (int)Util.EncodeClassType(info, false);	//20200825 ins
                        columnData.ColumnStringValue = info.GetLabelClassExpression();		//20200825 ins
                        break;
                    // These three cases copy from the row into info rather than writing to it.
                    // They act only on columns present in columnList, and the COMMENT1 case
                    // matches only when the visible comment offset is 0.
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MELSEC_DEVICE:
                        info.DeviceName = columnData.ColumnStringValue;
                        break;
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1:
                        info.Comment = columnData.ColumnStringValue;
                        break;
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.CONSTANT:
                        info.Constant = columnData.ColumnStringValue;
                        break;
                }
            }
            // Columns are written before the struct relation, the reverse of Add. The relation
            // comes from the rowData read before the column update.
            table.UpdateColumnData(columnList);

            if (type is StructTypeInfo)
            {
                List<IRelationData> rds = new List<IRelationData>();				//20200825 ins
                rowData[0].GetRelatedLabelData(rds);								//20200825 ins
                rds[0].RelatedLabelID = ((PouId)((StructTypeInfo)type).StructId).ElementId;//20200825 ins
                table.UpdateRelationData(rds);										//20200825 ins
            }

            //変数の配列設定対応
            table.DeleteArrayInfoData(newRowId);
            // Entries are cleared either way; they are rebuilt only when type.IsArray() is true,
            // using 1-based dimension numbers.
            if (type.IsArray())
                for (int i = 0; i < type.Dimensions.Count<IndexRange>(); ++i)
                    table.UpdateArrayData(newRowId, i + 1, type.Dimensions[i].MinIndex, type.Dimensions[i].Size);

            return new LabelId(((PouId)table.Id).ElementId, newRowId);
        }

        /// <summary>
        /// Adds a plain member row that is always V_SIMPLE, Public and ReadWrite, with no struct
        /// relation, no array entries and no history block. The class column gets only its text
        /// form here, not the encoded number Add writes.
        /// </summary>
        public Id AddMember(DomainInfo domainInfo, string name, TypeInfo type)
        {
            LabelTable table = GetTable(domainInfo.DomainId);
            Int32 rowId;

            rowId = table.GetEmptyRowNo();
            table.AddNewRow(rowId, (Int32)Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.VARTYPE_GROUP.V_SIMPLE);
            int newRowId = table.GetRowID(rowId);

            List<IRowData> rowData  = new List<IRowData>();
            table.GetRowData(new List<Int32>() { newRowId }, rowData);				//20200825 ins
            var columnList    		= new List<IColumnData>();						//20200825 ins
            rowData[0].GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                               {
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE,
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS,
                                                   Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo()
                                               },
                                               columnList);
            var info = new MemberLabelInfo(name, domainInfo, type, AccessModifier.Public, Persistence.ReadWrite);
            foreach (IColumnData columnData in columnList)									//20200825 ins
            {
                Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST id = (Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST)columnData.ColumnID;
                switch (id)
                {
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME:
                        columnData.ColumnStringValue = name;
                        break;
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE:
                        columnData.ColumnLongValue = Util.EncodeVariableType(type.Type);
                        break;
                    case Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS:
                        columnData.ColumnStringValue = info.GetLabelClassExpression();		//20200825 ins
                        break;
                }
            }
            table.UpdateColumnData(columnList);
            return new LabelId(((PouId)table.Id).ElementId, newRowId);
        }

        /// <summary>
        /// Matches by the name upper-cased under GXW3CultureInfo.CurrentCulture. Zero matches and
        /// two or more matches both return null, and a null name0 throws before any lookup.
        /// </summary>
        public LabelInfo LookupByDomainAndName(Id domain, string name0)
        {
            string name = name0.ToUpper(GXW3CultureInfo.CurrentCulture);

            LabelTable table = GetTable(domain);
            List<IRowData> rowData = new List<IRowData>();
            table.GetRowDataByName(name, rowData);
            if (rowData.Count != 1)
            {
                return null;
            }
            return RowDataToInfo(rowData[0]);
        }

        /// <summary>
        /// The overloads all funnel into the four-parameter version. A null array list means arrays
        /// are read from the row, and a null name means the owning table's name is used.
        /// </summary>
        public LabelInfo RowDataToInfo(IRowData rd)
        {
            return RowDataToInfo(rd, (List<IArrayData>)null, (string)null);
        }

        public LabelInfo RowDataToInfo(IRowData rd, List<IArrayData> adsorg)
        {
            return RowDataToInfo(rd, adsorg, (string)null);
        }

        public LabelInfo RowDataToInfo(IRowData rd, string name)
        {
            return RowDataToInfo(rd, (List<IArrayData>)null, name);
        }

        /// <summary>
        /// Builds a LabelInfo from a row, following an alias to its target row first. Decoding then
        /// branches on the resolved row. Function-block rows get their POU id from the first
        /// relation. An alias through a struct member takes the member's data type. VarType 2 rows
        /// get a StructId, and all others are decoded as they are. Array ranges, LabelId, alias
        /// overrides and LabelMode are applied last.
        /// </summary>
        public LabelInfo RowDataToInfo(IRowData rd, List<IArrayData> arrayData, string name = null)
        {
            LabelInfo info = null;

            // The fallback is the owning table's name for the row's LabelID. It becomes
            // DecodeInfo's name argument, not the label-name column value.
            if (name == null)
            {
                //ラベル名が指定されていない場合、ラベル名の取得
                name = GetTable(new PouId(rd.LabelID)).Name;
            }

            //エイリアスの場合には、構造体IN_OUTラベルの名前の取得
            IRowData orgst = null;          //構造体のIN_OUTラベルの名前を取得するための変数
            IRowData aliasmem = null;       //構造体のIN_OUTラベルのメンバの編集用レコード
            List<IRowData> rds = new List<IRowData>();  //IN_OUT構造体対応

            // Alias resolution happens once. rd is replaced only when the alias has a relation;
            // otherwise the alias row itself falls through to the generic branch.
            if (rd.VarType == (int)VARTYPE_GROUP.V_ALIAS)
            {
                orgst = rd; //エイリアスのレコードを保存
                //構造体のIN_OUTラベルの名前を取得するために構造体IN_OUTラベルの取得
                IRelationData rdrel = GetRelatedLabelData(rd).FirstOrDefault();
                if (rdrel != null)
                {
                    // A non-zero related id means the alias goes through a struct member. That
                    // member row is fetched via the cross info and kept in aliasmem for its data
                    // type.
                    if (rdrel.RelatedLabelID != 0)
                    {
                        ulong useLabelID = 0;
                        ulong userrowid = 0;

                        //自系列の構造体
                        Info.SeeAliasLabelIDWithStructMember(rd.LabelID, (ulong)rd.RowID, ref useLabelID, ref userrowid);
                        List<IRowData> rd00 = new List<IRowData>();
                        GetTable(new PouId(useLabelID)).GetRowData(new List<int>() { (int)userrowid }, rd00);
                        aliasmem = rd00[0]; //エイリアスの元となる構造体メンバのレコードを抽出
                        rds.AddRange(rd00);
                    }
                    List<IRowData> rd0 = new List<IRowData>();
                    GetTable(new PouId(rdrel.LabelID)).GetRowData(new List<int>() { rdrel.RowID }, rd0);
                    // From here on, rd is the target row. orgst still holds the alias row for the
                    // name, comment and remark override at the end. An empty read would throw at
                    // rd0[0].
                    rd = rd0[0];    //構造体のIN_OUTレコードを抽出
                    rds.AddRange(rd0);
                }
            }

            if (rd.VarType == (int)VARTYPE_GROUP.V_FB)
            {
                //FBインスタンスの場合、項目取得
                var columnList = new List<IColumnData>();
                // FB rows read class, instance name, label name, visible comment and memo. The POU
                // id is then taken from the first relation, and rdrel[0] throws if there is none.
                rd.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                           {
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.T_FB_INSTANCENAME,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo()
                                               , Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MEMO
                }, columnList);			//20200825 ins
                info = Util.DecodeInfo(columnList, (VARTYPE_GROUP)rd.VarType, (LABEL_TYPE)rd.LabelType, name);
                info.DomainInfo.DomainId = new PouId(rd.LabelID);
                List<IRelationData> rdrel = GetRelatedLabelData(rd);
                ((FunctionBlockTypeInfo)info.LabelType).PouId = new PouId(rdrel[0].RelatedLabelID);     //20200825 ins
            }
            else if (aliasmem != null && rd.VarType == (int)VARTYPE_GROUP.V_STRUCT) //IN_OUT構造体対応
            {
                var columnList = new List<IColumnData>();
                rd.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                           {
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MELSEC_DEVICE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo(),
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_INIT_VALUE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MEMO,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.CONSTANT
                                           },
                                           columnList);				//20200825 ins
                // The member's DATATYPE column is appended to the same list, so DecodeInfo sees
                // the target's other columns with the member's type. A member that is itself
                // V_STRUCT yields a StructTypeInfo whose StructId comes from the target row's
                // relation.
                aliasmem.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                                 {
                                                     Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE
                                                 },
                                                 columnList);
                info = Util.DecodeInfo(columnList, (VARTYPE_GROUP)aliasmem.VarType, (LABEL_TYPE)rd.LabelType, name);
                info.DomainInfo.DomainId = new PouId(rd.LabelID);
                if (aliasmem.VarType == (int)VARTYPE_GROUP.V_STRUCT)
                {
                    List<IRelationData> rdrel = GetRelatedLabelData(rd);
                    ((StructTypeInfo)info.LabelType).StructId = new PouId(rdrel[0].RelatedLabelID);
                }
            }
            else if (rd.VarType == 2)
            {
                // This branch casts LabelType to StructTypeInfo and sets its StructId from the
                // row's first relation.
                var columnList = new List<IColumnData>();
                rd.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                           {
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MELSEC_DEVICE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo(),
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_INIT_VALUE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MEMO,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.CONSTANT
                                           },
                                           columnList);					    //20200825 ins
                info = Util.DecodeInfo(columnList, (VARTYPE_GROUP)rd.VarType, (LABEL_TYPE)rd.LabelType, name);
                info.DomainInfo.DomainId = new PouId(rd.LabelID);
                List<IRelationData> rdrel = GetRelatedLabelData(rd);
                ((StructTypeInfo)info.LabelType).StructId = new PouId(rdrel[0].RelatedLabelID);
            }
            else
            {
                // The remaining var types decode with the full column set and get no
                // relation-based id.
                var columnList = new List<IColumnData>();
                rd.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                           {
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MELSEC_DEVICE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo(),
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_INIT_VALUE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MEMO,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.CONSTANT
                                           },
                                           columnList);					    //20200825 ins
                info = Util.DecodeInfo(columnList, (VARTYPE_GROUP)rd.VarType, (LABEL_TYPE)rd.LabelType, name);
                info.DomainInfo.DomainId = new PouId(rd.LabelID);
            }
            // A null from DecodeInfo makes the whole lookup return null before arrays, id and mode
            // are applied.
            if (info == null)
            {
                return null;
            }

            List<IArrayData> ads = null;        //20200825 ins
            // A caller-supplied list is used directly and sorted in place, so the caller sees it
            // reordered. Otherwise arrays come from the resolved row, not the alias row.
            if (arrayData != null)
            {
                ads = arrayData;
            }
            else
            {
                ads = new List<IArrayData>();
                rd.GetArrayInfo(ads);           //20200825 ins
            }
            ads.Sort(new ArrayIndexComparer());

            List<Mileria.GXW3.Domain.Managed.Lang.IndexRange> ranges = new List<Mileria.GXW3.Domain.Managed.Lang.IndexRange>();
            foreach (IArrayData ad in ads)
            {
                ranges.Add(new Mileria.GXW3.Domain.Managed.Lang.IndexRange(ad.ArrayStartNo, ad.ArrayCount));
            }
            // Each entry becomes IndexRange(start, count) in ArrayNo order: entries 2:(1,3) and
            // 1:(0,10) give [(0,10),(1,3)]. No entries gives an empty array, not null.
            info.LabelType.Dimensions = ranges.ToArray();

            // This id points at the resolved row and is replaced below by the alias row's id when
            // an alias was followed.
            info.LabelId = new LabelId(rd.LabelID, rd.RowID);

            //エイリアス時、名称・コメント・備考を再セット
            if (orgst != null)
            {
                // Only domain, id, name, comment and remark come from the alias row. Type, device,
                // initial value and array ranges stay those of the target.
                List<IColumnData> coldt = new List<IColumnData>();
                orgst.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                              {
                                                  Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                                  Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS,
                                                  Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo(),
                                                  Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MEMO
                                              },coldt);				//20200825 ins
                Mileria.GXW3.Domain.Managed.Lang.LabelInfo orgst_info = Util.DecodeInfo(coldt, (VARTYPE_GROUP)rd.VarType, (LABEL_TYPE)rd.LabelType, name);
                info.DomainInfo.DomainId = new PouId(orgst.LabelID);
                info.LabelId = new LabelId(orgst.LabelID, orgst.RowID);
                info.Name = orgst_info.Name;
                info.Comment = orgst_info.Comment;
                info.Remark = orgst_info.Remark;
            }


            //ラベルサブ属性の設定
            info.Mode = GetLabelMode(((LabelId)info.LabelId).ElementId, (LABEL_TYPE)rd.LabelType);

            return info;
        }

        /// <summary>
        /// The mode comes from the tree element for elementid. For LabelType EnoRowNo it uses the
        /// element's own FunctionMode; for EnRowNo, 5125 or 5126 it uses the FunctionMode of the
        /// element's parent. A missing element or parent gives Normal, and any other label type
        /// gives Common.
        /// </summary>
        private Mileria.GXW3.Domain.Managed.Lang.LabelMode GetLabelMode(ulong elementid, Mileria.GXW3.Domain.Managed.Lang.LABEL_TYPE labeltype)
        {
            ILabelBase lblb = _tree.GetLabelBase(elementid);
            if (EnoRowNo == (int)labeltype)        //ENO
            {
                if (lblb == null)
                {
                    return Mileria.GXW3.Domain.Managed.Lang.LabelMode.Normal;
                }
                return ConvertFunctionMode(((IProjectData)lblb).FunctionMode);
            }
            else if (EnRowNo == (int)labeltype ||
                    5125 == (int)labeltype ||
                    5126 == (int)labeltype)       //FBインスタンスEN
            {
                //自身のパーツの場合も確認する
                if (lblb == null)
                {
                    return Mileria.GXW3.Domain.Managed.Lang.LabelMode.Normal;
                }
                IProjectData parent = ((IElement)lblb).Parent as IProjectData;
                if (parent == null)
                {
                    return Mileria.GXW3.Domain.Managed.Lang.LabelMode.Normal;
                }
                return ConvertFunctionMode(parent.FunctionMode);
            }
            return Mileria.GXW3.Domain.Managed.Lang.LabelMode.Common;
        }

        /// <summary>
        /// The Safety bit together with the Normal bit gives SafetyCommon, Safety alone gives
        /// Safety, and no Safety bit gives Normal whatever else is set. For example, a mode with
        /// only the Normal bit maps to Normal.
        /// </summary>
        private Mileria.GXW3.Domain.Managed.Lang.LabelMode ConvertFunctionMode(UInt32 elementmode)
        {
            if (0 != (elementmode & Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Safety))
            {
                if (0 != (elementmode & Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.FunctionMode.Normal))
                {
                    return Mileria.GXW3.Domain.Managed.Lang.LabelMode.SafetyCommon;
                }
                else
                {
                    return Mileria.GXW3.Domain.Managed.Lang.LabelMode.Safety;
                }
            }
            return Mileria.GXW3.Domain.Managed.Lang.LabelMode.Normal;
        }

        /// <summary>
        /// Virtual: an override changes relation lookup for every alias, FB and struct resolution
        /// in this class. Callers treat element 0 of the result as the primary relation.
        /// </summary>
        protected virtual List<IRelationData> GetRelatedLabelData(IRowData rd)
        {
            List<IRelationData> relateDatas = new List<IRelationData>();
            rd.GetRelatedLabelDataEx(relateDatas);
            return relateDatas;
        }

        #region GetName
        /// <summary>
        /// Tries the cache hook first, then a direct row read. Returns null for non-LabelId ids,
        /// missing rows or a null name column entry.
        /// </summary>
        public virtual string GetLabelName(DefinedLabel label)
        {
            string name = GetLabelNameFromCache(label);
            if (name != null)
            {
                return name;
            }
            if (!(label.Id is LabelId))
            {
                return null;
            }
            LabelId lb = label.Id as LabelId;
            LabelTable table = GetTable(new PouId(lb.ElementId));
            List<IRowData> rowData  = new List<IRowData>();
            table.GetRowData(new List<Int32>() { lb.RowId }, rowData);				        //20200825 ins
            if (rowData.Count()==0)
            {
                return null;
            }
            var rd                  = rowData[0];
            List<IColumnData> cldt  = new List<IColumnData>();
            rd.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                       {
                                           Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME
                                       },
                                       cldt);				//20200825 ins
            if (cldt[0] == null)
            {
                return null;
            }
            return cldt[0].ColumnStringValue;
        }
        /// <summary>
        /// The base hook always returns null, so the base class always reads the table.
        /// </summary>
        protected virtual string GetLabelNameFromCache(DefinedLabel label)
        {
            return null;
        }

        /// <summary>
        /// Follows one alias level, without the struct-member step RowDataToInfo uses. It decodes
        /// only class and data type, with the table's name as the name argument. VarType 3 gets a
        /// POU id and VarType 2 a StructId from the first relation, then array ranges are attached.
        /// </summary>
        public TypeInfo GetLabelType(DefinedLabel label)
        {
            if (!(label.Id is LabelId))
            {
                return null;
            }
            LabelId lb = label.Id as LabelId;
            List <IRowData> rowData = new List<IRowData>();
            LabelTable table = GetTable(new PouId(lb.ElementId));
            table.GetRowData(new List<Int32>() { lb.RowId }, rowData);				        //20200825 ins
            if (rowData.Count()==0)
            {
                return null;
            }
            var rd = rowData[0];

            if (rd.VarType == (int)VARTYPE_GROUP.V_ALIAS)
            {
                IRelationData rdrel = GetRelatedLabelData(rd).FirstOrDefault();
                if (rdrel != null)
                {
                    List<IRowData> rd0 = new List<IRowData>();
                    GetTable(new PouId(rdrel.LabelID)).GetRowData(new List<int>() { rdrel.RowID }, rd0);
                    // The alias target replaces rd, so the relations and array entries read below
                    // belong to the target.
                    rd = rd0[0];
                }
            }

            List<IColumnData> columnList = new List<IColumnData>();
            rd.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST> { Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS, Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE }, columnList);				//20200825 ins
            Mileria.GXW3.Domain.Managed.Lang.LabelInfo info = null;
            info = Util.DecodeInfo(columnList, (VARTYPE_GROUP)rd.VarType, (LABEL_TYPE)rd.LabelType, table.Name);

            if (info == null)
            {
                return null;
            }

            if (rd.VarType == 3)
            {
                List<IRelationData> rdrel = GetRelatedLabelData(rd);
                ((FunctionBlockTypeInfo)info.LabelType).PouId = new PouId(rdrel[0].RelatedLabelID);
            }
            else if (rd.VarType == 2)
            {
                List<IRelationData> rdrel = GetRelatedLabelData(rd);
                ((StructTypeInfo)info.LabelType).StructId = new PouId(rdrel[0].RelatedLabelID);
            }

            var ads = new List<IArrayData>();
            rd.GetArrayInfo(ads);
            // Sorting by ArrayNo makes dimension order independent of storage order; no entries
            // gives empty Dimensions.
            ads.Sort(new ArrayIndexComparer());

            List<Mileria.GXW3.Domain.Managed.Lang.IndexRange> ranges = new List<Mileria.GXW3.Domain.Managed.Lang.IndexRange>();
            foreach (IArrayData ad in ads)
            {
                ranges.Add(new Mileria.GXW3.Domain.Managed.Lang.IndexRange(ad.ArrayStartNo, ad.ArrayCount));
            }
            info.LabelType.Dimensions = ranges.ToArray();

            return info.LabelType;
        }

        /// <summary>
        /// Returns null for non-LabelId ids, empty tables or a missing row. Otherwise it calls
        /// RowDataToInfo with the table's name as the name argument, so no extra name lookup
        /// happens there.
        /// </summary>
        public virtual LabelInfo LookupById(Id id)
        {
            if (!(id is LabelId))
            {
                return null;
            }
            LabelId lb = id as LabelId;
            LabelTable table = GetTable(new PouId(lb.ElementId));
            if (table.Empty())
            {
                return null;
            }
            List<IRowData> rowData = new List<IRowData>();
            table.GetRowData(new List<Int32>() { lb.RowId }, rowData);				        //20200825 ins
            if (rowData.Count == 0)
            {
                return null;
            }
            var rd = rowData[0];        //20200825 ins
            return RowDataToInfo(rd, table.Name);
        }

        public LabelInfo Lookup(Label label)
        {
            return LookupById(label.Id);
        }

        public LabelInfo Lookup(DefinedLabel label)
        {
            return LookupById(label.Id);
        }

        /// <summary>
        /// Produces one entry per row in table order. Any null returned by RowDataToInfo is kept in
        /// the array.
        /// </summary>
        public LabelInfo[] LookupAllInDomain(Id domain)
        {
            LabelTable table0 = GetTable(domain);
            List<IRowData> rowData = new List<IRowData>();
            table0.GetRowDataAll(rowData);				        //20200825 ins
            List<LabelInfo> result = new List<LabelInfo>();
            foreach (IRowData rd in rowData)
            {
                LabelInfo info = RowDataToInfo(rd);
                result.Add(info);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Rows with RowId -1, -2 and -3 are pulled out as ret, en and eno, and all others keep
        /// table order. Rows -2, -3, -1, 5, 7 give [en, eno, 5, 7, ret] when the table's
        /// GetUseENENOInfo is true, or [5, 7, ret] when it is false.
        /// </summary>
        public LabelInfo[] LookupAllInDomainInStOrder(Id domain)
        {
            LabelTable table0       = GetTable(domain);
            List<IRowData> rowData  = new List<IRowData>();
            table0.GetRowDataAll(rowData);				//20200825 ins
            LabelInfo ret = null;
            LabelInfo en = null;
            LabelInfo eno = null;
            List<LabelInfo> listTemp = new List<LabelInfo>();
            foreach (IRowData rd in rowData)
            {
                LabelInfo info = RowDataToInfo(rd);
                switch (((LabelId)info.LabelId).RowId)
                {
                    case -1:
                        ret = info;
                        break;
                    case -2:
                        en = info;
                        break;
                    case -3:
                        eno = info;
                        break;
                    default:
                        listTemp.Add(info);
                        break;
                }
            }
            return InsertEnEno(table0, en, eno, ret,ref listTemp);
        }
        /// <summary>
        /// Virtual. The base puts en and eno at the front only when the table flag is on and both
        /// were found, and appends ret last whenever it exists. lis is modified in place.
        /// </summary>
        protected virtual LabelInfo[] InsertEnEno(LabelTable lta, LabelInfo en, LabelInfo eno, LabelInfo ret, ref List<LabelInfo> lis)
        {
            if (lta.GetUseENENOInfo() && en != null && eno != null)
            {
                lis.Insert(0, eno);
                lis.Insert(0, en);
            }
            if (ret != null)
            {
                lis.Add(ret);
            }
            return lis.ToArray();
        }
        #endregion GetName

        /// <summary>
        /// Filters the constructor's Table, decoding each row from six columns with no alias,
        /// relation or array handling. Hidden En/Eno rows are skipped unless the table enables
        /// them. Matching En/Eno rows are each inserted at index 0, so whichever is visited later
        /// ends up first.
        /// </summary>
        public List<Label> FilterLabel(EntityLabelDatabase.FilterCondition cond)
        {
            List<Mileria.GXW3.Domain.Managed.Lang.Label> rVal = new List<Mileria.GXW3.Domain.Managed.Lang.Label>();

            List<IRowData> rowData  = new List<IRowData>();
            Table.GetRowDataAll(rowData);				        //20200825 ins
            bool enablehiddenrow    = Table.GetUseENENOInfo();
            Mileria.GXW3.Domain.Managed.Lang.LabelId retlabelid = null;   // ReturnRowNo(0行目)を一時退避しておく
            foreach (var rd in rowData)
            {
                // With GetUseENENOInfo false, RowId_En and RowId_Eno rows are never decoded or
                // passed to cond.
                if ((!enablehiddenrow) && ((rd.RowID == LabelHiddenRow.RowId_En) || (rd.RowID == LabelHiddenRow.RowId_Eno)))
                {
                    continue;	//20200825 ins
                }
                List<IColumnData> cldt = new List<IColumnData>();
                rd.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                           {
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo(),
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_INIT_VALUE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MEMO
                                           },
                                           cldt);				//20200825 ins
                Mileria.GXW3.Domain.Managed.Lang.LabelInfo info = Util.DecodeInfo(cldt, (VARTYPE_GROUP)rd.VarType, (LABEL_TYPE)rd.LabelType, Table.Name);

                if (cond(info))
                {
                    var id = new LabelId(((PouId)Table.Id).ElementId, rd.RowID);
                    if ((rd.RowID == LabelHiddenRow.RowId_En) || (rd.RowID == LabelHiddenRow.RowId_Eno))
                    {
                        rVal.Insert(0, new Label(id));
                    }
                    else if (rd.RowID == LabelHiddenRow.RowId_FunctionReturnType)   // FUNCTIONの戻り値定義行
                    {
                        retlabelid = id;    // ReturnRowNo(0行目)を一時退避しておく
                    }
                    else
                    {
                        rVal.Add(new Label(id));
                    }
                }
            }
            if (retlabelid != null) // ReturnRowNo(0行目)はFUNCTIONの戻り値定義行なので最後に追加
            {
                rVal.Add(new Label(retlabelid));
            }
            return rVal;
        }

        /// <summary>
        /// Runs several filters over a single pass of Table, each writing to values under its key.
        /// Every key is reset to a new empty list first. Two conditions sharing a key share one
        /// list, so a row matching both is added twice.
        /// </summary>
        public void FilterLabel(List<Tuple<EntityLabelDatabase.FilterCondition,int>> conditions, Dictionary<int,List<Label>> values)
        {
            List<IRowData> rowData  = new List<IRowData>();
            foreach (var condition in conditions)
            {
                values[condition.Item2] = new List<Label>();
            }
            Table.GetRowDataAll(rowData);				//20200825 ins
            bool enablehiddenrow    = Table.GetUseENENOInfo();
            List<Tuple<Mileria.GXW3.Domain.Managed.Lang.LabelId, int>> retId = new List<Tuple<LabelId, int>>();   // ReturnRowNo(0行目)を一時退避しておく
            foreach (var rd in rowData)
            {
                if ((!enablehiddenrow) && ((rd.RowID == LabelHiddenRow.RowId_En) || (rd.RowID == LabelHiddenRow.RowId_Eno)))
                {
                    continue;	//20200825 ins
                }
                List<IColumnData> cldt  = new List<IColumnData>();
                rd.GetColumnDataByColumnID(new List<Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST>
                                           {
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_LABELNAME,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_DATATYPE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_CLASS,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo(),
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_INIT_VALUE,
                                               Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_MEMO
                                           },
                                           cldt);				//20200825 ins
                var info = Util.DecodeInfo(cldt, (VARTYPE_GROUP)rd.VarType, (LABEL_TYPE)rd.LabelType, Table.Name);
                
                foreach (var condition in conditions)
                {
                    if (condition.Item1(info))
                    {
                        var id = new LabelId(((PouId)Table.Id).ElementId, rd.RowID);
                        if ((rd.RowID == LabelHiddenRow.RowId_En) || (rd.RowID == LabelHiddenRow.RowId_Eno))
                        {
                            // The same front-insertion rule as the single-condition FilterLabel,
                            // applied separately to each condition's list.
                            values[condition.Item2].Insert(0, new Label(id));
                        }
                        else if (rd.RowID == LabelHiddenRow.RowId_FunctionReturnType)   // FUNCTIONの戻り値定義行
                        {
                            retId.Add(new Tuple<LabelId,int>(id,condition.Item2));    // ReturnRowNo(0行目)を一時退避しておく
                        }
                        else
                        {
                            values[condition.Item2].Add(new Label(id));
                        }
                    }
                }
            }
            // Held-back return rows are appended per condition key after all rows have been
            // visited, in visit order.
            foreach(var id in retId) // ReturnRowNo(0行目)はFUNCTIONの戻り値定義行なので最後に追加
            {
                values[id.Item2].Add(new Label(id.Item1));
            }
        }

        public void Reset()
        {
            Table.Reset();
        }

        /// <summary>
        /// Reads the row by row ID from the constructor's Table. It returns 0 both when the row is
        /// missing and when it has no relation.
        /// </summary>
        public ulong GetRelatedLabelId(int rowId)
        {
            var table   = new List<IRowData>();
            Table.GetRowData(new List<int> { rowId }, table);

            if (table.Count() == 0)
            {
                return 0u;
            }

            var related = GetRelatedLabelData(table[0]);
            if (related.Count() == 0)
            {
                return 0u;
            }
            return related[0].RelatedLabelID;
        }

        /// <summary>
        /// Existence means a successful row read by row ID in the label's element table.
        /// Non-LabelId ids and empty tables return false without a read.
        /// </summary>
        public bool Exists(DefinedLabel label)
        {
            if (!(label.Id is LabelId))
            {
                return false;
            }
            LabelId lb = label.Id as LabelId;
            LabelTable table    = GetTable(new PouId(lb.ElementId));
            if (table.Empty())
            {
                return false;
            }
            List<IRowData> rowData  = new List<IRowData>();
            table.GetRowData(new List<Int32>() { lb.RowId }, rowData);				        //20200825 ins
            if(rowData.Count==0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }


        //ラベルマスタ結合対応
        public LabelInfo[] LookupAllLocalRows()
        {
            // The visible comment column is resolved once for all rows. Each row goes through
            // Row2Info, and null results are kept.
            List<LabelInfo> result = new List<LabelInfo>();
            COLUMNID_LIST commentNo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo();
            List<IRowData> allRowList = new List<IRowData>();
            Table.GetAllRows(ref allRowList);
            foreach (IRowData rd in allRowList)
            {
                LabelInfo info = Row2Info(rd, Table.Name, commentNo);
                result.Add(info);
            }
            return result.ToArray();
        }

        /// <summary>
        /// Builds a fresh tree from the normalised szRootName on every call, then converts every
        /// row of every global label table. Each info is given that table's name as elementName.
        /// </summary>
        public LabelInfo[] LookupAllGlobalRows()
        {
            var result = new List<LabelInfo>();
            var labels = AdapterFactory.CreateTree(szRootName).GetGlobalLabels();
            COLUMNID_LIST commentNo = Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.COLUMNID_LIST.COLUMNID_COMMENT1 + GetVisibleCommentNo();
            foreach (var label in labels)
            {
                List<IRowData> allRowList = new List<IRowData>();
                label.GetAllRows(ref allRowList);
                foreach (IRowData rd in allRowList)
                {
                    LabelInfo info = Row2Info(rd, label.Name, commentNo);
                    result.Add(info);
                }
            }
            return result.ToArray();
        }
        /// <summary>
        /// Column-getter counterpart of RowDataToInfo. Alias rows are swapped with their target so
        /// that row is decoded and orgst keeps the alias for ReplaceAlias. Dispatch goes to FB,
        /// member-typed struct, struct, or simple. The mode uses the alias's element when an alias
        /// was followed, because ReplaceAlias sets LabelId first.
        /// </summary>
        private LabelInfo Row2Info(IRowData row, string elementName, COLUMNID_LIST commentNo)
        {
            row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME);
            LabelInfo info = null;
            VARTYPE_GROUP vtg = (VARTYPE_GROUP)row.VarType;
            IRowData orgst = null;
            IRowData aliasmember = null;
            if (vtg == VARTYPE_GROUP.V_ALIAS)
            {
                // GetAliasRowData returns null when the alias has no relation. In that case vtg
                // stays V_ALIAS and the row goes through SimpleVar2Info.
                orgst = GetAliasRowData(row, out aliasmember);
                if (orgst != null)
                {
                    // After the swap, row is the target and orgst is the alias; vtg is re-read
                    // from the target.
                    IRowData tmp = row;
                    row = orgst;
                    orgst = tmp;
                    vtg = (VARTYPE_GROUP)row.VarType;
                }
            }
            if (vtg == VARTYPE_GROUP.V_FB)
            {
                info = Fb2Info(row, elementName, commentNo);
            }
            else if ((aliasmember != null) && (vtg == VARTYPE_GROUP.V_STRUCT))
            {
                // This path is taken only when the alias went through a struct member and the
                // target itself is a struct.
                info = AliasMember2Info(row, aliasmember, elementName, commentNo);
            }
            else if (vtg == VARTYPE_GROUP.V_STRUCT)
            {
                info = Struct2Info(row, elementName, commentNo);
            }
            else
            {
                info = SimpleVar2Info(row, elementName, commentNo);
            }
            if (info == null)
            {
                return null;
            }
            // Dimensions, LabelId and mode are set after the type-specific decode, because each
            // decoder assigns a fresh LabelType that would otherwise replace the dimensions.
            info.LabelType.Dimensions = GetArrayDemensions(row);
            info.LabelId = new LabelId(row.LabelID, row.RowID);
            if (orgst != null)
            {
                ReplaceAlias(orgst, commentNo, ref info);
            }
            info.Mode = GetLabelMode(((LabelId)info.LabelId).ElementId, (LABEL_TYPE)row.LabelType);
            return info;
        }

        /// <summary>
        /// DecodeClassType supplies the starting object; name, type, type string and comment then
        /// come from column getters. The POU id is the first relation's related id, and rdrel[0]
        /// throws if the row has none.
        /// </summary>
        private LabelInfo Fb2Info(IRowData row, string elementName, COLUMNID_LIST commentNo)
        {
            ClassTypeID ctid = (ClassTypeID)row.GetLongValue(COLUMNID_LIST.COLUMNID_CLASS);
            LABEL_TYPE type = (LABEL_TYPE)row.LabelType;
            LabelInfo info = Util.DecodeClassType(ctid, type, row.RowID);
            info.Name = row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME);
            info.LabelType = Util.GetTypeInfo(row);
            info.LabelTypeString = Util.GetLabelTypeString(row);
            info.Comment = row.GetStringValue(commentNo);
            info.DomainInfo.DomainId = new PouId(row.LabelID);
            List<IRelationData> rdrel = GetRelatedLabelData(row);
            ((FunctionBlockTypeInfo)info.LabelType).PouId = new PouId(rdrel[0].RelatedLabelID);
            return info;
        }
        /// <summary>
        /// Type and type string come from the struct member row; every other field comes from the
        /// target row. A member that is itself V_STRUCT gets the target row's first relation as
        /// StructId.
        /// </summary>
        private LabelInfo AliasMember2Info(IRowData row, IRowData aliasmember, string elementName, COLUMNID_LIST commentNo)
        {
            ClassTypeID ctid = (ClassTypeID)row.GetLongValue(COLUMNID_LIST.COLUMNID_CLASS);
            LABEL_TYPE type = (LABEL_TYPE)row.LabelType;
            LabelInfo info = Util.DecodeClassType(ctid, type, row.RowID);
            info.Name = row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME);
            info.LabelType = Util.GetTypeInfo(aliasmember);
            info.LabelTypeString = Util.GetLabelTypeString(aliasmember);
            info.DeviceName = row.GetStringValue(COLUMNID_LIST.COLUMNID_MELSEC_DEVICE);
            info.InitValue = row.GetStringValue(COLUMNID_LIST.COLUMNID_INIT_VALUE);
            info.Constant = row.GetStringValue(COLUMNID_LIST.CONSTANT);
            info.Comment = row.GetStringValue(commentNo);
            info.Remark = row.GetStringValue(COLUMNID_LIST.COLUMNID_MEMO);
            info.DomainInfo.DomainId = new PouId(row.LabelID);
            if (aliasmember.VarType == (int)VARTYPE_GROUP.V_STRUCT)
            {
                SetStructId(row, ref info);
            }
            return info;
        }
        /// <summary>
        /// Simple decoding plus a StructId from the row's first relation. The cast requires
        /// Util.GetTypeInfo to have produced a StructTypeInfo.
        /// </summary>
        private LabelInfo Struct2Info(IRowData row, string elementName, COLUMNID_LIST commentNo)
        {
            var info = SimpleVar2Info(row, elementName, commentNo);
            SetStructId(row, ref info);
            return info;
        }
        /// <summary>
        /// DecodeClassType builds the object from the class column, LabelType and row ID, then each
        /// descriptive field is filled from its own column getter, with the comment read from the
        /// chosen visible column.
        /// </summary>
        private LabelInfo SimpleVar2Info(IRowData row, string elementName, COLUMNID_LIST commentNo)
        {
            ClassTypeID ctid = (ClassTypeID)row.GetLongValue(COLUMNID_LIST.COLUMNID_CLASS);
            LABEL_TYPE type = (LABEL_TYPE)row.LabelType;
            var   info = Util.DecodeClassType(ctid, type, row.RowID);
            info.Name = row.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME);
            info.LabelType = Util.GetTypeInfo(row);
            info.LabelTypeString = Util.GetLabelTypeString(row);
            info.DeviceName = row.GetStringValue(COLUMNID_LIST.COLUMNID_MELSEC_DEVICE);
            info.InitValue = row.GetStringValue(COLUMNID_LIST.COLUMNID_INIT_VALUE);
            info.Constant = row.GetStringValue(COLUMNID_LIST.CONSTANT);
            info.Comment = row.GetStringValue(commentNo);
            info.Remark = row.GetStringValue(COLUMNID_LIST.COLUMNID_MEMO);
            info.DomainInfo.DomainId = new PouId(row.LabelID);
            return info;
        }

        /// <summary>
        /// Overrides only identity and descriptive text: domain, LabelId, name, visible comment and
        /// memo come from the alias row, while the type stays the target's.
        /// </summary>
        private void ReplaceAlias(IRowData aliasrow, COLUMNID_LIST commentNo, ref LabelInfo info)
        {
            info.DomainInfo.DomainId = new PouId(aliasrow.LabelID);
            info.LabelId = new LabelId(aliasrow.LabelID, aliasrow.RowID);
            info.Name = aliasrow.GetStringValue(COLUMNID_LIST.COLUMNID_LABELNAME);
            info.Comment = aliasrow.GetStringValue(commentNo);
            info.Remark = aliasrow.GetStringValue(COLUMNID_LIST.COLUMNID_MEMO);
        }
        private void SetStructId(IRowData row, ref LabelInfo info)
        {
            List<IRelationData> rdrel = GetRelatedLabelData(row);
            ((StructTypeInfo)info.LabelType).StructId = new PouId(rdrel[0].RelatedLabelID);
        }

        /// <summary>
        /// Non-array rows yield an empty array. Entries are sorted by ArrayNo before conversion,
        /// e.g. numbers 2 then 1 become ranges for 1 then 2.
        /// </summary>
        private IndexRange[] GetArrayDemensions(IRowData row)
        {
            List<IndexRange> ranges = new List<IndexRange>();

            if (!row.IsArray())
            {
                return ranges.ToArray();
            }

            List<IArrayData> ads = new List<IArrayData>();
            row.GetArrayInfo(ads);
            ads.Sort(new ArrayIndexComparer());
            foreach (IArrayData ad in ads)
            {
                ranges.Add(new IndexRange(ad.ArrayStartNo, ad.ArrayCount));
            }
            return ranges.ToArray();
        }
        /// <summary>
        /// Orders ascending by ArrayNo. Equal numbers compare as 0, and List.Sort is unstable, so
        /// their relative order is unspecified.
        /// </summary>
        private class ArrayIndexComparer : IComparer<IArrayData>
        {
            public int Compare(IArrayData x, IArrayData y)
            {
                if (x.ArrayNo < y.ArrayNo)
                {
                    return -1;
                }
                else if (x.ArrayNo == y.ArrayNo)
                {
                    return 0;
                }
                return 1;
            }
        }
        /// <summary>
        /// Returns the alias's target row from the first relation. Through mem it returns the
        /// struct member row when the related id is non-zero, otherwise null. Both are null when
        /// the alias has no relation.
        /// </summary>
        private IRowData GetAliasRowData(IRowData row, out IRowData mem)
        {
            IRelationData rdrel = GetRelatedLabelData(row).FirstOrDefault();
            if (rdrel != null)
            {
                if (rdrel.RelatedLabelID != 0)
                {
                    ulong useLabelID = 0;
                    ulong userrowid = 0;
                    //自系列の構造体
                    Info.SeeAliasLabelIDWithStructMember(row.LabelID, (ulong)row.RowID, ref useLabelID, ref userrowid);
                    var table = GetTable(new PouId(useLabelID));
                    mem = table.GetRow((int)userrowid);
                }
                else
                {
                    mem = null;
                }
                var tbl = GetTable(new PouId(rdrel.LabelID));
                return tbl.GetRow(rdrel.RowID);
            }
            mem = null;
            return null;
        }
    }
}
