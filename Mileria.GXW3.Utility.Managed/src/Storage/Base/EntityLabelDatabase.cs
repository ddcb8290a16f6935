/*
 * Looks up, by name, the labels of one domain, whose element id comes from DomainId as a PouId; it
 * does this through an EntityLabelInfoDatabase and an EntityDomainDatabase handed to the base
 * class. Each name lookup first checks whether the domain is a Struct whose upper-cased name
 * equals the upper-cased request, and answers that case directly. Any other name is searched in
 * the row data through Info.SeeLabelInfoByLabelName, and the row found is then converted. The
 * domain info is fetched lazily and cached, and SetComment writes one comment column of a found
 * row back to storage.
 */
using Mileria.GXW3.Domain.Managed.Lang;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Standard.Managed.Globalization;
using System.Collections.Generic;

namespace Mileria.GXW3.Utility.Managed.Storage.Base
{
    public class EntityLabelDatabase : AbstractLabelDatabase
    {
        public LabelTable Table
        {
            // Table and Info both come from the info database given to the base constructor, so
            // the code relies on it being an EntityLabelInfoDatabase.
            get { return (LabelInfoDatabase as EntityLabelInfoDatabase).Table; }
        }
        public LabelCrossInfo Info
        {
            get { return (LabelInfoDatabase as EntityLabelInfoDatabase).Info; }
        }
        /// <summary>
        /// Cached domain info, which every constructor sets to null so that the first read of DInfo
        /// fills it.
        /// </summary>
        protected Domain.Managed.Lang.DomainInfo _DInfo;
        protected Domain.Managed.Lang.DomainInfo DInfo
        {
            get
            {
                if( _DInfo == null )
                {
                    _DInfo = DomainDatabase.LookupById(DomainId);
                    // The name is upper-cased once here, in the fetched object itself, so the name
                    // lookups below can compare it directly against an upper-cased request.
                    if( _DInfo.Type == DomainType.Struct && _DInfo.Name != null )
                    {
                        _DInfo.Name = _DInfo.Name.ToUpper(GXW3CultureInfo.CurrentCulture);
                    }
                }
                return _DInfo;
            }
        }
        public EntityLabelDatabase(Domain.Managed.Lang.Id domainId, AdapterFactory factory, string szRootName)
            : base(domainId, new EntityLabelInfoDatabase(domainId, factory, szRootName), new EntityDomainDatabase(factory, szRootName))
        {
            _DInfo = null;
        }
        public EntityLabelDatabase(Domain.Managed.Lang.Id domainId, AdapterFactory factory, string szRootName, bool bGetRowDataFlg)
            : base(domainId, new EntityLabelInfoDatabase(domainId, factory, szRootName, bGetRowDataFlg), new EntityDomainDatabase(factory, szRootName))
        {
            _DInfo = null;
        }

        /// <summary>
        /// Reuses an existing info database, while the domain database is always rooted at
        /// "Project".
        /// </summary>
        public EntityLabelDatabase(Domain.Managed.Lang.Id domainId, EntityLabelInfoDatabase dataBase,AdapterFactory factory)
            : base(domainId, dataBase, new EntityDomainDatabase(factory, "Project"))
        {
            _DInfo = null;
        }

        public override LabelId GetLabelIdByName(string name)
        {
            ulong elementId = (DomainId as PouId).ElementId;
            IRowData seeRowData;
            //添加条件是为了解决FB下面的局部变量和形参名字相同时代码错误的问题
            if( DInfo.Type == DomainType.Struct && DInfo.Name != null )
            {
                string strUpperCaseName = name.ToUpper(GXW3CultureInfo.CurrentCulture);
                // Example: with a Struct domain named "point", DInfo.Name is "POINT", so a request
                // for "Point" upper-cases to "POINT" and matches.
                if( DInfo.Name.Equals(strUpperCaseName) )
                {
                    // The match is answered with the label at row -1 of this element, without
                    // searching by name.
                    return (LabelInfoDatabase.LookupById(new LabelId(elementId, -1)).LabelId as LabelId);
                }
            }
            seeRowData = null;
            Info.SeeLabelInfoByLabelName(elementId, name, ref seeRowData);
            // When no row is found the result is null; otherwise the id is built from the row's
            // LabelID and RowID.
            return seeRowData == null ? null : new LabelId(seeRowData.LabelID, seeRowData.RowID);
        }

        public LabelScope LookupScopeByName(string name0)
        {
            IRowData rowData;
            List<IColumnData> parameters;
            //添加条件是为了解决FB下面的局部变量和形参名字相同时代码错误的问题
            if( DInfo.Type == DomainType.Struct && DInfo.Name != null )
            {
                string strUpperCaseName = name0.ToUpper(GXW3CultureInfo.CurrentCulture);
                if( DInfo.Name.Equals(strUpperCaseName) )
                {
                    // A request for the struct's own name has scope AUTO, and no row is read.
                    return LabelScope.AUTO;
                }
            }
            rowData = null;
            Info.SeeLabelInfoByLabelName((DomainId as PouId).ElementId, name0, ref rowData);
            if( rowData == null )
            {
                return LabelScope.Undef;
            }
            parameters = new List<IColumnData>();
            // Only the ADR column is read; it is decoded together with the row's var type, label
            // type and the requested name, and the scope comes from the decoded domain info.
            rowData.GetColumnDataByColumnID(new List<COLUMNID_LIST>()
      {
        COLUMNID_LIST.ADR
      }, parameters);
            return (LabelInfoDatabase as EntityLabelInfoDatabase)
                .Util.DecodeInfo(parameters, (VARTYPE_GROUP)rowData.VarType, (LABEL_TYPE)rowData.LabelType, name0).DomainInfo.GetScope();

        }

        public override LabelInfo LookupByName(string name0)
        {
            ulong elementId = (DomainId as PouId).ElementId;
            IRowData seeRowData;
            //添加条件是为了解决FB下面的局部变量和形参名字相同时代码错误的问题
            if( DInfo.Type == DomainType.Struct && DInfo.Name != null )
            {
                string strUpperCaseName = name0.ToUpper(GXW3CultureInfo.CurrentCulture);
                if( DInfo.Name.Equals(strUpperCaseName) )
                {
                    return (LabelInfoDatabase.LookupById(new LabelId(elementId, -1)));
                }
            }
            seeRowData = null;
            Info.SeeLabelInfoByLabelName(elementId, name0, ref seeRowData);
            if( seeRowData == null )
            {
                return null;
            }

            // A name with no row gives null, not an exception.
            return (LabelInfoDatabase as EntityLabelInfoDatabase).RowDataToInfo(seeRowData);
        }

        public override void Reset()
        {
            // Both databases are reset, while the cached _DInfo is kept.
            DomainDatabase.Reset();
            LabelInfoDatabase.Reset();
        }

        public List<Domain.Managed.Lang.Label> FilterLabel(FilterCondition cond)
        {
            return (LabelInfoDatabase as EntityLabelInfoDatabase).FilterLabel(cond);
        }

        public void FilterLabel(List<System.Tuple<EntityLabelDatabase.FilterCondition, int>> conditions, Dictionary<int, List<Domain.Managed.Lang.Label>> values)
        {
            (LabelInfoDatabase as EntityLabelInfoDatabase).FilterLabel(conditions, values);
        }

        public override void SetComment(string name, string comment, int visibleNo)
        {
            IRowData pRowData = null;
            Info.SeeLabelInfoByLabelName((DomainId as PouId).ElementId, name, ref pRowData);
            if( pRowData == null )
            {
                return;
            }
            List<IColumnData> pDetailData = new List<IColumnData>();
            (pRowData as IRowData).GetColumnDataByColumnID(
                new List<COLUMNID_LIST>(){
                
                (COLUMNID_LIST)((int)COLUMNID_LIST.COLUMNID_COMMENT1 + visibleNo)
                }, pDetailData);
            // If the row has no such column, nothing is written.
            if( pDetailData.Count == 0 )
            {
                return;
            }
            pDetailData[0].ColumnStringValue = comment;
            LabelTable labelTable = Table;
            // A row whose LabelID belongs to another element is written through a new adapter for
            // that element under "Project", instead of through Table.
            if( (DomainId as PouId).ElementId != pDetailData[0].LabelID )
            {
                labelTable = new LabelTableAdapter(new PouId(pDetailData[0].LabelID),"Project",false);
            }
            labelTable.UpdateColumnData(pDetailData);
        }

        /// <summary>
        /// Predicate that FilterLabel applies to each LabelInfo.
        /// </summary>
        public delegate bool FilterCondition(LabelInfo info);

        public ulong GetRelatedLabelId(int rowId)
        {
            return this.LabelInfoDatabase.GetRelatedLabelId(rowId);
        }
    }
}
