namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// ガイド説明箇所のデータ用インターフェイス定義クラス
    /// </summary>
    public interface IGuideDescriptionData
    {
        /// <summary>
        /// ガイドの説明タイトル
        /// </summary>
        string    DescriptionTitle { 
            // Read-only title shown as the heading of a guide's description; implementers supply
            // it and the panel never sets it.
            get; }

        /// <summary>
        /// ガイドの説明内容
        /// </summary>
        string    Description      { 
            // Body text of the description, kept apart from the title so each can be shown on its
            // own.
            get; }
    }

}
