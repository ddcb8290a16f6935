/*
 * Shows two side-by-side images, a source image and a destination image, built from a diff manager
 * of networks, and tracks one selected network. The selection moves through arrow keys,
 * next/previous buttons, clicks and the initial cursor setup, and each move redraws the view and
 * refreshes the buttons. A double click, a context-menu jump or OnJump turns a point or the
 * selection into an element id. That id is sent as a jump message built from
 * ImageManager.DataName. SelectNetwork and MouseDownJumpInfo are the shared state, and every
 * member that uses FbdImage or FbdDiff needs ImageManager to be assigned first, as the image
 * constructor does.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Printing;

using Mileria.Taldero;
using Mileria.Taldero.VerifyData.PcsXml.IF;
using Mileria.Taldero.VerifyData.PcsXml;
using Mileria.Taldero.Exception;
using Mileria.Taldero.Utility;
using Mileria.Taldero.Properties;

namespace Mileria.Taldero.VerifyData
{
    /// <summary>
    /// FBD 描画エリアユーザコントロール
    /// </summary>
    public class FbdDrawUserControl : DrawUserControl
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// カーソル位置のネットワーク
        /// </summary>
        private NetworkIF SelectNetwork;

        /// <summary>
        /// マウスダウンジャンプ情報用のタグ
        /// </summary>
        protected int MouseDownJumpInfo;

        /// <summary>
        /// 破棄処理
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Releases designer components only on explicit disposal, then lets the base class
            // release its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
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
            // FbdDrawUserControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "FbdDrawUserControl";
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

        /// <summary>
        /// GXW3表示用イメージ管理クラスを取得する
        /// </summary>
        protected FbdVerifyImageManager FbdImage
        {
            get
            {
                // The as-cast yields null when ImageManager is another kind of manager, and
                // callers then fail with a NullReferenceException on first member access.
                return this.ImageManager as FbdVerifyImageManager;
            }
        }

        /// <summary>
        /// PCS差分を取得する
        /// </summary>
        protected PcsXmlDataDiffManager FbdDiff
        {
            get 
            {
                // Like FbdImage, this is null when the diff manager is not a
                // PcsXmlDataDiffManager.
                return this.ImageManager.DiffManager as PcsXmlDataDiffManager;
            }
        }

        /// <summary>
        /// フォーカス対象(選択中のネットワーク)を取得する
        /// </summary>
        public override object FocusObject
        {
            get
            {
                // Null when nothing is selected, for example after SetInitialImageCursor finds no
                // differing network.
                return this.SelectNetwork;
            }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FbdDrawUserControl()
        {
            // Only builds the layout; no ImageManager is assigned here.
            InitializeComponent();
        }
             
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="image"></param>
        public FbdDrawUserControl(VerifyImageManager image)
        {
            InitializeComponent();

            // Normal size mode draws each image unscaled from its top-left corner, so a mouse
            // location maps onto the image through BaseScale alone, as the hit tests below assume.
            this.SrcImage.SizeMode = PictureBoxSizeMode.Normal;
            this.DstImage.SizeMode = PictureBoxSizeMode.Normal;
            ImageManager = image;

            // Shows the diff manager's scale as a percentage, e.g. a Scale of 100 gives "100%".
            LblZoom.Text = string.Format("{0}%", image.DiffManager.Scale.ToString());
        }

        /// <summary>
        /// 表示領域を取得する
        /// </summary>
        /// <param name="srcView">左側の表示領域</param>
        /// <param name="dstView">右側の表示領域</param>
        public override void GetViewRect(out RectangleF srcView, out RectangleF dstView)
        {
            // Keeps the manager's scroll position but replaces both sizes with the visible panel
            // client sizes, so each rectangle covers what is actually on screen.
            ImageManager.GetViewRect(out srcView, out dstView);

            srcView.Size = this.SrcDrawAreaAndHSrcScrollBar.Panel1.ClientSize;
            dstView.Size = this.DstDrawAreaAndHDstScrollBar.Panel1.ClientSize;
        }

        /// <summary>
        /// 描画エリア初期化
        /// </summary>
        /// <param name="ctrl">前回フォームのDaraw</param>
        public override void SetInitialImageCursor(DrawUserControl ctrl = null)
        {
            // データがなければ飛ばない
            if (FbdDiff.SourceNetworks.Count == 0 || FbdDiff.DestinationNetworks.Count == 0)
            {
                // With either side empty, the selection stays as it was and nothing is redrawn.
                return;
            }
            
            // カーソルの位置を決める
            SelectNetwork = FbdDiff.SourceNetworks[0];
            // Starts from the first source network; if it already differs it is simply shown
            // selected, otherwise the next difference is searched for.
            if (SelectNetwork.DiffType != (int)DiffTypeKind.Match)
            {
                UpdateImage();
            }
            else
            {
                // 現在のシートページに差分がある場合は
                // 未ジャンプを探して表示を初期化
                if (ImageManager.DiffManager.HasJumpNext(SelectNetwork))
                {
                    // A downward jump from the first network selects the next unmatched one and
                    // scrolls both panes to it.
                    Jump(DrawUserControl.Direction.Down, DiffTypeKind.UnMatch);
                }
                else
                {
                    // With no difference after the first network, the selection is cleared so
                    // nothing is highlighted, and the redraw shows that state.
                    SelectNetwork = null;
                    UpdateImage();
                }
            }
        }

        /// <summary>
        /// 右クリックで差分移動可能か返す
        /// </summary>
        /// <returns >trueで飛べる</returns>
        public override bool HasContextmenuJumpTarget()
        {
            // Zero counts as a valid id; only the -1 stored for "no target" blocks the
            // context-menu jump.
            return this.MouseDownJumpInfo >= 0;
        }

        /// <summary>
        /// 右クリックで差分の移動を行う
        /// </summary>
        public override void Jump()
        {
            // コモン環境で飛びに失敗した場合
            if (0 != JumpToGXW3PouBody(this.MouseDownJumpInfo))
            {
                // The stored id is sent as is, so this relies on HasContextmenuJumpTarget having
                // returned true for the same stored value.
                Win32Wrapper.ShowMessageBoxForeground(
                    string.Format(ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError),
                    Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    DialogResult.OK);
            }
        }

        /// <summary>
        /// タグを保持
        /// </summary>
        public override void SetContextmenuJumpTarget()
        {
            if (this.SelectNetwork == null)
            {
                // Without a selection the context-menu target is marked absent.
                this.MouseDownJumpInfo = -1;
                return;
            }
            // タグとしてローカルIDを保持する
            this.MouseDownJumpInfo = FbdImage.GetLocalId((ImageType)this.SelectNetwork.CompSide, this.SelectNetwork);
        }

        /// <summary>
        /// ジャンプ時処理
        /// </summary>
        protected override void OnJump()
        {
            // OnJump acts on the current selection, not on a mouse position.
            if (SelectNetwork == null)
            {
                return;
            }

            // The selection's CompSide is cast to ImageType, so the id is looked up on whichever
            // image the selected network belongs to.
            int localId = FbdImage.GetLocalId((ImageType)SelectNetwork.CompSide, SelectNetwork);
            // A negative id means no jumpable element, and nothing happens.
            if (0 <= localId)
            {
                int ret = 0;
                // コモン環境と連携して差分を飛ぶ
                ret = this.JumpToGXW3PouBody(localId);

                // コモン環境がエラーになった場合
                if (ret != 0)
                {
                    // Any non-zero result, including one from a caught exception, is reported with
                    // the common jump error code.
                    Win32Wrapper.ShowMessageBoxForeground(
                        string.Format(ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError),
                        Resources.MessageTitleCommon,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk,
                        MessageBoxDefaultButton.Button1,
                        DialogResult.OK);
                }
            }
        }

        /// <summary>
        /// 右下矢印クリック時処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected override void OnJumpNextDiff(object sender, EventArgs e)
        {
            // 描画停止
            using (LayoutSuspender.Suspend())
            {
                // Runs inside the suspension returned by LayoutSuspender, which ends when the
                // using block disposes it, so the selection change and scrolling appear as one
                // update.
                Jump(DrawUserControl.Direction.Down, DiffTypeKind.UnMatch);
            }
        }

        /// <summary>
        /// 左上矢印クリック時処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected override void OnJumpPrevDiff(object sender, EventArgs e)
        {
            // 描画停止
            using (LayoutSuspender.Suspend())
            {
                // Mirror of OnJumpNextDiff, searching upward for the previous unmatched network.
                Jump(DrawUserControl.Direction.Up, DiffTypeKind.UnMatch);
            }
        }

        /// <summary>
        /// ページの印刷や印刷プレビューに転送する段落の描画を制御する
        /// </summary>
        /// <param name="ev">n/a</param>
        /// <param name="graphics">n/a</param>
        /// <param name="hasMorePages">n/a</param>
        /// <returns>n/a</returns>
        protected override bool CreatePageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            // Printing is delegated to the image manager with a fresh drawing object from
            // CreateDrawing and the base class's page info.
            return this.FbdImage.CreatePageBody(graphics, hasMorePages, this.pageInfo, this.CreateDrawing());
        }

        /// <summary>
        /// ページの印刷や印刷プレビューに転送する段落の描画を制御する
        /// </summary>
        /// <param name="ev">n/a</param>
        /// <param name="graphics">n/a</param>
        /// <param name="hasMorePages">n/a</param>
        /// <returns>n/a</returns>
        protected override bool CreateExportPageBody(PrintPageEventArgs ev, Graphics graphics, bool hasMorePages)
        {
            // Export makes the same call as printing, so exported pages match printed ones.
            return this.FbdImage.CreatePageBody(graphics, hasMorePages, this.pageInfo, this.CreateDrawing());
        }

        /// <summary>
        /// PictureBoxのマウスイベントハンドラオーバライド
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void OnImageMouseClick(object sender, MouseEventArgs e)
        {
            // 左以外のクリック(右クリック等)の場合、スルー
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            PictureBox image = sender as PictureBox;
            // Left click here only moves focus to the clicked image; the selection is not changed
            // by this handler.
            image.Select();
        }

        /// <summary>
        /// 描画エリアをクリックした時にカーソル位置を変更する
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        protected void ImageMouseClick(object sender, MouseEventArgs e)
        {
            // ImageMouseClick does not filter by button, and it hit-tests against the source
            // layout (ImageType.SrcImage) whichever image sent the event.
            PictureBox image = sender as PictureBox;
            image.Select();

            // A null result means the point is not on any network.
            NetworkIF nw = FbdImage.GetNetworkInfo(ImageType.SrcImage, e.Location, FbdImage.BaseScale);

            // 取得できない場合
            if (nw == null)
            {
                return;
            }

            // 既に選択済みの場合
            if ((SelectNetwork != null) &&
                (SelectNetwork == nw))
            {
                // Clicking the already selected network skips the redraw.
                return;
            }

            using (LayoutSuspender.Suspend())
            {
                // The selection must be set before ChangeModifyButton and UpdateImage, because
                // both read it.
                SelectNetwork = nw;

                ChangeModifyButton();

                UpdateImage();
            }
        }

        /// <summary>
        /// DrawAreaをダブルクリックすると飛ぶ処理
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected override void OnImageMouseDoubleClick(object sender, MouseEventArgs e)
        {
            // 左ボタン以外のダブルクリックは無効
            if (e.Button != MouseButtons.Left)
            {
                return;
            }

            // 描画エリアにフォーカス
            PictureBox image = sender as PictureBox;
            image.Select();

            // The side is chosen by comparing the sender's Name with the source image's Name; any
            // other name counts as the destination.
            ImageType type = image.Name == this.SrcImage.Name ? ImageType.SrcImage : ImageType.DstImage;
            // A negative id means no element lies under the double-clicked point.
            int localId = FbdImage.GetLocalId(type, e.Location, FbdImage.BaseScale);

            // 取得できない場合
            if (localId < 0)
            {
                return;
            }

            int ret = this.JumpToGXW3PouBody(localId);
            // コモン環境がエラーになった場合
            if (ret != 0)
            {
                Win32Wrapper.ShowMessageBoxForeground(
                    string.Format(ErrorMessageCommonJumpFailed, ErrorCodes.CommonJumpError),
                    Resources.MessageTitleCommon,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk,
                    MessageBoxDefaultButton.Button1,
                    DialogResult.OK);
            }
        }

        /// <summary>
        /// 描画エリアでマウスが選択エリア上にあるかどうかを判定
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">MouseEventArgs</param>
        protected override void OnImageMouseMove(object sender, MouseEventArgs e)
        {            
            // The cursor is set on the whole parent form, not only on the image control.
            Form parentForm = this.FindForm();
            NetworkIF network = null;

            // 右側で判断する場合は終了
            if (this.DstImage.Equals(sender))
            {
                // Only the source image drives the hand cursor; moving over the destination leaves
                // the cursor as it was.
                return;
            }

            network = FbdImage.GetNetworkInfo(ImageType.SrcImage, e.Location, FbdImage.BaseScale);

            // The hand cursor is shown over a non-blank network, otherwise the default cursor.
            // Each branch assigns only when the cursor differs, so repeated move events do not
            // reset it.
            if ((network != null) && (!network.IsBlank()))
            {
                // カーソルが制御文内の場合のカーソルを変更
                if (Cursors.Hand != parentForm.Cursor)
                {
                    parentForm.Cursor = Cursors.Hand;
                }
            }
            else if (Cursors.Default != parentForm.Cursor)
            {
                parentForm.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// 描画エリアのフォーカスを設定する
        /// </summary>
        /// <param name="sender">センダー</param>
        /// <param name="e">e</param>
        protected override void OnLoad(object sender, EventArgs e)
        {
            try
            {
                // Any exception from updating the buttons is dropped so that base.OnLoad still
                // runs.
                ChangeModifyButton();
            }
            catch
            {
                // 例外は無視する
            }

            base.OnLoad(sender, e);
        }

        /// <summary>
        /// 上下矢印キーで選択中のネットワークを移動させる。
        /// </summary>
        protected override void OnMoveCursor(Keys keyData)
        {
            // フォーカスなしでは移動できない
            if (this.SelectNetwork == null)
            {
                return;
            }

            // NetworkNo.No is treated as a one-based position in SourceNetworks. For example, No 5
            // gives index 4, Up makes it 3 (network No 4) and Down makes it 5.
            int nextIndex = this.SelectNetwork.NetworkNo.No - 1;
            switch (keyData)
            {
                case Keys.Up:
                    nextIndex--;
                    break;
                case Keys.Down:
                    nextIndex++;
                    break;
                default:
                    // Keys other than Up and Down leave the selection unchanged.
                    return;
            }

            // 領域外範囲より先に進まない
            if (nextIndex < 0 || this.FbdDiff.SourceNetworks.Count <= nextIndex)
            {
                // At either end nothing moves, e.g. Up from index 0 gives -1 and is rejected.
                return;
            }

            // The next network is always taken from the source list, whatever side the previous
            // selection was on.
            this.SelectNetwork = this.FbdDiff.SourceNetworks[nextIndex];

            // 選択ネットワークの位置を表示の基点にする
            PointF anchorPointPage = new PointF(this.SelectNetwork.NetworkNo.Position.X * this.ImageManager.BaseScale,
                                                this.SelectNetwork.NetworkNo.Position.Y * this.ImageManager.BaseScale);
            this.UpdateImage(anchorPointPage, anchorPointPage, true);
            // Button states are refreshed after the move, since next/previous availability depends
            // on the new selection.
            this.ChangeModifyButton();
        }

        /// <summary>
        /// 描画オブジェクトを作成する
        /// </summary>
        /// <returns></returns>
        protected override DrawingBase CreateDrawing()
        {
            // A new drawing object is built on each call, bound to the current image manager.
            DrawingBase drawing = new FbdDrawing(FbdImage);
            return drawing;
        }

        /// <summary>
        /// 表示の切り替え
        /// </summary>
        protected override void UpdateDisplaySwitching()
        {
            RectangleF srcView;
            RectangleF dstView;
            // Records the current scroll positions and the top visible network before the display
            // is rebuilt, so the view can be re-anchored afterwards.
            ImageManager.GetViewRect(out srcView, out dstView);

            PointF srcPoint = new PointF(srcView.X, srcView.Y);
            PointF dstPoint = new PointF(dstView.X, dstView.Y);

            NetworkIF network = FbdImage.GetDisplayTopNetworkInfo();
            PointF networkNo = PointF.Empty;
            if (network != null)
            {
                // The stocked points are refreshed only when a top network exists. Otherwise the
                // values from an earlier call stay and are restored below.
                StockSrcPoint = new PointF(srcPoint.X, srcPoint.Y);
                StockDstPoint = new PointF(dstPoint.X, dstPoint.Y);
                networkNo = new PointF(network.NetworkNo.Position.X, network.NetworkNo.Position.Y);
            }

            // 描画情報更新
            ImageManager.UpdateDisplay(CreateDrawing(), DisplayFilterType);

            // 描画エリアの設定
            ImageManager.SetDrawArea();

            if (network == null)
            {
                // With no top network before the rebuild, the previously stocked scroll positions
                // are restored.
                srcPoint = StockSrcPoint;
                dstPoint = StockDstPoint;
            }
            else if (!ImageManager.HasDisplayRow)
            {
                // With no visible rows after filtering, both panes get UnsetPoint.
                srcPoint = this.UnsetPoint;
                dstPoint = this.UnsetPoint;
            }
            else
            {
                // Finds the network nearest to the former top one in the rebuilt layout, which is
                // the same object if it is still shown.
                NetworkIF nearNetwork = FbdImage.GetNearNetworkInfo(network);
                if (nearNetwork == network)
                {
                    // If the same network is still shown, the view shifts by its vertical
                    // movement. For example, old Y 100 and new Y 60 give a space of -40, and at
                    // BaseScale 2 both panes scroll up 80 pixels, keeping it at the same screen
                    // offset.
                    float space = nearNetwork.NetworkNo.Position.Y - networkNo.Y;
                    srcPoint.Y += space * ImageManager.BaseScale;
                    dstPoint.Y += space * ImageManager.BaseScale;
                }
                else if (nearNetwork != null)
                {
                    // A near network with a smaller number lies above the former top one, so the
                    // view starts at its bottom edge (Y plus Height). Otherwise the view starts at
                    // its top edge.
                    if (network.NetworkNo.No > nearNetwork.NetworkNo.No)
                    {
                        srcPoint.Y = (nearNetwork.NetworkNo.Position.Y + nearNetwork.NetworkNo.Height) * ImageManager.BaseScale;
                        dstPoint.Y = (nearNetwork.NetworkNo.Position.Y + nearNetwork.NetworkNo.Height) * ImageManager.BaseScale;
                    }
                    else
                    {
                        srcPoint.Y = nearNetwork.NetworkNo.Position.Y * ImageManager.BaseScale;
                        dstPoint.Y = nearNetwork.NetworkNo.Position.Y * ImageManager.BaseScale;
                    }
                }
            }
            UpdateImage(srcPoint, dstPoint, true);
        }

        /// <summary>
        ///FBDではこの処理は不要
        ///左上座標をそのまま遷移させます。
        /// </summary>
        protected override void UpdateMergeMode()
        {
        }

        /// <summary>
        /// マウスダウンジャンプ情報取得
        /// </summary>
        /// <param name="imageType">
        /// 表示イメージタイプ
        /// </param>
        /// <param name="point">
        /// 表示イメージ上の座標値
        /// </param>
        protected override void SetMouseDownJumpInfo(ImageType imageType, Point point)
        {
            // 点(x, y)が描画領域の範囲外の場合
            if (point.X < 0 ||
                point.Y < 0 ||
                (imageType == ImageType.SrcImage &&
                (point.X > this.SrcImage.Width || point.Y > this.SrcImage.Height)) ||
                (imageType == ImageType.DstImage &&
                (point.X > this.DstImage.Width || point.Y > this.DstImage.Height)))
            {
                // Negative coordinates, or coordinates beyond the width or height of the chosen
                // image, mark the mouse-down target as absent.
                MouseDownJumpInfo = -1;
                return;
            }

            // Inside the image the manager's answer is stored, which may itself be negative when
            // no element is hit.
            MouseDownJumpInfo = FbdImage.GetLocalId(imageType, point, FbdImage.BaseScale);
        }


        /// <summary>
        /// 差分行に飛ぶ処理
        /// </summary>
        /// <param name="direction">direction</param>
        /// <param name="diffKind">diffKind</param>
        private void Jump(Direction direction, DiffTypeKind diffKind)
        {
            // Jumping needs a starting network; without a selection neither direction is searched.
            if (this.SelectNetwork == null)
            {
                return;
            }

            NetworkIF retNetwork = null;

            switch (direction)
            {
                case Direction.Down:
                    switch (diffKind)
                    {
                        case DiffTypeKind.UnMatch:
                            // The search starts from the selected network on its own side. The
                            // as-cast gives null when nothing is found or the result is not a
                            // NetworkIF.
                            retNetwork = FbdDiff.JumpNext(this.SelectNetwork.CompSide, this.SelectNetwork) as NetworkIF;
                            if (SelectNetwork != null)
                            {
                                DebugLog.LogWrite(string.Format("Jump Sel={0}", SelectNetwork.No));
                            }
                            else
                            {
                                DebugLog.LogWrite("Jump Set=null");
                            }

                            if (retNetwork == null)
                            {
                                DebugLog.LogWrite("Jump Ret=null");
                            }
                            else
                            {
                                DebugLog.LogWrite(string.Format("Jump Ret={0}", retNetwork.No));

                                // The selection changes only when a target was found; otherwise it
                                // stays where it was.
                                this.SelectNetwork = retNetwork;
                                this.ChangeModifyButton();
                            }
                            break;
                    }
                    break;

                case Direction.Up:
                    switch (diffKind)
                    {
                        case DiffTypeKind.UnMatch:
                            // Only UnMatch is handled in either direction; any other diff kind
                            // leaves retNetwork null.
                            retNetwork = FbdDiff.JumpPrevious(this.SelectNetwork.CompSide, this.SelectNetwork) as NetworkIF;
                            if (retNetwork != null)
                            {
                                this.SelectNetwork = retNetwork;
                                this.ChangeModifyButton();
                            }
                            break;
                    }
                    break;
            }

            if (retNetwork != null)
            {
                // Scrolls both panes to the found network's pixel position, computed the same way
                // as in OnMoveCursor.
                PointF anchorPointPage = new PointF(retNetwork.NetworkNo.Position.X * this.ImageManager.BaseScale,
                                                    retNetwork.NetworkNo.Position.Y * this.ImageManager.BaseScale);
                this.UpdateImage(anchorPointPage, anchorPointPage, true);
            }

            // 移動先のフォーカスを変更
            if (this.SelectNetwork.CompSide == (int)VerifyDataGroup.CompareSide.Source)
            {
                // Focus goes to the image on the selected network's side. This also runs when no
                // target was found, keeping focus on the current side.
                this.SrcImage.Select();
            }
            else
            {
                this.DstImage.Select();
            }

        }


        /// <summary>
        /// GXW3のPouBodyに表示を切り替え単位を飛ばす
        /// </summary>
        /// <param name="targetID">targetID</param>
        /// <returns>0:正常終了、1:失敗</returns>
        private int JumpToGXW3PouBody(int targetID)
        {
            // The form cursor is switched to a wait cursor and restored in finally, whether the
            // method returns normally or after an exception.
            Form parentForm = this.FindForm();
            Cursor oldCursor = parentForm.Cursor;

            try
            {
                parentForm.Cursor = Cursors.WaitCursor;

                // Jump先の判定インデックスを作成する
                string doc = string.Empty;
                string ver = string.Empty;
                string simple = string.Empty;
                string extend = string.Empty;

                // DataName is split on ':'. Exactly two parts give the version (first) and the
                // document (second), e.g. "A : B" gives ver "A" and doc "B". Any other count
                // leaves both empty.
                if (!string.IsNullOrEmpty(ImageManager.DataName))
                {
                    string[] elms = ImageManager.DataName.Split(new char[] { ':' });
                    if (elms.Length == 2)
                    {
                        ver = elms[0].Trim();
                        doc = elms[1].Trim();
                    }
                }

                simple = "";
                // The target is passed as an extended key, e.g. id 42 gives "ELEMID=42", and the
                // simple key is sent empty.
                extend = "ELEMID=" + targetID.ToString();

                // A true send result maps to 0 and false to 1. An exception is caught and falls
                // through to the return of 1 below.
                return Win32Wrapper.SendJumpMessage(doc, ver, simple, extend) ? 0 : 1;
            }
            catch
            {
            }
            finally
            {
                parentForm.Cursor = oldCursor;
            }

            return 1;
        }

        /// <summary>
        /// 差分移動ボタン更新処理
        /// </summary>
        protected override void ChangeModifyButton()
        {
            // Without any displayed row both buttons are disabled and no diff search is made.
            if (!ImageManager.HasDisplayRow)
            {
                // 行が無いので差分探索しない
                BtnNextDiff.Enabled = false;
                BtnPrevDiff.Enabled = false;
                return;
            }

            // SelectNetwork may be null here, e.g. after SetInitialImageCursor cleared it; it is
            // passed to the diff manager as is.
            if (ImageManager.DiffManager.HasJumpNext(SelectNetwork))
            {
                BtnNextDiff.Enabled = true;
            }
            else
            {
                BtnNextDiff.Enabled = false;
            }

            // Each button reflects only the diff manager's answer for its own direction.
            if (ImageManager.DiffManager.HasJumpPrevious(SelectNetwork))
            {
                BtnPrevDiff.Enabled = true;
            }
            else
            {
                BtnPrevDiff.Enabled = false;
            }
        }

    }
}
