/*
 * Wraps the ST body element with a given ID and its text storage for the editor. The element, its
 * storage and the storage's document holder are looked up lazily: GetDocument, Compiled,
 * IndexingData and RelationData each run Initialize while no storage is held, while SaveBody does
 * nothing in that case. Initialize subscribes to the document holder's indexing-change event,
 * which is re-raised as this object's IndexingDataChanged. Close removes that subscription and
 * releases the storage, so a later access initializes again. Lookup and save failures surface as
 * ModelException with code 909.
 */
using System;
using System.Collections.Generic;
using Mileria.GXW3.Entity.Managed;
using Mileria.GXW3.Entity.Managed.Framework;
using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;
using Mileria.GXW3.Exception.Managed;

namespace Mileria.GXW3.WorkWindow.Program.ST.Model
{
    /// <summary>
    /// プログラムソースを扱うクラス
    /// </summary>
    public class ProgramSource
    {
        private IStStorage m_stStorage;
        private IStBody m_stBody;

        /// <summary>
        /// ID of the body element, set once by the constructor and used by every Initialize call.
        /// </summary>
        private ulong m_elementID = 0;

        /// <summary>
        /// Derived from the storage field, so Close setting that field to null makes the next
        /// access initialize again.
        /// </summary>
        private bool Initialized { get { return null != m_stStorage; } }

        /// <summary>
        /// インデックスデータの変更通知
        /// </summary>
        public event Mileria.TextEditCtrl.IndexingDataChangedEventHandler IndexingDataChanged = delegate { };

        /// <summary>
        /// Only stores the ID; no entity lookup happens until the first access.
        /// </summary>
        internal ProgramSource(ulong elementID)
        {
            m_elementID = elementID;
        }

        protected void Initialize()
        {
            // Any failure, such as an element that is not an IStBody, is replaced by
            // ModelException(909), and the original exception is not kept.
            try
            {
                using (EntityProvider provider = new EntityProvider())
                {
                    IElement element = provider.FindElement(m_elementID);
                    m_stBody = element as IStBody;
                    // The handler added after this line is removed again in Close, so each
                    // Initialize is paired with one subscription.
                    m_stStorage = m_stBody.GetStStorage();
                    (m_stStorage.DataSource as Mileria.TextEditCtrl.DocumentHolder).IndexingDataChanged += new Mileria.TextEditCtrl.IndexingDataChangedEventHandler(DocumentHolder_IndexingDataChanged);

                    // ST ブロックは親から参照するときもあるが
                    // そういった場合は LineModificationMarking を更新する必要がない
                    if (!(element is Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.IIstBlock))
                    {
                        m_stStorage.ClearLineModificationMarking();
                    }
                }
            }
            catch
            {
                throw new ModelException(909);
            }
        }

        /// <summary>
        /// デストラクタ
        /// </summary>
        ~ProgramSource()
        {
        }

        internal void Close()
        {
            // Only storage with an existing database is unsubscribed and closed, otherwise the
            // storage is kept and Initialized stays true; the removal below works because a new
            // delegate for the same method and target compares equal to the one added.
            if (null != m_stStorage && m_stStorage.ExistsDatabase())
            {
                (m_stStorage.DataSource as Mileria.TextEditCtrl.DocumentHolder).IndexingDataChanged -= new Mileria.TextEditCtrl.IndexingDataChangedEventHandler(DocumentHolder_IndexingDataChanged);

                m_stStorage.Close();
                // Clearing the field is what makes Initialized false, so the next getter call
                // reopens the storage.
                m_stStorage = null;
            }
        }

        /// <summary>
        /// ドキュメントを返す
        /// </summary>
        /// <returns>ドキュメント</returns>
        public Mileria.TextEditCtrl.DocumentHolder GetDocument()
        {
            if (!Initialized)
            {
                Initialize();
            }
            // The as cast gives null if the data source is not a DocumentHolder.
            return m_stStorage.DataSource as Mileria.TextEditCtrl.DocumentHolder;
        }

        /// <summary>
        /// DBへのボディ部保存を行う
        /// 未初期化の場合は保存しない
        /// </summary>
        public void SaveBody()
        {
            if (!Initialized)
            {
                // Unlike the getters, saving does not trigger initialization, so a body that was
                // never opened is not written.
                return;
            }

            try
            {
                // A failed save is reported with the same code 909 used for initialization
                // failures.
                m_stStorage.Save();
            }
            catch
            {
                // 保存失敗
                throw new ModelException(909);
            }
        }

        /// <summary>
        /// コンパイル済み判定
        /// </summary>
        public bool Compiled
        {
            get
            {
                if (!Initialized)
                {
                    Initialize();
                }

                // The direct cast throws InvalidCastException if the body does not implement
                // ICompilableData.
                return ((Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project.ICompilableData)m_stBody).CompiledFlag;
            }
        }

        /// <summary>
        /// STボディ内のIndexing情報を取得する
        /// </summary>
        public Dictionary<ulong, System.Tuple<string, int, int, int, int>> IndexingData
        {
            get
            {
                if (!Initialized)
                {
                    Initialize();
                }
                // If the storage holds no data of exactly this type, a new empty dictionary is
                // returned, so changes made to that instance are not kept in the storage.
                return m_stStorage.IndexingData as Dictionary<ulong, System.Tuple<string, int, int, int, int>> ?? new Dictionary<ulong, Tuple<string, int, int, int, int>>();
            }
        }

        /// <summary>
        /// STボディ内の関連情報を取得する
        /// </summary>
        public Dictionary<ulong, Dictionary<string, List<ulong>>> RelationData
        {
            get
            {
                if (!Initialized)
                {
                    Initialize();
                }
                // Same fallback as IndexingData: without data of exactly this type, a fresh empty
                // dictionary is returned on each call.
                return m_stStorage.RelationData as Dictionary<ulong, Dictionary<string, List<ulong>>> ?? new Dictionary<ulong, Dictionary<string, List<ulong>>>();
            }
        }

        protected void DocumentHolder_IndexingDataChanged(object sender, Mileria.TextEditCtrl.IndexingDataChangedEventArgs e)
        {
            // Re-raises with this object as sender; the event starts with an empty handler, so it
            // needs no null check.
            this.IndexingDataChanged(this, e);
        }
    }
}
