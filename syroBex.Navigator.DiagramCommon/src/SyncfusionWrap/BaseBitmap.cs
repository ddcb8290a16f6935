/*
 * Draws a diagram node from a bitmap and recolors its frame and image through color matrices. The
 * choice of colors depends on two things: whether the node is drawn in the unattached color, and
 * on the reservation setting read through BizService. Render chooses a path. StartEnd objects get
 * a fixed-width frame plus the interior. Other objects first store the unattached flag in a field
 * that DrawBorder and DrawInterior read, then run base rendering, then overlay the project icon.
 * Ports are built by CreateConnections, reshaped by UpdateConnectionPoint, and given connection
 * limits by the SetParameterInfo methods, while serialization stores four named entries.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Collections.Generic;
using System.Runtime.Serialization;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;

using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    /// <summary>
    /// 汎用イメージクラス
    /// </summary>
    [Serializable]
    public class BaseBitmap :
        BaseBitmapImage,
        IBaseConnectableIF
    {
        /// <summary>
        /// The setter pushes the text to Labels only when it differs from the stored value, so
        /// assigning the same text twice does not touch the labels again. The copy and
        /// serialization constructors set the field directly and never call Labels.
        /// </summary>
        public string InitialText
        {
            get { return m_initialText; }
            set
            {
                if (value != m_initialText)
                {
                    Labels.SetInitialText(value);
                    m_initialText = value;
                }
            }
        }

        #region 属性フィールド

        /// <summary>
        /// 属性名：Serializeの際に使用する識別名称
        /// </summary>
        private const string ENTRY_CANATTACH = "CanAttach";

        /// <summary>
        /// 属性名：オージェクト名
        /// </summary>
        private const string ENTRY_INITIALTEXT = "InitialText";

        /// <summary>
        /// 属性名：dummy
        /// </summary>
        private const string ENTRY_NEEDDISPLAYNUMBER = "NeedDisplayNumber";

        #endregion

        #region 内部フィールド

        private bool m_bCanAttach;
        private bool m_NeedDisplayNumber;
        private bool m_NormalColor;
        /// <summary>
        /// Recomputed at the start of every non-StartEnd Render. The StartEnd path calls
        /// DrawInterior without refreshing it, so that path reads whatever value was last stored.
        /// </summary>
        private bool m_IsUnAttachedColorDrawing;
        private int m_iUnitConfigName;
        private bool m_bReserveFlag;
        private bool m_bXYDisplay;
        private long m_lAppType;
        private uint m_NumOfInput;
        private uint m_NumOfOutput;
        private uint m_NumOfRealInput;
        private uint m_NumOfRealOutput;
        /// <summary>
        /// Drawn at OffSet after base rendering; an Empty offset puts the icon's top-left corner at
        /// (0,0).
        /// </summary>
        protected Bitmap m_Projecticon;
        protected SizeF m_OffSet = SizeF.Empty;

        #endregion

        #region 属性要素

        /// <summary>
        /// アタッチ可能/不可能情報
        /// </summary>
        public bool CanAttach
        {
            get { return m_bCanAttach; }
            set { m_bCanAttach = value; }
        }

        // 初期文字列情報
        private string m_initialText = string.Empty;

        /// <summary>
        /// LD/SFC読み込みあり
        /// </summary>
        public bool NeedDisplayNumber
        {
            get { return m_NeedDisplayNumber; }
            set { m_NeedDisplayNumber = value; }
        }

        /// <summary>
        /// 通常色で描画するか
        /// </summary>
        public bool NormalColor
        {
            get { return m_NormalColor; }
            set { m_NormalColor = value; }
        }

        /// <summary>
        /// 未アタッチ色で描画するか
        /// </summary>
        public bool IsUnAttachedColorDrawing
        {
            get
            {
                return m_IsUnAttachedColorDrawing;
            }
            set
            {
                m_IsUnAttachedColorDrawing = value;
            }
        }

        /// <summary>
        /// ユニットの構成名
        /// </summary>
        public int iUnitConfigName
        {
            get
            {
                return m_iUnitConfigName;
            }
            set
            {
                m_iUnitConfigName = value;
            }
        }

        /// <summary>
        /// 予約スロット情報
        /// </summary>
        public bool bReserveFlag
        {
            get
            {
                // Every read overwrites the field with the live reservation setting, so a value
                // assigned through the setter lasts only until the next read.
                m_bReserveFlag = UpdateReservationSetting();
                return m_bReserveFlag;
            }
            set
            {
                m_bReserveFlag = value;
            }
        }
          

        /// <summary>
        /// XY軸の表示
        /// </summary>
        public bool bXYDisplay
        {
            get
            {
                return m_bXYDisplay;
            }
            set
            {
                m_bXYDisplay = value;
            }
        }

        /// <summary>
        /// 機能タイプ
        /// </summary>
        public long lAppType
        {
            get
            {
                return m_lAppType;
            }
            set
            {
                m_lAppType = value;
            }
        }

        /// <summary>
        /// 入力数
        /// </summary>
        public uint uiNumOfInput
        {
            get
            {
                return m_NumOfInput;
            }
            set
            {
                m_NumOfInput = value;
            }
        }
        /// <summary>
        /// 出力数
        /// </summary>
        public uint uiNumOfOutput
        {
            get
            {
                return m_NumOfOutput;
            }
            set
            {
                m_NumOfOutput = value;
            }
        }

        /// <summary>
        /// 実入力数
        /// </summary>
        public uint uiNumOfRealInput
        {
            get
            {
                return m_NumOfRealInput;
            }
            set
            {
                m_NumOfRealInput = value;
            }
        }
        /// <summary>
        /// 実出力数
        /// </summary>
        public uint uiNumOfRealOutput
        {
            get
            {
                return m_NumOfRealOutput;
            }
            set
            {
                m_NumOfRealOutput = value;
            }
        }

        /// <summary>
        /// プロジェクト図形情報
        /// </summary>
        public Bitmap Projecticon
        {
            get
            {
                return m_Projecticon;
            }
            set
            {
                m_Projecticon = value;
            }
        }

        /// <summary>
        /// プロジェクト図形描画座標情報
        /// </summary>
        public SizeF OffSet
        {
            get
            {
                return m_OffSet;
            }
            set
            {
                m_OffSet = value;
            }
        }

        #endregion

        /// <summary>
        /// Holds the largest refresh width and height seen so far for HardWiring3 nodes; both start
        /// at zero.
        /// </summary>
        private SizeF m_SizeFRefresh = SizeF.Empty;

        #region コンストラクタ

        /// <summary>
        /// BaseBitmap コンストラクタ
        /// </summary>
        /// <param name="srcbitmap"></param>
        public BaseBitmap(Bitmap srcbitmap)
            : base(srcbitmap)
        {
            if (srcbitmap == null)
            {
                throw new ArgumentNullException();
            }
            // Tags the central port with the short value 0, the same short-typed tag scheme that
            // CreateConnections uses for port indices.
            CentralPort.Tag = (short)0;
        }

        /// <summary>
        /// BaseBitmap コンストラクタ
        /// </summary>
        /// <param name="rcBounds"></param>
        public BaseBitmap(RectangleF rcBounds)
            : this(new Bitmap((int)rcBounds.Width, (int)rcBounds.Height))
        {
        }

        /// <summary>
        /// BaseBitmap コンストラクタ
        /// </summary>
        /// <param name="src"></param>
        public BaseBitmap(BaseBitmap src)
            : base((BaseBitmapImage)src)
        {
            if (src == null)
            {
                throw new ArgumentNullException();
            }

            // Only the fields assigned here carry over to a clone. Others, such as the
            // input/output counts, app type and XY display, keep their defaults in the copy.
            this.m_bCanAttach = src.m_bCanAttach;
            this.m_initialText = src.m_initialText;

            this.m_NeedDisplayNumber = src.m_NeedDisplayNumber;
            this.m_NormalColor = src.m_NormalColor;
            // Reads through the UserObjectType getter, which may first resolve the source's type
            // from BizService when it is still NONE.
            this.m_UserObjectType = src.UserObjectType;
            this.m_iUnitConfigName = src.iUnitConfigName;
            // Bitmap is a reference type, so the clone and the source share one project icon
            // object.
            this.m_Projecticon = src.Projecticon;
            this.m_OffSet = src.OffSet;
        }

        #endregion

        /// <summary>初期化</summary>
        /// <param name="info">格納したオブジェクトのシリアライズの開始</param>
        /// <param name="context">転送開始場所</param>
        protected BaseBitmap(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the same entry names that GetObjectData writes. A missing entry makes
            // SerializationInfo throw a SerializationException, so renaming any constant breaks
            // previously stored data.
            m_bCanAttach = info.GetBoolean(ENTRY_CANATTACH);
            m_initialText = info.GetString(ENTRY_INITIALTEXT);
            m_NeedDisplayNumber = info.GetBoolean(ENTRY_NEEDDISPLAYNUMBER);
            this.m_UserObjectType = (ObjectType)info.GetValue(ENTRY_OBJECTTYPE, typeof(ObjectType));

        }

        /// <summary>Cloneの作成</summary>
        /// <returns>Objectプロパティ：Cloneの作成情報</returns>
        public override object Clone()
        {
            // Goes through the copy constructor, so the clone holds exactly what that constructor
            // copies.
            return new BaseBitmap(this);
        }

        /// <summary>シリアライズの格納情報</summary>
        /// <param name="info">格納したオブジェクトのシリアライズの開始</param>
        /// <param name="context">転送開始場所</param>
        protected override void GetObjectData(SerializationInfo info,
                                  StreamingContext context)
        {
            // Base data is written first, then this class's four entries.
            base.GetObjectData(info, context);

            info.AddValue(ENTRY_CANATTACH, this.m_bCanAttach);
            info.AddValue(ENTRY_INITIALTEXT, this.m_initialText);
            info.AddValue(ENTRY_NEEDDISPLAYNUMBER, this.m_NeedDisplayNumber);
            // Written through the getter, so a NONE type may be resolved from BizService before it
            // is stored.
            info.AddValue(ENTRY_OBJECTTYPE, this.UserObjectType);
        }

        /// <summary>
        /// ポートとユニット間の接続線の経路情報
        /// </summary>
        /// <param name="connectionPoint">Point</param>
        /// <returns>Metodo</returns>
        public virtual System.Windows.Forms.Orientation GetConnectorLines(PointF connectionPoint)
        {
            // Any point with a negative coordinate throws; every other point gives Vertical
            // whatever its position, e.g. (10,5) yields Vertical and (-1,0) throws.
            if (connectionPoint.X < 0 || connectionPoint.Y < 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            return System.Windows.Forms.Orientation.Vertical;
        }

        /// <summary>
        /// ポートの距離情報を参照
        /// </summary>
        /// <param name="point">ポイント情報</param>
        /// <param name="port">ポート情報</param>
        /// <param name="distanceShortest">距離情報</param>
        public virtual void GetPortShortestDistanceToPoint(PointF point, out ConnectionPoint port, out float distanceShortest)
        {
            // Reports no port and the largest float distance, so any real distance compares
            // smaller than this result.
            port = null;
            distanceShortest = float.MaxValue;
        }

        private Color FRAME_COLOR_TRANSPARENT_GENERAL = Color.Transparent;

        /// <summary>
        /// 描画情報
        /// </summary>
        /// <param name="gfx">グラフィック情報</param>
        protected override void Render(Graphics gfx)
        {
            // StartEnd nodes skip base rendering, the unattached-color check and the project icon.
            if (UserObjectType == ObjectType.StartEnd)
            {
                DrawGeneral(gfx);
                return;
            }
            // Must run before base.Render, because DrawBorder and DrawInterior read this field
            // rather than recomputing it.
            m_IsUnAttachedColorDrawing = IsDrawUnAttachedColor();
            base.Render(gfx);
            // The icon is drawn last so it sits on top of the image.
            CreateProjecticon(gfx, Projecticon, OffSet);
        }

        /// <summary>
        /// フレームの描画情報
        /// </summary>
        /// <param name="gfx">グラフィック情報</param>
        protected override void DrawBorder(Graphics gfx)
        {
            using (Pen pen = LineStyle.CreatePen())
            {
                // Zero-width pens draw nothing. Unattached nodes get one of two colors depending
                // on the reservation setting. Attached nodes are recolored only when reserved,
                // otherwise they keep the LineStyle color.
                if (pen.Width > 0)
                {
                    if (this.m_IsUnAttachedColorDrawing)
                    {
                        if (bReserveFlag)
                        {
                            pen.Color = ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR;
                        }
                        else
                        {
                            pen.Color = ToolDefine.REVERSE_COLOR;
                        }
                    }
                    else
                    {
                        if (bReserveFlag)
                        {
                            pen.Color = ToolDefine.REVERSE_SLOT_RESERVED_COLOR;
                        }
                    }
                    gfx.DrawPath(pen, GraphicsPath);
                }

                // Fixed-height shapes get an extra rectangle at double pen width, inset by one
                // pixel. For example, a size of 100x40 draws the rectangle (1,1,99,39), with the
                // float size truncated to int.
                if (!EditStyle.AllowChangeHeight && pen.Width != 0)
                {
                    pen.Width = pen.Width * 2;
                    System.Drawing.Rectangle rc =
                        new System.Drawing.Rectangle(1, 1, (int)Size.Width - 1, (int)Size.Height - 1);

                    gfx.DrawRectangle(pen, rc);
                }
            }
        }

        /// <summary>
        ///　描画情報
        /// </summary>
        /// <param name="gfx">グラフィック情報</param>
        protected override void DrawInterior(Graphics gfx)
        {

            
            bool bIsUnAttachedColorDrawing=m_IsUnAttachedColorDrawing;

            // Size is converted from MeasurementUnit to pixels, and rc defaults to the full pixel
            // bounds at the origin.
            SizeF newSize = MeasureUnitsConverter.ToPixels(Size, MeasurementUnit);
            RectangleF rc = new RectangleF(0, 0, newSize.Width, newSize.Height);
            float lwFactor = LineStyle.LineWidth;
            RectangleF rcSub = new RectangleF(0, 0, 0, 0);
            // Only fixed-size shapes with a visible line are inset by the line width. For example,
            // width 3 on a 100x60 shape gives rc (3,3,97,57).
            if (!EditStyle.AllowChangeHeight && !EditStyle.AllowChangeWidth && lwFactor > 0)
            {
                // For config value 1 with CanAttach, the area splits into a white top strip 24
                // high and an image area below it. For example, line width 2 on a 100x80 shape
                // gives the strip (2,2,98,24) and rc (2,25,98,54).
                if (1 == this.iUnitConfigName)
                {
                    if (this.CanAttach)
                    {
                        //上下に別れている画像の場合、予約スロット時は上側だけ赤く表示する 
                        rcSub = new RectangleF(lwFactor,
                                                lwFactor,
                                                newSize.Width - lwFactor, 24);
                        rc = new RectangleF(lwFactor,
                                                rcSub.Height + 1,
                                                newSize.Width - lwFactor,
                                                newSize.Height - rcSub.Height - lwFactor);
                        gfx.FillRectangle(Brushes.White, rcSub);
                    }
                    else
                    {
                        rc = new RectangleF(lwFactor,
                                                lwFactor,
                                                newSize.Width - lwFactor,
                                                newSize.Height - lwFactor);
                    }
                }
                else
                {
                    rc = new RectangleF(lwFactor,
                                            lwFactor,
                                            newSize.Width - lwFactor,
                                            newSize.Height - lwFactor);
                }
            }

            // The saved state is restored at the end, so the quality settings below do not leak to
            // later drawing on the same Graphics.
            GraphicsState gfxState = gfx.Save();
            if (IsRenderHighQuality)
            {
                gfx.PixelOffsetMode = PixelOffsetMode.HighQuality;
                // Nearest-neighbor interpolation keeps bitmap pixel edges hard when the image is
                // scaled into rc.
                gfx.InterpolationMode = InterpolationMode.NearestNeighbor;
            }
            // NormalColor is written as a side effect here: false in this branch, true otherwise.
            // IsDrawUnAttachedColor reads it on the next Render, so this draw affects the next
            // decision when Root is null.
            if (bIsUnAttachedColorDrawing)
            {
                NormalColor = false;
                // 未接続エラー時、かつ描画情報なしの場合
                RectangleF rcSrc = new RectangleF(0, 0, Image.Width, Image.Height);
                // The diagonal entries scale R, G, B and A, and row 4 adds a constant per channel.
                // Output is input × scale + offset, clamped to 1. A black pixel therefore takes
                // the offset color, and a white pixel becomes scale + offset.
                ColorMatrix objColorMatrix = new ColorMatrix();
                if (bReserveFlag)
                {

                    objColorMatrix.Matrix00 = (float)(ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.R / 255.0);
                    objColorMatrix.Matrix11 = (float)(ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.G / 255.0);
                    objColorMatrix.Matrix22 = (float)(ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.B / 255.0);
                    objColorMatrix.Matrix33 = (float)(ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.A / 255.0);

                    // The offset comes from the same color as the scale, so a channel of 0.4 maps
                    // black to 0.4 and white to 0.8.
                    objColorMatrix.Matrix40 = (float)(ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.R / 255.0);
                    objColorMatrix.Matrix41 = (float)(ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.G / 255.0);
                    objColorMatrix.Matrix42 = (float)(ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.B / 255.0);

                    objColorMatrix.Matrix44 = (float)(ToolDefine.REVERSE_UNALLOCATE_RESERVED_COLOR.A / 255.0);
                }
                else
                {

                    objColorMatrix.Matrix00 = (float)(ToolDefine.REVERSE_COLOR_VECTOR.R / 255.0);
                    objColorMatrix.Matrix11 = (float)(ToolDefine.REVERSE_COLOR_VECTOR.G / 255.0);
                    objColorMatrix.Matrix22 = (float)(ToolDefine.REVERSE_COLOR_VECTOR.B / 255.0);
                    // Without a reservation, the scale comes from a separate vector color and
                    // alpha passes through unchanged.
                    objColorMatrix.Matrix33 = 1.0f;

                    objColorMatrix.Matrix40 = (float)(ToolDefine.REVERSE_COLOR.R / 255.0);
                    objColorMatrix.Matrix41 = (float)(ToolDefine.REVERSE_COLOR.G / 255.0);
                    objColorMatrix.Matrix42 = (float)(ToolDefine.REVERSE_COLOR.B / 255.0);
                    objColorMatrix.Matrix44 = 1.0f;
                }

                ImageAttributes objImageAttributes = new ImageAttributes();
                // ColorAdjustType.Bitmap limits the matrix to bitmap drawing, so the brush fills
                // below are not recolored.
                objImageAttributes.SetColorMatrix(objColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                // The whole source image is scaled into rc, which is rounded to an integer
                // rectangle.
                gfx.DrawImage(m_bitmap,
                                System.Drawing.Rectangle.Round(rc),
                                rcSrc.X,
                                rcSrc.Y,
                                rcSrc.Width,
                                rcSrc.Height,
                                GraphicsUnit.Pixel,
                                objImageAttributes);
                // After the recolored image is drawn, a strip at the origin with the source
                // image's width and a height of 24 is painted white over it, in destination
                // coordinates.
                RectangleF rcSubSrc = new RectangleF(rcSrc.X, rcSrc.Y, rcSrc.Width, 24);
                using (Brush blush = new SolidBrush(Color.White))
                {
                    gfx.FillRectangle(blush, rcSubSrc);
                }

            }
            else
            {
                NormalColor = true;
                //上下に別れている画像の場合、予約スロット時は上側だけ赤く表示する     
                if (bReserveFlag)
                {
                    // When reserved but attached, the whole image is recolored: the scale comes
                    // from the slot-reserved vector color and the offset from the slot-reserved
                    // color.
                    RectangleF rcSrc = new RectangleF(0, 0, Image.Width, Image.Height);
                    ColorMatrix objColorMatrix = new ColorMatrix();

                    objColorMatrix.Matrix00 = (float)(ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.R / 255.0);
                    objColorMatrix.Matrix11 = (float)(ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.G / 255.0);
                    objColorMatrix.Matrix22 = (float)(ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.B / 255.0);
                    objColorMatrix.Matrix33 = (float)(ToolDefine.REVERSE_SLOT_RESERVED_COLOR_VECTOR.A / 255.0);

                    objColorMatrix.Matrix40 = (float)(ToolDefine.REVERSE_SLOT_RESERVED_COLOR.R / 255.0);
                    objColorMatrix.Matrix41 = (float)(ToolDefine.REVERSE_SLOT_RESERVED_COLOR.G / 255.0);
                    objColorMatrix.Matrix42 = (float)(ToolDefine.REVERSE_SLOT_RESERVED_COLOR.B / 255.0);
                    objColorMatrix.Matrix44 = (float)(ToolDefine.REVERSE_SLOT_RESERVED_COLOR.A / 255.0);

                    ImageAttributes objImageAttributes = new ImageAttributes();
                    objImageAttributes.SetColorMatrix(objColorMatrix, ColorMatrixFlag.Default, ColorAdjustType.Bitmap);
                    gfx.DrawImage(m_bitmap,
                                    System.Drawing.Rectangle.Round(rc),
                                    rcSrc.X,
                                    rcSrc.Y,
                                    rcSrc.Width,
                                    rcSrc.Height,
                                    GraphicsUnit.Pixel,
                                    objImageAttributes);
                }
                else//通常の描画は従来通り   
                {
                    // The unrecolored path scales the bitmap into rc with no ImageAttributes.
                    gfx.DrawImage(m_bitmap, rc);
                }
            }
            gfx.Restore(gfxState);
        }

        
       

        /// <summary>
        /// アタッチ情報のノードを取得
        /// </summary>
        /// <param name="side">ユニット端</param>
        /// <returns>ノード情報</returns>
        public virtual Node GetAttachedNode(UnitSide side)
        {
            // An unknown side throws. The neighbor is found by ZOrder inside the parent Group:
            // Left uses ZOrder-1 and Right uses ZOrder+1. No Group, any other side, or an index
            // out of range gives null; for example, ZOrder 0 with Left gives index -1 and returns
            // null.
            if (side == UnitSide.UnKnown)
            {
                throw new ArgumentOutOfRangeException();
            }

            Node objNode = null;
            Group objGroup = this.Parent as Group;
            if (objGroup == null)
            {
                return objNode;
            }

            int nZOrder = this.ZOrder;
            int nIndex = -1;
            if (side == UnitSide.Left)
            {
                nIndex = nZOrder - 1;
            }
            else if (side == UnitSide.Right)
            {
                nIndex = nZOrder + 1;
            }
            if (nIndex >= 0 && nIndex < objGroup.ChildCount)
            {
                objNode = objGroup.GetChild(nIndex);
            }
            return objNode;
        }

        /// <summary>
        /// 接続点情報の作成
        /// </summary>
        /// <param name="layoutList">レイアウト情報</param>
        public virtual void CreateConnections(List<ConnectionPointLayout> layoutList)
        {
            if (layoutList == null)
            {
                throw new ArgumentNullException();
            }

            int nCnt = layoutList.Count;
            // Builds a fresh collection where each port's Tag is its list index as a short. Custom
            // offsets are applied only for Position.Custom, and every port gets the same fill
            // color and a line width of 3.
            ConnectionPointCollection points = new ConnectionPointCollection();
            for (int i = 0; i < nCnt; ++i)
            {
                ConnectionPointLayout layout = layoutList[i];
                BaseConnectionPoint basePoint = new BaseConnectionPoint();
                basePoint.Position = layout.PositionType;
                if (layout.PositionType == Position.Custom)
                {
                    basePoint.OffsetX = layout.Offset.Width;
                    basePoint.OffsetY = layout.Offset.Height;
                }
                basePoint.ConnectionsLimit = layout.ConnectionsLimit;
                basePoint.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                basePoint.LineStyle.LineWidth = 3;
                basePoint.Tag = (short)i;

                points.Add(basePoint);
            }
            // A node with no ports takes the new points directly. Otherwise the existing port
            // objects are resized and overwritten in place by UpdateConnectionPoint.
            if (Ports.Count <= 0)
            {
                Ports.AddRange(points);
            }
            else
            {
                UpdateConnectionPoint(points);
            }

        }

        /// <summary>
        /// 属性オブジェクト情報
        /// </summary>
        ObjectType m_UserObjectType = new ObjectType();
        private const string ENTRY_OBJECTTYPE = "UserObjectType";
        /// <summary>
        /// The getter resolves the type lazily from BizService while it is NONE. Once it holds any
        /// other value, it is returned unchanged.
        /// </summary>
        public ObjectType UserObjectType
        {
            get
            {
                UpdateObjectType();
                return m_UserObjectType;
            }
            set
            {
                m_UserObjectType = value;
            }
        }

        /// <summary>
        /// オブジェクト情報の更新
        /// </summary>
        protected virtual void UpdateObjectType()
        {
            if (m_UserObjectType != ObjectType.NONE)
            {
                return;
            }
            if (BizService != null && BizService.PartsAttributes != null)
            {
                SCObject scObject = BizService.PartsAttributes.SCObject;
                if (scObject != null)
                {
                    m_UserObjectType = scObject.ObjectType;
                }
            }
        }

        /// <summary>
        /// パラメータ更新
        /// </summary>
        /// <param name="infoList">パラメータ情報リスト</param>
        public virtual void SetParameterInfo(List<ConnectionPointProperty> infoList)
        {
            if (infoList == null)
            {
                throw new ArgumentNullException();
            }

            int nListCnt = infoList.Count;
            int nPortCnt = Ports.Count;
            // When the list has more entries than there are ports, the whole update is skipped,
            // including the labels.
            if (nListCnt > nPortCnt)
            {
                return;
            }
            Labels.SetParameterInfo(infoList);
            //ポートのコネクション数を０に設定
            int nCnt2 = Ports.Count;
            // All limits are zeroed first, so only listed ports stay connectable. With 4 ports and
            // PointIndex values 2 and 4, Ports[1] and Ports[3] get limit 1 and the rest get 0.
            for (int j = 0; j < nCnt2; ++j)
            {
                Ports[j].ConnectionsLimit = 0;
            }
            for (int i = 0; i < nListCnt; ++i)
            {
                // PointIndex is 1-based, and values outside 1..port count are ignored. Duplicates
                // are harmless because a limit is only raised when it is below 1.
                int nPointIndex = (int)infoList[i].PointIndex - 1;
                if (nCnt2 > nPointIndex 
                    && nPointIndex >= 0
                    && Ports[nPointIndex].ConnectionsLimit < 1)
                {
                    Ports[nPointIndex].ConnectionsLimit = 1;
                }
            }

        }
        #region オフセット指定パラメータ

        /// <summary>
        /// パラメータ更新
        /// </summary>
        /// <param name="infoList">パラメータ情報リスト</param>
        public virtual void SetParameterInfoByOffset(List<ConnectionPointProperty> infoList)
        {
            
            if (infoList == null)
            {
                throw new ArgumentNullException();
            }

            int nListCnt = infoList.Count;
            int nPortCnt = Ports.Count;
            if (nListCnt > nPortCnt)
            {
                return;
            }
            Labels.SetParameterInfoByOffset(infoList);

            int nCnt = Ports.Count;
            // Only IOUnit nodes zero their limits first. Other types keep their existing limits,
            // and listed ports are raised to 1 only when their limit is 0.
            if(this.UserObjectType == ObjectType.IOUnit)
            {
                for (int j = 0; j < nCnt; ++j)
                {
                    Ports[j].ConnectionsLimit = 0;
                }
            }
            for (int i = 0; i < nListCnt; ++i)
            {
                int nPointIndex = (int)infoList[i].PointIndex - 1;
                if (nCnt > nPointIndex
                    && nPointIndex >= 0
                    && Ports[nPointIndex].ConnectionsLimit < 1)
                {
                    Ports[nPointIndex].ConnectionsLimit = 1;
                }
            }

        }

        /// <summary>
        /// ユニットテキスト書式
        /// </summary>
        /// <param name="displayText">テキスト表示</param>
        /// <param name="unitTextX">X軸ラベル名称</param>
        /// <param name="unitTextY">Y軸ラベル名称</param>
        public virtual void SetParameterByOffset(bool displayText, string unitTextX, string unitTextY)
        {
            Labels.SetParameterByOffset(displayText, unitTextX, unitTextY);
        }
        #endregion

        /// <summary>
        /// 枠情報の描画
        /// </summary>
        /// <param name="rcRefresh"></param>
        protected override void AccumulateRefreshRect(ref RectangleF rcRefresh)
        {
            base.AccumulateRefreshRect(ref rcRefresh);

            // For HardWiring3 nodes that have a Root and ports, the refresh size only grows. With
            // 50 stored, a request of 40 wide is widened to 50, while a request of 70 raises the
            // stored width to 70.
            if (Root != null && Ports.Count > 0
                && UserObjectType == ObjectType.HardWiring3)
            {
                if (rcRefresh.Width < m_SizeFRefresh.Width)
                {
                    rcRefresh.Width = m_SizeFRefresh.Width;
                }
                else if (rcRefresh.Width > m_SizeFRefresh.Width)
                {
                    m_SizeFRefresh.Width = rcRefresh.Width;
                }

                if (rcRefresh.Height < m_SizeFRefresh.Height)
                {
                    rcRefresh.Height = m_SizeFRefresh.Height;
                    return;
                }
                else if (rcRefresh.Height > m_SizeFRefresh.Height)
                {
                    m_SizeFRefresh.Height = rcRefresh.Height;
                }
            }
        }

        /// <summary>
        /// プロジェクトアイコン情報
        /// </summary>
        /// <param name="gfx"></param>
        /// <param name="Projectbmp"></param>
        public virtual void CreateProjecticon(Graphics gfx, Bitmap Projectbmp, SizeF Offset)
        {
            // Null graphics or a null bitmap draws nothing. Otherwise the icon is drawn at its
            // native pixel size with its corner at Offset.
            if (gfx == null || Projectbmp == null)
            {
                return;
            }

            GraphicsState gfxState = gfx.Save();
            gfx.DrawImage(Projectbmp, Offset.Width, Offset.Height, Projectbmp.Width, Projectbmp.Height);
            gfx.Restore(gfxState);
        }

        /// <summary>
        /// パラメータ更新
        /// </summary>
        /// <param name="infoList">パラメータ情報リスト</param>
        public virtual void SetParameterInfoByOffsetForNotConnect(List<ConnectionPointProperty> infoList)
        {

            if (infoList == null)
            {
                throw new ArgumentNullException();
            }
            // Only the labels are updated: no port limits change and no count check is made
            // against the ports.
            Labels.SetParameterInfoByOffsetForNotConnect(infoList);
        }

        /// <summary>
        /// 予約スロット情報の更新
        /// </summary>
        /// <returns>bool：更新情報</returns>
        protected virtual bool UpdateReservationSetting()
        {
            // Returns false when there is no service, the object is not an SCUnit, or it has no
            // unit parameter. The result feeds the bReserveFlag getter.
            if (BizService == null)
            {
                return false;
            }

            SCUnit objUnit = BizService.PartsAttributes.SCObject as SCUnit;
            if (objUnit == null)
            {
                return false;
            }

            SCParameterUnit objParam = objUnit.GetParameterInfo(ParameterType.UnitParameter) as SCParameterUnit;

            if (objParam == null)
            {
                return false;
            }
            return objParam.ReservationSetting;
        }

        /// <summary>
        /// 編集禁止領域の確認
        /// </summary>
        /// <returns>bool：確認情報</returns>
        public virtual bool IsDrawUnAttachedColor()
        {
            bool bRet = false;

            // Returns false at once when NormalColor is set and the node has no Root; NormalColor
            // is written by DrawInterior.
            if (NormalColor && Root == null)
            {
                return bRet;
            }
             
            if (CanAttach && ShowAttachErrorColor)//真ん中から出ているユニット（EXIO-Eの場合、増設ケーブル接続(増設RIO)左右、増設ケーブル接続(増設リモートI/O)左右、増設RIOデバイスユニット左右）
            {
                SCUnit scUnit = (SCUnit) BizService.PartsAttributes.GetObject();
                
                // The unattached color applies only when CanAttach and ShowAttachErrorColor are
                // both set and the unit's ObjectIDOfBaseUnit is 0.
                if (scUnit.ObjectIDOfBaseUnit != 0)
                {
                    bRet = false;
                }
                else
                {
                    bRet = true;
                }
            }
            return bRet;
        }

        /// <summary>
        /// 接続点規定情報
        /// </summary>
        /// <param name="points">接続情報</param>
        protected virtual void UpdateConnectionPoint(ConnectionPointCollection points)
        {
            int nPortCnt = Ports.Count;
            // Without existing ports nothing changes, so the first population must go through
            // Ports.AddRange in CreateConnections.
            if (points == null || nPortCnt <= 0)
            {
                return;
            }

            int nObjCnt = points.Count;
            // An empty collection clears the ports, and nothing else is done.
            if (nObjCnt <= 0)
            {
                Ports.Clear();
                return;
            }


            // The port count is matched to the points by appending default-styled ports or
            // removing ports from the end. For example, 3 ports and 5 points appends 2, while 5
            // ports and 2 points removes the last 3.
            if (nObjCnt > nPortCnt)
            {
                ConnectionPointCollection ObjAddPorts = new ConnectionPointCollection();
                for (int i = 0; i < nObjCnt - nPortCnt; ++i )
                {
                    BaseConnectionPoint objBaseConnectionPoint = new BaseConnectionPoint();
                    objBaseConnectionPoint.FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                    objBaseConnectionPoint.LineStyle.LineWidth = 3;
                    ObjAddPorts.Add(objBaseConnectionPoint);
                }
                Ports.AddRange(ObjAddPorts);
            }
            else if (nObjCnt < nPortCnt)
            {
                for (int i = 0; i < nPortCnt - nObjCnt; ++i)
                {
                    Ports.RemoveAt(Ports.Count - 1);
                }
            }

            // Position, Custom offsets, limit and Tag are copied by index. Existing ports keep
            // their own fill and line style.
            for (int i = 0; i < nObjCnt; ++i)
            {
                BaseConnectionPoint port = Ports[i] as BaseConnectionPoint;
                BaseConnectionPoint target = points[i] as BaseConnectionPoint;

                port.Position = target.Position;
                if (port.Position == Position.Custom)
                {
                    port.OffsetX = target.OffsetX;
                    port.OffsetY = target.OffsetY;
                }
                port.ConnectionsLimit = target.ConnectionsLimit;
                port.Tag = target.Tag;
            }
        }

        /// <summary>
        /// ステーションタイトルラベル削除フラグ更新
        /// </summary>
        public virtual bool RemoveStationLabel()
        {
            return Labels.RemoveStationLabel();
        }

        /// <summary>
        /// 描画情報
        /// </summary>
        /// <param name="gfx">グラフィック情報</param>
        protected virtual void DrawGeneral(Graphics gfx)
        {
            // The frame is skipped when the line color is transparent. It always uses the fixed
            // 2.0 width rather than LineStyle's width, and the interior is drawn afterwards.
            if (LineStyle.LineColor != FRAME_COLOR_TRANSPARENT_GENERAL)
            {
                Pen myVenPen = new Pen(LineStyle.LineColor, BaseBitmap.FRAME_LINE_WIDTH_GENERAL);

                gfx.DrawPath(myVenPen, GraphicsPath);

                myVenPen.Dispose();
            }
            DrawInterior(gfx);
        }

        /// <summary>
        /// フレーム線の太さ(汎用)
        /// </summary>
        private const float FRAME_LINE_WIDTH_GENERAL = 2.0f;
    }
}
