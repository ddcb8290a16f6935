/*
 * Diagram connection port that keeps three index-aligned lists (interface type strings, fill
 * colors and border colors) and draws itself as a small square. The square is either one solid
 * block or split into halves, one per color entry. Render first calls UpdateFillStyle, which
 * recolors the port from the line colors of its attached connectors and uses GetNetworkType to
 * match entries to connectors by network type. It then draws at GetPosition under a transform that
 * follows the node's rotation. The lists travel through the copy constructor, Clone, GetObjectData
 * and the serialization constructor, while Initialize gives new ports fresh lists and their square
 * outline path.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Diagram;
using MSFData = syroBex.Navigator.Config.MSFData;
namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    [Serializable()]
    public class BaseConnectionPoint : ConnectionPoint
    {
        #region コンストラクタ
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BaseConnectionPoint()
        {
            // Gives a new port empty lists, a result code of 1 and the 16 by 16 square outline.
            Initialize();
        }
        /// <summary>
        /// Initializes a new instance of the ConnectionPoint class with the specified color, method and node.
        /// </summary>
        /// <param name="container">The Container object.</param>
        /// <param name="gpPortShape">The GraphicsPath object.</param>
        /// <exception cref="System.ArgumentNullException">When container is null.</exception>
        /// <exception cref="System.ArgumentNullException">When gpPortShape is null.</exception>
        public BaseConnectionPoint(Node container, GraphicsPath gpPortShape)
            : base(container, gpPortShape)
        {
            if (null == container || null == gpPortShape)
            {
                throw new System.ArgumentNullException();
            }

            // Initialize replaces the outline with its own square, so gpPortShape matters only to
            // the base constructor.
            Initialize();
        }

        public BaseConnectionPoint(BaseConnectionPoint src)
            : base(src)
        {
            if (null == ( object )src )
            {
                throw new System.ArgumentNullException();
            }
            // Initialize is not called here, so ResultCode keeps its default of 0 and no new
            // square outline is built.
            IsValidatedByCustom = false;
            // The line style goes through Clone, but the three lists below are assigned by
            // reference. The copy and src therefore share the same list objects, and a color that
            // one port's UpdateFillStyle writes shows in the other.
            m_styleLine = src.LineStyle.Clone() as LineStyle;
            ConnectTypeInfo = src.ConnectTypeInfo;
            ConnectColorInfo = src.ConnectColorInfo;
            ConnectLineColorInfo = src.ConnectLineColorInfo;
        }
        /// <summary>
        /// Initializes a new instance of this object with data read from a serialization stream.
        /// </summary>
        /// <param name="info">A deserialization information.</param>
        /// <param name="context">A source and destination context for a serialized stream.</param>
		public BaseConnectionPoint( SerializationInfo info, StreamingContext context )
			: base( info, context )
		{
            // ResultCode is not in the stream and stays 0 after loading.
            IsValidatedByCustom = false;
            // SerializationInfo.GetValue throws when a name is absent, so the entry names are
            // gathered first and each list is read only if it is present. Streams written without
            // these entries load with empty lists. A duplicated name keeps its first value, though
            // only its presence is checked here.
            Dictionary<string, object> dicEntry = new Dictionary<string, object>();
            SerializationInfoEnumerator ser = info.GetEnumerator();
            while (ser.MoveNext())
            {
                SerializationEntry entry = ser.Current;
                if( !dicEntry.ContainsKey( entry.Name ) )
                {
                    dicEntry.Add( entry.Name, entry.Value );
                }
            }
            if( dicEntry.ContainsKey( ENTRY_CONNECTTYPEINFO ) )
            {
                this.m_ConnectTypeInfo = info.GetValue( ENTRY_CONNECTTYPEINFO, typeof( List<string> ) ) as List<string>;
            }
            else
            {
                this.m_ConnectTypeInfo = new List<string>();
            }
            if( dicEntry.ContainsKey( ENTRY_CONNECTCOLORINFO ) )
            {
                this.m_ConnectColorInfo = info.GetValue( ENTRY_CONNECTCOLORINFO, typeof( List<Color> ) ) as List<Color>;
            }
            else
            {
                this.m_ConnectColorInfo = new List<Color>();
            }
            if( dicEntry.ContainsKey( ENTRY_CONNECTLINECOLORINFO ) )
            {
                this.m_ConnectLineColorInfo = info.GetValue( ENTRY_CONNECTLINECOLORINFO, typeof( List<Color> ) ) as List<Color>;
            }
            else
            {
                this.m_ConnectLineColorInfo = new List<Color>();
            }
        }
        #endregion

        #region シリアライズ
        /// <summary>
        /// シリアライズ
        /// </summary>
        /// <param name="info">SerializationInfo</param>
        /// <param name="context">StreamingContext</param>
        /// <remarks>
        /// シリアライズのオーバーライド。
        /// </remarks>
        protected override void GetObjectData( SerializationInfo info, StreamingContext context )
        {
            // A null info writes nothing, not even the base data.
            if (null == info)
            {
                return;
            }
            base.GetObjectData(info, context);
            // These names must match the constants the serialization constructor reads back;
            // ResultCode is not written.
            info.AddValue( ENTRY_CONNECTTYPEINFO, ConnectTypeInfo );
            info.AddValue( ENTRY_CONNECTCOLORINFO, ConnectColorInfo );
            info.AddValue( ENTRY_CONNECTLINECOLORINFO, ConnectLineColorInfo );
        }
        #endregion

        #region Clone
        /// <summary>
        /// 複製
        /// </summary>
        public override object Clone()
        {
            // Goes through the copy constructor, so the clone shares the three lists with this
            // port.
            return new BaseConnectionPoint( this );
        }
        #endregion

        #region コネクションポイント表示
        /// <summary>
        /// Render an image
        /// </summary>
        /// <param name="gfx">The Graphics object.</param>
        protected override void Render( Graphics gfx )
        {
            // Checks input arguments and properties of base class.
            if ( null == gfx || base.ConnectionsLimit < 1 )
            {
                // A port that allows no connections is never drawn, and nothing is drawn when gfx
                // is null.
                return;
            }
            // Colors are refreshed on every paint before drawing, so the square reflects the
            // connections as they are at paint time.
            UpdateFillStyle();
	    
            // あまり悠長に処理書いていると、レンダリングが遅くなるので注意
            PointF p = GetPosition();
            // The matrix moves the origin to p and then rotates about p by the negative of the
            // parents' rotation plus the node's own angle. The square is thus drawn centered on p
            // and turned against those rotations.
            float rot = HandlesHitTesting.GetParentsRotation( base.Container);
            Matrix ctm = new Matrix( 1.0f, 0f, 0f, 1.0f, p.X, p.Y );
            ctm.RotateAt( -rot - Container.RotationAngle, p, MatrixOrder.Append );
            // Saving the state lets Restore at the end undo the transform and pixel offset mode
            // for later drawing on the same Graphics.
            GraphicsState gs = gfx.Save();
            gfx.PixelOffsetMode = PixelOffsetMode.Half;
            gfx.MultiplyTransform( ctm );
            using ( Pen pen = LineStyle.CreatePen() )
            {
                // With no color entries the port is one 14 by 14 square in the border color, with
                // an 8 by 8 square in FillStyle's color inside it, both centered on the origin.
                if( 0 == ConnectColorInfo.Count )
                {
                    using ( Brush fillBrush = new SolidBrush( FillStyle.Color ) )
                    {
                        using ( Brush lineBrush = new SolidBrush( LineStyle.LineColor ) )
                        {
                            int size = 7;
                            int sizeFill = 4;
                            System.Drawing.Rectangle rect = new System.Drawing.Rectangle( -size, -size, size * 2, size * 2 );
                            System.Drawing.Rectangle rectFill = new System.Drawing.Rectangle( -sizeFill, -sizeFill, sizeFill * 2, sizeFill * 2 );
                            gfx.FillRectangle( lineBrush, rect );
                            gfx.FillRectangle( fillBrush, rectFill );
                        }
                    }
                }
                else
                {
                    // Each entry draws one half. Index 0 puts a 7 by 14 border block at x -7 and a
                    // 3 by 8 fill at x -4; later indexes put the border at x 0 and the fill at x
                    // 1. With two entries that gives a left and a right half, and any third entry
                    // paints over the right half. ConnectLineColorInfo is read by the same index,
                    // so it needs at least as many entries as ConnectColorInfo.
                    for( int nIdx = 0; nIdx < ConnectColorInfo.Count; nIdx++ )
                    {
                        using( Brush fillBrush=new SolidBrush(ConnectColorInfo[nIdx]))
                        using( Brush lineBrush=new SolidBrush(ConnectLineColorInfo[nIdx]))
                        {
                            int size = 7;
                            int sizeFill = 4;
	                        int xBias = -size;
	                        int yBias = -sizeFill;
                            if( 0 != nIdx )
                            {
                                xBias = 0;
                                yBias = 1;
                            }
                            System.Drawing.Rectangle rect = new System.Drawing.Rectangle( xBias, -size, size, size * 2 );
                            System.Drawing.Rectangle rectFill = new System.Drawing.Rectangle( yBias, -sizeFill, sizeFill-1, sizeFill * 2 );
                            gfx.FillRectangle( lineBrush, rect );
                            gfx.FillRectangle( fillBrush, rectFill );
                        }
                    }
                }
            }
            gfx.Restore( gs );
        }
        #endregion

        #region ポジション計算
        /// <summary>
        /// GetPosition
        /// </summary>
        /// <returns>ポジションのPointF値を返す</returns>
        /// <remarks>
        /// Point型のリスト値を返す。Positionに対して、PointFの値を計算する
        /// </remarks>
        public override PointF GetPosition()
        {
            // Positions are relative to the container's top-left and use its size in default
            // measure units. Without a container the size is zero, so TopRight, for example, gives
            // (-7, 7).
            PointF outValue = PointF.Empty;
            Node containerNode = this.Container;
            SizeF size = SizeF.Empty;
            if( null != containerNode )
            {
                size = ( ( IUnitIndependent )containerNode ).GetSize( default( MeasureUnits ) );
            }
            // Example: a 100 by 40 node gives Center (50, 20), TopRight (93, 7) and BottomRight
            // (93, 33). Custom takes OffsetX and OffsetY unchanged.
            PointF PortPosition = new PointF( size.Width / 2, size.Height / 2 );
            // Edge positions are inset by 7, the half size of the drawn port, so the square stays
            // inside the node. Any position not
            // listed yields (0,0).
            switch( this.Position )
            {
                case Syncfusion.Windows.Forms.Diagram.Position.Center:
                    outValue.X = PortPosition.X;
                    outValue.Y = PortPosition.Y;
                    break;
                case Syncfusion.Windows.Forms.Diagram.Position.Custom:
                    outValue.X = this.OffsetX;
                    outValue.Y = this.OffsetY;
                    break;
                case Syncfusion.Windows.Forms.Diagram.Position.TopLeft:
                    outValue.X = 7F;
                    outValue.Y = 7F;
                    break;
                case Syncfusion.Windows.Forms.Diagram.Position.TopCenter:
                    outValue.X = PortPosition.X;
                    outValue.Y = 7F;
                    break;
                case Syncfusion.Windows.Forms.Diagram.Position.TopRight:
                    outValue.X = size.Width - 7F;
                    outValue.Y = 7F;
                    break;
                case Syncfusion.Windows.Forms.Diagram.Position.MiddleLeft:
                    outValue.X = 7F;
                    outValue.Y = PortPosition.Y;
                    break;
                case Syncfusion.Windows.Forms.Diagram.Position.MiddleRight:
                    outValue.X = size.Width - 7F;
                    outValue.Y = PortPosition.Y;
                    break;
                case Syncfusion.Windows.Forms.Diagram.Position.BottomLeft:
                    outValue.X = 7F;
                    outValue.Y = size.Height-7F;
                    break;
                case Syncfusion.Windows.Forms.Diagram.Position.BottomCenter:
                    outValue.X = PortPosition.X;
                    outValue.Y = size.Height-7F;
                    break;
                case Syncfusion.Windows.Forms.Diagram.Position.BottomRight:
                    outValue.X = size.Width - 7F;
                    outValue.Y = size.Height - 7F;
                    break;
            }
            return outValue;
        }
        #endregion
        #region 初期化処理
        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <remarks>
        /// メンバ変数の初期化処理
        /// </remarks>
        public virtual void Initialize()
        {
            // Run by the parameterless and container constructors only. The outline square is 16
            // by 16 around the origin, one pixel wider on each side than the 14 by 14 square
            // Render draws.
            m_ResultCode = 1;
            m_ConnectTypeInfo = new List<string>();
            m_ConnectColorInfo = new List<Color>();
            m_ConnectLineColorInfo = new List<Color>();
            IsValidatedByCustom = false;
            GraphicsPath gp = new GraphicsPath();
            float size = 8;
            gp.StartFigure();
            RectangleF rect = new RectangleF( -size, -size, size * 2, size * 2 );
            gp.AddRectangle( rect );
            gp.CloseFigure();
            this.GraphicsPath = gp;
        }

        #endregion

        #region Private Method
        /// <summary>
        /// 色変更処理
        /// </summary>
        /// <remarks>
        /// 判定条件、線が1本以上は線と同じ色。
        /// 判定条件、線がなければ配色を変更。
        /// </remarks>
        protected virtual void UpdateFillStyle()
        {
            // Without color entries this sets FillStyle from the connections. With entries it
            // updates each item of ConnectColorInfo, and FillStyle ends up holding whichever entry
            // changed last; Render does not read it in that case.
            Color originalColor = FillStyle.Color;
            if( 0 == ConnectColorInfo.Count )
            {
                // Exactly one non-null connection supplies that connector's line color. No
                // connection, several connections or a null first connection fall back to the
                // ground back color.
                if( null != Connections && 1 == Connections.Count && null != Connections[ 0 ] )
                {
                    Color lineColor = Connections[ 0 ].Container.LineStyle.LineColor;
                    if( originalColor != lineColor )
                    {
                        FillStyle.Color = lineColor;
                    }
                }
                else
                {
                    if( originalColor != ToolDefine.CONNECTION_GROUNDBACK_COLOR )
                    {
                        FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                    }
                }
            }
            else
            {
                if( null == Connections || 0 < Connections.Count )
                {
                    // Entry nIdx of ConnectTypeInfo names the interface kind for color entry nIdx,
                    // so ConnectColorInfo needs at least as many entries. For each kind, the first
                    // connection whose connector has both end points and whose cable attributes
                    // carry the same network type supplies the color.
                    for( int nIdx = 0; nIdx < ConnectTypeInfo.Count; nIdx++ )
                    {
                        MSFData.NetworkType type = GetNetworkType( ConnectTypeInfo[ nIdx ] );
                        bool bFind = false;
                        for( int nConnectionsIdx = 0; nConnectionsIdx < Connections.Count; nConnectionsIdx++ )
                        {
                            Node node = Connections[ nConnectionsIdx ].Container;
                            if( null != node && null != ( ( ConnectorBase )node ).TailEndPoint && null != ( ( ConnectorBase )node ).HeadEndPoint )
                            {
                                MSFData.SCNetworkCable scnc = ( ( IBaseShapeIF )node ).BizService.PartsAttributes.GetObject() as MSFData.SCNetworkCable;
                                if( type == scnc.NetworkType )
                                {
                                    Color lineColor = Connections[ nConnectionsIdx ].Container.LineStyle.LineColor;
                                    if( ConnectColorInfo[ nIdx ] != lineColor )
                                    {
                                        FillStyle.Color = lineColor;
                                        ConnectColorInfo[ nIdx ] = lineColor;
                                    }
                                    bFind = true;
                                    break;
                                }
                            }
                        }
                        // With no matching connector, the entry is reset to the ground back color,
                        // so a half that lost its connection reverts on the next paint.
                        if( false == bFind )
                        {
                            if( ConnectColorInfo[ nIdx ] != ToolDefine.CONNECTION_GROUNDBACK_COLOR )
                            {
                                FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                                ConnectColorInfo[ nIdx ] = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                            }
                        }
                    }
                }
                else
                {
                    // An empty connection list resets every entry to the ground back color.
                    for( int nIdx = 0; nIdx < ConnectColorInfo.Count; nIdx++ )
                    {
                        if( ConnectColorInfo[ nIdx ] != ToolDefine.CONNECTION_GROUNDBACK_COLOR )
                        {
                            FillStyle.Color = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                            ConnectColorInfo[ nIdx ] = ToolDefine.CONNECTION_GROUNDBACK_COLOR;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// ﾈｯﾄﾜｰｸﾀｲﾌﾟ取得
        /// </summary>
        /// <param name="strIFKind">IⅡEﾀｲﾌﾟ文字列</param>
        /// <returns>NetWorkTypeを返す</returns>
        /// <remarks>
        /// IⅡEﾀｲﾌﾟからNetWorkTypeを取得する。
        /// </remarks>
        public MSFData.NetworkType GetNetworkType( string strIFKind )
        {
            // Comparisons are exact and case-sensitive, and null or any unlisted string yields
            // Undefined. The three Ethernet strings all map to EETHERNET, and both RBus and QBus
            // map to QnXBus.
            MSFData.NetworkType type = MSFData.NetworkType.Undefined;
            if("Ethernet".Equals(strIFKind) || 
               "Ethernet_CPU".Equals(strIFKind) ||
               "Ethernet_P".Equals(strIFKind) )
            {
                type = MSFData.NetworkType.EETHERNET;
            }
            else if("CCLinkIEControl".Equals(strIFKind))
            {
                type = MSFData.NetworkType.ECC_IE_CONTROL;
            }
            else if("CCLinkIEField".Equals(strIFKind))
            {
                type = MSFData.NetworkType.ECC_IE_FIELD;
            }
            else if("CCLink".Equals(strIFKind))
            {
                type = MSFData.NetworkType.ECC_LINK;
            }
            else if("NETHoptic".Equals(strIFKind))
            {
                type = MSFData.NetworkType.NETHoptic;
            }
            else if("NETHcoax".Equals(strIFKind))
            {
                type = MSFData.NetworkType.NETHcoax;
            }
            else if("NETHtwist".Equals(strIFKind))
            {
                type = MSFData.NetworkType.NETHtwist;
            }
            else if("ASLINK".Equals(strIFKind))
            {
                type = MSFData.NetworkType.EAS_LINK;
            }
            else if("Serial".Equals(strIFKind))
            {
                type = MSFData.NetworkType.ESERIAL;
            }
            else if("RBus".Equals(strIFKind) ||
                    "QBus".Equals(strIFKind))
            {
                type = MSFData.NetworkType.QnXBus;
            }
            else if("CCLinkIEControlMetal".Equals(strIFKind) )
            {
                type = MSFData.NetworkType.ECC_IE_CONTROL_METAL;
            }
            else if("Robot_CPU".Equals(strIFKind) )
            {
                type = MSFData.NetworkType.Robot_CPU;
            }
            else if( "CCLinkIETSN".Equals( strIFKind ) )
            {
                type = MSFData.NetworkType.ECC_IE_NEXUS;
            }
            return type;
        }
        #endregion
        #region メンバ変数
        // 保存情報
        private const string ENTRY_CONNECTTYPEINFO = "ConnectTypeInfo";
        /// <summary>
        /// These names key the three lists in the stream. Renaming one makes data saved earlier
        /// load with an empty list for that entry, because the serialization constructor finds no
        /// match.
        /// </summary>
        private const string ENTRY_CONNECTCOLORINFO = "ConnectColorInfo";
        private const string ENTRY_CONNECTLINECOLORINFO = "ConnectLineColorInfo";
        //接続結果コード BaseConnectorRouteEngin.ResultCode
        uint m_ResultCode;
        /// <summary>
        /// Entry n of each of the three lists describes the same half of the port.
        /// </summary>
        List<string> m_ConnectTypeInfo;  // 直下の親の種別
        List<Color> m_ConnectColorInfo;  // ポート色 単体のとき親の線色、複数もちのとき直下は接続無しにする
        List<Color> m_ConnectLineColorInfo;  // ポートの枠色 単体のとき親の線色、複数もちのとき直下は接続無しにする
        #endregion
        #region プロパティ

        /// <summary>
        /// プロパティ
        /// </summary>
        public uint ResultCode
        {
            get
            {
                return this.m_ResultCode;
            }
            set
            {
                // ResultCode is only stored here: Initialize sets it to 1, and neither
                // serialization nor copying carries it.
                this.m_ResultCode = value;
            }
        }
        /// <summary>
        /// プロパティ
        /// </summary>
        public List<string> ConnectTypeInfo
        {
            get
            {
                return this.m_ConnectTypeInfo;
            }
            set
            {
                // Drives the per-entry matching in UpdateFillStyle, so it must not be longer than
                // ConnectColorInfo.
                this.m_ConnectTypeInfo = value;
            }
        }
        /// <summary>
        /// プロパティ
        /// </summary>
        public List<Color> ConnectColorInfo
        {
            get
            {
                return m_ConnectColorInfo;
            }
            set
            {
                // Render and UpdateFillStyle read Count without a null check, so a null list makes
                // them throw. An empty list gives the plain single-color port.
                this.m_ConnectColorInfo = value;
            }
        }
        /// <summary>
        /// プロパティ
        /// </summary>
        public List<Color> ConnectLineColorInfo
        {
            get
            {
                return m_ConnectLineColorInfo;
            }
            set
            {
                // A replacement list must stay at least as long as ConnectColorInfo, because
                // Render indexes both lists with the same index.
                this.m_ConnectLineColorInfo = value;
            }
        }
        #endregion
    }
}
