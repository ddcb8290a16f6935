//name spaces for print
using System.Drawing.Printing;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    /// <summary>
    /// プリント用インタフェース
    /// </summary>
    public interface ISubEditorPrint
    {
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="ullElementID">エレメントIＤ</param>
        /// <param name="ullTreeViewID">ツリーIＤ</param>
        /// <param name="iProfileType">プロファイル種別</param>
        /// <returns>初期化状態</returns>
        bool InitializeCtrl(ulong ullElementID, ulong ullTreeViewID, int iProfileType);

        /// <summary>
        /// Both page and print event arguments are passed, so the graph is drawn into the page that
        /// is currently printing.
        /// </summary>
        void PrintGraph(PrintPageEventArgs pageEventArgs, PrintEventArgs printEventArgs);

        PrintDocument GetFlexGridPrintDocument();

        void GetDetailData();

        /// <summary>
        /// Callers can check this before calling PrintGraph, so the graph is printed only when
        /// there is data to show.
        /// </summary>
        bool IsHasGraphData();
    };
}
