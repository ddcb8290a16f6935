namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.Model
{
    /// <summary>
    /// パターンを持つデータ用インターフェイス定義クラス
    /// </summary>
    public interface IPatternable
    {
        /// <summary>
        /// パターン
        /// </summary>
        int[] Pattern {
            // Pattern values as an array; what each value means is set by the implementer.
            get;
        }
    }
}
