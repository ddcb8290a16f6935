/*
 * Shows source and destination comparison bitmaps from ImageManager side by side; scrollbars, zoom
 * buttons, shortcut keys and the mouse wheel all end in Zoom or the scroll handlers, which call
 * UpdateImage to redraw the visible areas and reassign both picture boxes. Printing shares a
 * static PrintPreviewDialog and a static PrintPreviewStatus whose flags let the UI thread,
 * PrintDocument events and short worker threads stop a running preview render before printing,
 * jumping or closing. ExportReportFile draws each page into a metafile and saves PNG files on
 * background tasks. Drawing, filtering and merging are empty or default virtuals for derived
 * controls.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Threading;

using Mileria.Taldero.Properties;
using Mileria.Taldero.Entity;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Utility;
using Mileria.Taldero.CLI.Progress;

using Mileria.GXW3.Standard.Managed.Globalization;
using Mileria.PrintPreviewDialog;
#endregion
namespace Mileria.Taldero.VerifyData
{
    using PrintPreviewDialog = Mileria.PrintPreviewDialog.PrintPreviewDialog;

    /// <summary>
    /// DrawUserControl
    /// </summary>
    public partial class DrawUserControl : UserControl
    {
        #region パブリック変数

        /// <summary>
        /// イメージ管理オブジェクト
        /// </summary>
        public VerifyImageManager ImageManager;

        /// <summary>
        /// 最後に要求されたマージ種別
        /// </summary>
        public MergeRequestType LastMergeRequest;
        #endregion

        #region プロテクテッド変数

        /// <summary>
        /// 印刷プレビューダイアログ
        /// </summary>
        protected static PrintPreviewDialog MelPrintPreviewDlg;

        /// <summary>印刷状態 </summary>
        private static PrintPreviewStatus printPreviewStatus;
        /// <summary>印刷状態 </summary>
        protected bool WaitingCancel { get { return (printPreviewStatus == null) ? false : printPreviewStatus.WaitingCancel; } set { if (printPreviewStatus == null) return; printPreviewStatus.WaitingCancel = value; } }
        /// <summary>印刷状態 </summary>
        protected bool IsPrinting { get { return (printPreviewStatus == null) ? false : printPreviewStatus.IsPrinting; } set { if (printPreviewStatus == null)  return; printPreviewStatus.IsPrinting = value; } }
        /// <summary>印刷状態 </summary>
        protected bool IsPrintPreview { get { return (printPreviewStatus == null) ? false :printPreviewStatus.IsPrintPreview; } set { if (printPreviewStatus == null) return; printPreviewStatus.IsPrintPreview = value; } }
        /// <summary>印刷状態 </summary>
        protected bool IsPreparingPreviewJump { get { return (printPreviewStatus == null) ? false :printPreviewStatus.IsPreparingPreviewJump; } set { if (printPreviewStatus == null) return; printPreviewStatus.IsPreparingPreviewJump = value; } }
        /// <summary>印刷状態 </summary>
        protected bool IsInterruptedPreview { get { return (printPreviewStatus == null) ? false : printPreviewStatus.IsInterruptedPreview; } set { if (printPreviewStatus == null) return; printPreviewStatus.IsInterruptedPreview = value; } }
        /// <summary>印刷ダイアログ表示中</summary>
        public static bool IsShowingPrintDialog { get; set; }

        /// <summary>
        /// コンテキストメニュー表示可能フラグ
        /// </summary>
        private bool isOpenContextMenuEnabled;

        ///<summary>
        /// コンテキストメニュー表示可能フラグ
        ///</summary>
        public bool IsOpenContextMenuEnabled
        {
            get { return this.isOpenContextMenuEnabled; }
            set { this.isOpenContextMenuEnabled = value; }
        }

        /// <summary>
        /// マージモード復元中フラグ
        /// </summary>
        private bool RestoringFlag;

        /// <summary>
        /// 照合レポート出力先パス
        /// </summary>
        public string ReportFilePath { get; set; }

        /// <summary>
        /// 印刷時の表示
        /// </summary>
        protected PrintZoomType PrintZoom;

        /// <summary>
        /// 印刷プレビューダイアログコントロール初期化用タスク
        /// </summary>
        private static Task TaskPreInstantiatePreviewDialog;
        #endregion

        #region パブリック定数
        /// <summary>閾値範囲外用のポイント [閾値範囲外：-1]</summary>
        public readonly PointF UnsetPoint = new PointF(-1, -1);
        #endregion

        #region プロテクテッド定数
        /// <summary>スクロールバークリック時の差分</summary>
        protected int ScrollBarSmallChangeValue = 5;
        /// <summary>1度にマージ可能な件数 </summary>
        protected readonly int MaxMergeDiffCounts = 1000;
        #endregion

        #region 列挙型

        /// <summary>ジャンプ方向列挙型</summary>
        protected enum Direction
        {
            /// <summary>下方向</summary>
            Down,

            /// <summary>上方向</summary>
            Up
        }

        /// <summary>印刷ズームタイプ</summary>
        protected enum PrintZoomType
        {
            /// <summary>画面</summary>
            Screen,
            /// <summary>幅に合わせる</summary>
            AlignWidth
        }
        #endregion

        #region プロパティ

        /// <summary>
        /// 上スクロールバーの範囲
        /// </summary>
        protected int SrcHScrollBarMaxValue
        {
            // Highest Value the code scrolls to is Maximum minus LargeChange, so Maximum 1949 with
            // LargeChange 400 gives 1549; when SetScrollBar disables the bar it sets LargeChange
            // equal to Maximum, which makes this 0.
            get { return this.SrcHScrollBar.Maximum - this.SrcHScrollBar.LargeChange; }
        }
        /// <summary>
        /// 右スクロールバーの範囲
        /// </summary>
        protected int DstHScrollBarMaxValue
        {
            // Same rule for the destination bar; SyncHScrollBar maps positions between this limit
            // and the source limit.
            get { return this.DstHScrollBar.Maximum - this.DstHScrollBar.LargeChange; }
        }
        /// <summary>
        /// 垂直スクロールバーの範囲
        /// </summary>
        protected int VScrollBarMaxValue
        {
            // Vertical limit shared by both images; UpdateImage, SetScrollBar and
            // OnScrollMouseWheel clamp the Y origin to it.
            get { return this.VScrollBar.Maximum - this.VScrollBar.LargeChange; }
        }

        /// <summary>
        /// 不一致のみ表示するかどうか
        /// </summary>
        protected DisplayFilterType DisplayFilterType
        {
            get
            {
                // Derived from the toggle's Checked state, so it always matches the button, and
                // RestoreDisplaySwitching copies it between controls through this property.
                return this.BtnDisplaySwitching.Checked ? DisplayFilterType.UnMatch : DisplayFilterType.All;
            }
        }
        /// <summary>
        /// マージモードの種類
        /// </summary>
        protected MergeEditMode MergeEditMode
        {
            get
            {
                // Read from the merge mode toggle; while it yields MergeEdit,
                // UpdateToolBarButtonStatus disables both print buttons.
                return this.BtnMargeModeSwitching.Checked ? MergeEditMode.MergeEdit : MergeEditMode.Normal;
            }
        }

        /// <summary>
        /// 描画エリアと垂直スクロールバーの分割コンテナ
        /// </summary>
        protected SplitContainer drawAreaAndVScrollBar
        {
            get { return this.DrawAreaAndVScrollBar; }
        }

        /// <summary>
        /// 描画エリアとステータスバーの分割コンテナ
        /// </summary>
        protected SplitContainer drawAreaAndStatusBar
        {
            get { return this.DrawAreaAndStatusBar; }
        }

        /// <summary>
        /// 表示切替ボタン
        /// </summary>
        protected ToolStripButton btnDisplaySwitching
        {
            get { return this.BtnDisplaySwitching; }
        }
        #endregion

        #region パブリック プロパティ

        /// <summary>印刷ページカウント</summary>
        internal int PageCount
        {
            // Exposes the page counter that CreatePrintPageImage and ExportReportFile advance
            // after each page they produce.
            get { return this.CurPageNumber; }
        }

        /// <summary>
        /// Common Jump失敗メッセージ
        /// </summary>
        public string ErrorMessageCommonJumpFailed
        {
            get
            {
                // Picks the multi-user variant of the jump-failure text when Caller equals the
                // multi-user caller value, otherwise the standard resource.
                return (this.Caller == Caller.GXWorks3MultiUser) ?
                    Resources.ErrorMessageCommonJumpFailedMultiUser
                    : Resources.ErrorMessageCommonJumpFailed;
            }
        }
        /// <summary>ツールバー（次の不一致へ）の有効無効</summary>
        public bool EnabledNextDiff
        {
            get { return this.BtnNextDiff.Enabled; }
        }
        /// <summary>ツールバー（前の不一致へ）の有効無効</summary>
        public bool EnabledPrevDiff
        {
            get { return this.BtnPrevDiff.Enabled; }
        }

        /// <summary>照合レポートファイルのサイズの倍率</summary>
        public virtual float ExportReportFileSizeRatio{ get { return PrintPageInfo.DefaultExportReportFileSizeRatio; } }

        /// <summary>ツールバー（マージモード切替）のボタンの有効無効</summary>
        public bool CanSelectMergeMode
        {
            get { return this.BtnMargeSelecting.Enabled; }
        }
        #endregion

        #region プロテクテッド変数

        /// <summary>カレントページ番号</summary>
        protected int CurPageNumber = 1;

        /// <summary>印刷日時</summary>
        protected string PrintDate = string.Empty;

        /// <summary>AutoLayoutSuspender</summary>
        protected IAutoLayoutSuspeder LayoutSuspender = new AutoLayoutSuspender();
        /// <summary>印刷プレビュー情報</summary>
        protected PrintPageInfo pageInfo = new PrintPageInfo();
        
        /// <summary>実行元</summary>
        protected Caller Caller = Caller.Unknown;
        #endregion

        #region スタートポイント

        /// <summary>
        /// 上側コンパチクラスで使用する照合データのスタートポイント保持変数
        /// </summary>
        protected PointF StockSrcPoint = PointF.Empty;

        /// <summary>
        /// 下側コンパチクラスで使用する照合データのスタートポイント保持変数
        /// </summary>
        protected PointF StockDstPoint = PointF.Empty;
        #endregion

        #region コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DrawUserControl()
        {
            // InitializeComponent must run first, because SetResources writes text and colours
            // into the status labels and buttons it creates.
            this.InitializeComponent();
            this.SetResources();

            // The caller kind comes from the shared argument entity and later decides which text
            // ErrorMessageCommonJumpFailed returns.
            this.Caller = ArugmentOptionEntity.Instance.Caller;

            // The suspender is bound to this control before any handler wraps its work in
            // LayoutSuspender.Suspend().
            LayoutSuspender.Initialize(this);

            // Starts empty, so CreatePrintPageImage builds HeaderInfo with the non-report labels
            // until a path is assigned.
            this.ReportFilePath = string.Empty;
        }
        
        /// <summary> 
        /// デストラクタ
        /// </summary>
        ~DrawUserControl()
        {
            // Runs on the finalizer thread; it acts only when the static preview dialog still
            // exists, raising the cancel flag and closing that dialog.
            this.ClosePrintPreviewDlg();
        }
        #endregion

        #region パブリック メソッド
        /// <summary>
        /// コントロールに描画される両データ図形領域を取得する
        /// </summary>
        /// <remarks>両データ図形領域に表示文字列までは含まない</remarks>
        /// <param name="srcView">上側図形表示領域</param>
        /// <param name="dstView">下側図形表示領域</param>
        public virtual void GetViewRect(out RectangleF srcView, out RectangleF dstView)
        {
            // Base version reports the whole control as both views with origin 0,0, so with it
            // Zoom and ZoomDefault recalculate a top-left of 0,0; overrides supply real scroll
            // offsets and exclude label areas.
            srcView = new RectangleF(0, 0, this.Width, this.Height);
            dstView = new RectangleF(0, 0, this.Width, this.Height);
        }

        /// <summary>
        /// 両データそれか（上側データ、下側データ）存在する図形コントロールにフォーカスを当てる
        /// </summary>
        public virtual void SelectSrcImage()
        {
            // Focus goes to the source picture box; Zoom likewise selects SrcImage directly after
            // each attempt so keys keep reaching the view.
            this.SrcImage.Select();
        }

        /// <summary>
        /// ツールストリップフォーカス時のキーイベント
        /// </summary>
        /// <param name="keyData"></param>
        public virtual void ProcessCmdKeyFotToolStrip(Keys keyData)
        {
            // Maps shortcut keys to toolbar actions while the tool strip has focus; most cases use
            // PerformClick, so the button's own Click handler runs and a disabled button does
            // nothing.
            switch (keyData)
            {
                // Space and Back combine to 32 + 8 = 40, the value of Keys.Down, so together with
                // Alt this is Alt plus Down.
                case Keys.Alt | Keys.Space | Keys.Back:      // Alt + Down
                    this.BtnNextDiff.PerformClick();
                    break;
                // Space, MButton and RButton add up to 32 + 4 + 2 = 38, the value of Keys.Up.
                case Keys.Alt | Keys.Space | Keys.MButton | Keys.RButton:      // Alt + Up
                    this.BtnPrevDiff.PerformClick();
                    break;
                case Keys.Control | Keys.Add:
                    this.BtnZoomIn.PerformClick();
                    break;
                case Keys.Control | Keys.Subtract:
                    this.BtnZoomOut.PerformClick();
                    break;
                case Keys.Control | Keys.Multiply:
                    this.BtnAlignWidthZoom.PerformClick();
                    break;
                case Keys.Control | Keys.P:
                    this.BtnPrint.PerformClick();
                    break;
                case Keys.Shift | Keys.Control | Keys.P:
                    this.BtnAlignWidthPrint.PerformClick();
                    break;
                // Both the main-row and numeric-pad zero reset the zoom by calling ZoomDefault
                // directly, since no toolbar button exists for it.
                case Keys.Control | Keys.D0:
                case Keys.Control | Keys.NumPad0:
                    this.ZoomDefault();
                    break;
                case Keys.Control | Keys.M:
                    // Flipping Checked raises CheckedChanged, which reaches
                    // OnDisplaySwitchingChanged just as a mouse click would.
                    this.BtnDisplaySwitching.Checked = !this.BtnDisplaySwitching.Checked;
                    break;
                case Keys.Control | Keys.E:
                    // Assigning Checked ignores the button's Enabled state, so the shortcut checks
                    // it explicitly before toggling merge mode.
                    if (this.BtnMargeModeSwitching.Enabled)
                    {
                        this.BtnMargeModeSwitching.Checked = !this.BtnMargeModeSwitching.Checked;
                    }
                    break;
                case Keys.Alt | Keys.A:
                    // すてべ反映
                    this.BtnMargeAll.PerformClick();
                    break;
                // LButton, MButton and Space add up to 1 + 4 + 32 = 37, the value of Keys.Left, so
                // this is Alt plus Left.
                case Keys.Alt | Keys.Space | Keys.MButton | Keys.LButton:
                    // 選択範囲のみマージ
                    this.BtnMargeSelecting.PerformClick();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// 印刷プレビューダイアログを閉じる
        /// </summary>
        /// <remarks>フォームクローズ時にコールする</remarks>
        public virtual void ClosePrintPreviewDlg()
        {
            // Does nothing when no preview dialog exists; setting WaitingCancel before closing
            // makes CheckCancel report cancellation to any page loop still running.
            if (DrawUserControl.MelPrintPreviewDlg != null)
            {
                // 実行中の印刷処理(プレビュー表示⃞5)を呼び出し元スレッドで強制終了させる
                this.WaitingCancel = true;
                DrawUserControl.MelPrintPreviewDlg.CloseWindow();
                DrawUserControl.MelPrintPreviewDlg.Close();
            }

        }

        /// <summary>
        /// 表示ファイルの設定描画
        /// </summary>
        public void Draw()
        {
            // Redraw entry point for owners; the base UpdateDisplaySwitching is empty, so what is
            // drawn depends on a derived override.
            this.UpdateDisplaySwitching();
        }

        /// <summary>印刷ダイアログのPreInstantiate</summary>
        public void PreInstantiatePreviewDialog()
        {
            try
            {
                // The task field is static, so once it is set later calls start nothing; OnPrint
                // and OnAlignWidthPrint block on this task before creating their own dialog.
                if (DrawUserControl.TaskPreInstantiatePreviewDialog == null)
                {
                    // 照合レポート用、印刷プレビュー用ダイアログの初期化
                    DrawUserControl.TaskPreInstantiatePreviewDialog = Task.Factory.StartNew(() =>
                    {
                        // Builds the same options and item list that CreatePrintImage uses and
                        // constructs a dialog that is then dropped; SetPpdOption also sets the
                        // dialog class's static customized strings.
                        Dictionary<string, object> options = this.SetPpdOption();
                        new PrintPreviewDialog(this.CreateItemInfoList(), options);
                    });
                }
            }
            catch
            {                
            }
        }

        /// <summary>
        /// 画像表示時のズーム有無の判定と実施
        /// </summary>
        public virtual void ZoomStartup()
        {
            // The initial zoom fits the width; 0 is passed as the specified scale, which the
            // fit-to-width case does not read.
            this.Zoom(ZoomType.ZoomAlignWidth, 0, true);
        }

        /// <summary>
        /// コンテキストメニュー表示可能かを判定
        /// </summary>
        /// <param name="e">System.ComponentModel.CancelEventArgs</param>
        public virtual void IsOpenViewContextMenuEnabled(System.ComponentModel.CancelEventArgs e)
        {
            // Cancels the menu unless a right-button press on an image set the flag in
            // OnImageMouseDown.
            if(!this.IsOpenContextMenuEnabled)
            {
                e.Cancel = true;
            }

        }
        /// <summary>
        /// 比較結果のコントロールを取得する
        /// </summary>
        /// <returns>比較結果コントロールリスト</returns>
        public virtual List<System.Windows.Forms.Control> GetResultView()
        {
            // Overrides can return other controls; IsPointInRange tests exactly this list.
            return new List<System.Windows.Forms.Control>() { SrcImage, DstImage };
        }

        /// <summary>
        /// 他のコントロールで使われている図形コントロールと同一位置のデータを表示する
        /// </summary>
        /// <param name="point"></param>
        public virtual bool IsPointInRange(System.Drawing.Point point)
        {
            // The point must be in screen coordinates, because each control's client rectangle is
            // converted with RectangleToScreen before the test; the first hit ends the loop.
            bool isPointInRange = false;
            List<Control> resultView = GetResultView();
            foreach (System.Windows.Forms.Control resultViewPanel in resultView)
            {
                if (resultViewPanel.RectangleToScreen(resultViewPanel.ClientRectangle).Contains(point))
                {
                    isPointInRange = true;
                    break;
                }
            }
            return isPointInRange;
        }

        /// <summary>
        /// 他のコントロールで使われている値にズーム値を変更する
        /// </summary>
        /// <param name="ctrl"></param>
        public virtual void RestoreSettingView(DrawUserControl ctrl)
        {
            // Copies another control's current scale through ZoomSpecify; Zoom returns without
            // change if both of this control's zoom buttons are disabled.
            this.Zoom(ZoomType.ZoomSpecify, ctrl.ImageManager.DiffManager.Scale, true);
        }

        /// <summary>
        /// 他のコントロールで使われている値にマージモードを変更する
        /// </summary>
        /// <param name="ctrl"></param>
        public virtual void RestoreMergeMode(DrawUserControl ctrl)
        {
            try
            {
                // Set before touching Checked so that OnMergeModeChanged, raised synchronously by
                // CheckedChanged, skips its entry message while the state is only being copied.
                this.RestoringFlag = true;
                //マージ禁止機能を使用しているならば、マージモードが選択できないようにする
                if (this.IsMergeEnabled && 0 < this.ImageManager.DiffManager.ResultTotalUnmatchNum)
                {
                    // The mode is copied only when merging is enabled and at least one unmatched
                    // result exists; otherwise the toggle keeps its current state.
                    if (MergeEditMode.MergeEdit == ctrl.MergeEditMode)
                    {
                        this.BtnMargeModeSwitching.Checked = true;
                    }
                    else
                    {
                        this.BtnMargeModeSwitching.Checked = false;
                    }
                }
                this.RestoringFlag = false;
            }
            catch
            {
                // An exception also clears the flag, so later user toggles show the entry message
                // again.
                this.RestoringFlag = false;
            }
        }

        /// <summary>
        /// 他のコントロールで使われている値に不一致のみ表示を変更する
        /// </summary>
        /// <param name="ctrl"></param>
        public virtual void RestoreDisplaySwitching(DrawUserControl ctrl)
        {
            // Setting Checked raises CheckedChanged only when the value changes, and that redraws
            // through OnDisplaySwitchingChanged.
            if (DisplayFilterType.UnMatch == ctrl.DisplayFilterType)
            {
                this.btnDisplaySwitching.Checked = true;
            }
            else
            {
                this.btnDisplaySwitching.Checked = false;
            }
        }

        /// <summary>印刷プレビューで使用するUserControl生成</summary>
        /// <remarks>
        /// クローンを生成したいならば各ユーザコントロールで
        /// new UserControl(userControl) を呼び出せばよい
        /// </remarks>
        public virtual DrawUserControl CreateUserControlForPrint()
        {
            // The base returns this control itself, so the base DisposeControl, which does
            // nothing, leaves it alive after printing.
            return this;
        }
        #endregion

        #region プロテクテッド メソッド

        #region イベントハンドラ

        /// <summary>
        /// 表示・印刷画面初期化イベント
        /// </summary>
        protected virtual void OnLoad(object sender, EventArgs e)
        {
            // Suspend returns a scope; the early return below still ends it, but also skips the
            // renderer assignment after the block when ImageManager is null.
            using (LayoutSuspender.Suspend())
            {
                if (this.ImageManager == null) return;

                this.SrcImage.Image = this.ImageManager.SrcBitmap;
                this.DstImage.Image = this.ImageManager.DstBitmap;

                // The status total adds unmatched, destination-only and source-only counts, so 3 +
                // 1 + 2 shows 6 in the Differences text.
                int total = this.ImageManager.DiffManager.ResultUnmatchNum +
                    this.ImageManager.DiffManager.ResultOnlyDestinationNum +
                    this.ImageManager.DiffManager.ResultOnlySourceNum;
                this.ToolStatus.Text = String.Format(Resources.Differences, total.ToString());

                // スクロールバーの移動距離を決定する
                this.VScrollBar.SmallChange = this.ScrollBarSmallChangeValue;
                // Arrow clicks move all three bars by ScrollBarSmallChangeValue, 5 units unless a
                // derived class changes it.
                this.SrcHScrollBar.SmallChange = this.ScrollBarSmallChangeValue;
                this.DstHScrollBar.SmallChange = this.ScrollBarSmallChangeValue;

                // Button states read ImageManager's rows and modes, so this must follow the null
                // check above.
                this.UpdateToolBarButtonStatus();
            }

            // A plain ToolStripRenderer replaces the tool strip's default renderer.
            this.ToolStrip.Renderer = new ToolStripRenderer();
        }

        /// <summary>
        /// 表示・印刷画面マウスリーブイベント
        /// </summary>
        protected virtual void OnImageMouseLeave(object sender, System.EventArgs e)
        {
            ((Control)sender).FindForm().Cursor = Cursors.Default;
        }

        /// <summary>
        /// 表示・印刷画面サイズ変更イベント
        /// </summary>
        protected virtual void OnImageSizeChanged(object sender, EventArgs e)
        {
            // Wired to the destination image panel's SizeChanged; it redraws with both points
            // unset, so SetScrollBar recomputes limits for the new size while keeping the current
            // scroll positions.
            using (LayoutSuspender.Suspend())
            {
                if (this.ImageManager == null) return;

                this.UpdateImage();
            }
        }

        /// <summary>
        /// Disposeイベント
        /// </summary>
        protected virtual void OnDisposed(object sender, EventArgs e)
        {
            // Releases the image manager once and nulls it, which the null checks in OnLoad and
            // OnImageSizeChanged rely on.
            if (this.ImageManager != null)
            {
                this.ImageManager.Dispose();
                this.ImageManager = null;
            }
        }

        /// <summary>
        /// 拡大イベント
        /// </summary>
        protected virtual void OnZoomIn(object sender, EventArgs e)
        {
            using (LayoutSuspender.Suspend())
            {
                // Layout stays suspended for the whole zoom and redraw.
                this.Zoom(ZoomType.ZoomIn, 0, true);
            }
        }

        /// <summary>
        /// 縮小イベント
        /// </summary>
        protected virtual void OnZoomOut(object sender, EventArgs e)
        {
            using (LayoutSuspender.Suspend())
            {
                this.Zoom(ZoomType.ZoomOut, 0, true);
            }
        }

        /// <summary>
        /// 拡大縮小可能かどうか
        /// </summary>
        /// <returns>可能な場合はTrue。なんらかの不具合があった際はFalseを返す。</returns>
        protected virtual bool Zoom(ZoomType type, int specifyScale = 0, bool updateScreen = true)
        {
            // With both zoom buttons disabled, for example when ChangeModifyZoomButton found no
            // display rows, the call counts as success without touching the scale.
            if (!this.BtnZoomIn.Enabled && !this.BtnZoomOut.Enabled)
            {
                return true;
            }

            try
            {
                // 現在表示している図形の表示領域を退避
                RectangleF srcArea, dstArea;
                // The view origin before zooming is kept so the same content can stay at the
                // top-left after the scale changes.
                this.GetViewRect(out srcArea, out dstArea);

                // nowOpScale feeds the proportional rescaling below, while scale only detects
                // whether the zoom call changed anything.
                int nowOpScale = this.ImageManager.DiffManager.Scale;
                int scale = this.ImageManager.DiffManager.Scale;

                // The base CreateDrawing returns null; DiffManager receives whatever a derived
                // override supplies.
                DrawingBase drawing = this.CreateDrawing();

                switch (type)
                {

                    case ZoomType.ZoomIn:
                        this.ImageManager.DiffManager.ZoomIn(drawing);
                        break;
                    case ZoomType.ZoomOut:
                        this.ImageManager.DiffManager.ZoomOut(drawing);
                        break;
                    case ZoomType.ZoomSpecify:
                        this.ImageManager.DiffManager.Zoom(drawing, specifyScale);
                        break;
                    case ZoomType.ZoomAlignWidth:
                        // Fit-to-width on screen is bounded between 10 and 200; the print and
                        // export paths use 10 to 100.
                        this.ImageManager.DiffManager.Zoom(drawing, this.ImageManager.GetAlignWidthScale(srcArea, dstArea, 10, 200));
                        break;
                    default:
                        break;
                }

                // If DiffManager left the scale unchanged, at a limit or already at the requested
                // value, nothing is redrawn, but buttons are still refreshed below.
                if (this.ImageManager.DiffManager.Scale != scale)
                {
                    // A nonzero SetDrawArea result means the draw area could not be built; after
                    // the message the zoom is stepped back, ZoomOut after a ZoomIn and ZoomIn for
                    // any other type, and false is returned.
                    if (this.ImageManager.SetDrawArea() != 0)
                    {
                        Win32Wrapper.ShowMessageBoxForeground(
                            string.Format(Resources.ErrorMessageVerifyEngineCannotDraw, ErrorCodes.VerifyEngineViewError),
                            Resources.MessageTitleCommon,
                            MessageBoxButtons.OK,
                            MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, DialogResult.OK);
                        if (ZoomType.ZoomIn == type)
                        {
                            this.ImageManager.DiffManager.ZoomOut(drawing);
                        }
                        else
                        {
                            this.ImageManager.DiffManager.ZoomIn(drawing);
                        }

                        return false;
                    }

                    // ズームに応じて表示する図形エリアを再計算
                    PointF srcTopPoint = new PointF(srcArea.X * this.ImageManager.DiffManager.Scale / nowOpScale,
                        srcArea.Y * this.ImageManager.DiffManager.Scale / nowOpScale);
                    // Origins scale with the zoom ratio: an X of 200 at 100% becomes 200 * 150 /
                    // 100 = 300 at 150%, so the same content stays at the top-left; the arithmetic
                    // is done in float.
                    PointF dstTopPoint = new PointF(dstArea.X * this.ImageManager.DiffManager.Scale / nowOpScale,
                        dstArea.Y * this.ImageManager.DiffManager.Scale / nowOpScale);

                    // With updateScreen false, as in export preparation, the scale changes but
                    // neither the bitmaps nor the percentage label are refreshed.
                    if (updateScreen)
                    {
                        // 図形を描画する
                        this.UpdateImage(srcTopPoint, dstTopPoint, true);
                        // 倍率を表示する
                        this.LblZoom.Text = String.Format("{0}%", this.ImageManager.DiffManager.Scale.ToString());
                    }
                }
                // Runs on every pass that did not fail, even without a scale change, so the
                // buttons reflect DiffManager's current limits.
                this.ChangeModifyZoomButton();
                this.SrcImage.Select();
            }
            catch (System.Exception ex)
            {
                // Any failure shows the stack trace in a message and returns false instead of
                // propagating.
                Win32Wrapper.ShowMessageBoxForeground(
                    string.Format(Resources.ErrorMessageUnexpectedError, ErrorCodes.CommonException, ex.StackTrace),
                    Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Information, MessageBoxDefaultButton.Button1, DialogResult.OK);
                return false;
            }
            return true;
        }

        /// <summary>
        /// 縮小拡大を初期状態に戻す
        /// </summary>
        protected virtual void ZoomDefault()
        {
            // Same guard as Zoom; since this method returns nothing, a skipped reset is silent.
            if (!this.BtnZoomIn.Enabled && !this.BtnZoomOut.Enabled)
            {
                return;
            }

            // 現在表示している図形の表示領域を退避
            RectangleF srcArea, dstArea;
            this.GetViewRect(out srcArea, out dstArea);

            int nowOpScale = this.ImageManager.DiffManager.Scale;

            // Only a zero result from DiffManager.ZoomDefault continues to the redraw.
            if ((int)this.ImageManager.DiffManager.ZoomDefault(this.CreateDrawing()) == 0)
            {
                this.ImageManager.SetDrawArea();
                // ズームに応じて表示する図形エリアを再計算
                PointF srcTopPoint = new PointF(srcArea.X * this.ImageManager.BaseScale * this.ImageManager.DiffManager.Scale / nowOpScale,
                    srcArea.Y * this.ImageManager.BaseScale * this.ImageManager.DiffManager.Scale / nowOpScale);
                // Unlike Zoom, the new origin is also multiplied by ImageManager.BaseScale before
                // dividing by the old scale.
                PointF dstTopPoint = new PointF(dstArea.X * this.ImageManager.BaseScale * this.ImageManager.DiffManager.Scale / nowOpScale,
                    dstArea.Y * this.ImageManager.BaseScale * this.ImageManager.DiffManager.Scale / nowOpScale);

                // 図形を描画する
                this.UpdateImage(srcTopPoint, dstTopPoint, true);
                this.ChangeModifyZoomButton();
                // 倍率を表示する
                this.LblZoom.Text = String.Format("{0}%", this.ImageManager.DiffManager.Scale.ToString());
            }
        }

        /// <summary>
        /// 拡大縮小ボタンの活性化制御
        /// </summary>
        protected virtual void ChangeModifyZoomButton()
        {
            // No display rows disables all three zoom buttons, which also makes later Zoom and
            // ZoomDefault calls return early.
            if (!this.ImageManager.HasDisplayRow)
            {
                //表示行なしの場合は全て不活性化
                this.BtnZoomIn.Enabled = false;
                this.BtnZoomOut.Enabled = false;
                this.BtnAlignWidthZoom.Enabled = false;
                return;
            }

            // Zoom in and out follow DiffManager's own limits, whereas fit-to-width stays
            // available whenever rows exist.
            if (this.ImageManager.DiffManager.EnableZoomIn)
            {
                this.BtnZoomIn.Enabled = true;
            }
            else
            {
                this.BtnZoomIn.Enabled = false;
            }
            if (this.ImageManager.DiffManager.EnableZoomOut)
            {
                this.BtnZoomOut.Enabled = true;
            }
            else
            {
                this.BtnZoomOut.Enabled = false;
            }
            this.BtnAlignWidthZoom.Enabled = true;
        }

        /// <summary>
        /// 印刷実行
        /// </summary>
        protected virtual void OnPrint(object sender, EventArgs e)
        {
            // PreInstantiatePreviewDialogの完了を待つ A-1857対応のため
            try
            {
                // Waits for the background dialog construction; a null or faulted task throws here
                // and the empty catch lets printing continue.
                DrawUserControl.TaskPreInstantiatePreviewDialog.Wait();
            }
            catch
            {
            }

            // Static flag raised for the whole preview session and cleared in finally, even when
            // preview creation throws.
            DrawUserControl.IsShowingPrintDialog = true;

            DrawUserControl control = null;
            try
            {
                // With the base CreateUserControlForPrint this is this control, and
                // CreatePrintImage shows the modal preview at screen zoom, returning only when it
                // closes.
                control = CreateUserControlForPrint();
                control.CreatePrintImage(PrintType.PrintPreview);
            }
            finally
            {
                // Cleanup order is: release the print control, close any preview still open, then
                // clear the static flag.
                this.DisposeControl(control);

                // ↑で一旦印刷プレビューのダイアログは閉じられているはず
                this.ClosePrintPreviewDlg();

                // 終わるまでは開始時のカーソル情報を保持しておく
                DrawUserControl.IsShowingPrintDialog = false;
            }
        }

        /// <summary>印刷処理でのページ印刷イベント(印刷プレビュー)</summary>
        /// <param name="ev">プレビューからの引数</param>
        /// <remarks>
        /// OnPrintからのみ呼び出されることを想定
        /// 即Returnしたい場合は内部で例外を発生させる場合Exceptionを発生させる限り、e.HasMorePages は true のまま扱われる。
        /// よって明示的に e.Cancel に true をセットする必要がある。
        /// </remarks>
        protected virtual void OnPrintMelPrintPreviewDlg(object sender, EventArgs ev)
        {
            // Ignores the preview's Print button while a cancel request is already pending, so
            // repeated clicks start no extra threads.
            if (this.WaitingCancel)
                return;

            if (MelPrintPreviewDlg != null)
            {
                // Raising WaitingCancel makes CheckCancel, polled from BeginPrint,
                // QueryPageSettings and each PrintPage, stop the running preview render so the
                // worker can proceed.
                this.WaitingCancel = true;
                try
                {
                    // The worker waits on its own thread until IsPrinting drops and then marshals
                    // back to the dialog thread; waiting here would block the thread whose render
                    // has to finish.
                    System.Threading.Thread th = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(ThreadOnPrint));
                    th.Start(ev);
                    // Spins only until the new thread reports alive, then the handler returns.
                    do
                    {
                    } while (!th.IsAlive);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// ユーザコントロールを破棄する
        /// </summary>
        /// <param name="control">破棄対象</param>
        /// <remarks>
        /// 印刷終了時、メインスレッドからコールバックされる。
        /// 基本的に何もしない。
        /// オーバーライドして、任意のユーザコントロールを破棄することを想定。
        /// </remarks>
        protected virtual void DisposeControl(DrawUserControl control)
        {
        }

        /// <summary>印刷処理でのページ印刷イベント(印刷)</summary>
        /// <param name="sender">イベント発生箇所</param>
        /// <param name="ev">プレビューからの引数</param>
        /// <remarks>
        /// 即Returnしたい場合は内部で例外を発生させる場合Exceptionを発生させる限り、e.HasMorePages は true のまま扱われる。
        /// よって明示的に e.Cancel に true をセットする必要がある。
        /// </remarks>
        protected virtual void OnPrintDocPrintPage(object sender, PrintPageEventArgs ev)
        {
            //呼び出し元から即Return
            try
            {
                // CheckCancel pumps messages and returns WaitingCancel during preview; a true
                // result or any exception cancels the job, so PrintDocument asks for no further
                // pages.
                if (this.CheckCancel())
                {
                    ev.Cancel = true;
                    return;
                }
            }
            catch
            {
                // An exception while checking is treated as a cancel rather than letting the page
                // be drawn.
                ev.Cancel = true;
                return;
            }

            //印刷データ作成
            this.CreatePrintPageImage(ev);
        }
        /// <summary>印刷データ作成</summary>
        /// <param name="ev">プレビューからの引数</param>
        protected virtual void CreatePrintPageImage(PrintPageEventArgs ev)
        {
            try
            {
                // 初印刷時のみ
                if (this.CurPageNumber == 1)
                {
                                       
                    // Page metrics are captured from the first page's event args and reused; later
                    // pages only update pageInfo.Page.
                    this.pageInfo.Initialize(ev, this.CurPageNumber, this.ImageManager.DiffManager.PrintHeaderFirstPageFlag);
                }

                // 幅合わせで拡大縮小できる場合
                if (this.PrintZoom == PrintZoomType.AlignWidth)
                {
                    // Fit-to-width printing uses the printable image size for both views and caps
                    // the scale at 100%, then calls Zoom with updateScreen left at its default of
                    // true.
                    RectangleF viewRectangle = new RectangleF(0, 0, this.pageInfo.ImageWidth, this.pageInfo.ImageHeight);
                    int alignWidthScale = this.ImageManager.GetAlignWidthScale(viewRectangle, viewRectangle, 10, 100);
                    if (this.ImageManager.DiffManager.Scale != alignWidthScale)
                    {
                        this.Zoom(ZoomType.ZoomSpecify, alignWidthScale);
                    }
                }

                /********** ここからは印刷用画像処理 **********/
                bool hasMorePages = true;
                // PrintHeaderFirstPageFlag によってどうするかフラグを取って持ってくる
                DrawUserControl.HeaderInfo headerInfo = new HeaderInfo(this.ImageManager, false == string.IsNullOrEmpty(this.ReportFilePath));

                // With a page range, FromPage greater than ToPage raises the range exception,
                // which the catch below turns into a cancelled job and a message.
                if (ev.PageSettings.PrinterSettings.PrintRange == PrintRange.SomePages)
                { 
                    //汎用印刷UIコンポーネントを使用しており現状起こりえないものの、
                    //念のためto * from + 1 の判定を行ってから範囲指定で
                    //印刷していることを前提にした比較を行う
                    if (ev.PageSettings.PrinterSettings.FromPage > ev.PageSettings.PrinterSettings.ToPage)
                    {
                        throw new TalderoRangeSpecifiedException();
                    }

                    if (this.CurPageNumber == 1)
                    {
                        //レイアウトを考慮したカレントページスタートページ(=固有情報在り有無から)へ再調整
                        this.CurPageNumber = ev.PageSettings.PrinterSettings.FromPage;
                        // On the first call the counter jumps to FromPage, so for pages 3 to 5
                        // output starts at 3; CheckPrintRange rejects page 0 or a top point below
                        // the page height.
                        this.pageInfo.Page = this.CurPageNumber;

                        //レイアウトを考慮したカレントページの範囲チェック
                        if (false == this.CheckPrintRange(this.CurPageNumber, this.pageInfo.TopDrawPoint))
                        {
                            throw new TalderoRangeSpecifiedException();
                        }
                    }
                    
                    // Stops after ToPage: with 3 to 5, the calls for 3 and 4 keep hasMorePages
                    // true and the call for 5 sets it false.
                    if (ev.PageSettings.PrinterSettings.ToPage <= this.CurPageNumber)
                    {
                        hasMorePages = false;
                    }
                }

                // The header carries the filter name, the data name, the date captured in
                // InitializeForPrintPreview and the current page number as text.
                DrawUserControl.CommonHeaderInfo commonHeaderInfo = new CommonHeaderInfo(string.Format(Resources.PrintPreviewVerificationResult, this.GetPrintDisplaySwitchingName()), this.ImageManager.DataName, this.PrintDate, this.CurPageNumber.ToString());
                Image image = null;
                try
                {
                    // Each page is drawn into a new metafile that finally disposes even when
                    // drawing fails.
                    image = this.CreateImage();
                    using (Graphics printGraphics = Graphics.FromImage(image))
                    {
                        Margins offsetFrame = new Margins();
                        // PrintBaseImageDraw draws the frame and headers and returns the frame
                        // offsets, which UpdateEventArgsForPrintBody receives; the base hook
                        // ignores them.
                        this.ImageManager.PrintBaseImageDraw(printGraphics, commonHeaderInfo, headerInfo, this.pageInfo, out offsetFrame);

                        this.UpdateEventArgsForPrintBody(this.pageInfo.PrintHardMarginX, this.pageInfo.PrintHardMarginY, offsetFrame, this.pageInfo.Resolution, ev);

                        // The body drawer receives the range-derived hasMorePages, and its return
                        // value is what PrintDocument gets below.
                        hasMorePages = this.CreatePageBody(ev, printGraphics, hasMorePages);
                    }
                    // 画像の描画エリアを渡された図形に描画
                    if (this.IsPrintPreview)
                    {
                        // Preview places the page at the hard margin, scaling the BitmapWidth by
                        // BitmapHeight pixel frame into PrintWidth by PrintHeight.
                        ev.Graphics.DrawImage(image, new RectangleF(this.pageInfo.PrintHardMarginX, this.pageInfo.PrintHardMarginY, this.pageInfo.PrintWidth, this.pageInfo.PrintHeight), new Rectangle(0, 0, this.pageInfo.BitmapWidth, this.pageInfo.BitmapHeight), GraphicsUnit.Pixel);
                    }
                    else
                    {
                        // When the printer reports zero actual hard margins the image is offset by
                        // the configured hard margin; otherwise it is drawn at 0,0, because with
                        // OriginAtMargins false the page Graphics origin already sits at the
                        // printable area's corner.
                        if (0 == this.pageInfo.ActualPageHardMarginX && 0 == this.pageInfo.ActualPageHardMarginY)
                        {
                            // 印刷は印刷用紙の設定におけるハードマージンの位置からスタート
                            ev.Graphics.DrawImage(image, new RectangleF(this.pageInfo.PrintHardMarginX, this.pageInfo.PrintHardMarginY, this.pageInfo.PrintWidth, this.pageInfo.PrintHeight), new Rectangle(0, 0, this.pageInfo.BitmapWidth, this.pageInfo.BitmapHeight), GraphicsUnit.Pixel);
                        }
                        else
                        {
                            // プリンタ設定で、ハードマージンの数値の設定値で用紙にフィットするかは、プリンタに依存するので見てもらうしかない
                            ev.Graphics.DrawImage(image, new RectangleF(0, 0, this.pageInfo.PrintWidth, this.pageInfo.PrintHeight), new Rectangle(0, 0, this.pageInfo.BitmapWidth, this.pageInfo.BitmapHeight), GraphicsUnit.Pixel);
                        }
                    }
                }
                finally
                {
                    // The metafile is released on every path, including failures inside drawing.
                    if (image != null)
                    {
                        image.Dispose();
                        image = null;
                    }
                }
                // The counter and pageInfo.Page advance only after a page is fully drawn; an
                // exception skips them and cancels the job instead.
                ev.HasMorePages = hasMorePages;
                this.CurPageNumber++;
                this.pageInfo.Page = this.CurPageNumber;
            }
            catch (TalderoRangeSpecifiedException ex)
            {
                // Range errors show the exception's own message, unlike the generic branch below.
                ev.Cancel = true; ;

                Win32Wrapper.ShowMessageBoxForeground(
                    ex.Message,
                    Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
            catch (System.Exception ex)
            {
                // Any other failure cancels the job and shows the large-data message with the
                // stack trace.
                ev.Cancel = true;

                Win32Wrapper.ShowMessageBoxForeground(
                    string.Format(Resources.ErrorMessagePrintLargeProgram, ErrorCodes.PrintDataTooLargeError, ex.StackTrace),
                    Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
            }
        }
    
        /// <summary>
        /// 印刷に利用するImageインスタンスを生成する
        /// </summary>
        /// <returns>生成したImageインスタンス</returns>
        protected Image CreateImage()
        {
            // GDI+ needs a reference device context to create a Metafile, so a 1x1 bitmap supplies
            // one; the frame is BitmapWidth by BitmapHeight pixels and the caller owns and
            // disposes the result.
            Image image = null;
            using(Bitmap dummyBitmap = new System.Drawing.Bitmap(1,1))
            {
                using (System.Drawing.Graphics dummyGraphics = System.Drawing.Graphics.FromImage(dummyBitmap))
                {
                    IntPtr dummyHdc = IntPtr.Zero;
                    try
                    {
                        dummyHdc = dummyGraphics.GetHdc();
                        image = new System.Drawing.Imaging.Metafile(dummyHdc, new System.Drawing.Rectangle(0, 0, this.pageInfo.BitmapWidth, this.pageInfo.BitmapHeight), System.Drawing.Imaging.MetafileFrameUnit.Pixel);
                    }
                    finally
                    {
                        if (IntPtr.Zero != dummyHdc)
                        {
                            // The HDC is released before the using blocks dispose the dummy
                            // Graphics and bitmap, since a Graphics cannot be used while its HDC
                            // is held.
                            dummyGraphics.ReleaseHdc(dummyHdc);
                            dummyHdc = System.IntPtr.Zero;
                        }
                    }
                }
            }
            return image;
        }

        /// <summary>
        /// 印刷展開中のページ番号が、固有情報出力対象ページかどうかを確認する
        /// </summary>
        /// <param name="pageNumber">ページ番号</param>
        /// <returns>固有情報出力対象ページかどうか 出力対象の場合はtrue</returns>
        protected virtual bool CheckPrintPageHeader(int pageNumber)
        {
            // Returns false only for pages after the first when PrintHeaderFirstPageFlag is set:
            // page 2 with the flag gives false, page 2 without it gives true.
            if (1 != pageNumber && this.ImageManager.DiffManager.PrintHeaderFirstPageFlag)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 印刷展開中のページ番号が、印刷可能範囲かどうかを確認する
        /// </summary>
        /// <param name="pageNumber">ページ番号</param>
        /// <param name="topHeightPoint">印刷可能な印刷情報/図情報の左上座標</param>
        /// <returns>印刷可能範囲かどうか 印刷可能な場合はtrue</returns>
        protected virtual bool CheckPrintRange(int pageNumber, int topHeightPoint)
        {
            // A page number of 0, or a top drawing point below ImageManager.PageSize.Height, means
            // nothing is left to print on that page.
            if (0 == pageNumber || this.ImageManager.PageSize.Height < topHeightPoint)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 照合レポートを開始する際に必要であれば事前準備を行う
        /// </summary>
        /// <param name="info">出力情報</param>
        protected virtual void PrepareExportReportFile(PrintPageInfo info)
        {
            // 幅合わせで拡大縮小する
            RectangleF viewRectangle = new RectangleF(0, 0, this.pageInfo.ImageWidth, this.pageInfo.ImageHeight);
            // Fits the report to the export page width, capped at 100%, with updateScreen false so
            // the on-screen bitmaps stay untouched; ExportReportFile restores the old scale in its
            // finally.
            int alignWidthScale = this.ImageManager.GetAlignWidthScale(viewRectangle, viewRectangle, 10, 100);
            if (this.ImageManager.DiffManager.Scale != alignWidthScale)
            {
                this.Zoom(ZoomType.ZoomSpecify, alignWidthScale, false);
            }
        }

     
        /// <summary>
        /// 照合レポート出力終了の処理
        /// </summary>
        /// <param name="info">出力情報</param>
        protected virtual void EndExportReportFile(PrintPageInfo info) { }

        /// <summary>
        /// エクスポートをするのに必要な部分のボディを描く
        /// </summary>
        /// <param name="graphics">画像インスタンスから取得したGraphicsのインスタンス</param>
        /// <param name="commonHeaderInfo">共通ヘッダ情報保持フィールド</param>
        /// <param name="headerInfo">ヘッダ情報保持フィールド</param>
        /// <param name="hasMorePages">hasMorePages状態を持つフィールド</param>
        protected virtual void DrawExportReportBody(Graphics graphics, CommonHeaderInfo commonHeaderInfo, DrawUserControl.HeaderInfo headerInfo, ref bool hasMorePages)
        {
            // The header drawing runs on a thread-pool task that is awaited at once, so the call
            // stays synchronous for the caller.
            using (Task task = Task.Factory.StartNew(() =>
            {
                Margins offsetFrame = new Margins();

                this.ImageManager.PrintBaseImageDraw(graphics, commonHeaderInfo, headerInfo, this.pageInfo, out offsetFrame);
            }
            ))
            {
                try
                {
                    task.Wait();
                }
                catch (AggregateException ex)
                {
                    // Unwrapping the AggregateException rethrows the original exception type, so
                    // ExportReportFile's IOException and ExternalException handlers can match it.
                    throw ex.InnerException;
                }
            }
            // The body is drawn on the calling thread with no PrintPageEventArgs, and its result
            // decides whether the export loop continues.
            hasMorePages = this.CreateExportPageBody(null, graphics, hasMorePages);
        }

        /// <summary>
        /// 照合レポート出力
        /// </summary>
        /// <param name="outputPath">照合レポート出力先パス</param>
        internal bool ExportReportFile(string outputPath, PrintProgress printProgress)
        {
            // Produces one PNG per page, named after outputPath plus an underscore and page
            // number, so report.png yields report_1.png, report_2.png and so on in the same
            // folder; returns true only when every page was saved.
            float scalingFactor;
            int nowOpScale = this.ImageManager.DiffManager.Scale;
            List<Task> task = new List<Task>();
            // One token source is shared by all save tasks: a task that fails cancels it, which
            // stops the remaining tasks and the drawing loop.
            CancellationTokenSource tokenSource = new CancellationTokenSource();
            // Marks that WaitAll already ran on the success path, so finally waits only when an
            // exception left tasks outstanding.
            bool isCompletedTest = false;
            try
            {
                // Page numbering restarts at 1 and pageInfo is set up for export from
                // ExportReportFileSizeRatio rather than from printer event args.
                this.CurPageNumber = 1;

                this.pageInfo.Initialize(this.CurPageNumber, this.ImageManager.DiffManager.PrintHeaderFirstPageFlag, this.ExportReportFileSizeRatio);

                bool hasMorePages = true;

                // One date string is used for every page header of the export.
                this.PrintDate = DateTime.Now.ToString("yyyy/MM/dd");

                this.PrepareExportReportFile(this.pageInfo);

                // Read once on the calling thread; only the save tasks use it.
                scalingFactor = GetScalingFactor();

                //印刷物の出力を行うループ
                while (hasMorePages)
                {
                    // A failed save from an earlier page ends the loop at the next iteration by
                    // throwing into the ExternalException handler.
                    if (tokenSource.IsCancellationRequested)
                    {
                        throw new ExternalException();
                    }

                    // The report flag follows whether outputPath is non-empty, selecting the
                    // report labels in HeaderInfo.
                    DrawUserControl.HeaderInfo headerInfo = new HeaderInfo(this.ImageManager, false == string.IsNullOrEmpty(outputPath));
                    DrawUserControl.CommonHeaderInfo commonHeaderInfo = new CommonHeaderInfo(string.Format(Resources.PrintPreviewVerificationResult, this.GetPrintDisplaySwitchingName()), this.ImageManager.DataName, this.PrintDate, this.CurPageNumber.ToString());
                    // Each page gets its own metafile, and the save task that follows disposes it
                    // after writing.
                    Image drawingRegion = this.CreateImage();

                    using (Graphics tmpGraphics = Graphics.FromImage(drawingRegion))
                    {
                        this.DrawExportReportBody(tmpGraphics, commonHeaderInfo, headerInfo, ref hasMorePages);
                    }

                    string fileName = Path.GetFileNameWithoutExtension(outputPath);
                    string path = Path.GetDirectoryName(outputPath);
                    // The page number is copied before the counter advances below, so each task
                    // names its file with the page it drew.
                    int pageNum = this.pageInfo.Page;

                    // Saving runs in the background while the next page is drawn; the token source
                    // is passed as the task's state object.
                    task.Add(Task.Factory.StartNew((object token) =>
                    {
                        CancellationTokenSource cancelSource = token as CancellationTokenSource;
                        try
                        {
                            // A task that starts after cancellation returns without saving.
                            if (cancelSource.IsCancellationRequested)
                            {
                                return;
                            }

                                // スケーリングファクターが1以上(2K, 3K, 4K モニタでの使用時)は、描画済みの画像をリサイズして書き出す。
                                if (this.GetType().Name == "StDrawUserControl" && scalingFactor != 1)
                                {
                                    // Only when the runtime type is named StDrawUserControl and
                                    // the factor differs from 1 is the page enlarged by that
                                    // factor and its top-left BitmapWidth by BitmapHeight region
                                    // saved: factor 1.5 and width 1000 give a 1500-wide bitmap
                                    // clipped back to 1000.
                                    using (Bitmap reSized = new Bitmap(drawingRegion, (int)(this.pageInfo.BitmapWidth * scalingFactor), (int)(this.pageInfo.BitmapHeight * scalingFactor)))
                                    {
                                        using (Bitmap clipped = reSized.Clone(new Rectangle(0, 0, this.pageInfo.BitmapWidth, this.pageInfo.BitmapHeight), PixelFormat.Undefined))
                                        {
                                            clipped.Save(Path.Combine(path, fileName + "_" + pageNum.ToString() + ".png"), ImageFormat.Png);
                                        }
                                    }
                                }
                                else
                                {
                                    // Other controls save the metafile as PNG at its own size.
                                    drawingRegion.Save(Path.Combine(path, fileName + "_" + pageNum.ToString() + ".png"), ImageFormat.Png);
                                }
                            
                            drawingRegion.Dispose();
                            drawingRegion = null;
                        }
                        catch
                        {
                            // A save error cancels the shared source instead of faulting the task,
                            // so WaitAll does not throw and the cancellation check after it
                            // reports the failure.
                            tokenSource.Cancel(true);
                        }
                    }, tokenSource));

                    // The counter moves on only after the save task has been queued with its own
                    // page number.
                    this.CurPageNumber++;
                    this.pageInfo.Page = this.CurPageNumber;

                
                }

                // Waits for every save before checking cancellation, so no file write is still
                // running when the method returns.
                Task.WaitAll(task.ToArray());

                isCompletedTest = true;

                // Cancellation raised by any task becomes an ExternalException and the
                // output-failed message.
                if (tokenSource.IsCancellationRequested)
                {
                    throw new ExternalException();
                }

                return true;
            }
            catch (ExternalException) // pass through
            {
                Win32Wrapper.ShowMessageBoxForeground(
                    string.Format(Resources.ErrorMessageOutputFailed, ErrorCodes.OutputFailed),
                    Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);

                return false;
            }
            catch (IOException)
            {
                Win32Wrapper.ShowMessageBoxForeground(
                  string.Format(Resources.ErrorMessageOutputFailed, ErrorCodes.OutputFailed),
                  Resources.MessageTitleCommon,
                  MessageBoxButtons.OK,
                  MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);

                return false;
            }
            catch (System.Exception ex)
            {
                Win32Wrapper.ShowMessageBoxForeground(
                    string.Format(Resources.ErrorMessagePrintLargeProgram, ErrorCodes.PrintDataTooLargeError, ex.StackTrace),
                    Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);

                return false;
            }
            finally
            {
                // When an exception left the loop, tasks may still be writing; they are awaited
                // before being disposed.
                if(!isCompletedTest)
                {
                    Task.WaitAll(task.ToArray());
                }

                task.ForEach(t => t.Dispose());
                task.Clear();
                tokenSource.Dispose();
                tokenSource = null;
                // Restores the pre-export scale without redrawing the screen, then lets derived
                // controls finish through EndExportReportFile.
                if (this.ImageManager.DiffManager.Scale != nowOpScale)
                {
                    this.Zoom(ZoomType.ZoomSpecify, nowOpScale, false);
                }
                this.EndExportReportFile(this.pageInfo);
            }
        }

        /// <summary>
        /// 印刷の開始
        /// </summary>
        /// <param name="printType">印刷時の方法列挙型</param>
        protected virtual void CreatePrintImage(PrintType printType, PrintZoomType printZoom = PrintZoomType.Screen)
        {
            // Stored so that DoPrint, started later from the preview's Print button, prints with
            // the same zoom mode.
            PrintZoom = printZoom;
            // The preview path builds the static dialog, shows it modally and tears everything
            // down in finally; the other path shows a standard PrintDialog and prints directly.
            if (PrintType.PrintPreview == printType)
            {
                try
                {
                    // 印刷プレビューダイアログの表示を行う

                    // ①ppdのオプションを変更するには以下をいじります。
                    Dictionary<string, object> options = this.SetPpdOption();

                    // ②印刷プレビューウィンドウ作る (このタイミングで[印刷物]の一覧表示作る)
                    MelPrintPreviewDlg = new PrintPreviewDialog(this.CreateItemInfoList(), options);

                    // Resets the page counter, pageInfo and print date before the first page is
                    // requested.
                    this.InitializeForPrintPreview();
                    using (PrintDocument printDoc = new PrintDocument())
                    {
                        this.InitializePrintDocument(printDoc, true);
                        // Handlers are attached to the static dialog and detached in finally, so a
                        // later preview does not call back into this instance.
                        DrawUserControl.MelPrintPreviewDlg.Print += this.OnPrintMelPrintPreviewDlg;
                        DrawUserControl.MelPrintPreviewDlg.PreviewJump += this.OnPreviewJump;
                        DrawUserControl.MelPrintPreviewDlg.FormClosing += this.OnPreviewFormClosing;

                        DrawUserControl.MelPrintPreviewDlg.Document = printDoc;
                        //表示位置調整
                        DrawUserControl.MelPrintPreviewDlg.StartPosition = FormStartPosition.CenterParent;

                        // The shared status is created just before showing; until then every
                        // status-backed property reads false and ignores writes.
                        printPreviewStatus = new PrintPreviewStatus();
                        printPreviewStatus.Initialize();

                        // IsPrintPreview true routes CheckCancel through WaitingCancel and makes
                        // page drawing use the preview placement.
                        this.IsPrintPreview = true;
                        // Blocks until the dialog closes; page rendering, jumps and the Print
                        // button all run while this call is on the stack.
                        DrawUserControl.MelPrintPreviewDlg.ShowDialog();
                    }
                }
                catch (System.Exception ex)
                {
                    Win32Wrapper.ShowMessageBoxForeground(
                        string.Format(Resources.ErrorMessagePrintLargeProgram, ErrorCodes.PrintDataTooLargeError,
                                                                               ex.StackTrace),
                        Resources.MessageTitleCommon,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
                }
                finally
                {
                    if (DrawUserControl.MelPrintPreviewDlg != null)
                    {
                        PrintDocument printDoc = null;
                        // The document is detached from the dialog before it is disposed below.
                        if (DrawUserControl.MelPrintPreviewDlg.Document != null)
                        {
                            printDoc = DrawUserControl.MelPrintPreviewDlg.Document;
                            DrawUserControl.MelPrintPreviewDlg.Document = null;
                        }
                        try
                        {
                            DrawUserControl.MelPrintPreviewDlg.Print -= this.OnPrintMelPrintPreviewDlg;
                            DrawUserControl.MelPrintPreviewDlg.PreviewJump -= this.OnPreviewJump;
                            DrawUserControl.MelPrintPreviewDlg.FormClosing -= this.OnPreviewFormClosing;

                            // Errors from unhooking or the dialog's post-close call are swallowed
                            // so the static fields are still cleared.
                            DrawUserControl.MelPrintPreviewDlg.AfterClosePrintPreviewDialog();
                        }
                        catch
                        {
                        }
                        // Clearing the static reference makes ClosePrintPreviewDlg and CheckCancel
                        // see no open dialog.
                        DrawUserControl.MelPrintPreviewDlg = null;
                        if (printDoc != null)
                        {
                            printDoc.Dispose();
                            printDoc = null;
                        }
                    }
                    // Releasing the status makes every status-backed flag read false again.
                    if (printPreviewStatus != null)
                    {
                        printPreviewStatus.UnInitialize();
                        printPreviewStatus = null;
                    }
                }
            }
            else
            {
                try
                {
                    // 印刷プレビューを表示しない
                    this.InitializeForPrintPreview();
                    // Direct printing registers the same document handlers as the preview.
                    using (PrintDocument printDoc = new PrintDocument())
                    {
                        this.InitializePrintDocument(printDoc, true);

                        using (PrintDialog printDlg = new PrintDialog())
                        {

                            // 印刷ドキュメントオブジェクトの設定
                            printDlg.Document = printDoc;
                            // AllowSomePages lets the user pick a range, which
                            // CreatePrintPageImage handles through PrintRange.SomePages.
                            printDlg.AllowSomePages = true;
                            if (printDlg.ShowDialog() == DialogResult.OK)
                            {
                                // OKクリック時には指定したプリンタ、ページ範囲で印刷する
                                try
                                {
                                    // StandardPrintController prints without the default progress
                                    // dialog.
                                    printDoc.PrintController = new StandardPrintController();
                                    // IsPrintPreview false makes CheckCancel return false and
                                    // selects the printer placement branch; finally sets it back
                                    // to true.
                                    this.IsPrintPreview = false;
                                    printDoc.Print();
                                }
                                catch
                                {
                                }
                            }
                        }
                    }
                }
                catch (NullReferenceException)
                {
                    // A NullReferenceException here is reported with the deleted-print-data
                    // message instead of the generic one.
                    Win32Wrapper.ShowMessageBoxForeground(
                string.Format(Resources.ErrorMessagePrintDataDeleted, ErrorCodes.PrintUnexpectedError),
                Resources.MessageTitleCommon,
                MessageBoxButtons.OK,
                MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
                }
                catch (System.Exception ex)
                {
                    Win32Wrapper.ShowMessageBoxForeground(
                        string.Format(Resources.ErrorMessagePrintLargeProgram, ErrorCodes.PrintDataTooLargeError,
                                                                               ex.StackTrace),
                        Resources.MessageTitleCommon,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, DialogResult.OK);
                }
                finally
                {
                    this.IsPrintPreview = true;
                }
            }
        }

        /// <summary>
        /// 印刷ドキュメントのページ展開時前処理
        /// </summary>
        /// <remarks>
        /// 派生クラスでのオーバーライド用
        /// </remarks>
        protected virtual void UpdateEventArgsForPrintBody(float bitmapX, float bitmapY, Margins offsetFrame, float resolution, PrintPageEventArgs evBody)
        {
            // The base hook does nothing; overrides receive the hard margins, frame offsets and
            // resolution before the body is drawn.
            return;
        }
        /// <summary>印刷ドキュメントにイベントハンドラを登録</summary>
        /// <param name="pd">登録対象ドキュメント</param>
        /// <remarks>
        /// 派生(案件固有)クラスでのオーバーライド用
        /// </remarks>
        protected void RegisterPrintEvents(PrintDocument pd)
        {
            // A null document is ignored; overriding RegisterOtherPrintPageEvents adds handlers
            // without losing the PrintPage registration below.
            if (pd == null)
                return;

            this.RegisterOtherPrintPageEvents(pd);

            pd.PrintPage += this.OnPrintDocPrintPage;
        }

        /// <summary>
        /// その他の印刷ページ開始処理に必要なイベント登録を行う
        /// </summary>
        /// <param name="pd">対象</param>
        protected virtual void RegisterOtherPrintPageEvents(PrintDocument pd)
        {
            //印刷作成開始イベントハンドラ登録

            pd.BeginPrint += new System.Drawing.Printing.PrintEventHandler(
            delegate(object sender, PrintEventArgs e)
            {
                try
                {
                    // IsPrinting stays true from BeginPrint to EndPrint, and
                    // WaitAtWorkerThreadForPrintOrPreview spins on it.
                    this.IsPrinting = true;
                    // Clearing the jump flag here reopens OnPreviewJump once the render requested
                    // by DoPreviewJump begins.
                    this.IsPreparingPreviewJump = false;
                    if(this.IsPrintPreview)
                    { 
                        // A new preview render starts as not interrupted; CheckCancel sets the
                        // flag again if WaitingCancel stops it.
                        this.IsInterruptedPreview = false;
                    }

                    // An already cancelled start is left as is; otherwise a pending WaitingCancel
                    // cancels the job before the first page, and any exception cancels too.
                    if (e.Cancel == false)
                    {
                        e.Cancel = this.CheckCancel();
                    }
                }
                catch
                {
                    e.Cancel = true;
                }
            });

            //印刷作成終了イベント
            pd.EndPrint += new System.Drawing.Printing.PrintEventHandler(
            delegate(object sender, PrintEventArgs e)
            {
                // Clearing IsPrinting releases the worker threads waiting to print, jump or close.
                this.IsPrinting = false;
            });

            //ページ印刷イベント開始イベント
            pd.QueryPageSettings += new QueryPageSettingsEventHandler(
            delegate(object sender, QueryPageSettingsEventArgs e)
            {
                try
                {
                    // Also checked before each page, so a cancel requested during a long preview
                    // stops at the next page boundary.
                    if (e.Cancel == false)
                    {
                        e.Cancel = this.CheckCancel();
                    }
                }
                catch
                {
                    e.Cancel = true;
                }
            });

        }

        /// <summary>印刷プレビューオプション設定</summary>
        /// <remarks>印刷プレビューのオリジナル日本語化を行う</remarks>
        /// <returns>印刷プレビューオプション</returns>
        protected Dictionary<string, object> SetPpdOption()
        {
            Dictionary<string, object> options = new Dictionary<string, object>();

            // The dictionary is handed to the PrintPreviewDialog constructor in CreatePrintImage
            // and PreInstantiatePreviewDialog.
            options.Add("OptionKey_NumberFormatInfo", Mileria.GXW3.Standard.Managed.Globalization.NumberFormat.DefaultInfo); // 数値の書式情報 C#のString.Formatメソッドのフォーマット文字列を利用
            options.Add("OptionKey_DialogFontName", "MS Shell Dlg"); // 画面表示項目ウインドウのメッセージ表示の文字列利用フォント名
            options.Add("OptionKey_ChangeFontName", "MS Shell Dlg"); // スケーリングファクタの設定値(96dpi=100%)に応じて、表示文字のフォント名をこの項目のオプションに設定するものに切り替える
            options.Add("OptionKey_GetFontSize", 20); // 文字列幅を取得するために利用するフォントサイズ

            // customizedString用文言設定
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Caption_PreviewJumpTargetItem
                  , string.Format(Resources.PrintPreviewJumpTargetItem, "(&R)"));
            // Captions get an access-key suffix such as (&R), while the matching tooltips format
            // the same resource with an empty string.
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Caption_PreviewJumpTargetData
                , string.Format(Resources.PrintPreviewJumpTargetData, "(&D)"));
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Caption_ShowPreviewJump
                , string.Format(Resources.PrintPreviewShowPreviewJump, "(&S)"));
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_ToolTip_PreviewJumpTargetItem
                , string.Format(Resources.PrintPreviewJumpTargetItem, ""));
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_ToolTip_PreviewJumpTargetData
                , string.Format(Resources.PrintPreviewJumpTargetData, ""));
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_ToolTip_ShowPreviewJump
                , string.Format(Resources.PrintPreviewShowPreviewJump, ""));
            // SetCustomizedString is static, so these texts apply to every PrintPreviewDialog
            // created afterwards, including the background one.
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_DialogCaption, Resources.PrintPreviewDialogCaption);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Current_Page, Resources.PrintPreviewCurrentPage);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Enlarge_Page_Thumbnails, Resources.PrintPreviewEnlargePageThumbnails);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_First_Page, Resources.PrintPreviewFirstPage);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Last_Page, Resources.PrintPreviewLastPage);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Next_Page, Resources.PrintPreviewNextPage);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Page_Width, Resources.PrintPreviewPageWidth);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Previous_Page, Resources.PrintPreviewPreviousPage);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Print, Resources.PrintPreviewPrint);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Reduce_Page_Thumbnails, Resources.PrintPreviewPageThumbnails);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Show_Page_Numbers, Resources.PrintPreviewPageNumbers);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Whole_Page, Resources.PrintPreviewWholePage);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Zoom_In, Resources.PrintPreviewZoomIn);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_Tool_Zoom_Out, Resources.PrintPreviewZoomOut);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_ToolTip_Zoom, Resources.PrintPreviewZoom);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_ZoomListItem_PageWidth, Resources.PrintPreviewPageWidth);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.PrintPreview_ZoomListItem_WholePage, Resources.PrintPreviewWholePage);
            PrintPreviewDialog.SetCustomizedString(CustomizedStringType.StatusBar_Page_X_OF_X, Resources.PrintPreviewPageXOfX);

            return options;
        }

        /// <summary>[印刷物情報]の一覧表示作る</summary>
        /// <returns>データ情報(印刷物情報)</returns>
        protected List<stPrintItemInfo> CreateItemInfoList()
        {
            #region プレビューダイアログの印刷物情報を作る
            // The preview's item list holds one item with one data entry named after
            // ImageManager.DataName; the item name is the result title formatted with an empty
            // filter name.
            stPrintItemInfo itemInfo = new stPrintItemInfo();
            stPrintDataInfo dataInfo = new stPrintDataInfo();

            dataInfo.dataName = this.ImageManager.DataName;

            itemInfo.dataInfoList.Add(dataInfo);

            List<stPrintItemInfo> printItemInfoList = new List<stPrintItemInfo>();
            itemInfo.itemName = string.Format(Resources.PrintPreviewVerificationResult, string.Empty);
            printItemInfoList.Add(itemInfo);
            return printItemInfoList;
            #endregion
        }

        /// <summary>
        /// キーイベント
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Keys handled here are still passed to base.ProcessCmdKey afterwards, so none of them
            // is marked as consumed by this override.
            switch (keyData)
            {
                // Enter starts a jump through OnJump for the current view.
                case Keys.Enter:
                    // ジャンプイベント
                    this.OnJump();
                    break;
                case Keys.PageUp:
                case Keys.PageDown:
                    // Page keys reuse the wheel path with a delta of one LargeChange;
                    // OnScrollMouseWheel subtracts the delta, so PageDown's negative delta moves
                    // down: Value 100 with LargeChange 400 targets 500 before clamping.
                    MouseEventArgs eScroll = new MouseEventArgs(MouseButtons.None, 0, 0, 0, Keys.PageDown == keyData ? -1 * VScrollBar.LargeChange : VScrollBar.LargeChange);
                    OnScrollMouseWheel(eScroll);
                    break;
                case Keys.End:
                case Keys.Home:
                    // Home and End step the source horizontal bar by one LargeChange left or
                    // right, clamped to Minimum or SrcHScrollBarMaxValue, and go through
                    // OnHScrollBarScroll so the destination bar follows.
                    ScrollEventArgs hScrollArgs = new ScrollEventArgs(ScrollEventType.ThumbPosition, this.SrcHScrollBar.Value, 0);
                    hScrollArgs.NewValue = Keys.Home == keyData
                        ? Math.Max(this.SrcHScrollBar.Minimum, this.SrcHScrollBar.Value - this.SrcHScrollBar.LargeChange)
                        : Math.Min(this.SrcHScrollBarMaxValue, this.SrcHScrollBar.Value + this.SrcHScrollBar.LargeChange);
                    this.OnHScrollBarScroll(SrcHScrollBar, hScrollArgs);
                    break;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// 論理長をピクセル長へ変換する
        /// </summary>
        /// <param name="inchLineLength">論理長[1/100インチ]</param>
        /// <param name="resolution">[dpi]</param>
        /// <returns></returns>
        protected int ToPixelLineLength(float inchLineLength, float resolution)
        {
            // Converts hundredths of an inch to pixels, rounding down: 150 at 600 dpi gives 1.5 *
            // 600 = 900.
            return (int)Math.Floor((inchLineLength / 100) * resolution);
        }

        /// <summary>
        /// マウスホイールイベント(画像エリア)
        /// </summary>
        protected void OnMouseWheel(object sender, MouseEventArgs e)
        {
            using (LayoutSuspender.Suspend())
            {
                // Ctrlの押下判定
                if (ModifierKeys == Keys.Control)
                {
                    // Only Control on its own zooms, Ctrl+Shift does not; a positive delta zooms
                    // in, zero or negative zooms out.
                    if (e.Delta > 0)
                        this.Zoom(ZoomType.ZoomIn, 0, true);
                    else
                        this.Zoom(ZoomType.ZoomOut, 0, true);
                }
            }
        }

        /// <summary>
        /// マウスホイールイベント(画像エリア)
        /// </summary>
        protected void OnImageMouseWheel(object sender, MouseEventArgs e)
        {
            using (LayoutSuspender.Suspend())
            {
                // With exactly Control held the wheel does nothing here; any other modifier state
                // scrolls.
                if (ModifierKeys != Keys.Control)
                {
                    this.OnScrollMouseWheel(e);
                }

            }

        }

        /// <summary>
        /// マウスホイールイベント(スクロール)
        /// </summary>
        protected void OnScrollMouseWheel(MouseEventArgs e)
        {
            using (LayoutSuspender.Suspend())
            {
                // The wheel delta is applied directly as a position change: a notch of +120 moves
                // the vertical value from 300 to 180.
                ScrollEventArgs scrollEvent = new ScrollEventArgs(ScrollEventType.ThumbPosition, this.VScrollBar.Value, this.VScrollBar.Value - e.Delta, ScrollOrientation.VerticalScroll);

                // Clamps to 0 when scrolling up and to VScrollBarMaxValue when scrolling down, so
                // Value 50 with delta 120 gives -70, clamped to 0.
                if (e.Delta > 0)
                    scrollEvent.NewValue = Math.Max(scrollEvent.NewValue, 0);
                else
                    scrollEvent.NewValue = Math.Min(scrollEvent.NewValue, this.VScrollBarMaxValue);

                // Handled like a user scroll, so the bar value and images update together.
                this.OnVScrollBarScroll(VScrollBar, scrollEvent);
            }
        }

        /// <summary>
        /// 垂直スクロールバースクロールイベント
        /// </summary>
        protected virtual void OnVScrollBarScroll(object sender, ScrollEventArgs e)
        {
            using (LayoutSuspender.Suspend())
            {
                // A disabled bar means the content fits, so nothing scrolls; an unchanged target
                // also returns early, avoiding a redraw for no movement.
                if (!this.VScrollBar.Enabled)
                {
                    return;
                }
                // スクロールしていない場合は何もしない
                if (e.NewValue == e.OldValue || e.NewValue == this.VScrollBar.Value)
                {
                    return;
                }

                // Only movement event types update the bar; EndScroll, First and Last return
                // without drawing.
                switch (e.Type)
                {
                    case ScrollEventType.SmallDecrement:
                    case ScrollEventType.SmallIncrement:
                    case ScrollEventType.LargeDecrement:
                    case ScrollEventType.LargeIncrement:
                    case ScrollEventType.ThumbPosition:
                    case ScrollEventType.ThumbTrack:
                        this.VScrollBar.Value = e.NewValue;
                        break;
                    default:
                        return;
                }

                RectangleF srcView, dstView;
                // Y is set from the new value, but UpdateImage with setScrollBar false reads all
                // four coordinates from the scrollbars, which now hold the same value.
                this.GetViewRect(out srcView, out dstView);

                // スクロールイベントをきっかけに再描画を指示し図形を描画する
                srcView.Y = e != null ? e.NewValue : this.VScrollBar.Value;
                dstView.Y = e != null ? e.NewValue : this.VScrollBar.Value;
                PointF srcTopPoint = new PointF(srcView.X, srcView.Y);
                PointF dstTopPoint = new PointF(dstView.X, dstView.Y);
                this.UpdateImage(srcTopPoint, dstTopPoint, false);
            }
        }

        /// <summary>
        /// HorizontalScrollBarスクロールイベント
        /// </summary>
        /// <param name="bar"></param>
        /// <param name="e"></param>
        protected virtual void HScrollBarScroll(ScrollBar bar, ScrollEventArgs e)
        {
            // Same filtering as the vertical handler, applied to whichever horizontal bar is
            // passed in.
            if (!bar.Enabled)
            {
                return;
            }

            // スクロールしていない場合は何もしない
            if (e.NewValue == e.OldValue || e.NewValue == bar.Value)
            {
                return;
            }

            // The passed bar takes the new value only for movement event types.
            switch (e.Type)
            {
                case ScrollEventType.SmallDecrement:
                case ScrollEventType.SmallIncrement:
                case ScrollEventType.LargeDecrement:
                case ScrollEventType.LargeIncrement:
                case ScrollEventType.ThumbPosition:
                case ScrollEventType.ThumbTrack:
                    bar.Value = e.NewValue;
                    break;
                default:
                    return;
            }

            RectangleF srcView, dstView;
            this.GetViewRect(out srcView, out dstView);

            // スクロールイベントをきっかけに再描画を指示し図形を描画する
            srcView.X = e != null ? e.NewValue : bar.Value;
            PointF srcTopPoint = new PointF(srcView.X, srcView.Y);
            // The destination point is not read here: with setScrollBar false UpdateImage takes
            // both X positions from their bars.
            this.UpdateImage(srcTopPoint, this.UnsetPoint, false);
        }
        /// <summary>
        /// 図形を表示する
        /// </summary>
        /// <param name="srcTopLeft">上側図形の表示を切り出す画像左上座標</param>
        /// <param name="dstTopLeft">下側図形の表示を切り出す画像左上座標</param>
        /// <param name="setScrollBar">スクロールバー調整有無</param>
        protected virtual void UpdateImage(PointF srcTopLeft, PointF dstTopLeft, bool setScrollBar = true)
        {
            // Area sizes come from GetViewRect; only their origins are replaced below.
            RectangleF srcArea, dstArea;
            this.GetViewRect(out srcArea, out dstArea);

            // With setScrollBar true, limits and positions are recomputed first, so the origins
            // can then be clamped to the new maxima.
            if (setScrollBar)
            {
                this.SetScrollBar(srcTopLeft, dstTopLeft, srcArea, dstArea);

                // Both points unset means keep the current scroll positions, as after a resize.
                if (srcTopLeft == this.UnsetPoint && dstTopLeft == this.UnsetPoint)
                {
                    srcArea.X = this.SrcHScrollBar.Value;
                    srcArea.Y = this.VScrollBar.Value;
                    dstArea.X = this.DstHScrollBar.Value;
                    dstArea.Y = this.VScrollBar.Value;
                }
                else
                {
                    // Requested origins are capped at the new maxima, so an X of 300 with
                    // SrcHScrollBarMaxValue 250 draws from 250; no lower bound is applied here.
                    srcArea.X = Math.Min(srcTopLeft.X, this.SrcHScrollBarMaxValue);
                    srcArea.Y = Math.Min(srcTopLeft.Y, this.VScrollBarMaxValue);
                    dstArea.X = Math.Min(dstTopLeft.X, this.DstHScrollBarMaxValue);
                    dstArea.Y = Math.Min(dstTopLeft.Y, this.VScrollBarMaxValue);
                }
            }
            else
            {
                // Scroll handlers have already set the bar values, so on this path the bars supply
                // all four coordinates.
                srcArea.X = this.SrcHScrollBar.Value;
                srcArea.Y = this.VScrollBar.Value;
                dstArea.X = this.DstHScrollBar.Value;
                dstArea.Y = this.VScrollBar.Value;
            }
            // ImageManager renders both visible areas with the drawing from CreateDrawing and
            // FocusObject; the picture boxes are then pointed at its bitmaps so they show the
            // latest result.
            this.ImageManager.Draw(this.CreateDrawing(), srcArea, dstArea, FocusObject);

            this.SrcImage.Image = this.ImageManager.SrcBitmap;
            this.DstImage.Image = this.ImageManager.DstBitmap;
        }

        /// <summary>
        /// 図形を表示する
        /// </summary>
        protected void UpdateImage()
        {
            this.UpdateImage(this.UnsetPoint, this.UnsetPoint, true);
        }

        /// <summary>
        /// 不一致のみの表示/全表示切り替え
        /// </summary>
        protected virtual void UpdateDisplaySwitching()
        {
        }

        /// <summary>
        /// 図形情報の表示
        /// </summary>
        /// <returns>図形情報</returns>
        protected virtual DrawingBase CreateDrawing()
        {
            // Base returns null; derived controls supply the drawing used by zooming and
            // redrawing.
            return null;
        }
        #endregion

        #region マージ

        /// <summary>
        /// マージ状態を更新する
        /// </summary>
        protected virtual void UpdateMergeMode() { }

        /// <summary>
        /// すてべ反映ボタンが押下されたときにすてべ反映処理の呼び出しを行う
        /// </summary>
        /// <param name="sender">イベント発生場所</param>
        /// <param name="e">引数</param>
        protected virtual void OnMergeAll(object sender, EventArgs e) { }

        /// <summary>
        /// 選択範囲反映ボタンが押下されたときにすてべ反映処理の呼び出しを行う
        /// </summary>
        /// <param name="sender">イベント発生場所</param>
        /// <param name="e">引数</param>
        protected virtual void OnMergeSelecting(object sender, EventArgs e) { }

        /// <summary>
        /// マージ処理を実行する
        /// </summary>
        /// <param name="type">マージ種別</param>
        /// <returns>処理の成否</returns>
        protected virtual bool Merge(MergeType type) { return true; }

        /// <summary>
        /// マージボタンの活性制御を行う
        /// </summary>
        protected virtual void ChangeModifyMergeButton()
        {
            // Base disables all three merge buttons; derived controls that support merging
            // override this.
            BtnMargeModeSwitching.Enabled = false;
            BtnMargeAll.Enabled = false;
            BtnMargeSelecting.Enabled = false;
        }

        /// <summary>
        /// マージモード変更制御
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">引数</param>
        protected void OnMergeModeChanged(object sender, EventArgs e)
        {
            // The entry notice appears only on a user-driven switch into merge edit, since
            // RestoreMergeMode sets RestoringFlag; the fixed string is the identifier passed to
            // the checkbox message helper.
            if (MergeEditMode.MergeEdit == this.MergeEditMode && !this.RestoringFlag)
            {
                // マージモード時メッセージ表示
                Win32Wrapper.ShowMessageBoxWithCheckBox(
                    Win32Wrapper.GetForegroundWindow(),
                    Properties.Resources.InformationMessageEnterMergeMode,
                    "{6E43335C-185B-4486-9702-F67C7345EB61}");
            }

            // Merge state is updated before the toolbar, so button states reflect the new mode,
            // including print being disabled in merge edit.
            this.UpdateMergeMode();
            this.UpdateToolBarButtonStatus();
        }

        /// <summary>
        /// 全部反映時に選択範囲に差分がある場合選択範囲外のレコードは全てマージされ、戻せなくなる為その旨を表示し、全部反映を実行して良いか確認する
        /// </summary>
        /// <returns>「はい」が押された場合はtrue
        /// 「いいえ」が押された場合はfalse</returns>
        protected bool ShowConfirmMergeAll()
        {
            bool isOK = false;
            // Returns true only when the helper's integer result equals DialogResult.Yes; any
            // other value, including No, gives false.
            int result = Win32Wrapper.ShowYesNoMessageBoxWithCheckBox(Win32Wrapper.GetForegroundWindow(), Resources.ConfirmationMessageAllMerge, "{B394878D-5766-4076-98AE-11E902A4DA42}");

            if ((int)DialogResult.Yes == result)
            {
                isOK = true;
            }
            return isOK;
        }

        public virtual string GetTempXmlFile()
        {
            try
            {
                // GetTempFileName creates an empty .tmp file with a unique name; renaming it to
                // .xml keeps that name, so tmp1A2B.tmp becomes tmp1A2B.xml.
                string tempPath = Path.GetTempFileName();
                string tempXmlFile = Path.ChangeExtension(tempPath, ".xml");

                // An existing file with the .xml name would make File.Move fail, so it is removed
                // first.
                if (File.Exists(tempXmlFile))
                {
                    File.Delete(tempXmlFile);
                }
                File.Move(tempPath, tempXmlFile);

                return tempXmlFile;
            }
            catch (System.Exception)
            {
                // Any failure returns an empty string instead of throwing.
                return "";
            }
        }

        public virtual void DeleteTempXmlFile(string xmlFile)
        {
            try
            {
                // Deletion errors are swallowed, so the caller learns nothing about a file that
                // could not be removed.
                if (File.Exists(xmlFile))
                {
                    File.Delete(xmlFile);
                }
            }
            catch (System.Exception)
            {
            }
        }
        
        #endregion
        /// <summary>
        /// ツールバーボタンの活性状態を更新する
        /// </summary>
        protected virtual void UpdateToolBarButtonStatus()
        {
            // Printing needs at least one display row and is blocked in merge edit mode; both
            // print buttons share the same rule.
            this.BtnPrint.Enabled = this.ImageManager.HasDisplayRow && !(MergeEditMode.MergeEdit == this.MergeEditMode);
            this.BtnAlignWidthPrint.Enabled = this.ImageManager.HasDisplayRow && !(MergeEditMode.MergeEdit == this.MergeEditMode);

            // Zoom and merge buttons are refreshed after the other buttons; the base merge step
            // disables all of them.
            this.ChangeModifyButton();
            this.ChangeModifyZoomButton();
            this.ChangeModifyMergeButton();
        }

        /// <summary>
        /// 印刷プレビュー画面に渡します
        /// </summary>
        /// <returns>表示切替文字列</returns>
        protected string GetPrintDisplaySwitchingName()
        {
            // Gives the header text for the current filter; any other enum value throws
            // NotSupportedException, which aborts the page or export.
            switch (this.DisplayFilterType)
            {
                case DisplayFilterType.All:
                    return Resources.PrintPreviewDisplaySwitchingAll;
                case DisplayFilterType.UnMatch:
                    return Resources.PrintPreviewDisplaySwitchingUnmatch;
                default:
                    throw new NotSupportedException();
            }
        }

        /// <summary>
        /// 右クリック時にジャンプ可能情報保持
        /// </summary>
        protected void OnImageMouseDown(object sender, MouseEventArgs e)
        {
            // Only a right-button press arms the context menu and records jump information.
            if (e.Button != MouseButtons.Right)
            {
                return;
            }
            PictureBox pic = sender as PictureBox;
            if (pic == null)
            {
                return;
            }
            this.IsOpenContextMenuEnabled = true;
            // The image is identified by control Name; anything other than SrcImage counts as the
            // destination image.
            ImageType imageType = pic.Name == this.SrcImage.Name ? ImageType.Src : ImageType.Dst;
            this.SetMouseDownJumpInfo(imageType, e.Location);                
        }

        /// <summary>
        /// スケーリングファクターの取得
        /// 
        /// </summary>
        /// <returns></returns>
        protected float GetScalingFactor()
        {
            // 10 and 117 are the Win32 GetDeviceCaps indexes VERTRES and DESKTOPVERTRES, so the
            // factor is physical desktop height over logical height: 2160 / 1440 = 1.5.
            const int VertRes = 10;
            const int DesktopVertRes = 117;
            float scaleFactor = 1;
            try
            {
                IntPtr dummyHdc = Graphics.FromHwnd(System.IntPtr.Zero).GetHdc();
                int verticalResolution = Win32Wrapper.GetDeviceCaps(dummyHdc, VertRes);
                scaleFactor = (float)Win32Wrapper.GetDeviceCaps(dummyHdc, DesktopVertRes) / verticalResolution;
                return scaleFactor;
            }
            catch(System.Exception)
            {
                // Any failure falls back to 1, which ExportReportFile treats as no resizing.
                return scaleFactor;
            }
        }

        /// <summary>印刷処理の状態確認</summary>
        internal bool CheckCancel()
        {
            // Outside preview there is nothing to cancel, so the result is false.
            bool cancel = true;

            if (this.IsPrintPreview)
            {
                // During preview without a dialog nothing can request cancellation.
                if (DrawUserControl.MelPrintPreviewDlg == null)
                {
                    return false;
                }

                // DoEvents lets pending clicks such as Print, jump or close run their handlers,
                // which may set WaitingCancel before it is read.
                Application.DoEvents();
                cancel = this.WaitingCancel;
                // Records whether this render was cut short; ImplForOnPrint shows a notice when it
                // is true.
                this.IsInterruptedPreview = cancel;
            }
            else
            {
                cancel = false;
            }
            return cancel;
        }

        /// <summary>印刷プレビューウィンドウを閉じる(×ボタン含む)</summary>
        protected virtual void OnPreviewFormClosing(object sender, FormClosingEventArgs e)
        {
            // When a cancel is already pending, the close goes ahead without interception.
            if (this.WaitingCancel) return;
            // The handler removes itself so the deferred close issued from
            // ThreadClosePreviewWindow is not intercepted again.
            MelPrintPreviewDlg.FormClosing -= this.OnPreviewFormClosing;

            if (MelPrintPreviewDlg != null)
            {
                // 実行中の印刷処理(プレビュー表示⃞5)を呼び出し元スレッドで強制終了させる
                this.WaitingCancel = true;
                try
                {
                    // The close is deferred to a thread that waits for the render to stop, and
                    // this close request is cancelled meanwhile.
                    System.Threading.Thread th = new System.Threading.Thread(ThreadClosePreviewWindow);
                    th.Start();
                    do
                    {
                    } while (!th.IsAlive);
                    e.Cancel = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>印刷プレビューウィンドウを閉じる処理</summary>
        private void ThreadClosePreviewWindow()
        {
            try
            {
                // Waits until IsPrinting is false before closing the window.
                this.WaitAtWorkerThreadForPrintOrPreview();

                if (MelPrintPreviewDlg != null)
                {
                    MelPrintPreviewDlg.CloseWindow();
                }
            }
            catch
            {
            }
        }

        /// <summary>印刷プレビューでジャンプが押されたときのハンドラ</summary>
        protected virtual void OnPreviewJump(object sender, PreviewJumpEventArgs e)
        {
            // Jumps are ignored while a cancel is pending or while a previous jump has not yet
            // started its new render.
            if (this.WaitingCancel || this.IsPreparingPreviewJump)
            {
                return;
            }

            if (MelPrintPreviewDlg != null)
            {
                // 実行中の印刷処理(プレビュー表示⃞5)を呼び出し元スレッドで強制終了させる
                this.WaitingCancel = true;
                try
                {
                    // Same pattern as the Print button: stop the render through WaitingCancel,
                    // then finish on a worker that waits for it.
                    System.Threading.Thread th = new System.Threading.Thread(ThreadDoPreviewJump);
                    th.Start(e);
                    do
                    {
                    } while (!th.IsAlive);
                }
                catch
                {
                }
            }
        }

        /// <summary>印刷プレビューでジャンプが押されたときの処理</summary>
        private void ThreadDoPreviewJump(object ob)
        {
            try
            {
                // The jump runs only after the interrupted render has ended.
                this.WaitAtWorkerThreadForPrintOrPreview();
                PreviewJumpEventArgs e = ob as PreviewJumpEventArgs;
                this.DoPreviewJump(MelPrintPreviewDlg, e);
            }
            catch
            {
            }
        }

        /// <summary>印刷プレビューでジャンプが押されたときのハンドラ</summary>
        protected virtual void DoPreviewJump(object sender, PreviewJumpEventArgs e)
        {
            PrintPreviewDialog ppd = null;
            ppd = sender as PrintPreviewDialog;
            // First reached from a worker thread; Invoke re-enters on the dialog's UI thread,
            // where the document can be touched.
            if (ppd.InvokeRequired)
            {
                EventHandler<PreviewJumpEventArgs> ehPJ = new EventHandler<PreviewJumpEventArgs>(this.DoPreviewJump);
                ppd.Invoke(ehPJ, new object[] { sender, e });
                return;
            }

            // Blocks further jumps until BeginPrint of the new render clears the flag, and clears
            // WaitingCancel so that render is not cancelled at once.
            this.IsPreparingPreviewJump = true;
            this.WaitingCancel = false;

            // If a render is still marked as running, the jump is dropped.
            if (this.IsPrinting)
            {
                return;
            }

            //汎用印刷UIコンポーネンで、以下を
            this.InitializeForPrintPreview();

            // Hook for derived controls to adjust print data before the preview is rebuilt.
            this.PreDoPreviewJump();

            // ●印刷プレビュー画像の作り直し
            // 印刷ドキュメントにプリンタをセットし直す(CreatePrintImageで指定した印刷プレビュー用プリンタ)
            ppd.Document.PrinterSettings = new PrinterSettings();
            // The document gets fresh default printer and page settings; InitializePrintDocument
            // runs with registerEvent false because the handlers from CreatePrintImage are still
            // attached, and reassigning Document makes the dialog render again.
            ppd.Document.DefaultPageSettings = new PageSettings(ppd.Document.PrinterSettings);

            // 印刷ドキュメントにイベントハンドラ設定
            this.InitializePrintDocument(ppd.Document, false);

            // 印刷ドキュメントでプレビューの再描画
            ppd.Document = ppd.Document;    // DefaultPageSetting設定、印刷ページ描画のイベント設定 含む(仕様再表示。IsModify()状態はそのまま)
        }

        /// <summary>
        /// 印刷プレビューのジャンプイベント発生前の印刷情報修正有無の確認及び必要な場合は修正を行う
        /// </summary>
        protected virtual void PreDoPreviewJump() { }
        
        /// <summary>
        /// 印刷プレビュー用の設定をするメソッド
        /// </summary>
        protected void InitializeForPrintPreview()
        {
            // 印刷プレビューページはは組合画像のページ管理
            this.CurPageNumber = 1;
            // Page state restarts at 1 and pageInfo is cleared, so CreatePrintPageImage
            // initialises it again on the first page.
            this.pageInfo.Clear();
            // The date captured here appears in every page header of this run.
            this.PrintDate = DateTime.Now.ToString("yyyy/MM/dd");
        }

        /// <summary>印刷ドキュメントの初期化をするメソッド</summary>
        /// <param name="printDoc">印刷ドキュメント</param>
        /// <param name="registerEvent">印刷ドキュメントのイベントハンドラ設定有無</param>
        /// <remarks>
        /// ジャンプで再度使用しているため、プレビューフラグによるイベントの無登録が必要。
        /// したがってisModify指定時に印刷ページ描画のイベントハンドラ割り当て。
        /// 基本的な部分を登録するメソッドなので派生(案件固有)クラスでのオーバーライド用。
        /// </remarks>
        protected void InitializePrintDocument(PrintDocument printDoc, bool registerEvent)
        {
            // 呼び出されるPrintやpage印刷時の引数.Margin.|.Left|Topは印刷する文書の余白（ここでは印刷用紙の設定から取得しているが独自で設定しても構わない）
            printDoc.OriginAtMargins = false;           // ここを元にカーソル座標設定している
            // OriginAtMargins false keeps the Graphics origin at the printable area's corner,
            // which the placement logic in CreatePrintPageImage assumes.
            printDoc.DocumentName = "document";

            // Only the first setup of a document registers handlers; DoPreviewJump passes false to
            // avoid duplicates.
            if (registerEvent)
            {
                //派生クラスで独自の印刷ドキュメント用のイベントハンドラを登録する場合もあるのでオーバーライド
                this.RegisterPrintEvents(printDoc);
            }
        }

       
        /// <summary>
        /// すべてのスレッドの印刷プレビュー・印刷処理中断を待つ
        /// </summary>
        private void WaitAtWorkerThreadForPrintOrPreview()
        {
            // Busy-waits with Sleep(0) until EndPrint clears IsPrinting; without a status object
            // IsPrinting reads false and this returns at once.
            bool printing = false;

            do
            {
                System.Threading.Thread.Sleep(0);
                printing = this.IsPrinting;
            } while (printing);
        }

        /// <summary>
        /// リソース文字列と表示色を設定する
        /// </summary>
        private void SetResources()
        {
            // Status label colours come from the INI settings and replace the designer colours.
            this.StatusUnMatch.Text = Resources.Unmatch;
            this.StatusUnMatch.BackColor = IniFileEntity.Instance.DiffColor;
            this.StatusSourceOnly.Text = Resources.SourceOnly;
            this.StatusSourceOnly.BackColor = IniFileEntity.Instance.DelColor;
            this.StatusDestinationOnly.Text = Resources.DestinationOnly;
            this.StatusDestinationOnly.BackColor = IniFileEntity.Instance.AddColor;

            this.BtnNextDiff.Text = Resources.TooltipUnmatchDown;

            this.BtnPrevDiff.Text = Resources.TooltipUnmatchUp;

            this.BtnPrint.Text = Resources.TooltipPrint;
            this.BtnAlignWidthPrint.Text = Resources.TooltipAlignWidthPrint;

            this.BtnZoomIn.Text = Resources.TooltipExpand;

            this.BtnZoomOut.Text = Resources.TooltipShrink;

            this.BtnAlignWidthZoom.Text = Resources.TooltipAlignWidthZoom;

            this.BtnDisplaySwitching.Text = Resources.DisplaySwitching;
            this.BtnDisplaySwitching.ToolTipText = Resources.TooltipDisplaySwitching;

            this.BtnMargeModeSwitching.Text = Resources.MergeModeSwitching;
            this.BtnMargeModeSwitching.ToolTipText = Resources.TooltipMergeModeSwitching;
            this.BtnMargeAll.ToolTipText = Resources.TooltipMergeAll;
            this.BtnMargeSelecting.ToolTipText = Resources.TooltipMergeSelected;
        }

        /// <summary>
        /// 同じ行数を挟んでいる水平スクロールバー同士の表示を同期させる
        /// </summary>
        /// <param name="src">スクロールを行うスクロールバー元</param>
        /// <param name="dst">スクロールを行うスクロールバー先</param>
        private void SyncHScrollBar(ScrollBar src, ScrollEventArgs srcArgs, ScrollBar dst)
        {
            // The bar that moved is updated first, then the other bar is moved proportionally.
            this.HScrollBarScroll(src, srcArgs);

            // Skipped when the other bar is disabled or SrcHScrollBarMaxValue is 0, which would
            // leave the ratio undefined.
            if (!dst.Enabled || this.SrcHScrollBarMaxValue == 0)
            {
                // dstが有効でない OR scrollbarMaxValueが0の場合は正規化できないため最大値同士の比較はスルー
                return;
            }

            // Position is mapped by the ratio of the maxima: when SrcHScrollBar leads at 100, with
            // SrcHScrollBarMaxValue 400 and DstHScrollBarMaxValue 600, the target is 100 / 400 *
            // 600 = 150.
            double srcNewValue = (double)src.Value / (double)this.SrcHScrollBarMaxValue * this.DstHScrollBarMaxValue;

            ScrollEventArgs dstArgs = new ScrollEventArgs(ScrollEventType.ThumbPosition, dst.Value, 0, srcArgs.ScrollOrientation);
            // Positive results round up and are capped at the destination maximum; others round
            // down and are raised to DstHScrollBar.Minimum.
            if (srcNewValue > 0)
            {
                dstArgs.NewValue = Math.Min(this.DstHScrollBarMaxValue, (int)Math.Ceiling(srcNewValue));
            }
            else
            {
                dstArgs.NewValue = Math.Max(this.DstHScrollBar.Minimum, (int)Math.Floor(srcNewValue));
            }
            // The target args carry the bar's current value as OldValue, so an unchanged position
            // returns early in HScrollBarScroll.
            this.HScrollBarScroll(dst, dstArgs);
        }

        /// <summary>
        /// 水平スクロールバーのハンドリング
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">引数</param>
        private void OnHScrollBarScroll(object sender, ScrollEventArgs e)
        {
            using (LayoutSuspender.Suspend())
            {
                // The sender is matched by Name to decide which bar leads.
                if (((HScrollBar)sender).Name == SrcHScrollBar.Name)
                {
                    this.SyncHScrollBar(this.SrcHScrollBar, e, this.DstHScrollBar);
                }
                else
                {
                    this.SyncHScrollBar(this.DstHScrollBar, e, this.SrcHScrollBar);
                }
            }
        }

        /// <summary>
        /// スクロールバーをセットする
        /// </summary>
        /// <param name="srcTopLeft">上側図形の表示を切り出す画像左上座標</param>
        /// <param name="dstTopLeft">下側図形の表示を切り出す画像左上座標</param>
        /// <param name="srcArea">上側図形の表示範囲</param>
        /// <param name="dstArea">下側図形の表示範囲</param>
        private void SetScrollBar(PointF srcTopLeft, PointF dstTopLeft, RectangleF srcArea, RectangleF dstArea)
        {
            // Recomputes all three bars from the page size, frame offsets and visible area; when
            // both points are unset, positions come from the areas' origins instead of the
            // requested points.
            Size pageSize = this.ImageManager.PageSize;
            bool isInitial = this.UnsetPoint == srcTopLeft && this.UnsetPoint == dstTopLeft;

            // ********** 垂直スクロールバー **********
            this.VScrollBar.Maximum = (int)Math.Max(pageSize.Height - this.ImageManager.FrameTopPoint - 1, 0);
            // With page height 2000 and FrameTopPoint 50, Maximum is 1949; a 450-high view leaves
            // 400 visible, so the bar is enabled with LargeChange 400 and the value capped at
            // 1549.
            int panelVScrollBarArea = (int)(srcArea.Height - this.ImageManager.FrameTopPoint);

            // The bar is enabled only when the content is taller than the visible area.
            this.VScrollBar.Enabled = (this.VScrollBar.Maximum > panelVScrollBarArea);
            if (this.VScrollBar.Enabled)
            {
                // LargeChange is at least 1, so a zero or negative visible area still yields a
                // valid setting.
                this.VScrollBar.LargeChange = Math.Max(panelVScrollBarArea, 1);
                if (isInitial)
                {
                    this.VScrollBar.Value = Math.Min((int)srcArea.Y, this.VScrollBarMaxValue);
                }
                else
                {
                    this.VScrollBar.Value = Math.Min((int)srcTopLeft.Y, this.VScrollBarMaxValue);
                }
            }
            else
            {
                // A disabled bar gets LargeChange equal to Maximum, making its usable range 0, and
                // returns to the top.
                this.VScrollBar.LargeChange = this.VScrollBar.Maximum;
                this.VScrollBar.Value = 0;
            }

            // ********** 水平スクロールバー(上側図形) **********
            this.SrcHScrollBar.Maximum = (int)Math.Max(pageSize.Width - this.ImageManager.FrameLeftPoint - 1, 0);
            // The source bar follows the same rule horizontally with FrameLeftPoint and the source
            // view width.
            int srcPanelHScrollBarArea = (int)(srcArea.Width - this.ImageManager.FrameLeftPoint);

            // Enabled only when the page is wider than the source view.
            this.SrcHScrollBar.Enabled = (this.SrcHScrollBar.Maximum > srcPanelHScrollBarArea);
            if (this.SrcHScrollBar.Enabled)
            {
                this.SrcHScrollBar.LargeChange = Math.Max(srcPanelHScrollBarArea, 1);
                if (isInitial)
                {
                    this.SrcHScrollBar.Value = Math.Min((int)srcArea.X, this.SrcHScrollBarMaxValue);
                }
                else
                {
                    this.SrcHScrollBar.Value = Math.Min((int)srcTopLeft.X, this.SrcHScrollBarMaxValue);
                }
            }
            else
            {
                // A disabled source bar returns to the left edge with a usable range of 0.
                this.SrcHScrollBar.LargeChange = this.SrcHScrollBar.Maximum;
                this.SrcHScrollBar.Value = 0;
            }

            // ********** 水平スクロールバー(下側図形) **********
            this.DstHScrollBar.Maximum = (int)Math.Max(pageSize.Width - this.ImageManager.FrameLeftPoint - 1, 0);
            // The destination bar shares the page width but uses the destination view width, so
            // the two bars can have different limits.
            int dstPanelHScrollBarArea = (int)(dstArea.Width - this.ImageManager.FrameLeftPoint);
            this.DstHScrollBar.Enabled = (this.DstHScrollBar.Maximum > dstPanelHScrollBarArea);
            if (this.DstHScrollBar.Enabled)
            {
                this.DstHScrollBar.LargeChange = Math.Max(dstPanelHScrollBarArea, 1);
                if (isInitial)
                {
                    this.DstHScrollBar.Value = Math.Min((int)dstArea.X, this.DstHScrollBarMaxValue);
                }
                else
                {
                    this.DstHScrollBar.Value = Math.Min((int)dstTopLeft.X, this.DstHScrollBarMaxValue);
                }
            }
            else
            {
                this.DstHScrollBar.LargeChange = this.DstHScrollBar.Maximum;
                this.DstHScrollBar.Value = 0;
            }
        }

        /// <summary>
        /// 表示切替変更による再描画と活性制御
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">引数</param>
        protected void OnDisplaySwitchingChanged(object sender, EventArgs e)
        {
            // Redraws for the new filter first, then refreshes button states from the result.
            this.UpdateDisplaySwitching();
            this.UpdateToolBarButtonStatus();
        }


        /// <summary>印刷プレビューの印刷ボタン押下時の処理(ワーカースレッド)</summary>
        /// <param name="eventArgs">印刷イベント引数</param>
        /// <remarks>
        /// 実行中の印刷処理の終了を待ってから印刷を開始する
        /// </remarks>
        private void ThreadOnPrint(object eventArgs)
        {
            try
            {
                // Waits for the preview render to end before touching the dialog.
                this.WaitAtWorkerThreadForPrintOrPreview();
                EventArgs e = eventArgs as EventArgs;
                // The static dialog is passed as sender so ImplForOnPrint can check which thread
                // owns it.
                this.ImplForOnPrint(MelPrintPreviewDlg, e);
            }
            catch
            {
            }
        }

        /// <summary>印刷プレビューの印刷ボタン押下時の処理</summary>
        /// <param name="sender">印刷プレビューダイアログ</param>
        /// <param name="e">印刷イベント引数</param>
        private void ImplForOnPrint(object sender, EventArgs e)
        {
            PrintPreviewDialog ppd = null;
            ppd = sender as PrintPreviewDialog;
            // Re-invoked on the dialog's thread when called from the worker.
            if (ppd.InvokeRequired)
            {
                EventHandler<EventArgs> evHand = new EventHandler<EventArgs>(this.ImplForOnPrint);
                ppd.Invoke(evHand, new object[] { sender, e });
                return;
            }

            // When the preview was interrupted, the user is told it was incomplete before printing
            // starts.
            if (this.IsInterruptedPreview)
            {
                // 印刷プレビューイメージ未完了のときに押下された場合のダイアログ表示
                this.WaitingCancel = false;
                Win32Wrapper.ShowMessageBoxWithCheckBox(MelPrintPreviewDlg.Handle, Resources.InformationMessagePreviewHasNotCompleted, "{0661CBB5-9455-41A2-9F9F-443D8D55CD4F}");

            }

            // WaitingCancel is reset so the printing pass and later preview actions are not
            // cancelled.
            this.WaitingCancel = false;
            // A render still marked as running makes this request do nothing.
            if (this.IsPrinting)
            {
                return;
            }

            // Printing uses the zoom mode saved by CreatePrintImage.
            this.DoPrint();
        }

        /// <summary>印刷ドキュメントを使用して印刷開始</summary>
        private void DoPrint()
        {
            DrawUserControl control = null;
            try
            {
                // Runs the PrintDialog path on a print control, which DisposeControl releases
                // afterwards.
                control = CreateUserControlForPrint();
                control.CreatePrintImage(PrintType.PrintOut, PrintZoom);
            }
            finally
            {
                this.DisposeControl(control);
            }
        }

        /// <summary>
        /// 幅で合わせるイベント
        /// </summary>
        private void OnAlignWidthZoom(object sender, EventArgs e)
        {
            // Fit-to-width toolbar handler, run within a layout suspension.
            using (LayoutSuspender.Suspend())
            {
                this.Zoom(ZoomType.ZoomAlignWidth, 0, true);
            }
        }

        /// <summary>
        /// 幅で合わせて印刷実行
        /// </summary>
        protected virtual void OnAlignWidthPrint(object sender, EventArgs e)
        {
            // PreInstantiatePreviewDialogの完了を待つ A-1857対応のため
            try
            {
                // Same flow as OnPrint, except the preview and any later printing use fit-to-width
                // pages.
                DrawUserControl.TaskPreInstantiatePreviewDialog.Wait();
            }
            catch
            {
            }

            DrawUserControl.IsShowingPrintDialog = true;

            DrawUserControl control = null;
            try
            {
                control = CreateUserControlForPrint();
                control.CreatePrintImage(PrintType.PrintPreview, PrintZoomType.AlignWidth);
            }
            finally
            {
                this.DisposeControl(control);

                // ↑で一旦印刷プレビューのダイアログは閉じられているはず
                this.ClosePrintPreviewDlg();

                // 終わるまでは開始時のカーソル情報を保持しておく
                DrawUserControl.IsShowingPrintDialog = false;
            }
        }
        #endregion

        #region ボタンは保存しない

        #region protected

        /// <summary>
        /// マージモードが有効かどうか
        /// </summary>
        public bool IsMergeEnabled
        {
            get
            {
                // Tests only the lowest bit of VerifyInfo.Function: 3 and 1 give true, 2 and 0
                // give false.
                return 1 == (1 & this.ImageManager.VerifyInfo.Function);
            }
        }

        /// <summary>
        /// 印刷用写し図表示ビットマップ保持構造体
        /// </summary>
        public struct HeaderInfo
        {
            /// <summary>基準プロジェクトフォルダパス </summary>
            public string SourceProject;
            /// <summary>基準プロジェクト </summary>
            public string SourceProjectName;
            /// <summary>比較対象プロジェクトフォルダパス </summary>
            public string DestinationProject;
            /// <summary>比較対象プロジェクト </summary>
            public string DestinationProjectName;
            /// <summary>照合結果の不一致件数</summary>
            public string DiffResult;

            public HeaderInfo(VerifyImageManager imageManager, bool report)
            {
                string src = string.Empty;
                string srcName = string.Empty;
                string dst = string.Empty;
                string dstName = string.Empty;
                // Report output uses the base and compared labels, screen printing the source and
                // destination labels.
                if (report)
                {
                    src = Resources.Base;
                    srcName = Resources.BaseProject;
                    dst = Resources.Compared;
                    dstName = Resources.ComparedProject;
                }
                else
                {
                    src = Resources.Source;
                    srcName = Resources.SourceProject;
                    dst = Resources.Destination;
                    dstName = Resources.DestinationProject;
                }

                // Each field becomes label, space, colon, space and value.
                this.SourceProject = string.Format(src + " : {0}", imageManager.VerifyInfo.SrcPrjPath);
                this.SourceProjectName = string.Format(srcName + " : {0}", imageManager.VerifyInfo.SrcPrjName);
                this.DestinationProject = string.Format(dst + " : {0}", imageManager.VerifyInfo.DstPrjPath);
                this.DestinationProjectName = string.Format(dstName + " : {0}", imageManager.VerifyInfo.DstPrjName);
                // The difference total uses the same three counts as the status bar in OnLoad.
                int total = imageManager.DiffManager.ResultUnmatchNum +
                    imageManager.DiffManager.ResultOnlyDestinationNum +
                    imageManager.DiffManager.ResultOnlySourceNum;

                // Nested Format calls produce the result title followed by a colon and the
                // differences text.
                this.DiffResult = string.Format(Resources.PrintPreviewVerificationResult, (string.Format(" : {0}", string.Format(Resources.Differences, total.ToString()))));
            }
        }

        /// <summary>
        /// Per-page header fields: title with filter name, data name, print date and page number,
        /// all as strings.
        /// </summary>
        public struct CommonHeaderInfo
        {
            // H-Left
            // H-Center
            public string PrintItems;

            public string DataName;

            public string PrintDate;

            /// <summary>印刷ページ番号</summary>
            public string PrintPage;

            public CommonHeaderInfo(string ArgsPrintItems, string ArgsDataName, string ArgsPrintDate, string ArgsPrintPage)
            {
                this.PrintItems = ArgsPrintItems;
                // Only the data name is wrapped with the jump-target label; the other arguments
                // are stored as given.
                this.DataName = string.Format(Resources.PrintPreviewJumpTargetData, string.Format(" : {0}", ArgsDataName));
                this.PrintDate = ArgsPrintDate;
                this.PrintPage = ArgsPrintPage;
            }
        }

        /// <summary>印刷タイプ列挙型</summary>
        protected enum PrintType
        {
            /// <summary>プレビュー</summary>
            PrintPreview,

            /// <summary>印刷</summary>
            PrintOut,
        }

        /// <summary>ズームタイプ列挙型</summary>
        protected enum ZoomType
        {
            /// <summary>拡大</summary>
            ZoomIn,

            /// <summary>縮小</summary>
            ZoomOut,

            /// <summary>倍率指定</summary>
            ZoomSpecify,

            /// <summary>幅調整</summary>
            ZoomAlignWidth
        }
        #endregion
        #endregion
    }
}
