/*
 * Draws a bitmap diagram node, recoloured according to the allocation state of its linked parts
 * unit. DrawInterior converts the node size to a pixel rectangle, insets it by the line width when
 * the node cannot be resized, and saves the Graphics state before changing quality settings. It
 * then draws the image unchanged or through a ColorMatrix picked by GetColorType. GetColorType
 * combines IsUnAllocateColorDrawing with the parts unit's reserved and ownership flags. Clone goes
 * through the copy constructor, so the copy keeps this subclass type.
 */
#region Nameaspaces using

using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Xml.Serialization;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;
using Syncfusion.Windows.Forms;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;
using System.Diagnostics.CodeAnalysis;

#endregion

namespace syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap {
  ///===========================================================================
  /// <summary>
  /// GXW3ビットマップ
  /// </summary>
  ///===========================================================================
  [Serializable]
  [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
  public class GXW3Bitmap : QnXBitmap {

    #region Constructors

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="srcbitmap">イメージ</param>
    public GXW3Bitmap(Bitmap srcbitmap)
      : base(srcbitmap)
    {
    }

    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="rcBounds"></param>
    public GXW3Bitmap(RectangleF rcBounds)
      : this(new Bitmap((int)rcBounds.Width, (int)rcBounds.Height))
    {
    }

    /// <summary>
    /// バックアップ用コンストラクタ
    /// </summary>
    /// <param name="src">ビットマップ</param>
    public GXW3Bitmap(GXW3Bitmap src) : base(src)
    {
    }

    /// <summary>
    /// シリアライズ化コンストラクタ
    /// </summary>
    /// <param name="info">シリアライズ情報</param>
    /// <param name="context">コンテキスト情報</param>
    protected GXW3Bitmap(SerializationInfo info, StreamingContext context) : base(info, context)
    {
    }

    #endregion

    #region Override Base Method

    /// <summary>
    /// 複製を行います
    /// </summary>
    /// <returns></returns>
    public override object Clone()
    {
      // Passing this to the GXW3Bitmap copy constructor keeps the clone's runtime type as
      // GXW3Bitmap rather than the base class.
      return new GXW3Bitmap(this);
    }

    /// <summary>
    /// 内部描画
    /// </summary>
    /// <param name="gfx">出力先</param>
    [SuppressMessage("Microsoft.Design", "CA1031:DoNotCatchGeneralExceptionTypes")]
    [SuppressMessage("Microsoft.Usage", "CA2202:Dispose object multiple times")]
    [SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")]
    [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId="0", Justification = "nullチェック済")]
    protected override void DrawInterior(Graphics gfx)
    {
      // A null Graphics ends drawing before any state is saved, so there is nothing to restore.
      if (gfx == null) { return; }

      // Size is held in MeasurementUnit and must be in pixels, because the DrawImage calls below
      // work in pixel rectangles.
      SizeF szPixtemp = MeasureUnitsConverter.ToPixels(Size, MeasurementUnit);
      RectangleF rcBounds = new RectangleF(0f, 0f, szPixtemp.Width, szPixtemp.Height);

      float flLineWidth = LineStyle.LineWidth;
      // Applies only when neither dimension is editable and the line is visible. Origin and size
      // move by one line width each, so the far edge stays put. For example, 100x50 pixels with
      // width 2 gives a rectangle at 2,2 of size 98x48.
      if (!EditStyle.AllowChangeHeight && !EditStyle.AllowChangeWidth && flLineWidth > 0) {
        rcBounds = new RectangleF(
          flLineWidth, 
          flLineWidth, 
          szPixtemp.Width - flLineWidth, 
          szPixtemp.Height - flLineWidth);
      }

      // gfx保存領域
      GraphicsState gs = gfx.Save();

      // Half-pixel offset with nearest-neighbour interpolation keeps scaled pixels sharp instead
      // of blended; Restore(gs) undoes both settings afterwards.
      if (IsRenderHighQuality) {
				gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;
				gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
      }

      // 新組割チェック
      if (!this.CanAllocate) {
        // A node that cannot be allocated is drawn with its original colours, and the saved state
        // is restored before returning.
        gfx.DrawImage(this.m_bitmap, rcBounds);
        gfx.Restore(gs);
        return;
      }

      // 描画時、色相出力
      bool isusedim = IsUnAllocateColorDrawing;
      // NormalColor is set to the opposite of the unallocated-drawing flag before the colour type
      // is chosen.
      this.NormalColor = !isusedim;
      // The whole image is the source area, in pixels, as the overload taking ImageAttributes
      // needs an explicit source rectangle.
      RectangleF srcrec = new RectangleF(0, 0, Image.Width, Image.Height);
      // A new ColorMatrix starts as identity. Each case below overwrites the channel scales (00,
      // 11, 22, 33), the red/green/blue offsets (40–42) and 44.
      ColorMatrix cm = new ColorMatrix();
      var colorType = this.GetColorType();

      // Apart from ALLOCATE, which draws plainly, each case scales every channel by a component of
      // one colour over 255 and adds a component of another as an offset. For example, a scale R
      // of 128 and an offset R of 64 turn a full red of 1.0 into about 0.75.
      switch (colorType) {
        case COLORTYPE.ALLOCATE:
          gfx.DrawImage(this.m_bitmap, rcBounds);
          gfx.Restore(gs);
          return;
        // This case uses the same reserved-slot colours as the two reserved cases below, so all
        // three types render alike.
        case COLORTYPE.ALLOCATE_ANOTHER:
          cm.Matrix00 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.R / 255f;
          cm.Matrix11 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.G / 255f;
          cm.Matrix22 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.B / 255f;
          cm.Matrix33 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.A / 255f;
          cm.Matrix40 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR.R / 255f;
          cm.Matrix41 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR.G / 255f;
          cm.Matrix42 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR.B / 255f;
          cm.Matrix44 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR.A / 255f;
          break;
        case COLORTYPE.ALLOCATE_RESERVED:
        case COLORTYPE.ALLOCATE_RESERVED_ANOTHER:
          cm.Matrix00 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.R / 255f;
          cm.Matrix11 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.G / 255f;
          cm.Matrix22 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.B / 255f;
          cm.Matrix33 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.A / 255f;
          cm.Matrix40 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR.R / 255f;
          cm.Matrix41 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR.G / 255f;
          cm.Matrix42 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR.B / 255f;
          cm.Matrix44 = ToolDefine.REVERSE_SLOT_RESERVED_COLOR.A / 255f;
          break;
        // Matrix44 is assigned twice in this case; the later value, from REVERSE_COLOR.A, is the
        // one applied.
        case COLORTYPE.UNALLOCATE:
          cm.Matrix00 = ToolDefine.REVERSE_COLOR_VECTOR.R / 255f;
          cm.Matrix11 = ToolDefine.REVERSE_COLOR_VECTOR.G / 255f;
          cm.Matrix22 = ToolDefine.REVERSE_COLOR_VECTOR.B / 255f;
          cm.Matrix33 = ToolDefine.REVERSE_COLOR_VECTOR.A / 255f;
          cm.Matrix44 = ToolDefine.REVERSE_COLOR_VECTOR.A / 255f;
          cm.Matrix40 = ToolDefine.REVERSE_COLOR.R / 255f;
          cm.Matrix41 = ToolDefine.REVERSE_COLOR.G / 255f;
          cm.Matrix42 = ToolDefine.REVERSE_COLOR.B / 255f;
          cm.Matrix44 = ToolDefine.REVERSE_COLOR.A / 255f;
          break;
        // Here one colour supplies both the scales and the offsets, and the two reserved cases
        // below use the same colour, so these three types render alike.
        case COLORTYPE.UNALLOCATE_ANOTHER:
          cm.Matrix00 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.R / 255f;
          cm.Matrix11 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.G / 255f;
          cm.Matrix22 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.B / 255f;
          cm.Matrix33 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.A / 255f;
          cm.Matrix40 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.R / 255f;
          cm.Matrix41 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.G / 255f;
          cm.Matrix42 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.B / 255f;
          cm.Matrix44 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.A / 255f;
          break;
        case COLORTYPE.UNALLOCATE_RESERVED:
        case COLORTYPE.UNALLOCATE_RESERVED_ANOTHER:
          cm.Matrix00 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.R / 255f;
          cm.Matrix11 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.G / 255f;
          cm.Matrix22 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.B / 255f;
          cm.Matrix33 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.A / 255f;
          cm.Matrix40 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.R / 255f;
          cm.Matrix41 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.G / 255f;
          cm.Matrix42 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.B / 255f;
          cm.Matrix44 = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.A / 255f;
          break;
        default:
          return;
      }
      // ColorAdjustType.Bitmap limits the matrix to bitmap drawing. The destination is rounded to
      // whole pixels because this DrawImage overload takes an integer Rectangle.
      ImageAttributes attributes = new ImageAttributes();
      attributes.SetColorMatrix(cm, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
      gfx.DrawImage(this.m_bitmap, System.Drawing.Rectangle.Round(rcBounds), srcrec.X, srcrec.Y,
        srcrec.Width, srcrec.Height, GraphicsUnit.Pixel, attributes);

      // Restores the quality settings changed above for whoever draws next with this Graphics.
      gfx.Restore(gs);
    }
    #endregion

    #region Management Color Mode
    /// <summary>
    /// One value for each combination of three flags: unallocated drawing, reserved, and owned by
    /// someone else.
    /// </summary>
    protected enum COLORTYPE {
      ALLOCATE,
      ALLOCATE_ANOTHER,
      ALLOCATE_RESERVED,
      ALLOCATE_RESERVED_ANOTHER,
      UNALLOCATE,
      UNALLOCATE_ANOTHER,
      UNALLOCATE_RESERVED,
      UNALLOCATE_RESERVED_ANOTHER,
    }

    /// <summary>
    /// Walks a three-level decision tree over the flags. For example, unallocated drawing with a
    /// reserved unit that is not its own gives UNALLOCATE_RESERVED_ANOTHER.
    /// </summary>
    protected COLORTYPE GetColorType() {
      var rslt = COLORTYPE.ALLOCATE;
      var isunallocateDrawing = this.IsUnAllocateColorDrawing;
      var unallocReserved2 = false;
      var anotherWez = false;
      // The as cast yields null when BizService is missing or is another type. Both flags then
      // stay false, so the result depends only on IsUnAllocateColorDrawing: ALLOCATE or
      // UNALLOCATE.
      var partsUnit = this.BizService as QnXPartsUnit;
      if (partsUnit != null) {
        unallocReserved2 = partsUnit.IsReserved();
        // A unit counts as another's when IsOwn returns false.
        anotherWez = !partsUnit.IsOwn();
      }

      if (isunallocateDrawing) {
        if (unallocReserved2) {
          if (anotherWez) {
            rslt = COLORTYPE.UNALLOCATE_RESERVED_ANOTHER;
          } else {
            rslt = COLORTYPE.UNALLOCATE_RESERVED;
          }
        } else {
          if (anotherWez) {
            rslt = COLORTYPE.UNALLOCATE_ANOTHER;
          } else {
            rslt = COLORTYPE.UNALLOCATE;
          }
        }
      } else {
        if (unallocReserved2) {
          if (anotherWez) {
            rslt = COLORTYPE.ALLOCATE_RESERVED_ANOTHER;
          } else {
            rslt = COLORTYPE.ALLOCATE_RESERVED;
          }
        } else {
          if (anotherWez) {
            rslt = COLORTYPE.ALLOCATE_ANOTHER;
          } else {
            rslt = COLORTYPE.ALLOCATE;
          }
        }

      }
      // Exactly one branch assigns rslt, so the ALLOCATE initial value is only a placeholder that
      // is always overwritten.
      return rslt;
    }
    #endregion
  }
}
