using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.TreeView;

namespace Mileria.GXW3.Entity.Managed.Base.ProjectInfo.WindowControl
{
    /// <summary>
    /// ワークウィンドウ保持管理クラス
    /// </summary>
    public interface IWorkWindowPass : ITreeViewItem
    {
        /// <summary>
        /// 50080:エントリポイント ID
        /// </summary>
        ulong EntryId { get; set; }
        /// <summary>
        /// 50099:フレームのキャプションに表示する文字列 ID
        /// </summary>
        int FrameTitle { get; set; }
    }
}
