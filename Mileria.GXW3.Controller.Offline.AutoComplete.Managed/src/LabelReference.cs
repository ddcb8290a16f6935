/*
 * Exposes the columns of one label row (IRowData) as strings for auto-complete. Every member is
 * marked Obsolete and points callers to LabelData. Most properties request one column through
 * GetColumnDataByColumnID and return its string value, or null when the row returns no column for
 * that id. Comment reads the column id given to the constructor. DataType builds the same text
 * format as LabelData.GetDataType, using its own static cache of type names and the array info of
 * the row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Utility.Managed.StaticConverter.DataType;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    /// <summary>
    /// Ver.1.030G以降では使用禁止となりました：
    /// Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください
    /// </summary>
    public class LabelReference
    {
        /// <summary>
        /// Row that every property reads from; it is held as given and never replaced.
        /// </summary>
        IRowData m_rowData;
        /// <summary>
        /// Column id that the Comment property reads, set by the constructor.
        /// </summary>
        COLUMNID_LIST columnId;
        /// <summary>
        /// Static cache from type id to type name, separate from the cache in LabelData and shared
        /// by all instances.
        /// </summary>
        private static Dictionary<int, string> m_typeMapper =
            new Dictionary<int, string>( ) ;

        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        public LabelReference(IRowData rowData, COLUMNID_LIST commentId)
        {
            // The column used for comments is chosen by the caller, so one class serves any
            // comment column.
            columnId = commentId;
            m_rowData = rowData;
        }

        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        public string Comment
        {
            get
            {
                return GetLabelComment(m_rowData, columnId);
            }
        }

        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        public string LabelName
        {
            get
            {
                IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_LABELNAME);
                if (columnData != null)
                {
                    return columnData.ColumnStringValue;
                }
                return null;
            }
        }

        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        public string DataType
        {
            get
            {
                IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_DATATYPE);
                string dtypename = "";
                // The numeric value of the data type column is the type id; its string value
                // carries the extra type text used below.
                int dtype = columnData.ColumnLongValue;
                // Id 99 takes the string value as the whole type name instead of converting the
                // id.
                if ( 99 != dtype )
                {
                    // stringTypeMypper_は辞書型で現在存在しないentityTypeならインサート、もし存在しているならそれを返す
                    if ( ! m_typeMapper.TryGetValue(dtype, out dtypename) ) {
                        using ( var converter = new Mileria.GXW3.Utility.Managed.StaticConverter.DataType.DataTypeConverter() ) {
                            dtypename = converter.ConvertNameToDefName( converter.ConvertIdToName( (UInt64)dtype ) );
                            m_typeMapper[dtype]  = dtypename;
                        }
                    }

                    // For ids 9 and 10, a positive integer string value is appended in
                    // parentheses; zero or non-numeric text is ignored.
                    if ( 9 == dtype || 10 == dtype ) {
                        int iadr = 0;
                        if ( int.TryParse( columnData.ColumnStringValue, out iadr ) && iadr > 0 ) {
                            dtypename = dtypename + "(" + columnData.ColumnStringValue + ")";
                        }
                    }
                }
                else
                {
                    dtypename += columnData.ColumnStringValue;	// @代入->STRING[50]->@代入
                }
                // Each array dimension adds a range from ArrayStartNo to
                // ArrayStartNo+ArrayCount-1; for example, start 1 and count 3 give "1..3", and two
                // dimensions give "(1..3,0..4)".
                var arrayInfo = new List<IArrayData>();
                m_rowData.GetArrayInfo( arrayInfo );
                if ( arrayInfo.Count > 0 )
                {
                    dtypename += '(';
                    foreach ( var info in arrayInfo )
                    {
                        // Any entry other than the first (compared by reference) is preceded by a
                        // comma.
                        if ( info != arrayInfo[0] ) {
                            dtypename += ',';
                        }
                        dtypename += info.ArrayStartNo.ToString();
                        dtypename += "..";
                        dtypename += (info.ArrayStartNo + info.ArrayCount - 1).ToString();
                    }
                    dtypename += ')';
                }
                return dtypename;
            }
        }

        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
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

        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        public string ConstantValue
        {
            get
            {
                IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.CONSTANT);
                if (columnData != null)
                {
                    return columnData.ColumnStringValue;
                }
                return null;
            }
        }

        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        public string AliasName
        {
            get
            {
                IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.COLUMNID_NEW_NAME);
                if (columnData != null)
                {
                    return columnData.ColumnStringValue;
                }
                return null;
            }
        }

        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        public string Address
        {
            get
            {
                IColumnData columnData = GetColumnData(m_rowData, COLUMNID_LIST.ADR);
                if (columnData != null)
                {
                    return columnData.ColumnStringValue;
                }
                return null;
            }
        }

        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        public string MonitorValue
        {
            // 監視値列は削除された。
            get
            {
                // Always returns null.
                return null;
            }
        }

        /// <summary>
        /// 列idから列情報を取得
        /// </summary>
        /// <param name="rowData">ラベル情報取得先の行データ</param>
        /// <param name="columnId">ラベル情報を取得する列のCOLUMNID_LIST</param>
        /// <returns></returns>
        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        private IColumnData GetColumnData(IRowData rowData, COLUMNID_LIST columnId)
        {
            // Wraps the single id in a list because the row API takes a list; FirstOrDefault
            // yields null when the row returns nothing.
            List<COLUMNID_LIST> columnIdList = new List<COLUMNID_LIST>() { columnId };
            List<IColumnData> columnDatas = new List<IColumnData>();
            rowData.GetColumnDataByColumnID(columnIdList, columnDatas);
            return columnDatas.FirstOrDefault();
        }

        /// <summary>
        /// ラベルコメント情報取得
        /// </summary>
        /// <param name="rowData">ラベル情報取得先の行データ</param>
        /// <param name="commnetId">ラベルコメント情報を取得する列のCOLUMNID_LIST</param>
        /// <returns></returns>
        [Obsolete( "Ver.1.030G以降では使用禁止となりました：\n " +
            "Mileria.GXW3.Controller.Offline.AutoComplete.Managed.LabelData内のメソッドを代わりに使用してください." )]
        private string GetLabelComment(IRowData rowData, COLUMNID_LIST commnetId)
        {
            // Does the same single-column lookup as GetColumnData, applied to the comment column
            // id.
            List<IColumnData> columnDatas = new List<IColumnData>();
            List<COLUMNID_LIST> columnIdList = new List<COLUMNID_LIST>() { commnetId };
            rowData.GetColumnDataByColumnID(columnIdList, columnDatas);

            IColumnData columnData = columnDatas.FirstOrDefault();

            if (columnData != null)
            {
                return columnData.ColumnStringValue;

            }
            return null;
        }
    }
}
