/*
 * Business service for a free image part. InitializeNode requires an SCBitmap data object and a
 * BaseBitmapImage shape, then calls SetImage. SetImage gives the shape a copy of the stored bitmap
 * with a transparent frame. If no bitmap is stored, it creates a white one of the object size,
 * stores it on the data object and draws a black frame. On a first placement the shape is resized
 * to the bitmap, and on every initialization the data object's DrawOrder is set to the shape's Z
 * order.
 */
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Drawing;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// 画像ビジネスクラスです。
    /// </summary>
    [Serializable]
    public class FXVPartsImage : AbstractFXVPartsFigure
    {
        #region メンバ変数
        /// <summary>
        /// 枠 黒色
        /// </summary>
        private Color FRAME_COLOR_BLACK = Color.Black;

        /// <summary>
        /// 枠 透明
        /// </summary>
        private Color FRAME_COLOR_TRANSPARENT = Color.Transparent;
        #endregion

        #region コンストラクタ
        /// <summary>
        /// 既定のインスタンスを生成
        /// </summary>
        public FXVPartsImage() : base() 
        {
        }

        /// <summary>
        /// コピーしてインスタンスを生成
        /// </summary>
        /// <param name="src">コピー元</param>
        public FXVPartsImage(FXVPartsImage src) : base(src) 
        {
        }
        #endregion

        #region 外部インターフェース
        /// <summary>
        /// ビジネスサービスを複写します。
        /// </summary>
        /// <returns>Object</returns>
        public override object Clone()
        {
            return new FXVPartsImage(this);
        }

        /// <summary>
        /// ビジネスインスタンスを初期化する
        /// </summary>
        /// <param name="isReLoad">再ロードフラグ</param>
        public override void InitializeNode(bool isReLoad)
        {
            base.InitializeNode(isReLoad);
            // Either mismatch throws, which is what lets the casts below and in SetImage assume
            // both types without further checks.
            if (!(this.PartsAttributes.GetObject() is SCBitmap) || !(this.ShapeNode is BaseBitmapImage))
            {
                throw new InvalidOperationException();
            }
            ((BaseBitmapImage)this.ShapeNode).IsRenderHighQuality = true;
            this.SetImage();

            //リロードでないときはイメージに合わせてサイズを変更する
            if (isReLoad == false && this.PartsAttributes.GetObject().DrawOrder == -1)
            {
                SCBitmap scDataObject = this.PartsAttributes.GetObject() as SCBitmap;
                // Passes the current shape size and the bitmap's pixel size, so the shape takes
                // the size of the image it shows.
                this.SetSize(this.ShapeNode.Size, scDataObject.Bitmap.Size);
                scDataObject.DrawOrder = this.ShapeNode.ZOrder;
            }

            ((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
        }

        /// <summary>
        /// 当該インスタンスに対する指定したイベント発生時のアクションタイプを返します。
        /// </summary>
        /// <param name="type">InsertType</param>
        /// <returns>ActionType</returns>
        public override ActionType GetInsertAction(InsertType type)
        {
            // Every InsertType value, listed or not, leads to ActionType.PartsImage, because the
            // default branch falls through to the same return.
            switch (type)
            {
                case InsertType.NewAdd:
                case InsertType.Paste:
                    return ActionType.PartsImage;

                default:
                    break;
            }
            return ActionType.PartsImage;
        }

        /// <summary>
        /// 略図部品にイメージをセットします。
        /// </summary>
        public override void SetImage()
        {
            BaseBitmapImage diagramImage = this.ShapeNode as BaseBitmapImage;
            SCBitmap scDataObject = this.PartsAttributes.GetObject() as SCBitmap;

            Bitmap bitmap;
            if (scDataObject.Bitmap != null)
            {
                bitmap = scDataObject.Bitmap;
                if (bitmap != null)
                {
                    // The shape receives a separate copy made by Bitmap.Clone, so drawing on the
                    // shape's image does not change the stored bitmap.
                    diagramImage.Image = (Bitmap)bitmap.Clone();
                }

                // A transparent frame hides the border when a real image is shown.
                diagramImage.LineStyle.LineColor = this.FRAME_COLOR_TRANSPARENT;
            }
            else
            {
                Size size = scDataObject.ObjectSize.ToSize();
                // The new bitmap is assigned to both the shape and the data object, so the next
                // SetImage call takes the first branch and copies it.
                diagramImage.Image = scDataObject.Bitmap = new Bitmap(size.Width, size.Height);

                Graphics graphics = Graphics.FromImage(diagramImage.Image);
                // The blank canvas is filled white, and the black frame set below outlines it so
                // the empty part stays visible.
                graphics.Clear(Color.White);

                // 枠色 黒色
                diagramImage.LineStyle.LineColor = this.FRAME_COLOR_BLACK;
            }
        }

        /// <summary>
        /// プロパティを変更します。
        /// </summary>
        public override void ChangeProperty()
        {
        }
        #endregion
    }
}
