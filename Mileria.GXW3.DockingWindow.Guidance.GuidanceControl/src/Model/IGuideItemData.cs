namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// ガイドツリーItem列挙のデータ用データ定義クラス
    /// </summary>
    public interface IGuideItemData
    {
        /// <summary>
        /// ガイドのID
        /// </summary>
        ushort      GuideID         { 
            // GuideID, GroupID and CategoryID each identify only one level; use UniqueID when one
            // guide must be found across all levels.
            get; }

        /// <summary>
        /// ガイドのグループID
        /// </summary>
        uint        GroupID         { 
            get; }

        /// <summary>
        /// ガイドのカテゴリID
        /// </summary>
        ushort      CategoryID      { 
            get; }

        /// <summary>
        /// ガイドまで特定可能なユニークID
        /// </summary>
        ulong       UniqueID        { 
            // The only single key that reaches one guide, so it suits lookups and selection.
            get; }

        /// <summary>
        /// ガイド名
        /// </summary>
        string      GuideItemTitle  {
             get; }

        /// <summary>
        /// ガイド説明
        /// </summary>
        IGuideDescriptionData IDescriptionData {
            // Description shown for this item; the panel reads it through the interface and never
            // builds it.
            get; }
    }

}
