/*
 * Holds a DataTable of autocomplete candidates and copies into a caller's table only the rows that
 * match a typed filter, tagging each with a priority. CreateDataTable builds the fixed layout: an
 * icon column, three text columns with captions from the resource table, and a writable Priority
 * column at index 4. Subclasses fill the table through Initialize. CopyCompleteData then copies
 * that layout into a caller's table, runs Merge over the current rows, and keeps the caller's
 * table as its own. The names set passed to Merge is shared across calls, so a name taken by an
 * earlier merge is not added again.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;
using Mileria.GXW3.Standard.Managed;
using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.GXW3.Entity.Managed.Base;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Domain.Managed;
using Mileria.GXW3.Resource.StringTable.Managed;

namespace Mileria.GXW3.Controller.Offline.AutoComplete.Managed
{
    internal abstract class AutoCompleteData : IAutoCompleteData, IDisposable
    {
        /// <summary>
        /// Replaced by the destination table on each CopyCompleteData call, and disposed only on
        /// the Dispose(true) path.
        /// </summary>
        protected DataTable m_dataTable;
        private bool m_bDisposed;
        protected string m_subFilter = string.Empty;

        public readonly UInt64 NotElementId;
         
        public abstract void Initialize(object subType, object initData);

        public abstract object GetData();

        protected AutoCompleteData()
        {
        }

        ~AutoCompleteData()
        {
            Dispose(false);
        }

        /// <summary>
        /// After the first call, repeated calls do nothing. The table is disposed only when called
        /// from Dispose(), not from the finalizer, where managed objects may already have been
        /// finalized.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!m_bDisposed)
            {
                if (disposing && m_dataTable != null)
                {
                    m_dataTable.Dispose();
                    m_dataTable = null;
                }

                m_bDisposed = true;
            }
        }

        /// <summary>
        /// Only the first four entries of captions are read, one per column in icon, string,
        /// string, string order, so a shorter array throws IndexOutOfRangeException. Merge and
        /// AddRow rely on this order: name at index 1, comment at index 3, and priority at index 4.
        /// </summary>
        protected DataTable CreateDataTable(GXW3StringID[] captions)
        {
            DataTable dataTable = new DataTable();

            //ColumnCaptionのデータ型(Type)
            Type[] columnTypes = new Type[] { typeof(System.Drawing.Icon), typeof(string), typeof(string), typeof(string) };

            ResourceAdapter resourceAdapter = Singleton<ResourceAdapter>.Instance;

            //ColumnCaptionの種類分  
            for (int i = 0; i < columnTypes.Length; i++)
            {
                DataColumn column = new DataColumn();

                //ColumnCaption
                column.ColumnName = resourceAdapter.GetString(captions[i]);
                //ColumnCaptionのデータ型(Type)
                column.DataType = columnTypes[i];
                //ColumnCaptionが読み取り専用かどうか 読み取り専用なら'true'
                column.ReadOnly = true;
                //ColumnCaptionの値が同じテーブル内で同じであるならtrue
                column.Unique = false;
                //指定したメソッドをColumnCaptionに追加
                dataTable.Columns.Add(column);
            }

            //優先度用
            DataColumn column1 = new DataColumn();
            //ColumnCaption
            column1.ColumnName = "Priority";
            //ColumnCaptionのデータ型(Type)
            column1.DataType = typeof(UInt16);
            //ColumnCaptionが読み取り専用かどうか 読み取り専用なら'true'
            column1.ReadOnly = false;
            //ColumnCaptionの値が同じテーブル内で同じであるならtrue
            column1.Unique = false;
            //指定したメソッドをColumnCaptionに追加
            dataTable.Columns.Add(column1);

            return dataTable;
        }


        /// <summary>
        /// Always index 1, the same column Merge reads as the candidate name.
        /// </summary>
        public int ResultColumn
        {
            get
            {
                return 1;
            }
        }

        public DataTable DataTable
        {
            get
            {
                return this.m_dataTable;
            }
        }

        public string SubFilter
        {
            get
            {
                return m_subFilter;
            }
        }

        /// <summary>
        /// Clear drops every row but keeps the columns, so the table can be refilled with the same
        /// layout. The table must exist, and Dispose(true) sets it to null.
        /// </summary>
        public virtual void InvalidateData()
        {
          this.m_dataTable.Clear();
        }

        /// <summary>
        /// Mirrors each column of the current table into destinationDataTable. The destination must
        /// not already have a column of the same name, or Add throws DuplicateNameException. Rows
        /// are then added by the overridable Merge with the duplicate-name check on.
        /// </summary>
        public void CopyCompleteData(DataTable destinationDataTable, string Filter, bool bShowAllData, bool bIsAutoCompleteVisibleComment , HashSet<string> names)
        {

            foreach (DataColumn column in this.DataTable.Columns)
            {
                DataColumn column2 = new DataColumn();
                column2.ColumnName = column.ColumnName;
                column2.DataType = column.DataType;
                column2.ReadOnly = column.ReadOnly;
                column2.Unique = column.Unique;
                destinationDataTable.Columns.Add(column2);
            }

            
            Merge(destinationDataTable, this.DataTable, Filter, bShowAllData, bIsAutoCompleteVisibleComment , names);
            // From here on, DataTable, InvalidateData and later copies work on the destination,
            // which holds only the rows that passed the filter.
            this.m_dataTable = destinationDataTable;
        }

        /// <summary>
        /// Public entry point that always turns the duplicate-name check on.
        /// </summary>
        public virtual void Merge(DataTable destinationDataTable, DataTable sourceDataTable, string Filter, bool bShowAllData, bool bIsAutoCompleteVisibleComment , HashSet<string> names)
        {
            Merge(destinationDataTable, sourceDataTable, true, Filter, bShowAllData, bIsAutoCompleteVisibleComment , names);
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        public virtual bool AfterChangePlcType()
        {
            return true;
        }

        public virtual bool OptionChanged()
        {
            return true;
        }

        public virtual bool OnUpdatedUnitFB()
        {
            return true;
        }

        public virtual bool OnUpdatedPartsSelection()
        {
            return true;
        }


        /// <summary>
        /// Column 1 is read as the name and column 3 as the comment, and both go through
        /// ToUpperHankaku before any comparison. When the check is on, a row whose normalized name
        /// is already in names is skipped. So of two rows whose names normalize alike, only the
        /// first reaches the destination.
        /// </summary>
        protected virtual void Merge(DataTable destinationDataTable, DataTable sourceDataTable, bool enabledExistCheck, string Filter, bool bShowAllData, bool bIsAutoCompleteVisibleComment , HashSet<string> names)
        {

            foreach (DataRow row in sourceDataTable.Rows)
            {
                //名称と大文字に変換したコメントを取得(名称と比較する際コメントも同時に比較する為)
                string strName      = AutoCompleteController.ToUpperHankaku(row[1].ToString());                
                string strComment   = AutoCompleteController.ToUpperHankaku(row[3].ToString());

                if (enabledExistCheck == false || names.Contains(strName) == false)
                {
                    // Stays 0 when Filter is null or empty, so every row not yet seen is added
                    // with priority 0.
                    UInt16 priority = 0;

                    if (string.IsNullOrEmpty(Filter) == false)
                    {
                        if (bIsAutoCompleteVisibleComment)
                        {
                            // False means neither name nor comment matched and bShowAllData is
                            // off, so the row is left out and its name is not recorded.
                            if (!DecidePriority(strName, strComment, Filter, bShowAllData, ref priority))
                            {
                                continue;
                            }
                        }
                        else
                        {
                            // Without comment matching, only a name prefix test is made, and the
                            // row keeps priority 0. With bShowAllData set, rows that don't match
                            // are added too.
                            if (!strName.StartsWith(Filter, GXW3StringComparison.CurrentCultureIgnoreCase) && !bShowAllData)
                            {
                            continue;
                        }
                    }
                    }

                    AddRow(destinationDataTable, row, priority);

                    // Recorded after the add, so a later row or a later Merge call with the same
                    // normalized name is skipped when the check is on.
                    names.Add(strName);
                }
            }
            
        }

        /// <summary>
        /// Ranks a candidate from 1 to 7, lower meaning a closer match. Exact matches come first (1
        /// both, 2 name only, 3 comment only), then prefix matches (4, 5, 6 in the same order), and
        /// 7 is given only when nothing matches and bShowAllData is set. For example, with Filter
        /// "X1", name "X10" and comment "PUMP", no exact match holds and only the name prefix does,
        /// so the result is 5. Returns false only when the priority is still 0.
        /// </summary>
        protected virtual bool DecidePriority(string upperName, string upperComment, string Filter, bool bShowAllData, ref UInt16 usPriority)
        {
            usPriority = 0;

            bool isNameAllMatch = upperName.Equals(Filter, GXW3StringComparison.CurrentCultureIgnoreCase);
            bool isCommentAllMatch = upperComment.Equals(Filter, GXW3StringComparison.CurrentCultureIgnoreCase);

            //名称とコメントに完全一致するものがある場合
            //or コメントのみ完全一致するものがある場合
            //上記以外
            if (isNameAllMatch && isCommentAllMatch)
            {
                usPriority = 1;
            }
            else if (isNameAllMatch && !isCommentAllMatch)
            {
                usPriority = 2;
            }
            else if (!isNameAllMatch)
            {
                if (isCommentAllMatch)
                {
                    usPriority = 3;
                }
            }

            //上記のどれにも無かったら前方一致を探す
            if (usPriority == 0)
            {
                // Prefix tests run only when no exact match was found, so an exact match is never
                // ranked as a prefix match.
                bool isNamePartMatch = upperName.StartsWith(Filter, GXW3StringComparison.CurrentCultureIgnoreCase);
                bool isCommentPartMatch = upperComment.StartsWith(Filter, GXW3StringComparison.CurrentCultureIgnoreCase);

                //名称とコメントに前方一致するものがある場合
                //or コメントのみ前方一致するものがある場合
                //上記以外
                if (isNamePartMatch && isCommentPartMatch)
                {
                    usPriority = 4;
                }
                else if (isNamePartMatch && !isCommentPartMatch)
                {
                    usPriority = 5;
                }
                else if (!isNamePartMatch)
                {
                    if (isCommentPartMatch)
                    {
                        usPriority = 6;
                    }
                }
            }

            //それでも無ければ、'bShowAllData'が指定されていれば入れる
            if (usPriority == 0)
            {
                if (bShowAllData)
                {
                    usPriority = 7;
                }
            }

            if (usPriority == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// Copies the source values by position, so the destination needs the same column order.
        /// The copied Priority value is then overwritten at index 4.
        /// </summary>
        protected void AddRow(DataTable destinationDataTable, DataRow row, UInt16 usPriority)
        {
            DataRow row1 = destinationDataTable.NewRow();
            row1.ItemArray = row.ItemArray;
            row1[4] = usPriority;
            destinationDataTable.Rows.Add(row1);
        }

        public virtual void  SetLabelClassExclusionInfo(int type, bool bEnableJudgeExAccess, UInt32 uiExcludeClass  )
        {   
        }

        public void CreateInstance(int type)
        {
        }

    }

}
