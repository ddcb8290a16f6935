/*
 * Wraps a diagram node that shows a bitmap object. InitializeNode checks the types, shows the
 * image and, on first placement only, sizes the node to the bitmap and records its draw order.
 * SetImage shows a clone of the stored bitmap. When no bitmap is stored, it creates a white one of
 * the object's size with a black temporary frame.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;


namespace syroBex.Navigator.DiagramCommon.BizServices
{
	[Serializable()]
	public class PartsImage : BasePartsFigure
	{
		/// <summary>
		/// 画像が追加されたとき、画像の周りに出る枠線の色
		/// </summary>
		private Color TEMP_FRAME_COLOR = Color.Black;

		/// <summary>
		/// 画像が追加された後、画像の周りの枠線の色
		/// </summary>
        private Color FRAME_COLOR = Color.Transparent;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PartsImage() : base()
        {
        }
        /// <summary>
        /// コピーコンストラクタ(浅いコピー)
        /// </summary>
        /// <param name="src">コピー元となるオブジェクト</param>
        public PartsImage(PartsImage src) : base(src)
        {
        }
		/// <summary>
		/// シリアライズ用コンストラクタ
		/// </summary>
		/// <param name="info">シリアライズされた情報</param>
		/// <param name="context">コンテキスト情報の格納先</param>
		protected PartsImage(SerializationInfo info, StreamingContext context): base(info, context)
		{
		}
        
		///********************************************************///
        /// <summary>
        /// オブジェクトの複製を作成する
        /// </summary>
        /// <returns>新しいオブジェクト</returns>
        public override object Clone()
        {
            return new PartsImage(this);
        }

        /// <summary>
        /// Parts化
        /// </summary>
        /// <param name="isReLoad">再描画フラグ</param>
        public override void InitializeNode(bool isReLoad)
        {
			base.InitializeNode(isReLoad);

			SCBitmap image = this.PartsAttributes.GetObject() as SCBitmap;
			if ((!(image is SCBitmap)) || (!(this.ShapeNode is BaseBitmapImage))) 
			{
				throw new System.InvalidOperationException();
			}

			( this.ShapeNode as BaseBitmapImage).IsRenderHighQuality = true;	// 高画質描画有効
		    SetImage();

			// Load時かつ、Bitmapシリアライズ前でない（シリアライズ後である）場合はサイズを変えないように
			if (!isReLoad && PartsAttributes.GetObject().DrawOrder == -1)
			{
				this.SetSize(this.ShapeNode.Size, image.Bitmap.Size);		// 画像ファイルサイズにノードサイズをあわせて再設定する。
				image.DrawOrder = this.ShapeNode.ZOrder;					// Xamlを生成する際に使用するzIndex値をBitmapオブジェクトにセットする
			}

			((IBaseShapeIF)this.ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = this.ShapeNode.ZOrder;
        }

		public override ActionType GetInsertAction(InsertType type)
		{
			// Every insert type requests bitmap data entry, regardless of its value.
			return ActionType.ACTTYPE_MODULE_BITMAP_DATA;
		}

		public override void UpdateNodeBySCObject()
		{
			ChangeProperty();
		}
		
		/// <summary>
		/// 図形化モードの画像を設定する
		/// </summary>
		public override void SetImage()
		{
			BaseBitmapImage bitmap = (ShapeNode as BaseBitmapImage);
			SCBitmap image = (this.PartsAttributes.GetObject() as SCBitmap);
			if (image.Bitmap != null)
			{
				//Bitmapが登録されている場合は、文書に格納されているBitmapをノードに設定する。
				Bitmap b = image.Bitmap;
				if (b != null)
				{
					bitmap.Image = (Bitmap)b.Clone();
				}
				bitmap.LineStyle.LineColor = FRAME_COLOR;
			}
			else
			{
				//Bitmapが存在しない(新規ユニットの場合等)は、デフォルトのBitmapをノードに設定する。
				Size imgSize = image.ObjectSize.ToSize();
				// The placeholder is stored on the document object too, so later calls take the
				// first branch and show a clone of this blank bitmap.
				bitmap.Image = image.Bitmap = new Bitmap(imgSize.Width, imgSize.Height);
				// A new Bitmap starts transparent, so it is filled with white to give a visible
				// blank area.
				System.Drawing.Graphics.FromImage(bitmap.Image).Clear(Color.White);

				bitmap.LineStyle.LineColor = TEMP_FRAME_COLOR;
			}
		}
	}
}
