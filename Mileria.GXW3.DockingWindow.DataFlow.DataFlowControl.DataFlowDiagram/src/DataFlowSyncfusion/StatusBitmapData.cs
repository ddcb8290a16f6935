/*
 * Loads the expanded, collapsed and loop status icons from bitmaps embedded in this assembly,
 * exposing each as one shared static instance.
 */
namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    using System.Drawing;
    using System.Reflection;

    /// <summary>
    /// Static initializers run in textual order, so assembly must stay declared above the bitmap
    /// fields; moved below them, it would still be null when CreateBitMap runs.
    /// </summary>
    internal static class StatusBitmapData
    {
        /// <summary>
        /// アセンブリ情報
        /// </summary>
        private static Assembly assembly = Assembly.GetExecutingAssembly();

        /// <summary>
        /// 展開状態のビットマップ(マイナス)
        /// </summary>
        public static readonly Bitmap ExpandBitmap = CreateBitMap("DataFlowMinus.bmp");

        /// <summary>
        /// 折り畳み状態のビットマップ(プラス)
        /// </summary>
        public static readonly Bitmap CollapseBitmap = CreateBitMap("DataFlowPlus.bmp");

        /// <summary>
        /// ループ状態のビットマップ
        /// </summary>
        public static readonly Bitmap LoopBitmap = CreateBitMap("DataFlowLoop.bmp");

        /// <summary>
        /// 画像を作成する
        /// </summary>
        /// <param name="portition">リソース名の末尾部分</param>
        /// <returns>Bitmap</returns>
        private static Bitmap CreateBitMap(string portition)
        {
            // The resource name is the fixed prefix plus the file name, such as DataFlowPlus.bmp;
            // an unmatched name gives a null stream and the Bitmap constructor fails.
            return new Bitmap(assembly.GetManifestResourceStream("Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.Syncfusion.Image." + portition));
        }
    }
}
