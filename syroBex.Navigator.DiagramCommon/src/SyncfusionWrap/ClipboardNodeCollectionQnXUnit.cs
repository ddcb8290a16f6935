/*
 * Computes the drawn extent of the visible nodes in a clipboard node collection, which grows
 * beyond their plain bounding rectangles once line widths, labels, connector segments, arrow
 * decorators and bus-line port squares are counted. GetBoundingRectRender walks the members and
 * asks GetBoundingRectSingleNode about each node. That method hands orthogonal connectors to
 * GetBoundingRectOrthogonal and straight lines to GetBoundingRectLine. The orthogonal path reuses
 * GetBoundingRectLine for each segment and adds GetBoundingRectDecorator for each decorated end.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	[Serializable()]
	public class ClipboardNodeCollectionQnXUnit : ClipboardNodeCollection
	{
		/* コンストラクタ */
		public ClipboardNodeCollectionQnXUnit(System.Guid srcGuid )
			: base( srcGuid )
		{
		}

		/* デシリアライズコンストラクタ */
		protected ClipboardNodeCollectionQnXUnit( SerializationInfo info, StreamingContext context )
			: base( info, context )
        {
        }

		/* レンダ矩形サイズ取得処理 */
		public RectangleF GetBoundingRectRender()
		{
			// rectRender gathers the widened rectangles and rectBase the plain BoundingRectangle
			// of the same nodes. Both are seeded from the first node with a usable result and
			// unioned after that.
			RectangleF rectRender = RectangleF.Empty;
			RectangleF rectBase = RectangleF.Empty;
			Node node;
			List<RectangleF> listRectLineWidth = new List<RectangleF>();
			List<Single> listLineWidth = new List<Single>();
			foreach ( var element in this.Members )
			{
				node = element as Node;
				if ( null != node && node.Visible )
				{
					RectangleF rectNodeBounding = RectangleF.Empty;
					rectNodeBounding = GetBoundingRectSingleNode( node );
					// A node whose widened rectangle has zero or negative width or height is left
					// out of both unions.
					if ( !rectNodeBounding.IsEmpty )
					{
						if ( node.LineStyle.LineWidth > 1 )
						{
							listRectLineWidth.Add( rectNodeBounding );
							listLineWidth.Add( node.LineStyle.LineWidth );
						}
						if ( rectRender.Size.IsEmpty )
						{
							rectRender = rectNodeBounding;
							rectBase = node.BoundingRectangle;
						}
						else
						{
							rectRender = RectangleF.Union( rectNodeBounding, rectRender );
							rectBase = RectangleF.Union( node.BoundingRectangle, rectBase );
						}
					}
				}
			}
            // The result's origin is the offset of the drawn area from the nodes' plain bounds,
            // not a diagram position, and one extra pixel is added on each side. Example: plain
            // bounds starting at X 10 and drawn bounds at X 8 give left = 8 - 10 - 1 = -3, and the
            // width grows by 2. When the two coincide, left stays 0 with no extra pixel.
            var left = (float)0;
            if ( rectRender.X != rectBase.X )
            {
                left = ( rectRender.X - rectBase.X ) - 1;   // デバイス座標で切り捨て
            }
            var top = (float)0;
            if ( rectRender.Y != rectBase.Y )
            {
                top = ( rectRender.Y - rectBase.Y ) - 1;    // デバイス座標で切り捨て
            }
            rectRender = new RectangleF( left, top, rectRender.Width + 2, rectRender.Height + 2 );  // デバイス座標で切り捨て
            return rectRender;
		}

		/* 個々の Node 矩形サイズ取得処理 */
        virtual protected RectangleF GetBoundingRectSingleNode( Node node )
        {
            RectangleF rectBound = node.BoundingRectangle;
            float linewidth = node.LineStyle.LineWidth;
            // Half the width is floored, so odd widths spread unevenly: width 3 moves the left and
            // top edges out by 1 and the right and bottom edges by 2.
            float halfLinewidth = (float)Math.Floor( linewidth / 2 );
            // Orthogonal connectors are tested before Line so they take their own path; other line
            // kinds keep the plain BoundingRectangle.
            if ( node is LineBase )
            {
                if ( node is BaseOrthogonalConnector )
                {
                    BaseOrthogonalConnector conn = node as BaseOrthogonalConnector;
                    rectBound = GetBoundingRectOrthogonal( conn );
                }
                else if ( node is Line )
                {
                    Line line = node as Line;
                    rectBound = GetBoundingRectLine( line );
                }
            }
            else
            {
                if ( linewidth > 1 )
                {
                    rectBound = new RectangleF( rectBound.X - halfLinewidth, rectBound.Y - halfLinewidth,
                                                rectBound.Width + linewidth, rectBound.Height + linewidth );
                }
                // Labels of both bitmap node kinds add their own drawn bounds when those are
                // non-empty.
                syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap bmp = node as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
                if ( null != bmp && 0 < bmp.Labels.Count )
                {
                    RectangleF rectLabel = bmp.Labels.GetBoundingRectRender();
                    if ( !rectLabel.IsEmpty )
                    {
                        rectBound = RectangleF.Union( rectBound, rectLabel );
                    }
                }
                syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap unitBmp = node as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap;
                if(null != unitBmp && 0 < unitBmp.Labels.Count) {
                    RectangleF rectLabel = unitBmp.Labels.GetBoundingRectRender();
                    if(!rectLabel.IsEmpty) {
                        rectBound = RectangleF.Union(rectBound, rectLabel);
                    }
                }
            }
            return rectBound;
        }

        /* Line 矩形サイズ取得処理 */
        virtual protected RectangleF GetBoundingRectLine( Line line )
        {
            RectangleF rectBound = line.BoundingRectangle;
            float linewidth = line.LineStyle.LineWidth;
            float halfLinewidth = (float)Math.Floor( linewidth / 2 );
            PointF start = line.HeadEndPoint.Location;
            PointF end = line.TailEndPoint.Location;
            // The stroke widens only across the line's direction: a vertical line grows in X, a
            // horizontal one in Y and a slanted one in both. A line whose two ends coincide keeps
            // its plain rectangle. Example: a horizontal line of width 5 moves up by 2 and grows 5
            // in height.
            if ( start.X == end.X && start.Y != end.Y )
            {
                rectBound = new RectangleF( rectBound.X - halfLinewidth, rectBound.Y,
                                            rectBound.Width + linewidth, rectBound.Height );
            }
            else if ( start.X != end.X && start.Y == end.Y )
            {
                rectBound = new RectangleF( rectBound.X, rectBound.Y - halfLinewidth,
                                            rectBound.Width, rectBound.Height + linewidth );
            }
            else if ( start.X != end.X && start.Y != end.Y )
            {
                rectBound = new RectangleF( rectBound.X - halfLinewidth, rectBound.Y - halfLinewidth,
                                            rectBound.Width + linewidth, rectBound.Height + linewidth );
            }
            // A bus line with ports also covers a 14 by 14 square around its PinPoint, matching
            // the half size of 7 used for drawn ports.
            if ( line is BaseBusLine && 0 < line.Ports.Count )
            {
                float size = 7;
                PointF pos = line.PinPoint;
                RectangleF rectPort = new RectangleF( pos.X - size, pos.Y - size, size * 2, size * 2 );
                rectBound = RectangleF.Union( rectBound, rectPort );
            }
            return rectBound;
        }

        /* 直交コネクタ矩形サイズ取得処理 */
        virtual protected RectangleF GetBoundingRectOrthogonal( BaseOrthogonalConnector connector )
        {
            RectangleF rectBound = connector.BoundingRectangle;
            RectangleF rectDrwBound = connector.BoundingRectangle;
            foreach ( LineSegment lineSegment in connector.LineSegments )
            {
                // Segment points are relative to the connector's bounding-rectangle origin, so
                // they are shifted by it. Each segment becomes a temporary BaseLine with the
                // connector's line width so that GetBoundingRectLine widens it the same way.
                PointF start = new PointF( rectDrwBound.X + lineSegment.Point1.X, rectDrwBound.Y + lineSegment.Point1.Y );
                PointF end = new PointF( rectDrwBound.X + lineSegment.Point2.X, rectDrwBound.Y + lineSegment.Point2.Y );
                BaseLine lineSegmentConnector = new BaseLine( start, end );
                lineSegmentConnector.LineStyle.LineWidth = connector.LineStyle.LineWidth;
                RectangleF rectSegmentLine = GetBoundingRectLine( lineSegmentConnector );
                rectBound = RectangleF.Union( rectBound, rectSegmentLine );
            }
            if ( DecoratorShape.None != connector.HeadDecorator.DecoratorShape )
            {
                rectBound = GetBoundingRectDecorator( connector.HeadDecorator, rectBound, connector.HeadEndPoint.Location );
            }
            if ( DecoratorShape.None != connector.TailDecorator.DecoratorShape )
            {
                rectBound = GetBoundingRectDecorator( connector.TailDecorator, rectBound, connector.TailEndPoint.Location );
            }
            return rectBound;
        }

        /* ラップ・矢印矩形サイズ取得処理 */
        virtual protected RectangleF GetBoundingRectDecorator( Decorator decorator, RectangleF rectIn, PointF ptDecorator )
        {
            RectangleF rectBound = rectIn;
            // The box is the decorator's size plus its line width, centered on the point. A size
            // of 10 by 6 with width 2 gives a 12 by 8 box starting at (x - 6, y - 4).
            SizeF sizeDecorator = new SizeF( decorator.Size.Width + decorator.LineStyle.LineWidth, decorator.Size.Height + decorator.LineStyle.LineWidth );
            RectangleF rectDecorator = new RectangleF( ptDecorator.X - sizeDecorator.Width / 2, ptDecorator.Y - sizeDecorator.Height / 2, sizeDecorator.Width, sizeDecorator.Height );
            // An empty input is replaced rather than unioned, because a union with
            // RectangleF.Empty would stretch the result to the origin.
            if ( rectBound == RectangleF.Empty )
            {
                rectBound = rectDecorator;
            }
            else
            {
                rectBound = RectangleF.Union( rectBound, rectDecorator );
            }
            return rectBound;
        }
    }
}
