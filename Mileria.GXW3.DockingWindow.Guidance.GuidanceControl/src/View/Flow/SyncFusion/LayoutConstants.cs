using System.Drawing;

namespace Mileria.GXW3.DockingWindow.Guidance.GuidanceControl.View.Flow.SyncFusion
{
    /// <summary>レイアウト固定値</summary>
    /// <remarks>レイアウト固定値の集合データ</remarks>
    public static class LayoutConstants
    {
        // ========================= 基本エンティティ =========================

        /// <summary>Diagram Model上に配置する時の初期位置</summary>
        public static readonly PointF InitialPosition = new PointF(10f, 20f);
        /// <summary>ページサイズ</summary>
        public static readonly SizeF FlowSize = new SizeF(520, 100);
        /// <summary>グリッド幅</summary>
        public static float GridWidth = 10f;
        /// <summary>グリッド高さ</summary>
        public static float GridHeight = 10f;

        /// <summary>コントロールの最小幅</summary>
        public static int ControlMinimumWidth = 300;

        // ========================= GROUP =========================

        /// <summary>GROUPの初期位置</summary>
        public static readonly PointF InitialGroupPosition = new PointF(10f, 10f); 
        /// <summary>
        /// GROUPサイズ
        /// </summary>
        public static readonly SizeF GroupSize = new SizeF(450, 400);
        /// <summary>グループの間の調整幅</summary>
        public static readonly float VerticalGroupInterval = 20f;
        /// <summary>グループの保護カバーの着色</summary>
        public static readonly Color GroupColor = Color.FromArgb(146, 208, 80);
        /// <summary>グループ活性化時の保護カバーの着色</summary>
        public static readonly Color PrepareGroupColor = Color.FromArgb(0, 120, 215);
        /// <summary>グループ活性化時の概要文字色</summary>
        public static readonly Color PrepareGroupSentenceFontColor = Color.FromArgb(255, 255, 255);
        /// <summary>グループ線幅</summary>
        public static readonly float GroupLineWidth = 2f;
        /// <summary>グループX補正</summary>
        public static readonly float GroupLineOffSetX = 0.5f;

        // ========================= PROCEDURE =========================

        /// <summary>Procedureの初期位置</summary>
        public static readonly PointF InitialProcedurePosition = new PointF(10f, 10f);
        /// <summary>ProcedureＢｏｘの線幅</summary>
        public static readonly float ProcedureLineWidth = 2f;
        /// <summary>
        /// Procedureや詳細や端子の表示矩形の共通サイズ
        /// </summary>
        public static readonly SizeF ProcedureSize = new SizeF(200, 100);
        /// <summary>プロシジャの間の調整幅</summary>
        public static readonly float VerticalProcedureInterval = 30f;
        /// <summary>
        /// プロシジャ概要の文字列表示矩形サイズ
        /// </summary>
        public static readonly SizeF SentenceRectSize = new SizeF(200, 20);
        /// <summary>
        /// プロシジャ名サイズ
        /// </summary>
        public static readonly float ProcedureLabelFontSize = 10f;
        /// <summary>プロシジャの保護カバーの着色</summary>
        public static readonly Color ProcedureColor = Color.FromArgb(208, 234, 180);
        /// <summary>詳細または、プロパティが存在する場合の着色</summary>
        public static readonly Color DetailFillColor = Color.FromArgb(255, 255, 255);
        /// <summary>Procedureの外郭先の色</summary>
        public static readonly Color ProcedureOuterLineColor = Color.Transparent;
        /// <summary>Procedureの矩形描画塗りつぶし色</summary>
        public static readonly Color TitleFillColor = Color.Transparent;
        /// <summary>Procedureの矩形描画線の色</summary>
        public static readonly Color TitleLineColor = Color.Transparent;

        // ========================= SIMPLY-PROCEDURE =========================

        /// <summary>手順の初期位置</summary>
        public static readonly PointF InitialSimplyProcedurePosition = new PointF(10f, 10f);
        /// <summary>手順の間の調整幅</summary>
        public static readonly float VerticalSimplyProcedureInterval = 10f;

        // ========================= DETAIL-PROCEDURE =========================

        /// <summary>ProcedureDetailの初期位置</summary>
        public static readonly PointF InitialProcedureDetailPosition = new PointF(10f, 10f);
        
        /// <summary>
        /// ProcedureDetailの文字サイズ
        /// </summary>
        public static readonly float DetailLabelFontSize = 8f;
        /// <summary>詳細または機能設定子の間</summary>
        public static readonly float VerticalDetailInterval = 12f;

        /// <summary>ステータスの横幅調整</summary>
        public static readonly float HorizonStatusInterval = 9f;
        /// <summary>ステータスの矩形サイズ</summary>
        public static readonly SizeF StatusRectSize = new SizeF(50, 20);
        /// <summary>ステータス種別の着色(任意)</summary>
        public static readonly Color StatusOptionalFillColor = Color.FromArgb(145, 145, 145);
        /// <summary>ステータス種別の着色（必須）</summary>
        public static readonly Color StatusRequiredFillColor = Color.FromArgb(254, 102, 102);
        /// <summary>ステータス種別の着色(任意)</summary>
        public static readonly Color StatusOptionalLineColor = Color.Gray;
        /// <summary>ステータス種別の着色（必須）</summary>
        public static readonly Color StatusRequiredLineColor = Color.FromArgb(255, 17, 17);
        /// <summary>ステータスの文字列色</summary>
        public static readonly Color StatusFontColor = Color.White;

        /// <summary>選択中の枠色</summary>
        public static readonly Color SelectLineColor = Color.DimGray;
        /// <summary>コネクタの線色</summary>
        public static readonly Color ConnectorLineColor = Color.FromArgb(0, 120, 215);
        /// <summary>コネクタの非表示色</summary>
        public static readonly Color ConnectorHiddenColor = Color.Transparent;
        /// <summary>UTのConnector-ConnectionPointの矢印流用の為、描画領域の調整値を設定する</summary>
        public static readonly float ConnectorWidth = 20;
        /// <summary>UTのConnector-ConnectionPointの矢印流用の為、描画領域の調整値を設定する</summary>
        public static readonly float ConnectorHeight = 5;
        /// <summary>コネクタの矢印の線幅</summary>
        public static readonly float ConnectorOutLineWidth = 1;
        /// <summary>接続位置を補正（x軸：GroupPosition.x + (ConnectionPointOffsetX * LineWidth)）する</summary>
        public static readonly float ConnectionPointOffsetX = 100;
        /// <summary>接続位置を補正（y軸：ProcedurePosition.y - (ConnectionPointOffsetY * LineWidth)）する</summary>
        public static readonly float ConnectionPointOffsetY = 8;
        /// <summary>テキストの表示色</summary>
        public static readonly Color LabelColor = Color.FromArgb(0, 0, 0);
        /// <summary>PROCEDUREリンクテキストの表示色</summary>
        public static readonly Color LinkLabelColor = Color.FromArgb(0, 0, 255);
        /// <summary>テキストのフォント</summary>
        public static readonly string FontName = System.Drawing.SystemFonts.CaptionFont.Name;
        /// <summary>GuidanceFlowのタイトル表示用フォントサイズ</summary>
        public static readonly float FlowTitleFontSize = 12f;
    }   //end of class
}       //end of namespace
