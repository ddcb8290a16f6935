/*
 * Displays SFC comparison results as source and destination images and keeps one selected network
 * that the user moves with clicks, Up/Down keys and the next/previous difference buttons. After
 * most selection changes, ChangeModifyButton refreshes the difference buttons and UpdateImage
 * scrolls both panes to the new position. Element IDs are read from SfcImage, which is the image
 * manager seen as an SfcVerifyImageManager. A part ID is tried first and a blank or definition
 * network ID is used if that fails. JumpToGXW3PouBody sends the ID as "ELEMID=<id>", with project
 * names taken from DataName. A right press stores an ID in MouseDownJumpInfo so the context menu
 * Jump can use it later.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.ComponentModel;
using Mileria.Taldero.VerifyData.Sfc;
using Mileria.Taldero.VerifyData.PcsXml;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Properties;
using Mileria.Taldero.Utility;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// SFCの結果表示ユーザコントロール
    /// </summary>
    public class SfcDrawUserControl : DrawUserControl
    {
        #region メンバ

        /// <summary>
        /// Null means nothing is selected. When set, its CompSide decides which image side is used
        /// for ID lookups and which picture box gets focus after a jump.
        /// </summary>
        private Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF SelectNetwork; //選択したネットワーク位置
        /// <summary>
        /// Holds -1 when the right press fell outside the image or there was no selection. Any
        /// negative value means there is no jump target.
        /// </summary>
        protected int MouseDownJumpInfo; //右ボタン押下時の要素ID情報
        
        #endregion

        #region プロパティ

        /// <summary>
        /// フォーカスを持っているかどうか
        /// </summary>
        public override object FocusObject
        {

            get
            {
                // Returns null when no network is selected.
                return this.SelectNetwork;
            }
        }

        /// <summary>
        /// イメージ管理クラス取得
        /// </summary>
        protected SfcVerifyImageManager SfcImage
        {
            get
            {
                // The "as" cast gives null when ImageManager is not an SfcVerifyImageManager.
                // Members that use SfcImage dereference it directly, so they rely on the manager
                // being of that type.
                return this.ImageManager as SfcVerifyImageManager;
            }
        }

        /// <summary>
        /// 差分ファイル取得
        /// </summary>
        protected SfcDiffManager SfcDiff
        {
            get
            {
                // Same cast pattern as SfcImage. SfcDiff is null if the DiffManager is not an
                // SfcDiffManager.
                return this.ImageManager.DiffManager as SfcDiffManager;
            }
        }

        #endregion

        #region コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public SfcDrawUserControl()
        {
            // This constructor leaves ImageManager unassigned, so SfcImage, SfcDiff and
            // ImageManager members can only be used after it has been set.
            InitializeComponent();
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="image">イメージ管理クラス</param>
        public SfcDrawUserControl(VerifyImageManager image)
        {
            InitializeComponent();

            //画像エリアの見た目の大きさを調整する
            this.SrcImage.SizeMode = PictureBoxSizeMode.Normal;
            // Normal size mode draws the image unscaled from the top-left corner. Mouse positions
            // inside the boxes are therefore image pixel coordinates, and the hit tests convert
            // them with BaseScale.
            this.DstImage.SizeMode = PictureBoxSizeMode.Normal;

            //イメージ管理クラスの設定
            this.ImageManager = image;

            // Shows the diff manager's scale as a percentage, e.g. a Scale of 100 gives "100%".
            this.LblZoom.Text = String.Format("{0}%", image.DiffManager.Scale.ToString());
        }
        #endregion

        /// <summary>
        /// 表示領域の矩形をインスタンスに設定する
        /// </summary>
        /// <param name="srcView"></param>
        /// <param name="dstView"></param>
        public override void GetViewRect(out RectangleF srcView, out RectangleF dstView)
        {
            // ImageManager supplies the view origins. The sizes are then replaced by the client
            // sizes of the panels that host each image, so each rectangle matches the area
            // actually visible.
            this.ImageManager.GetViewRect(out srcView, out dstView);
            srcView.Size = this.SrcDrawAreaAndHSrcScrollBar.Panel1.ClientSize;
            dstView.Size = this.DstDrawAreaAndHDstScrollBar.Panel1.ClientSize;
        }

        /// <summary>
        /// 表示範囲幅から初期拡大率を算出し、イメージを拡大表示します。
        /// </summary>
        public override void SetInitialImageCursor(DrawUserControl ctrl = null)
        {
            // Both sides must contain at least one network, otherwise the selection is left as it
            // was.
            if (0 == SfcDiff.SourceNetworks.Count ||
                0 == SfcDiff.DestinationNetworks.Count)
            {
                //SFC要素が一つも見つからなかった時は何もしない
                return;
            }

            // The first source network is the starting candidate for the selection.
            this.SelectNetwork = SfcDiff.SourceNetworks[0];

            // A first network that already differs is shown directly. A matching one is skipped by
            // jumping down to the next unmatched network, if one exists.
            if (SelectNetwork.DiffType != (int)DiffTypeKind.Match)
            {
                UpdateImage();
            }
            else
            {
                //変化点に移動できるか
                if (this.ImageManager.DiffManager.HasJumpNext(SelectNetwork))
                {
                    //次の変化点へ移動
                    Jump(Direction.Down, DiffTypeKind.UnMatch);
                }
                else
                {
                    // With no difference anywhere, the selection is cleared and the image is
                    // redrawn without a selected network.
                    this.SelectNetwork = null;
                    UpdateImage();
                }
            }
        }

        /// <summary>
        /// Jump位置確認
        /// </summary>
        /// <returns></returns>
        public override bool HasContextmenuJumpTarget()
        {
            // The value is set by SetContextmenuJumpTarget or SetMouseDownJumpInfo. Zero or above
            // counts as a usable element ID.
            return 0 <= this.MouseDownJumpInfo;
        }

        /// <summary>
        /// ジャンプ
        /// </summary>
        public override void Jump()
        {
            // Uses the ID stored by the last right press or by SetContextmenuJumpTarget. A nonzero
            // result shows the common jump error message.
            int ret = JumpToGXW3PouBody(this.MouseDownJumpInfo);
            if (0 != ret)
            {
                Win32Wrapper.ShowMessageBoxForeground(
                    String.Format(this.ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError),
                    Mileria.Taldero.Properties.Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    DialogResult.OK);
            }
        }

        /// <summary>
        /// ジャンプ先の情報を設定する
        /// </summary>
        public override void SetContextmenuJumpTarget()
        {
            // With no selection, -1 marks that the context menu has no target.
            if (this.SelectNetwork == null)
            {
                this.MouseDownJumpInfo = -1;
                return;
            }
            // Looks up the ID of the selected network on its own side. CompSide is cast straight
            // to ImageType, so its integer values have to line up with the ImageType members.
            this.MouseDownJumpInfo = this.SfcImage.GetLocalId(
                (ImageType)this.SelectNetwork.CompSide,
                this.SelectNetwork);
        }

        /// <summary>
        /// ジャンプ（グリッド内ダブルクリック）が発生時のイベントハンドラ
        /// </summary>
        protected override void OnJump()
        {
            // イメージが選択されていない場合は何もしない
            if (this.SelectNetwork == null)
            {
                // Double-click in the grid does nothing without a selection.
                return;
            }

            // Same lookup as SetContextmenuJumpTarget, but the ID is used at once instead of being
            // stored.
            int targetId = this.SfcImage.GetLocalId(
                (ImageType)this.SelectNetwork.CompSide,
                this.SelectNetwork);

            // ジャンプの処理前にチェックする
            if (0 > targetId)
            {
                // 処理しない
                return;
            }

            // A nonzero result from the jump means the message could not be sent or an exception
            // occurred.
            int ret = 0;
            ret = JumpToGXW3PouBody(targetId);
            if (0 != ret)
            {
                Win32Wrapper.ShowMessageBoxForeground(
                    String.Format(this.ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError),
                    Mileria.Taldero.Properties.Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    DialogResult.OK);
            }
        }

        /// <summary>
        /// 変化箇所移動のボタンが押した時の処理
        /// </summary>
        /// <param name="sender">処理のオブジェクト</param>
        /// <param name="e">処理の引数</param>
        protected override void OnJumpNextDiff(object sender, EventArgs e)
        {
            // Jump runs inside the LayoutSuspender scope. The using block disposes it even if Jump
            // throws.
            using (var suspend = LayoutSuspender.Suspend())
            {
                Jump(Direction.Down, DiffTypeKind.UnMatch);
            }
        }

        /// <summary>
        /// 変化箇所戻りのボタンが押した時の処理
        /// </summary>
        /// <param name="sender">処理のオブジェクト</param>
        /// <param name="e">処理の引数</param>
        protected override void OnJumpPrevDiff(object sender, EventArgs e)
        {
            // Same as OnJumpNextDiff but searches upward for the previous unmatched network.
            using (var suspend = LayoutSuspender.Suspend())
            {
                Jump(Direction.Up, DiffTypeKind.UnMatch);
            }
        }

        /// <summary>
        /// Printing hands a freshly built SfcDrawing and the base class's pageInfo to SfcImage. Its
        /// result is returned as the has-more-pages answer.
        /// </summary>
        protected override bool CreatePageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            return this.SfcImage.CreatePageBody(graphics, hasMorePages, this.pageInfo, CreateDrawing());
        }

        /// <summary>
        /// Export uses exactly the same page body as printing.
        /// </summary>
        protected override bool CreateExportPageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            return this.SfcImage.CreatePageBody(graphics, hasMorePages, this.pageInfo, CreateDrawing());
        }

        /// <summary>
        /// 本体左クリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させた対象</param>
        /// <param name="e">マウスイベント</param>
        protected override void OnImageMouseClick(object sender, MouseEventArgs e)
        {
            //左クリックでないと処理しない
            if (MouseButtons.Left != e.Button)
            {
                // Only a left click gives the clicked picture box focus; other buttons are
                // ignored.
                return;
            }

            //フォーカスをいれる
            ((PictureBox)sender).Select();
        }

        /// <summary>
        /// 本体左クリックイベントメソッド
        /// </summary>
        /// <param name="sender">イベントを発生させた対象</param>
        /// <param name="e">マウスイベント</param>
        protected void ImageMouseClick(object sender, MouseEventArgs e)
        {
            //フォーカスをいれる
            ((PictureBox)sender).Select();

            // The hit test always uses source-image coordinates scaled by BaseScale, whichever box
            // raised the event.
            Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network;
            network =  this.SfcImage.GetNetworkInfo(
                ImageType.SrcImage, e.Location, this.SfcImage.BaseScale);
            if (network == null)
            {
                // Clicking empty space keeps the current selection.
                return;
            }

            //現在選択しているネットワークに同じだったら処理しない
            if (this.SelectNetwork != null && (this.SelectNetwork == network))
            {
                // Re-clicking the selected network skips the button refresh and redraw.
                return;
            }

            // The selection, the button refresh and the redraw run inside one suspended-layout
            // scope.
            using (var suspend = LayoutSuspender.Suspend())
            {
                // Must be assigned before ChangeModifyButton, because that method tests
                // HasJumpNext and HasJumpPrevious against the current selection.
                this.SelectNetwork = network;

                //変化移動が可能か判定する
                ChangeModifyButton();

                //移動する
                UpdateImage();
            }
        }

        /// <summary>
        /// 本体ダブルクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させた対象</param>
        /// <param name="e">マウスイベント</param>
        protected override void OnImageMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // マウス左クリック以外は処理しない
            if (MouseButtons.Left != e.Button)
            {
                // Only a left double-click jumps; other buttons are ignored.
                return;
            }

            ((PictureBox)sender).Select();

            // The sender's name decides the side: a name equal to SrcImage's gives SrcImage, and
            // any other name gives DstImage.
            ImageType type = (((PictureBox)sender).Name == this.SrcImage.Name) ? ImageType.SrcImage : ImageType.DstImage;
            
            /////////////////////
            // 部品情報の要素IDを取得する

            int targetId;
            // A negative part ID means there is no part under the point. The lookup then falls
            // back to the network ID at the same point.
            targetId = this.SfcImage.GetPartLocalId(
                type, e.Location, this.SfcImage.BaseScale);

            // Falls back to the blank or definition network under the point.
            if (0 > targetId)
            {
                /////////////////////
                // ブランク・定義部ネットワークを取得する

                targetId = this.SfcImage.GetLocalId(
                    type, e.Location, this.SfcImage.BaseScale);
            }

            // ジャンプの処理前にチェックする
            if (0 > targetId)
            {
                // 処理しない
                return;
            }

            // Failure is reported with the same error message as the other jump paths.
            int ret = 0;
            ret = JumpToGXW3PouBody(targetId);
            if (0 != ret)
            {
                Win32Wrapper.ShowMessageBoxForeground(
                    String.Format(this.ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError),
                    Mileria.Taldero.Properties.Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    DialogResult.OK);
            }
        }

        /// <summary>
        /// 本体のMouseMoveイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させた対象</param>
        /// <param name="e">マウスイベント</param>
        protected override void OnImageMouseMove(object sender, MouseEventArgs e)
        {
            // The hand or default cursor is set on the containing form, not on the picture box.
            Form frm = this.FindForm();
            Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF network = null;

            if (this.DstImage.Equals(sender))
            {
                // Movement over the destination image leaves the cursor as it is.
                return;
            }

            // Only a non-blank network under the pointer gives the hand cursor; blank networks and
            // empty space restore the default. Each check compares first, so the form cursor is
            // assigned only when it actually changes.
            network = this.SfcImage.GetNetworkInfo(
                 ImageType.SrcImage, e.Location, this.SfcImage.BaseScale);
            if ((network != null) && (network.IsBlank() != true))
            {
                //マウスカーソルをポインタに変更する
                if (Cursors.Hand != frm.Cursor)
                {
                    frm.Cursor = Cursors.Hand;
                }
            }
            else
            {
                //マウスカーソルを元に戻す
                if (Cursors.Default != frm.Cursor)
                {
                    frm.Cursor = Cursors.Default;
                }
            }            
        }

        /// <summary>
        /// 詳細表示ロードイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントを発生させた対象</param>
        /// <param name="e">イベントデータ</param>
        protected override void OnLoad(object sender, EventArgs e)
        {
            // Errors while setting the button state at load are ignored so that base.OnLoad still
            // runs.
            try
            {
                // 変化箇所移動ボタンの制御
                ChangeModifyButton();
            }
            catch
            {
                // エラーは無視
            }

            base.OnLoad(sender, e);
        }

        /// <summary>
        /// カーソルキー押下時のイベントハンドラ
        /// </summary>
        /// <param name="keyData">押下時キー情報</param>
        protected override void OnMoveCursor(Keys keyData)
        {
            // Arrow keys do nothing without a selection.
            if (this.SelectNetwork == null)
            {
                return;
            }

            // NetworkNo.No is treated as a 1-based position in SourceNetworks. For example, No 5
            // gives index 4, Up turns it into 3 and Down into 5.
            int selectNetworkIndex = this.SelectNetwork.NetworkNo.No - 1;
            switch (keyData)
            {
                case Keys.Up:
                    // 前のネットワークに移動
                    --selectNetworkIndex;
                    break;

                case Keys.Down:
                    // 次のネットワークに移動
                    ++selectNetworkIndex;
                    break;

                default:
                    // 上下以外のキーが押されたら処理しない
                    return;
            }

            // ネットワークが無ければ処理しない
            if (0 > selectNetworkIndex || this.SfcDiff.SourceNetworks.Count <= selectNetworkIndex)
            {
                // At the first network Up gives -1, and at the last network Down gives Count. Both
                // leave the selection unchanged.
                return;
            }
            
            // 選択エレメントを設定
            this.SelectNetwork = this.SfcDiff.SourceNetworks[selectNetworkIndex];
            // Scrolls both panes to the network's top-left corner multiplied by BaseScale. For
            // example, position (0, 120) at scale 1.5 becomes (0, 180).
            PointF point = new PointF(
                this.SelectNetwork.NetworkNo.Position.X * this.ImageManager.BaseScale,
                this.SelectNetwork.NetworkNo.Position.Y * this.ImageManager.BaseScale);
            UpdateImage(point, point, true);

            // Runs after the selection change so the buttons reflect the new network.
            ChangeModifyButton();
        }

        /// <summary>
        /// 画像作成用SFCDrawingクラスの作成
        /// </summary>
        /// <returns>DrawingBaseクラス</returns>
        protected override DrawingBase CreateDrawing()
        {
            // A new drawing object is created on each call, for display updates and for every
            // printed or exported page.
            return new SfcDrawing(this.SfcImage);
        }

        /// <summary>
        /// MergeModeを変更した時の表示を更新する
        /// </summary>
        protected override void UpdateDisplaySwitching()
        {
            // The current view origins are captured before UpdateDisplay and SetDrawArea rebuild
            // the image, so the scroll position can be restored relative to the content.
            RectangleF srcView, dstView;
            this.ImageManager.GetViewRect(out srcView, out dstView);
            PointF viewStockPoint = new PointF(srcView.X, srcView.Y);
            PointF dstViewStockPoint = new PointF(dstView.X, dstView.Y);

            //表示範囲内で一番上にあるネットワークを抽出する
            var displayTopNetwork = this.SfcImage.GetDisplayTopNetworkInfo();
            // Holds the top network's unscaled position taken before the redraw. It stays Empty
            // when no network was visible.
            PointF basePoint = PointF.Empty;
            /////////////////////
            // 表示範囲の調整基準点

            if (null != displayTopNetwork)
            {
                // 調整基準点に現在位置を設定
                this.StockSrcPoint = new PointF(viewStockPoint.X, viewStockPoint.Y);
                // The stock points are refreshed only when a top network exists. Otherwise the
                // values saved by an earlier call are kept and reused below.
                this.StockDstPoint = new PointF(dstViewStockPoint.X, dstViewStockPoint.Y);
                basePoint = new PointF(
                    displayTopNetwork.NetworkNo.Position.X,
                    displayTopNetwork.NetworkNo.Position.Y);
            }

            //作画データを作成し、新しく表示領域を設定する
            this.ImageManager.UpdateDisplay(CreateDrawing(), this.DisplayFilterType);
            // Recomputes the drawing area for the rebuilt image before the new scroll positions
            // are worked out.
            this.ImageManager.SetDrawArea();

            // There are three outcomes. With no visible top network, the last stocked points are
            // restored. With no display rows, the view returns to UnsetPoint. Otherwise the view
            // is anchored to the network nearest the old top one.
            if (null == displayTopNetwork)
            {
                // 検索結果が0件の時は前回表示位置を設定
                viewStockPoint = this.StockSrcPoint;
                dstViewStockPoint = this.StockDstPoint;
            }
            else if (false == this.ImageManager.HasDisplayRow)
            {
                // 表示範囲に表示行が存在しない場合は原点に戻る
                viewStockPoint = UnsetPoint;
                dstViewStockPoint = UnsetPoint;
            }
            else
            {
                /////////////////////
                // フィルタリング前の表示位置に基づいた調整後の表示範囲を設定

                Mileria.Taldero.VerifyData.PcsXml.IF.NetworkIF nearNetwork;
                // Gives the network that anchors the view after the rebuild. When it is the same
                // object as the old top network, that network is still displayed.
                nearNetwork = this.SfcImage.GetNearNetworkInfo(displayTopNetwork);

                // Example: the top network was at Y 400, is now at 250, and the scale is 2. diffY
                // is then -150, so both views move up by 300 and the network stays at the same
                // screen offset.
                if (nearNetwork == displayTopNetwork)
                {
                    // Y軸方向の調整量
                    float diffY = nearNetwork.NetworkNo.Position.Y - basePoint.Y;

                    // 相対的に移動した表示行の位置を設定
                    viewStockPoint.Y += diffY * this.ImageManager.BaseScale;
                    dstViewStockPoint.Y += diffY * this.ImageManager.BaseScale;
                }
                else if (displayTopNetwork.NetworkNo.No > nearNetwork.NetworkNo.No)
                {
                    // 直前の表示行の行末座標を設定
                    viewStockPoint.Y = 
                        (nearNetwork.NetworkNo.Position.Y + nearNetwork.NetworkNo.Height) * 
                        this.ImageManager.BaseScale;

                    // The nearest network lies before the old top one, so the view starts at its
                    // bottom edge. For example, Y 300 and height 40 at scale 1 give 340.
                    dstViewStockPoint.Y = 
                        (nearNetwork.NetworkNo.Position.Y + nearNetwork.NetworkNo.Height) * 
                        this.ImageManager.BaseScale;
                }
                else
                {
                    // 直後の表示行の行頭座標を設定
                    viewStockPoint.Y = nearNetwork.NetworkNo.Position.Y * this.ImageManager.BaseScale;

                    // The nearest network lies after the old top one, so the view starts at its
                    // top edge.
                    dstViewStockPoint.Y = nearNetwork.NetworkNo.Position.Y * this.ImageManager.BaseScale;
                }
            }

            //表示位置を更新する
            UpdateImage(viewStockPoint, dstViewStockPoint, true);            
        }

        /// <summary>
        /// 対比MergeModeを変更した時の表示を更新する
        /// なにもしない
        /// </summary>
        protected override void UpdateMergeMode()
        {
            // Changing the comparison merge mode has no effect on this control.
            return;
        }

        /// <summary>
        /// マウスの右クリック押下時、ジャンプ先情報を格納
        /// </summary>
        /// <param name="imageType">押下座標の本体位置</param>
        /// <param name="point">押下座標</param>
        protected override void SetMouseDownJumpInfo(ImageType imageType, Point point)
        {
            // 本体範囲をチェック
            if (0 > point.X || 0 > point.Y ||
                (ImageType.SrcImage == imageType && 
                    (point.X > this.SrcImage.Width || point.Y > this.SrcImage.Height)) ||
                (ImageType.DstImage == imageType && 
                    (point.X > this.DstImage.Width || point.Y > this.DstImage.Height)))
            {
                // Points that are negative or beyond the pressed box's width or height clear the
                // target.
                this.MouseDownJumpInfo = -1;
                return;
            }

            // 部品情報の要素IDを取得する
            this.MouseDownJumpInfo = this.SfcImage.GetPartLocalId(imageType, point, this.SfcImage.BaseScale);
            // Same fallback as the double-click: a negative part ID switches to the blank or
            // definition network under the point.
            if (0 > this.MouseDownJumpInfo)
            {
                // ブランク・定義部ネットワークを取得する
                this.MouseDownJumpInfo = this.SfcImage.GetLocalId(imageType, point, this.SfcImage.BaseScale);
            }
        }

        #region プライベートメソッド

        /// <summary>
        /// 次の変化箇所にジャンプする
        /// </summary>
        /// <param name="direction">方向</param>
        /// <param name="diffKind">差分種類</param>
        private void Jump(Direction direction, DiffTypeKind diffKind)
        {
            // Jumping needs a starting network; without one nothing moves and focus is not
            // changed.
            if (SelectNetwork == null)
            {
                return;
            }
            // Stays null when there is no neighbouring difference, or when diffKind is not
            // UnMatch. In that case the view is not scrolled.
            PcsXml.IF.NetworkIF jumpNetwork = null;

            switch (direction)
            {
                case Direction.Down:                    
                    if (diffKind == DiffTypeKind.UnMatch)
                    {
                        // The search runs on the selected network's side. A result that is not a
                        // NetworkIF becomes null through the "as" cast.
                        jumpNetwork = this.SfcDiff.JumpNext(SelectNetwork.CompSide, SelectNetwork)
                            as PcsXml.IF.NetworkIF;
                        if (jumpNetwork != null)
                        {
                            this.SelectNetwork = jumpNetwork;

                            //変化移動が可能か判定する
                            ChangeModifyButton();
                        }
                    }

                    break;

                case Direction.Up:                    
                    if (diffKind == DiffTypeKind.UnMatch)
                    {
                        // Mirrors the downward search using JumpPrevious.
                        jumpNetwork = this.SfcDiff.JumpPrevious(SelectNetwork.CompSide, SelectNetwork)
                            as PcsXml.IF.NetworkIF;
                        if (jumpNetwork != null)
                        {
                            this.SelectNetwork = jumpNetwork;

                            //変化移動が可能か判定する
                            ChangeModifyButton();
                        }
                    }

                    break;
            }
           
            // Both panes scroll to the new network's scaled top-left corner, as with the cursor
            // keys.
            if (jumpNetwork != null)
            {
                //表示位置を更新する
                PointF point=new PointF(
                    jumpNetwork.NetworkNo.Position.X * this.ImageManager.BaseScale,
                    jumpNetwork.NetworkNo.Position.Y * this.ImageManager.BaseScale);

                UpdateImage(point, point, true);
            }

            //フォーカスをいれる
            if (this.SelectNetwork.CompSide == 0)
            {
                SrcImage.Select();
            }
            else
            {
                DstImage.Select();
            }
        }

        /// <summary>
        /// PouBodyにアクセスして表示
        /// </summary>
        private int JumpToGXW3PouBody(int targetID)
        {
            // The form's cursor is saved here and restored in finally on every outcome, including
            // an exception.
            Form frm = this.FindForm();
            Cursor cur = frm.Cursor;

            try
            {
                // Jump処理中
                frm.Cursor = Cursors.WaitCursor;

                string strGrobalProject = string.Empty;
                string strProjectName = string.Empty;
                string strFolder = string.Empty;
                string strFile = string.Empty;

                // DataName is split on ':'. "Proj : Global" gives project "Proj" and global
                // project "Global". A single part sets only the global project. Three or more
                // parts leave both empty.
                if (!String.IsNullOrEmpty(this.ImageManager.DataName))
                {
                    string[] split = this.ImageManager.DataName.Split(new char[] { ':' });
                    if (2 == split.Length)
                    {
                        strProjectName = split[0].Trim();
                        strGrobalProject = split[1].Trim();
                    }
                    else if (1 == split.Length)
                    {
                        strGrobalProject = split[0].Trim();
                    }
                }

                strFolder = "";
                // The folder is always empty and the element ID goes in the file field, e.g. 42
                // gives "ELEMID=42".
                strFile = "ELEMID=" + targetID.ToString();

                // A true send result maps to 0 and false maps to 1.
                return Win32Wrapper.SendJumpMessage(strGrobalProject, strProjectName, strFolder, strFile) ? 0 : 1;
            }
            catch
            {

            }
            finally
            {
                //Jump終了
                frm.Cursor = cur;
            }

            // Reached only after an exception is caught, and reported as failure.
            return 1;
        }

        /// <summary>
        /// 変化箇所移動ボタンの制御を行う
        /// </summary>
        protected override void ChangeModifyButton()
        {
            // Without display rows both buttons are disabled, whatever differences exist on either
            // side.
            if (!this.ImageManager.HasDisplayRow)
            {
                //表示行が存在しない場合はどちらかに表示差分があっても
                //移動はできないためボタンは非活性
                this.BtnNextDiff.Enabled = false;
                this.BtnPrevDiff.Enabled = false;
                return;
            }

            // Each button follows its own DiffManager test against the current selection, which
            // can be null at this point.
            if (this.ImageManager.DiffManager.HasJumpNext(this.SelectNetwork))
            {
                this.BtnNextDiff.Enabled = true;
            }
            else
            {
                this.BtnNextDiff.Enabled = false;
            }

            if (this.ImageManager.DiffManager.HasJumpPrevious(this.SelectNetwork))
            {
                this.BtnPrevDiff.Enabled = true;
            }
            else
            {
                this.BtnPrevDiff.Enabled = false;
            }
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from a
            // finalizer.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            
            // The base class disposes the controls and resources it owns.
            base.Dispose(disposing);
        }
        
        /// <summary>
        /// デザイナサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Sets only AutoScaleMode None and the control name. The BeginInit/EndInit and
        /// SuspendLayout/ResumeLayout pairs surround the inherited image boxes and split containers
        /// so their layout is applied once at the end.
        /// </summary>
        private void InitializeComponent() {
            ((System.ComponentModel.ISupportInitialize)(this.SrcImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndDstDrawArea)).BeginInit();
            this.SrcDrawAreaAndDstDrawArea.Panel1.SuspendLayout();
            this.SrcDrawAreaAndDstDrawArea.Panel2.SuspendLayout();
            this.SrcDrawAreaAndDstDrawArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DstImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.DstDrawAreaAndHDstScrollBar)).BeginInit();
            this.DstDrawAreaAndHDstScrollBar.Panel1.SuspendLayout();
            this.DstDrawAreaAndHDstScrollBar.Panel2.SuspendLayout();
            this.DstDrawAreaAndHDstScrollBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndHSrcScrollBar)).BeginInit();
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.SuspendLayout();
            this.SrcDrawAreaAndHSrcScrollBar.Panel2.SuspendLayout();
            this.SrcDrawAreaAndHSrcScrollBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // SfcDrawUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "SfcDrawUserControl";
            ((System.ComponentModel.ISupportInitialize)(this.SrcImage)).EndInit();
            this.SrcDrawAreaAndDstDrawArea.Panel1.ResumeLayout(false);
            this.SrcDrawAreaAndDstDrawArea.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndDstDrawArea)).EndInit();
            this.SrcDrawAreaAndDstDrawArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DstImage)).EndInit();
            this.DstDrawAreaAndHDstScrollBar.Panel1.ResumeLayout(false);
            this.DstDrawAreaAndHDstScrollBar.Panel1.PerformLayout();
            this.DstDrawAreaAndHDstScrollBar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.DstDrawAreaAndHDstScrollBar)).EndInit();
            this.DstDrawAreaAndHDstScrollBar.ResumeLayout(false);
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.ResumeLayout(false);
            this.SrcDrawAreaAndHSrcScrollBar.Panel1.PerformLayout();
            this.SrcDrawAreaAndHSrcScrollBar.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SrcDrawAreaAndHSrcScrollBar)).EndInit();
            this.SrcDrawAreaAndHSrcScrollBar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
