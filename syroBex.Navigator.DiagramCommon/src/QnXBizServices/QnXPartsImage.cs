/*
 * Shows a bitmap held in an SCBitmap on the diagram. InitializeNode checks the object and shape
 * types, enables high-quality rendering and calls SetImage. On a first placement it also sizes the
 * node to the bitmap. SetImage shows a copy of the stored bitmap without a frame, or creates and
 * stores a blank white bitmap with a black frame.
 */
using System;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Interface;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
	[Serializable]
	public class QnXPartsImage : AbstractQnXPartsFigure
	{
		/// <summary>
		/// Black frames the blank placeholder; transparent hides the frame around a real image.
		/// </summary>
		private readonly System.Drawing.Color FRAME_COLOR_BLACK = System.Drawing.Color.Black;
		private readonly System.Drawing.Color FRAME_COLOR_TRANSPARENT = System.Drawing.Color.Transparent;
		public QnXPartsImage()
		{
		}
		public QnXPartsImage(QnXPartsImage src)
			: base(src)
		{
		}
		public override object Clone()
		{
			return new QnXPartsImage(this);
		}
		public override void InitializeNode(bool isReLoad)
		{
			base.InitializeNode(isReLoad);
			if (!(PartsAttributes.GetObject() is SCBitmap) || !(ShapeNode is BaseBitmapImage)) {
				throw new InvalidOperationException();
			}
			(ShapeNode as BaseBitmapImage).IsRenderHighQuality = true;
			SetImage();
			// A DrawOrder of -1 outside a reload marks a first placement, which alone sizes the
			// node from the bitmap.
			if (!isReLoad && PartsAttributes.GetObject().DrawOrder == -1) {
				SCBitmap sCBitmap = PartsAttributes.GetObject() as SCBitmap;
				SetSize(ShapeNode.Size, sCBitmap.Bitmap.Size);
				sCBitmap.DrawOrder = ShapeNode.ZOrder;
			}
			((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
		}
		public override ActionType GetInsertAction(InsertType type)
		{
			return ActionType.AVAILABLE_DATA_INSERT;
		}
		public override void SetImage()
		{
			BaseBitmapImage baseBitmapImage = ShapeNode as BaseBitmapImage;
			SCBitmap sCBitmap = PartsAttributes.GetObject() as SCBitmap;
			if (sCBitmap.Bitmap != null) {
				System.Drawing.Bitmap bitmap = sCBitmap.Bitmap;
				if (bitmap != null) {
					// Bitmap.Clone gives the shape its own copy, separate from the instance kept
					// in SCBitmap.
					baseBitmapImage.Image = (bitmap.Clone() as System.Drawing.Bitmap);
				}
				baseBitmapImage.LineStyle.LineColor = FRAME_COLOR_TRANSPARENT;
			} else {
				System.Drawing.Size size = sCBitmap.ObjectSize.ToSize();
				// The new bitmap, sized from ObjectSize, is stored in SCBitmap as well as shown.
				baseBitmapImage.Image = (sCBitmap.Bitmap = new System.Drawing.Bitmap(size.Width, size.Height));
				System.Drawing.Graphics.FromImage(baseBitmapImage.Image).Clear(System.Drawing.Color.White);
				baseBitmapImage.LineStyle.LineColor = FRAME_COLOR_BLACK;
			}
		}
	}
}
