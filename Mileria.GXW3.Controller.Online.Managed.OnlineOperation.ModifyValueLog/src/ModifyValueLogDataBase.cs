/*
 * Supplies the storage and disposal shared by the data sets behind the list. Derived classes fill
 * m_dataTable through Initialize and hand out data through GetData, while this base provides the
 * three-column table layout, the key column index, row clearing and disposal of the table.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.Controller.Online.Managed.OnlineOperation.ModifyValueLog
{
    /// <summary>
    /// ModifyValueLogControllerで使用するデータ定義の基底クラス
    /// </summary>
    internal abstract class ModifyValueLogDataBase : IModifyValueLogData, IDisposable
    {
        #region メンバ変数
        private bool m_bDisposed;
        protected DataTable m_dataTable;
        #endregion

        #region IModifyValueLog の実装

        /// <summary>
        /// 引数で与えられた値から、データを作成します。
        /// </summary>
        /// <param name="initData"></param>
        public abstract void Initialize(object initData);

        /// <summary>
        /// DataViewオブジェクトを返します。
        /// データ作成を指定した場合は、全項目を表示する為のデータ集合を返します。
        /// </summary>
        /// <param name="szFilter">初期化対象となる絞込み条件（未使用）</param>
        /// <returns></returns>
        public abstract object GetData(string szFilter, ref int piColumn);

        /// <summary>
        /// 指定したウォッチ データのデータ名を取得します。
        /// </summary>
        public abstract String GetDataName(object data);

        #endregion

        #region Dispose

        ~ModifyValueLogDataBase()
        {
            Dispose(false);
        }

        /// <summary>
        /// Only the explicit Dispose path disposes the table; the finalizer path only marks the
        /// object disposed.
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

        #endregion Dispose

        /// <summary>
        /// Builds three read-only, non-unique columns typed Icon, String and String, named from the
        /// resource strings for captions in order. captions needs at least three ids, or indexing
        /// throws.
        /// </summary>
        protected DataTable CreateDataTable(GXW3StringID[] captions)
        {
            DataTable retTbl = new DataTable();
            Type[] types = new Type[]{ typeof(Icon), typeof(String), typeof(String) };
            ResourceAdapter adapter = Singleton<ResourceAdapter>.Instance;

            for (int i = 0; i < types.Length; i++)
            {
                using (DataColumn col = new DataColumn())
                {
                    col.ColumnName = adapter.GetString(captions[i]);   // DataBind時にカラムMapping不備で変な挙動するの嫌なのでHeaderText=ColumnName
                    col.DataType = types[i];
                    col.ReadOnly = true;
                    col.Unique = false;
                    retTbl.Columns.Add(col);
                }
            }

            return retTbl;
        }

        /// <summary>
        /// Always 1, the first String column, which the controller assigns to the dialog's
        /// KeyColumn.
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
                return m_dataTable;
            }
        }

        /// <summary>
        /// Removes all rows but keeps the column layout, so the same table can be refilled later;
        /// m_dataTable must already exist.
        /// </summary>
        public virtual void InvalidateData()
        {
            m_dataTable.Clear();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
