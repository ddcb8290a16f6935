/*
 * Mutable holder filled step by step through its Change methods with the collection item list, the
 * total size and the three label sizes. Each Change method overwrites one property. The class does
 * no summing, so TotalSize is whatever the caller sets.
 */
using System.Collections.Generic;

namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceMapping
{
    /// <summary>収集対象リスト情報</summary>
    /// <remarks>収集対象の宣言、コメント、ラベル情報等の総数</remarks>
    internal class CollectionTargetListInfo
    {
        /// <summary>初期状態のサイズ</summary>
        private const long SizeDefault = 0L;

        /// <summary>総収集対象アイテム</summary>
        public List<CollectionItem> CollectionItemList { get; private set; }

        /// <summary>総合サイズ</summary>
        public long TotalSize { get; private set; }

        /// <summary>グローバルラベルサイズ</summary>
        public long GlobalLabelSize { get; private set; }

        /// <summary>ローカルラベルサイズ</summary>
        public long LocalLabelSize { get; private set; }

        /// <summary>ユニットラベルサイズ</summary>
        public long UnitLabelSize { get; private set; }

        /// <summary>コンストラクタ</summary>
        public CollectionTargetListInfo()
        {
        }

        /// <summary>収集対象リストの変更</summary>
        /// <param name="collectionItemList">収集対象リスト</param>
        public void ChangeCollectionItemList(List<CollectionItem> collectionItemList)
        {
            // Stores the list reference itself, so later changes to the caller's list show through
            // CollectionItemList; until this runs the list is null.
            this.CollectionItemList = collectionItemList;
        }

        /// <summary>総合サイズの変更</summary>
        /// <param name="size">総合サイズ</param>
        public void ChangeTotalSize(long size)
        {
            // The total is taken as given, not checked against the item or label sizes.
            this.TotalSize = size;
        }

        /// <summary>グローバルラベルサイズの変更</summary>
        /// <param name="size">グローバルラベルサイズ</param>
        public void ChangeGlobalLabelSize(long size)
        {
            // Each label size stays zero until its Change method is called.
            this.GlobalLabelSize = size;
        }

        /// <summary>ローカルラベルサイズの変更</summary>
        /// <param name="size">ローカルラベルサイズ</param>
        public void ChangeLocalLabelSize(long size)
        {
            this.LocalLabelSize = size;
        }

        /// <summary>ユニットラベルサイズの変更</summary>
        /// <param name="size">ユニットラベルサイズ</param>
        public void ChangeUnitLabelSize(long size)
        {
            this.UnitLabelSize = size;
        }
    }
}
