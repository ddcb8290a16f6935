/*
 * Pairs one block's data with a monitor value that can be read and written, plus a flag telling
 * whether that value is shown.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram
{
    public interface IDataFlowMonitorData
    {
        /// <summary>
        /// ブロックの情報を取得します
        /// </summary>
        IDataFlowData Data
        {
            get;
        }

        /// <summary>
        /// モニタ表示する時の値を取得/設定します
        /// </summary>
        string MonitorValue
        {
            get; set;
        }

        /// <summary>
        /// モニタ状態を取得します
        /// </summary>
        bool IsShowMonitorValue
        {
            get;
        }
    }
}
