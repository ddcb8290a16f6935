using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace Mileria.SOLNORIA.Common
{
    /// <summary>
    /// プロファイル管理ダイアログのBindingDataリストデータ
    /// </summary>
    public class SOLNORIABindingList<T> : BindingList<T> where T : SOLNORIAProfileMgrBindingData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SOLNORIABindingList()
            :base()
        {
        }

        /// <summary>
        /// SOLNORIAProfileMgrBindingDataリストのコンストラクタ
        /// </summary>
        /// <param name="Src">SOLNORIAProfileMgrBindingDataリスト</param>
        public SOLNORIABindingList(IList<T> Src)
            :base(Src)
        {
        }

        /// <summary>
        /// キャスト(IMNCProfileMrgDataのリストに変換)
        /// </summary>
        /// <param name="Src">変換対象リスト</param>
        /// <returns>変換したリスト</returns>
        public static implicit operator List<IMNCProfileMrgData>(SOLNORIABindingList<T> Src)
        {
            List<IMNCProfileMrgData> Result = null;

            // A null list converts to null rather than to an empty list.
            if (Src == null)
                return null;

            // Any exception during the copy makes the result null, so callers must check for null
            // as well as for an empty list.
            try
            {
                Result = new List<IMNCProfileMrgData>();

                // Every T derives from SOLNORIAProfileMgrBindingData, which implements
                // IMNCProfileMrgData, so each element adds without a cast. The result is a new
                // list holding the same row objects, in binding order.
                foreach (T src in Src)
                {
                    Result.Add(src);
                }
            }
            catch
            {
                Result = null;
            }
            return Result;
        }
    }

    /// <summary>
    /// プロファイル管理ダイアログのBindingData基クラス
    /// </summary>
    public class SOLNORIAProfileMgrBindingData : IMNCProfileMrgData
    {

        #region Public

        /// <summary>
        /// 削除成功・失敗を設定(結果により表示を変える)
        /// </summary>
        public virtual bool DeleteSuccess
        {
            set
            {
                // Both outcomes clear the checkbox, so a row that was processed is no longer a
                // delete target; only the status text differs.
                if (value)
                {
                    ColDelStatus = Properties.Resources.PROFILE_MANAGEMENT_DELETE_COMPLETE;
                    ColCheck = false;
                }
                else
                {
                    ColDelStatus = Properties.Resources.PROFILE_MANAGEMENT_DELETE_FAILED;
                    ColCheck = false;
                }
            }
        }

        /// <summary>
        /// コンストラクタ(継承先から呼び出し)
        /// </summary>
        protected SOLNORIAProfileMgrBindingData(SOLNORIAUnitCatalogData CatalogData)
        {
            // Rows start unchecked with an empty status; the four text columns stay null until a
            // derived class sets them.
            ColCheck = false;
            ColDelStatus = string.Empty;
            // The catalogue data is kept as given, without a null check; UnitCatalogData and
            // GetCatalogData both return this same reference.
            m_cCatalogDatal = CatalogData;
        }

        /// <summary>
        /// カタログデータ
        /// </summary>
        public virtual SOLNORIAUnitCatalogData UnitCatalogData
        { 
            get 
            {
                return m_cCatalogDatal;
            }
        }

        /// <summary>
        /// 削除対象かどうか
        /// </summary>
        public virtual bool IsDeleteTarget
        {
            // The delete target is the checkbox state itself, so setting DeleteSuccess also
            // removes the row from the targets.
            get { return ColCheck; }
        }

        /// <summary>
        /// カタログデータ取得
        /// </summary>
        public SOLNORIAUnitCatalogData GetCatalogData()
        {
            return m_cCatalogDatal;
        }

        /// <summary>
        /// 削除対象チェックボックスオン/オフ
        /// </summary>
        public virtual bool ColCheck { get; set; }
        
        /// <summary>
        /// ステータス(削除完了・削除失敗表示用)
        /// </summary>
        public virtual string ColDelStatus { get; set; }

        /// <summary>
        /// Column01
        /// </summary>
        public virtual string ColColumn1 { get; set; }

        /// <summary>
        /// Column02
        /// </summary>
        public virtual string ColColumn2 { get; set; }

        /// <summary>
        /// Column03
        /// </summary>
        public virtual string ColColumn3 { get; set; }

        /// <summary>
        /// Column04
        /// </summary>
        public virtual string ColColumn4 { get; set; }
        #endregion

        private SOLNORIAUnitCatalogData m_cCatalogDatal;

    }
}
