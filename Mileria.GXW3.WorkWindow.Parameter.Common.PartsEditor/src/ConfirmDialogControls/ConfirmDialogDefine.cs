using System.Drawing;

namespace Mileria.GXW3.WorkWindow.Parameter.Common.PartsEditor.ConfirmDialogControls
{
    /// <summary>
    /// 確認ダイアログで使用する定義群。
    /// </summary>
    public class ConfirmDialogDefine
    {
        /// <summary>
        /// 領域上部の余白(高速)
        /// </summary>
        public const int AreaViewTopPadding_High = 0;
        /// <summary>
        /// 領域上部の余白(低速)
        /// </summary>
        public const int AreaViewTopPadding_Low = 30;
        /// <summary>
        /// Rootのリスト間隔(高速)
        /// </summary>
        public const int RootViewListInterval_High = 15;
        /// <summary>
        /// Rootのリスト間隔(低速)
        /// </summary>
        public const int RootViewListInterval_Low = 50;
        /// <summary>
        /// Root上に表示するラベルのサイズ。
        /// </summary>
        public const int RootViewLabelSize = 17;
        /// <summary>
        /// Rootマージン。
        /// </summary>
        public const int RootViewMargin = 2;
        /// <summary>
        /// Rootの余白。
        /// </summary>
        public const int RootViewTitleWidthPadding = 1;
        /// <summary>
        /// 表示列幅（上記からASCII文字列の最大長をそれぞれ取得した後、１文字の幅に予備を含んで設定する）
        /// </summary>
        public const int NameColumnWidth = 85;   // 名称列
        /// <summary>
        /// The begin and end value columns are sized separately, 35 and 40, so the end column is
        /// five wider; the six widths here add up to 430.
        /// </summary>
        public const int BeginValueColumnWidth = 35;  // 開始デバイス列
        public const int EndValueColumnWidth = 40;   // 終了デバイス列
        /// <summary>
        /// Fixed widths suit ASCII text: each is the longest expected string times one character's
        /// width plus spare room, so longer labels or wider fonts need these widened.
        /// </summary>
        public const int UseRateColumnWidth = 70;   // 手点列
        public const int LatchNameColumnWidth = 130;  // ラッチ名列
        /// <summary>
        /// The latch columns, 130 and 70, total 200, which is exactly the name and use rate widths,
        /// 85 plus 35 plus 40 minus 35 plus 70 aside, kept as separate constants so each table can
        /// change alone.
        /// </summary>
        public const int LatchValueColumnWidth = 70;   // ラッチデバイス列
        
        /// <summary>
        /// 通常文字の色。
        /// </summary>
		public static readonly Color DefaultLabelColor = SystemColors.ControlText;
        /// <summary>
        /// 数値が増加したときの色。
        /// </summary>
        public static readonly Color UpChangedColor = System.Drawing.Color.FromArgb(184, 8, 57);
        /// <summary>
        /// 数値が減少したときの色。
        /// </summary>
		public static readonly Color DownChangedColor = System.Drawing.Color.FromArgb(62, 78, 158);

        /// <summary>
        /// グラフのデバイス睦線の色。
        /// </summary>
        public static readonly Color GraphErrColor = System.Drawing.Color.FromArgb(253, 19, 37);
        /// <summary>
        /// Graphのマスク部分の色(高速のGraph)。
        /// </summary>
        public static readonly Color GraphMaskColor = System.Drawing.Color.FromArgb(205, 205, 205);
        /// <summary>
        /// Graphで未使用の設定範囲の色(メモリ消費無し)。
        /// </summary>
        public static readonly Color GraphNonUseColor = System.Drawing.Color.White;
        /// <summary>
        /// Graphで使用する設定範囲の色(俗に言うセーブされるデータ)
        /// </summary>
        public static readonly Color GraphUseColor = System.Drawing.Color.FromArgb(81, 255, 81);
        /// <summary>
        /// Graphで未使用のラッチ範囲の色(LabelでMemory_Gray設定)
        /// </summary>
        public static readonly Color GraphNonLatchColor = System.Drawing.Color.FromArgb(255, 230, 204);
        /// <summary>
        /// Graphで使用するラッチする範囲の色。
        /// </summary>
        public static readonly Color GraphLatchUseColor = System.Drawing.Color.FromArgb(255, 189, 120);
        /// <summary>
        /// 文字列null未設定。
        /// </summary>
        public static readonly string None = StringResource.Instance.GetString(Mileria.GXW3.Resource.StringTable.Managed.GXW3StringID.IDS_COMMON_STR_4);

    }
}
