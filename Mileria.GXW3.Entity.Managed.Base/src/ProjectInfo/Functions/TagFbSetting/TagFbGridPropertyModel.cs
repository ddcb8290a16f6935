using System.Collections.Generic;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Functions.TagFbSetting
{
    /// <summary>
    /// プロパティのグリッド ビュー- モデル
    /// </summary>
    public class TagFbGridPropertyModel
    {
        /// <summary>
        /// グリッド ビュー-列 モデルリスト
        /// </summary>
        private List<TagFbGridColPropertyModel> m_listTagFbGridColProperty;

        /// <summary>
        /// グリッド ビュー-行 モデルリスト
        /// </summary>
        private List<TagFbGridRowPropertyModel> m_listTagFbGridRowProperty;


        /// <summary>
        /// グリッド ビュー-列 モデルリスト を取得/設定する。
        /// </summary>
        public List<TagFbGridColPropertyModel> TagFbGridColPropertyModelList
        {
            get { return m_listTagFbGridColProperty; }
            set { m_listTagFbGridColProperty = value; }
        }


        /// <summary>
        /// グリッド ビュー-行 モデルリスト を取得/設定する。
        /// </summary>
        public List<TagFbGridRowPropertyModel> TagFbGridRowPropertyModelList
        {
            get { return m_listTagFbGridRowProperty; }
            set { m_listTagFbGridRowProperty = value; }
        }



        /// <summary>ctor</summary>
        public TagFbGridPropertyModel()
        {
            // Both lists are created empty here, so readers can enumerate them without a null
            // check unless a setter replaces them with null.
            m_listTagFbGridColProperty = new List<TagFbGridColPropertyModel>();
            m_listTagFbGridRowProperty = new List<TagFbGridRowPropertyModel>();
        }

    }
}
