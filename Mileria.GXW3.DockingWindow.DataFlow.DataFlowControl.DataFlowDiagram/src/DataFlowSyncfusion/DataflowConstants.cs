using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;

namespace Mileria.GXW3.DockingWindow.DataFlow.DataFlowControl.DataFlowDiagram.DataFlowSyncfusion
{
    /// <summary>
    /// カーソルで利用するデータ定義
    /// </summary>
    public static class CursorConstants
    {
        #region メンバリスト
        /// <summary>
        /// 角丸の半径
        /// </summary>
        public static readonly float CurveRadius = 8;

        /// <summary>
        /// 線の色
        /// </summary>
        public static readonly Color LineColor = Color.FromArgb(128, 0, 112, 234);
        #endregion
    }

    /// <summary>
    /// ブロック一般で利用するデータ定義
    /// </summary>
    public static class BlockConstants
    {
        #region メンバリスト

        #region 変数ブロック用

        #region 図形定義

        /// <summary>
        /// 図形サイズ（幅）
        /// </summary>
        public static readonly float VariableWidth = 130;

        /// <summary>
        /// 図形の線色
        /// </summary>
        public static readonly Color VariableLineColor = Color.DimGray;

        /// <summary>
        /// 始端変数の図形の線色
        /// </summary>
        public static readonly Color VariableRootLineColor = Color.FromArgb(255, 194, 140);
        
        /// <summary>
        /// 分岐線の線色
        /// </summary>
        public static readonly Color VariableRouteLineColor = Color.FromArgb(255, 172, 89);
        
        /// <summary>
        /// 図形の線幅
        /// </summary>
        public static readonly float VariableLineWidth = 2;

        /// <summary>
        /// 分岐線の線幅
        /// </summary>
        public static readonly float VariableRouteLineWidth = 3.5f;

        /// <summary>
        /// 図形の塗りつぶし色
        /// </summary>
        public static readonly Color VariableFillColor = Color.White;

        /// <summary>
        /// 始端変数の図形の塗りつぶし色
        /// </summary>
        public static readonly Color VariableRootFillColor = Color.FromArgb(255, 225, 200);
        #endregion

        #region レイアウト定義

        /// <summary>同行ブロック（ラベル部分）のマージン（線と文字）</summary>
        public static readonly float VariableLabelSpace = 5;

        /// <summary>ラベル部分の可変長テキストの描画幅</summary>
        public static readonly float VariableLabelWidth = VariableWidth - VariableLabelSpace * 2 - VariableRouteLineWidth * 2;

        /// <summary>
        /// 同行ブロック間の垂直方向のマージン
        /// </summary>
        public static readonly float VariableVerticalSpace = 3;

        /// <summary>
        /// 図形の塗りつぶし色（選択時）
        /// </summary>
        public static readonly Color SelectVariableFillColor = CursorConstants.LineColor;

        /// <summary>
        /// 変数～下部情報矩形の間のスペース
        /// </summary>
        public static readonly float VariablePosInfoSpace = 10;

        /// <summary>
        /// ノード内部上下スペース
        /// </summary>
        public static readonly float VariableVerticalExtentionSpace = 5;

        /// <summary>
        /// ノード内部左右スペース
        /// </summary>
        public static readonly float VariableHorizonalExtentionSpace = 5;
        #endregion

        #region 描画定義

        /// <summary>
        /// フォントサイズ
        /// </summary>
        public static readonly float VariableFontSize = 10;

        /// <summary>
        /// フォントサイズ(コメント)
        /// </summary>
        public static readonly float VariableCommentFontSize = 8;

        /// <summary>
        /// フォントサイズ(詳細情報)
        /// </summary>
        public static readonly float VariablePositionFontSize = 6;        

        /// <summary>
        /// 接続オフセットY
        /// </summary>
        public static readonly float ConnectionPointOffsetY = 11;
        #endregion

        #region 拡張ブロック関連
        /// <summary>
        /// 拡張ブロックサイズ
        /// </summary>
        public static readonly SizeF ExtensionSize = new SizeF(120, 20);
        /// <summary>
        /// 半角２文字分のオフセット
        /// </summary>
        public static readonly SizeF ExtentionIconSize = new SizeF(20, 20);
        /// <summary>フォントサイズ</summary>
        public static readonly float ExtensionFontSize = 8;
        #endregion

        #region 展開ボタン関連
        /// <summary> 展開ボタンのサイズ</summary>
        public static readonly SizeF ExpandButtonSize = new SizeF(14, 14);
        /// <summary> ブロック端からのサイズ</summary>
        public static readonly PointF ExpandButtonOffset = new PointF(1, 1);
        #endregion

        #region 下部情報矩形関連
        /// <summary>モニタ値矩形の高さ</summary>
        public static readonly float MonitorRectHeight = 18;
        /// <summary>モニタ値矩形の塗りつぶし色</summary>
        public static readonly Color MonitorRectFillColor = Color.FromArgb(255, 228, 181); // CSSのMocassin
        /// <summary>モニタ値のテキスト色</summary>
        public static readonly Color MonitorTextColor = Color.Black;
        /// <summary>モニタ値Trueのときの矩形の塗りつぶし色</summary>
        public static readonly Color MonitorRectFillColor_True = Color.FromArgb(0, 0, 255);
        /// <summary>モニタ値Trueのときのテキスト色</summary>
        public static readonly Color MonitorTextColor_True = Color.White;
        /// <summary>モニタ値Falseのときの矩形の塗りつぶし色</summary>
        public static readonly Color MonitorRectFillColor_False = MonitorRectFillColor;
        /// <summary>モニタ値Falseのときのテキスト色</summary>
        public static readonly Color MonitorTextColor_False = Color.Black;
        /// <summary>モニタ値の矩形線色</summary>
        public static readonly Color MonitorRectLineColor = Color.FromArgb(255, 160, 112);
        /// <summary>モニタ値の矩形線幅</summary>
        public static readonly float MonitorRectLineWidth = 1;
        /// <summary>擬似TON出力用の、矩形左右のスペース</summary>
        public static readonly float PouHorizonalSpace = 10;
        /// <summary>擬似TON出力用の、矩形上部の角丸のサイズ</summary>
        public static readonly float PouTopSpace = 30;
        /// <summary>擬似TON出力用の、矩形下部の角丸のサイズ</summary>
        public static readonly float PouBottomSpace = MonitorRectHeight + MonitorRectLineWidth * 2;
        /// <summary>擬似TON出力用の、値・矩形左右のスペース</summary>
        public static readonly float PouBetweenSpace = 5;
        /// <summary>擬似TON出力用の、矩形内角丸のサイズ</summary>
        public static readonly float PouCurveRadius = 10;
        /// <summary>擬似TON出力用の、矩形の色</summary>
        public static readonly Color PouColor = Color.FromArgb(230, 255, 255); // CSSのLightCyan
        /// <summary>擬似TON出力用の、フォントサイズ</summary>
        public static readonly float PouFontSize = 10;
        /// <summary>擬似TON出力用の、表示アイコンのサイズ</summary>
        public static readonly SizeF PouIconSize = new SizeF(16, 16);

        /// <summary>フォント名</summary>
        public static readonly string FontName = System.Drawing.SystemFonts.CaptionFont.Name;

        #endregion

        #endregion

        #endregion メンバリスト
    }

    /// <summary>
    /// ブロック印刷で利用するデータ定義
    /// </summary>
    public static class PrintConstants
    {
        /// <summary>
        /// システムの標準DPI
        /// </summary>
        public static readonly float DpiX = 96;

        /// <summary>
        /// システムの標準DPI
        /// </summary>
        public static readonly float DpiY = 96;

        /// <summary>
        /// ページ左枠
        /// </summary>
        public static readonly float PageBorderSpaceLeft = 20;

        /// <summary>
        /// ページ右枠
        /// </summary>
        public static readonly float PageBorderSpaceRight = 20;

        /// <summary>
        /// ページ上枠
        /// </summary>
        public static readonly float PageBorderSpaceTop = 20;

        /// <summary>
        /// ページ下枠
        /// </summary>
        public static readonly float PageBorderSpaceBottom = 20;

        /// <summary>
        /// スケール最小値
        /// </summary>
        public static readonly float ScaleMin = 0.1f;

        /// <summary>
        /// 100%スケール
        /// </summary>
        public static readonly float Scale100Percent = 1f;

        /// <summary>
        /// ページ分割枠線の色
        /// </summary>
        public static readonly Color PageBorderColor = Color.LightSlateGray;

        /// <summary>
        /// ページ分割枠線の太さ
        /// </summary>
        public static readonly float PageBorderWidth = 1;

        /// <summary>
        /// ページ分割枠線の点線パターン
        /// </summary>
        public static readonly float[] PageBorderDashPattern = new float[] { 2, 4 };
    }
}
