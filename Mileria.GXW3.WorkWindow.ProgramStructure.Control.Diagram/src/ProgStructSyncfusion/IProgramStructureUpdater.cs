using Syncfusion.Windows.Forms;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// ダイアグラムの更新処理を行うインターフェイス
    /// </summary>
    internal interface IProgramStructureUpdater
    {
        /// <summary>
        /// 更新開始
        /// </summary>
        /// <param name="options">通常は指定不要（オーバーロード用）</param>
        void BeginUpdateDiagram(BeginUpdateOptions options = BeginUpdateOptions.None);

        /// <summary>
        /// 更新終了
        /// </summary>
        void EndUpdateDiagram();
    }
}
