namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// ガイドプロシージャー詳細のデータ用インターフェイス定義クラス
    /// </summary>
    public interface IProcedureDetailData
    {
        /// <summary>
        /// 種別
        /// </summary>
        GuidanceCommonDef.DetailKind Kind {
            // Kind tells the view how to present this detail sentence.
            get;
        }
        /// <summary>
        /// 文章
        /// </summary>
        string     Sentence  {
            get;
        }
    }
}
