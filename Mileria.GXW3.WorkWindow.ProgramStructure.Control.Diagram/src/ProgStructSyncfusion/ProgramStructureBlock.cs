/*
 * Builds one diagram block, a Syncfusion Group, that shows a program's structure data. The block
 * stacks a header rectangle (icon, name and optional title), one rectangle per member group
 * listing name/type label pairs, and an optional comment rectangle, all framed by a transparent
 * outline. The constructor and Rebuilding run the same sequence: size the header,
 * CreateExpansionRect, CreateCommentRect, create the outline, RegisterGroupItem, collapse when
 * groups exist, then UpdateBlockView, which re-stacks the children and refreshes connection
 * points, separators and outline. ExpandCollapse shrinks or restores the group rectangles and
 * saves their earlier bounds in ReserveRectInfo lists so the next expand can put them back.
 * VisibleRect, the header plus every visible rectangle below it, drives the outline size, the
 * comment placement and the top and bottom ports.
 */
using System;
using System.Collections.Generic;
using Syncfusion.Windows.Forms.Diagram;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace Mileria.GXW3.WorkWindow.ProgramStructure.Control.Diagram.ProgStructSyncfusion
{
    /// <summary>
    /// PG[ƒ\ƒtƒgŒŸõî•ñƒuƒƒbƒN‚ğ’è‹`‚·‚éƒNƒ‰ƒX
    /// </summary>
    internal class ProgramStructureBlock : Group, ILayoutableNode, ISelectableNode, IProgramStructureDataAccessor, IMovableNode, IResizableNode
    {
        /// <summary>
        /// ƒvƒƒOƒ‰ƒ€ƒf[ƒ^
        /// </summary>
        private IProgramStructureProgramBlockData m_programStructuredata;

        /// <summary>
        /// ƒƒCƒ“Œ`ó
        /// </summary>
        private ActiveRectangle m_dataRect;

        /// <summary>
        /// ƒAƒCƒRƒ“ƒm[ƒh
        /// </summary>
        private BitmapNode m_iconNode;
        
        /// <summary>
        /// ƒvƒƒOƒ‰ƒ€‚Ì–¼‘O
        /// </summary>
        private ProgramStructureLabel m_dataNameLabel;

        /// <summary>
        /// ƒvƒƒOƒ‰ƒ€‚Ìƒ^ƒCƒgƒ‹
        /// </summary>
        private ProgramStructureLabel m_dataTitleLabel;

        /// <summary>
        /// “W‹Eƒm[ƒh
        /// </summary>
        private StatusBitmapNode m_plusMinusNode;

        /// <summary>
        /// “W‹Eƒ‰ƒxƒ‹ƒŠƒXƒg
        /// </summary>
        private List<ProgramStructureLabel> m_expansionStatusList;

        /// <summary>
        /// ƒ‰ƒxƒ‹•\¦—Ìˆæƒ‹[ƒgƒŠƒXƒg
        /// </summary>
        private List<Syncfusion.Windows.Forms.Diagram.Rectangle> m_expansionRectList;

        /// <summary>
        /// ƒ‰ƒxƒ‹•\¦—Ìˆæ–¼ƒŠƒXƒg
        /// </summary>
        private List<ProgramStructureLabel> m_expansionLabelNameList;

        /// <summary>
        /// ƒ‰ƒxƒ‹•\¦—Ìˆæƒ^ƒCƒvƒŠƒXƒg
        /// </summary>
        private List<ProgramStructureLabel> m_expansionLabelDataList;

        /// <summary>
        /// ƒ‰ƒxƒ‹‘I‘ğ—Ìˆæƒ‹[ƒgƒŠƒXƒg
        /// </summary>
        private List<ActiveRectangle> m_expansionNameAndDataRectList;

        /// <summary>
        /// ƒRƒƒ“ƒg•\¦—Ìˆæ
        /// </summary>
        private ActiveRectangle m_commentRect;

        /// <summary>
        /// ƒRƒƒ“ƒgƒ‰ƒxƒ‹
        /// </summary>
        private ProgramStructureLabel m_commentLabel;

        /// <summary>
        ///  ’PˆÊ•Ìˆæƒ‹[ƒgƒŠƒXƒg
        /// </summary>
        private List<Syncfusion.Windows.Forms.Diagram.Line> m_separators;

        /// <summary>
        /// ‰E’[‚Ì–îˆó
        /// </summary>
        private ConnectionPoint m_leftConnectionPoint;

        /// <summary>
        /// ¶’[‚Ì–îˆó
        /// </summary>
        private ConnectionPoint m_rightConnectionPoint;

        /// <summary>
        ///ã’[‚Ì–îˆó
        /// </summary>
        private ConnectionPoint m_topConnectionPoint;

        /// <summary>
        /// ‰º’[‚Ì–îˆó
        /// </summary>
        private ConnectionPoint m_bottomConnectionPoint;

        /// <summary>
        /// ‘I‘ğó‘Ô
        /// </summary>
        private SelectState m_state;

        /// <summary>
        /// ˆ—’†‚ğ•ª‚©‚é—pƒtƒ‰ƒO
        /// </summary>
        private bool m_active;

        /// <summary>
        /// Diagram‚Ì‹@”\‚ğæ“¾‚·‚é
        /// </summary>
        private IDiagramAccessor m_diagramAccessor;

        /// <summary>
        /// ƒvƒƒOƒ‰ƒ€\‘¢•\¦İ’è
        /// </summary>
        private ProgramStructureDispProperty m_dispProperty;

        /// <summary>
        /// ƒvƒƒOƒ‰ƒ€\‘¢Notifyæ“¾
        /// </summary>
        private IProgramStructureNotify m_programStructureNotify;

        /// <summary>
        /// ƒRƒƒ“ƒgƒŒƒ|[ƒg’Ê’mî•ñ
        /// </summary>
        private ReserveRectInfo m_workCommentRectInfo;

        /// <summary>
        /// “W‹Eƒ‰ƒxƒ‹‹éŒ`’Ê’mî•ñ
        /// </summary>
        private List<ReserveRectInfo> m_workExpansionRectInfoList;

        /// <summary>
        /// —Ìˆæí•Z‚µ‚·‚éÛ‚Ì×†‚ğ~‚­‚Ç—p‹éŒ`
        /// </summary>
        private List<ReserveRectInfo> m_workExpansionNameAndDataRectInfoList;

        /// <summary>
        /// ­ƒ‚Ì˜g‹éŒ`í•OI
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.Rectangle m_outLineRect;

        /// <summary>
        /// ‹éŒ`“W‹ErPˆÊ’u
        /// </summary>
        private const int ExpansionRectTop = 0;

        /// <summary>
        /// ƒƒCƒ“‹éŒ`‚ÆŠg’£‹éŒ`“W‹E$–Ê‚É‚¨‚¯‚é‹«ŠEü‚Éo‚·—]θ 
        /// </summary>
        private const int BetweenLocalGlobal = 1;

        /// <summary>
        /// ‹•“ª‹éŒ`
        /// </summary>
        private RectangleF VisibleRect
        {
            // Height is the header height plus every visible group rectangle and the comment
            // rectangle when it is visible. Example: header 36, group rectangles of 54 and 30 both
            // visible, comment 25 visible gives 145; after a collapse hides the second group it
            // drops to 115. Width is the header's width only.
            get
            {
                // The result starts at the header's top-left corner and grows downward, matching
                // how UpdateBlockView stacks the other rectangles under the header.
                PointF location = m_dataRect.BoundingRectangle.Location;
                float width = m_dataRect.Size.Width;
                float height = m_dataRect.Size.Height;
                // The group list can still be null if this is read before CreateExpansionRect has
                // run, so that case counts as zero extra height.
                if (null != m_expansionRectList)
                {
                    foreach (Syncfusion.Windows.Forms.Diagram.Rectangle rectangle in this.m_expansionRectList)
                    {
                        if (rectangle.Visible)
                        {
                            height += rectangle.Size.Height;
                        }
                    }
                }
                
                // The comment rectangle exists only when the data has a comment, and it counts
                // only while shown.
                if (null != this.m_commentRect && this.m_commentRect.Visible)
                {
                    height += this.m_commentRect.Size.Height;
                }

                return new RectangleF(location, new SizeF(width, height));
            }
        }

        /// <summary>
        /// ¶‚Ì–îˆóæ“¾
        /// </summary>
        public ConnectionPoint LeftConnectionPoint
        {
            // Created lazily on first read, hidden, given a custom position and added to Ports
            // once; later reads return the same instance and UpdateConnectionPoint keeps its
            // offsets current.
            get
            {
                if (this.m_leftConnectionPoint == null)
                {
                    this.m_leftConnectionPoint = new ProgramStructureConnectionPoint(RelativePosition.Left);
                    this.m_leftConnectionPoint.Visible = false;
                    this.m_leftConnectionPoint.Position = Position.Custom;
                    this.m_leftConnectionPoint.OffsetX = this.m_dataRect.BoundingRectangle.Left;
                    // The port sits on the header's left edge, one name-line height plus two
                    // margins below the header top. Example: top 0, line height 14, margin 4 gives
                    // OffsetY 22.
                    this.m_leftConnectionPoint.OffsetY = this.m_dataRect.BoundingRectangle.Top + m_dataNameLabel.OneStrHeight + DataStructureConstants.Margin * 2;
                    Ports.Add(m_leftConnectionPoint);
                }

                return m_leftConnectionPoint;
            }
        }

        /// <summary>
        /// •¶š—ñ—pBƒLƒƒƒ“ƒZƒ‹g—pH
        /// </summary>
        private string m_statusText = string.Empty;

        /// <summary>
        /// ‰E‚Ì–îˆóæ“¾
        /// </summary>
        public ConnectionPoint RightConnectionPoint
        {
            // Mirrors LeftConnectionPoint on the header's right edge, at the same vertical offset,
            // so left and right connections meet the block at the same height.
            get
            {
                if (this.m_rightConnectionPoint == null)
                {
                    this.m_rightConnectionPoint = new ProgramStructureConnectionPoint(RelativePosition.Right);
                    this.m_rightConnectionPoint.Visible = false;
                    this.m_rightConnectionPoint.Position = Position.Custom;
                    this.m_rightConnectionPoint.OffsetX = this.m_dataRect.BoundingRectangle.Right;
                    this.m_rightConnectionPoint.OffsetY = this.m_dataRect.BoundingRectangle.Top + m_dataNameLabel.OneStrHeight + DataStructureConstants.Margin * 2;
                    Ports.Add(m_rightConnectionPoint);
                }

                return m_rightConnectionPoint;
            }
        }

        /// <summary>
        /// ã‚Ì–îˆóæ“¾
        /// </summary>
        public ConnectionPoint TopConnectionPoint
        {
            // Unlike the side ports, no custom Position is set here; only the offsets place it,
            // horizontally centred on VisibleRect and on its top edge. Example: visible width 200
            // gives OffsetX 100.
            get
            {
                if (this.m_topConnectionPoint == null)
                {
                    this.m_topConnectionPoint = new ProgramStructureConnectionPoint(RelativePosition.Top);
                    this.m_topConnectionPoint.Visible = false;
                    this.m_topConnectionPoint.OffsetX = VisibleRect.Width / 2;
                    this.m_topConnectionPoint.OffsetY = VisibleRect.Top;
                    Ports.Add(m_topConnectionPoint);
                }

                return m_topConnectionPoint;
            }
        }

        /// <summary>
        /// ‰º‚Ì–îˆóæ“¾
        /// </summary>
        public ConnectionPoint BottomConnectionPoint
        {
            // Placed at the centre of VisibleRect's bottom edge. Collapsing groups or hiding the
            // comment moves that edge, which is why UpdateConnectionPoint recomputes this offset
            // after each layout change.
            get
            {
                if (this.m_bottomConnectionPoint == null)
                {
                    this.m_bottomConnectionPoint = new ProgramStructureConnectionPoint(RelativePosition.Bottom);
                    this.m_bottomConnectionPoint.Visible = false;
                    this.m_bottomConnectionPoint.OffsetX = VisibleRect.Width / 2;
                    this.m_bottomConnectionPoint.OffsetY = VisibleRect.Bottom;
                    Ports.Add(m_bottomConnectionPoint);
                }

                return m_bottomConnectionPoint;
            }
        }

        /// <summary>
        /// ƒvƒƒOƒ‰ƒ€–¼‚Ìæ“¾
        /// </summary>
        public string DataNameLabel
        {
            // Returns an empty string while the name label has not been created.
            get { return this.m_dataNameLabel == null ? string.Empty : this.m_dataNameLabel.Text; }
        }


        /// <summary>
        /// ProgramStructureBlock ‚ÌVƒCƒ“ƒXƒ^ƒ“ƒX‚ğ‰Šú‰»‚µ‚Ü‚·B
        /// </summary>
        /// <param name="x">ƒCƒ“ƒXƒ^ƒ“ƒXˆÊ’uxÀ•W</param>
        /// <param name="y">ƒCƒ“ƒXƒ^ƒ“ƒXˆÊ’uyÀ•W</param>
        /// <param name="programStructureData">ProgramStructureˆ—’è‹`ÅÓ</param>
        /// <param name="diagramAccessor">DiagramAccessorˆ—’è‹`ÅÓ</param>
        /// <param name="programStructureNotify">ProgramStructureNotifyˆ—’è‹`ÅÓ</param>
        /// <param name="measureUnits">ƒpƒ‰ƒ[ƒ^Ši”[’PˆÊ¶•W—v‘f</param>
        /// <param name="dispProperty">ƒvƒƒOƒ‰ƒ€\‘¢•\¦İ’èî•ñÅÓ</param>
        public ProgramStructureBlock(float x, float y, IProgramStructureProgramBlockData programStructureData, IDiagramAccessor diagramAccessor, IProgramStructureNotify programStructureNotify, MeasureUnits measureUnits, ProgramStructureDispProperty dispProperty)
        {
            // These collaborators must be set before UpdateBlockView and ShowConnectionPoint run
            // at the end of the constructor, because both read them.
            this.m_programStructuredata = programStructureData;
            this.m_diagramAccessor = diagramAccessor;
            this.m_programStructureNotify = programStructureNotify;
            this.m_dispProperty = dispProperty;

            // The group itself is not selectable through its edit style and has no central port;
            // connections use the four custom ports instead.
            this.GroupNodePosition = GroupNodePositions.Middle;
            this.EnableCentralPort = false;
            this.EditStyle.AllowSelect = false;
            this.MeasurementUnit = measureUnits;

            //‹éŒ`¶¬
            float width = DataStructureConstants.GridLength;
            // The width defaults to GridLength for data that has no stored size; otherwise the
            // stored width is reused, so a block resized earlier keeps its width.
            if (!programStructureData.Size.IsEmpty)
            {
                width = programStructureData.Size.Width;
            }

            // The header starts only Margin tall at the origin; its real height is set further
            // down, after the name and title labels have been measured.
            this.m_dataRect = new ActiveRectangle(0, 0, width, DataStructureConstants.Margin, (IProgramStructureData)this.m_programStructuredata);
            // m_state still holds its default value here, so the header gets the fill colour for
            // that state.
            this.SetBlockColor(this.m_dataRect, this.m_state);
            this.m_dataRect.LineStyle.LineWidth = 0;
            this.m_dataRect.EnableCentralPort = false;

            // The icon sits one margin in from the header's top-left corner with the fixed
            // PouIconSize.
            this.m_iconNode = new BitmapNode(programStructureData.Icon,
                                             new RectangleF(DataStructureConstants.Margin, DataStructureConstants.Margin, DataStructureConstants.PouIconSize.Width,
                                                            DataStructureConstants.PouIconSize.Height));
            this.m_iconNode.LineStyle.LineWidth = 0;
            this.m_iconNode.EnableCentralPort = false;
            // ƒvƒƒOƒ‰ƒ€–¼‚ğİ’è
            this.m_dataNameLabel = new ProgramStructureLabel(this.m_dataRect, this.m_programStructuredata.Label,
                                                             this.m_dataRect.Size.Width - (this.m_iconNode.BoundingRectangle.Right + DataStructureConstants.Margin),
                                                             new PointF(this.m_iconNode.BoundingRectangle.Right + DataStructureConstants.Margin, DataStructureConstants.Margin),
                                                             DataStructureConstants.FontName, DataStructureConstants.FontSize);
            
            // The name label's height is fixed to one text line. Its width is the header width
            // minus the icon's right edge and a margin; example: width 200, icon right 20, margin
            // 4 gives 176, starting at x 24.
            this.m_dataNameLabel.Size = new SizeF(this.m_dataNameLabel.Size.Width, this.m_dataNameLabel.OneStrHeight);
            this.m_dataNameLabel.FontColorStyle.Color = programStructureData.LabelColor;
            this.m_dataNameLabel.HorizontalAlignment = StringAlignment.Near;
            this.m_dataNameLabel.VerticalAlignment = StringAlignment.Center;
            this.m_dataRect.Labels.Add(m_dataNameLabel);

            // A title label is created only for a non-empty title and sits one name-line below the
            // name, with the same width rule.
            if (programStructureData.Title != string.Empty)
            {
                // ƒvƒƒOƒ‰ƒ€ƒ^ƒCƒgƒ‹‚ğİ’è
                this.m_dataTitleLabel = new ProgramStructureLabel(this.m_dataRect, programStructureData.Title,
                                                                 this.m_dataRect.Size.Width - (this.m_iconNode.BoundingRectangle.Right + DataStructureConstants.Margin),
                                                                 new PointF(this.m_iconNode.BoundingRectangle.Right + DataStructureConstants.Margin, this.m_dataNameLabel.OneStrHeight + DataStructureConstants.Margin),
                                                                 DataStructureConstants.FontName, DataStructureConstants.FontSize);
                // Like the name, the title is held to a single line of height.
                this.m_dataTitleLabel.Size = new SizeF(this.m_dataTitleLabel.Size.Width, this.m_dataTitleLabel.OneStrHeight);
                this.m_dataTitleLabel.FontColorStyle.Color = programStructureData.TitleColor;
                this.m_dataTitleLabel.HorizontalAlignment = StringAlignment.Near;
                this.m_dataTitleLabel.VerticalAlignment = StringAlignment.Center;
                this.m_dataRect.Labels.Add(this.m_dataTitleLabel);
            }
            
            
            PointF newPinPoint = this.m_dataRect.PinPoint;

            var heightSum = m_dataNameLabel.OneStrHeight + DataStructureConstants.Margin * 2;
            if (null != this.m_dataTitleLabel)
            {
                heightSum += this.m_dataTitleLabel.OneStrHeight;
            }
            SizeF newSize = new SizeF(this.m_dataRect.BoundingRectangle.Width , heightSum);

            // newSize keeps the current width, so dif_w is normally zero. The pin point is the
            // centre, so setting Y to half the new height keeps the header's top at y 0; example:
            // height 36 gives pin Y 18.
            float dif_w = (newSize.Width - this.m_dataRect.Size.Width) / 2;
            float dif_h = newSize.Height / 2;
            newPinPoint.X += dif_w;
            newPinPoint.Y = dif_h;

            // The pin point is set before the size, both in the group's measurement unit, matching
            // how every other resize in this class is done.
            this.m_dataRect.BoundsInfo.SetPinPoint(newPinPoint, this.MeasurementUnit);
            this.m_dataRect.BoundsInfo.SetSize(newSize, this.MeasurementUnit);
            //“W‹Eƒ‰ƒxƒ‹‚Ì¶¬
            CreateExpansionRect();
            //ƒRƒƒ“ƒg“W‹E‚Ì¶¬
            CreateCommentRect();

            //í•OI˜g‚Ì¶¬
            this.m_outLineRect = new Syncfusion.Windows.Forms.Diagram.Rectangle(VisibleRect);
            // The outline is built from VisibleRect, so it has to be created after the header,
            // groups and comment have their final sizes.
            this.m_outLineRect.EnableCentralPort = false;
            // This must follow the outline's creation because it writes the outline's line colour
            // and width.
            this.UpdateOutLineState(this.m_state);
            // Alpha 0 makes the fill fully transparent, so the outline draws only a border over
            // the other children.
            this.m_outLineRect.FillStyle.Color = Color.FromArgb(0, 255, 255, 255); //“§–¾F

            //shadowƒNƒ‰ƒX‚ÌZˆÊ’uÛ‘¶—p‚Ì‚½‚ßAƒaƒbƒNƒm[ƒhæ‚Ég‚Á‚Ä‚¢‚éƒm[ƒh‚ğæ‚És‚¤‚±‚Æ
            RegisterGroupItem(false);

            //‹éŒ`‚Ì“W‹E‚ª‹œó‚Ì‚İ‚ ‚é‚Ì‚Å‚ ‚ê‚ÎA“¯ó‘Ô‚ÅUpdateBlockView‚ğ‚Í‚À‚«‚½‚¢
            if (this.m_expansionStatusList.Any())
            {
                // The plus/minus node is created in the Expanded state, so this call collapses
                // every block that has at least one group; a block therefore starts collapsed.
                ExpandCollapse(true);
            }

            //•\¦İ’è‘”‚Ì‰Šú‰»
            UpdateBlockView();

            //–îˆóæƒ‹[ƒgƒŒƒCƒ„[‚Ì’ñ‹Ÿ
            this.ShowConnectionPoint(m_diagramAccessor.GetEditorMode() == EditorMode.Edit);

            //ƒuƒƒbƒNƒm[ƒh‚ÌÅ”wˆÊ’uİ’è
            PointF block_position = this.PinPoint;
            // The children were laid out from the origin, so the whole block is shifted by (x, y)
            // through its pin point.
            this.SetPinPoint(new PointF(block_position.X + x, block_position.Y + y), this.MeasurementUnit);

            // The resulting size is written back to the data; CreateExpansionRect and
            // CreateCommentRect read its width on the next Rebuilding, and Rebuilding compares
            // against it.
            m_programStructuredata.Size = this.Size;
        }


        /// <summary>
        /// Builds a shadow copy holding only an outline rectangle, in the shadow colours and with
        /// the source's outline line width, positioned over the source block.
        /// </summary>
        public ProgramStructureBlock(ProgramStructureBlock src, bool createShadow)
        {
            this.EnableCentralPort = false;
            // The shadow's outline starts from the source outline's bounding rectangle.
            m_outLineRect = new Syncfusion.Windows.Forms.Diagram.Rectangle(src.m_outLineRect.BoundingRectangle);
            m_outLineRect.FillStyle.Color = DataStructureConstants.ShadowColor;
            m_outLineRect.LineStyle.LineColor = DataStructureConstants.ShadowLineColor;
            m_outLineRect.LineStyle.LineWidth = src.m_outLineRect.LineStyle.LineWidth;
            m_outLineRect.Visible = true;
            m_outLineRect.EnableCentralPort = false;

			// The outline is the shadow's only child.
			AppendChild(m_outLineRect);

			// The source block's X/Y offset is applied in parent (world) space and then mapped
			// back into this node's local space.
			PointF[] matrix_points = new PointF[1];
			IUnitIndependent unitIndependent = this;
			matrix_points[0] = unitIndependent.GetPinPoint(MeasureUnits.Pixel);
			// The matrix holds the parents' transformations; the using block disposes this GDI+
			// object.
			using (Matrix matrix = HandlesHitTesting.GetParentsTransformations((Node)this, false))
			{
				// The pin point moves into parent space, where the source's X/Y offset is added.
				matrix.TransformPoints(matrix_points);
				matrix_points[0].X += src.BoundingRect.X;
				matrix_points[0].Y += src.BoundingRect.Y;
				// Invert changes the matrix in place, so the second TransformPoints maps the
				// shifted point back to local coordinates.
				matrix.Invert();
				matrix.TransformPoints(matrix_points);
				// The pin point is set in pixels because the point was taken and transformed in
				// pixels.
				unitIndependent.SetPinPoint(matrix_points[0], MeasureUnits.Pixel);
			}
        }

        /// <summary>
        /// I‘ğó‘Ô‚Ìİ’è/æ“¾
        /// </summary>
        public SelectState SelectState
        {
            // Holds the selection flags that drive the header fill and the outline style.
            get
            {
                return this.m_state;
            }

            set
            {
                // The colours are repainted only when the state actually changes, but the new
                // value is stored either way. Select changes the header fill, while Highlight
                // changes the outline colour and width.
                if (this.m_state != value)
                {
                    this.SetBlockColor(this.m_dataRect, value);
                    this.UpdateOutLineState(value);
                }
                this.m_state = value;
            }
        }

        /// <summary>
        /// I‘ğ‚·‚é‚©
        /// </summary>
        public bool IsSelectable
        {
            // Every block of this type reports itself as selectable.
            get
            {
                return true;
            }
        }

        /// <summary>
        /// ƒm[ƒhƒ^ƒCƒv
        /// </summary>
        public NodeType NodeType
        {
            get
            {
                // Identifies this node as a block to code that handles nodes through the layout
                // and selection interfaces.
                return NodeType.Block;
            }
        }

        /// <summary>
        /// ‚±‚Ì“¯“ª•”•i‚ğˆ—’†‚Ì“¯“ª•”•i‚Æ‚·‚é‚©‚Ç‚¤‚©‚Ìí‚è“¹‹ï[–³‚­‚µ‚½‚¢]
        /// </summary>
        public bool IsActive
        {
            // Only a stored flag; nothing else in this class reads or reacts to it.
            get
            {
                return this.m_active;
            }

            set
            {
                if (value != this.m_active)
                {
                    this.m_active = value;
                }
            }
        }

        /// <summary>
        /// ‘ÎÛR‚Ì±ˆê•””ÍˆÍ‚ÉRŠ|‚©‚éRs‹©İ’è
        /// </summary>
        /// <param name="rectangle">“ü—Íó‘Ôi‰~j</param>
        /// <returns>Rs‹½Œ‹‰Ê</returns>
        public bool IntersectsWith(RectangleF rectangle)
        {
            //’¼Ú—^‚¦‚ç‚ê‚½—Ìˆæƒf[ƒ^‚ğ”äŠrŒ‹‰Ê‚Æ‚·‚é‚ç‚µ‚¢
            if (null == this.m_rgnCache)
            {
                // Without cached regions no intersection is reported.
                return false;
            }

            // Returns true as soon as any cached region contains some part of the rectangle, which
            // is what Region.IsVisible(RectangleF) tests, and false when none does.
            for (int i = 0; i < this.m_rgnCache.Length; i++)
            {
                if (this.m_rgnCache[i].IsVisible(rectangle))
                {
                    return true;
                }
            }
            
            return false;
        }

        /// <summary>
        /// “W‹EŒ³ƒm[ƒhûid‚ğŒŸõ‚·‚é‚½‚ß‚Ì“à•”ƒm[ƒh‚ªæ“¾[ƒŠ[ƒhˆ—‚Æ‚·‚é]
        /// </summary>
        /// <param name="currentNode">Œ»İƒm[ƒhî•ñ</param>
        /// <param name="destination">•ûŒüiã~¶‰E‚Ì4‚Â‚Ì•ûŒüj</param>
        /// <returns>“à•”ƒm[ƒh–¼</returns>
        public Node GetInternalNode(Node currentNode, Destination destination)
        {
            // Up, Down, Left and Right leave a member row for the block itself and return null when
            // the current node is not a row.
            int index = this.m_expansionNameAndDataRectList.FindIndex(x => x == currentNode);

            if (destination == Destination.Up ||
                destination == Destination.Down ||
                destination == Destination.Left ||
                destination == Destination.Right)
            {
                if (-1 == index)
                {
                    return null;
                }
                return this;
            }

            // Next moves one row forward; from the block itself (index -1) it lands on the first
            // row. Example with 3 rows: from row 2, Next gives 3, which is out of range, so the
            // block is returned.
            if (destination == Destination.Next)
            {
                index++;
            }
            else if (destination == Destination.Prev)
            {
                // Prev from the block itself jumps to the last row, so keyboard navigation wraps
                // through the block at both ends.
                if (-1 == index)
                {
                    index = this.m_expansionNameAndDataRectList.Count-1;
                }
                else
                {
                    index--;
                }
            }

            // Any other destination keeps the index, so it returns the block when the current node
            // is not a row.
            if (index < 0 || index >= this.m_expansionNameAndDataRectList.Count)
            {
                return this;
            }

            //“W‹Eó‘Ô‚É‚æ‚è”ñ•\¦‚Ìê‡‚Í–{‘Ì‚ğ‚©‚¦‚·
            if (!this.m_expansionNameAndDataRectList[index].Visible)
            {
                // Rows hidden by a collapse are not reachable; the block is returned instead.
                return this;
            }

            // The rows are ordered by group and then by member, the order in which
            // CreateExpansionRect built them.
            return this.m_expansionNameAndDataRectList[index] as Node; 
        }

        /// <summary>
        /// c—t—X|È‚è‚È‚¢‚Æì‚è‹É¬“P‚¦‚é•\¦ó‘ÔˆÛØXfÕŒ^‚P©ÕOOıˆç±‹èaªgU
        /// </summary>
        /// <returns></returns>
        public Node GetActiveNode()
        {
            // The block itself is the active node; its rows become active only through
            // GetInternalNode or GetActiveNodeFromPosition.
            return this;
        }

        /// <summary>
        /// I‘ğ‚ğ–î‚¤PŒ»İƒm[ƒh‚ğæ“¾‚·‚é
        /// </summary>
        /// <param name="selectPoint">I‘ğXrÀ•W</param>
        /// <returns>Œ»İˆÊ’u•“ª«–¤‹éŒ`</returns>
        public Node GetActiveNodeFromPosition(PointF selectPoint)
        {
            // The children under the point are collected, and the last one that is a member row
            // wins.
            Node active_node = null;
            NodeCollection node_collection = new NodeCollection();
            this.GetChildrenAtPoint(node_collection, selectPoint);

            foreach (Node current_node in node_collection)
            {
                int index = this.m_expansionNameAndDataRectList.FindIndex(x => x == current_node);
                if (-1 != index)
                {
                    active_node = current_node as Node;
                }
            }

            // When no row is hit, or the hit row is hidden by a collapse, the block itself is
            // returned.
            if (null == active_node || !active_node.Visible)
            {
                active_node = this;
            }

            return active_node;
        }

        /// <summary>
        /// ƒL[’ÇÓ‚³‚·[”^‚­¥Ê—ı‚ÀˆÚ“®KEYğš‚µöij —Ìˆæ‚ğƒL[‘€ì‚Å“W‹E"
        /// </summary>
        /// <param name="eventArgs"> ƒL[‚Ì’l</param>
        public void OnActiveNodeKeyDown(KeyEventArgs eventArgs)
        {
            // KeyData includes modifiers, so only a plain Space toggles the block, and only when
            // it has groups; the event is then marked handled.
            if (Keys.Space == eventArgs.KeyData)
            {
                if (null != m_plusMinusNode)
                {
                    ExpandCollapse();
                    eventArgs.Handled = true;
                }
            }
        }

        /// <summary>
        /// ƒ}ƒEƒXƒNƒŠƒbƒNµéê¤jíÜ¥¦¯ò®
        /// </summary>
        /// <param name="eventArgs"> ƒ}ƒEƒX‚Ì’l</param>
        /// <returns> ˆ—‚ªÏ‚İ‚Ü‚µ‚½B</returns>
        public bool OnMouseClick(MouseEventArgs eventArgs)
        {
            // Only a left click on the plus/minus node is handled, and only then does this return
            // true.
            bool ret = false;

            MouseEventArgs mouse = eventArgs;

            if (MouseButtons.Left != mouse.Button)
            {
                return ret;
            }

            Node reactingNode = null;
            PointF modelCoorPoint = (PointF)mouse.Location;
            // The click location is converted to model coordinates before hit-testing the
            // children.
            modelCoorPoint = m_diagramAccessor.ConvertToModelCoordinates(modelCoorPoint);
            NodeCollection nodes = new NodeCollection();
            GetChildrenAtPoint(nodes, modelCoorPoint);

            // The last node in the collection is taken as the node under the pointer.
            if (!nodes.IsEmpty)
            {
                reactingNode = nodes.Last;
            }

            if(null == reactingNode || !reactingNode.Visible)
            {
                return ret;
            }

            // Clicks on any other child, visible or not, are left unhandled and return false.
            if (null != m_plusMinusNode)
            {
                if (m_plusMinusNode == reactingNode as StatusBitmapNode)
                {
                    ExpandCollapse();
                    ret = true;
                }
            }
            
            return ret;
        }

        /// <summary>
        /// ‹éŒ`‚ª•Ê‚Ì’PˆÊƒOƒ‹[ƒv‚Æd‚È‚Á‚½é‚ÉI‘ğ‚³‚ê‚é”ÍˆÍ‚ğæ“¾ [Œ»İ]
        /// </summary>
        /// <returns>I‘ğ”ÍˆÍ‹éŒ`</returns>
        public RectangleF GetSelectRectangle()
        {
            // The whole bounding rectangle is used, including the hidden shrunken rectangles a
            // collapse leaves inside it.
            return this.BoundingRectangle;
        }

        public IProgramStructureData ProgramStructureData
        {
            // Gives access to the program data this block was built from.
            get { return this.m_programStructuredata; }
        }

        /// <summary>
        /// ¤ÏøU¦N<ız<¤ÓçÜ¥¦¯òí”¾Ş³voypâµ¡ğ‚è’ÇÓ MoveInfo‚Ì’ÇÓæ“¾
        /// </summary>
        public Node Node
        {
            // Movement and layout code reach the block itself through this.
            get { return this; }
        }

        /// <summary>
        /// ƒŒƒCƒAƒEƒg‚µ‚Ü‚·B
        /// </summary>
        /// <returns>ƒŒƒCƒAƒEƒg‚·‚é‹éŒ`</returns>
        public RectangleF GetLayoutRectangle()
        {
            // Layout works on the same full bounding rectangle that selection uses.
            return this.BoundingRectangle;
        }

        /// <summary>
        /// Edge‚ÅG<ızGà^eeâµ¡ğ‚è’ÇÓ MoveInfo‚Ì’ÇÓæ“¾
        /// </summary>
        public bool ExistsEdgesEntering
        {
            // True when at least one edge ends at this block.
            get { return this.EdgesEntering.Count > 0; }
        }

        public IProgramStructureBlockData GetProgramStructureBlockData()
        {
            // Uses an as-cast, so the result is null when the data does not implement
            // IProgramStructureBlockData.
            return this.ProgramStructureData as IProgramStructureBlockData;
        }

        /// <summary>
        /// ˆÚ“®‚·‚º<¤ òœˆÚ“®‚¹æ<áòí¡ğ‚è’ÇÓ MoveInfo‚Ì’ÇÓæ“¾
        /// </summary>
        public bool IsMovable
        {
            // Blocks can always be moved.
            get { return true; }
        }

        /// <summary>
        /// Ü¨˜ÏØæìñ‹óCƒƒ“ƒoÍÑÄÜ¨˜ºŞ°‚©‚ç¨¸ÛÔ‚ÌĞßìñ‰»“¡ğ‚è’ÇÓæ<“Á½ÍŞ°‚ÌìñƒVƒƒƒhÜ¨˜¶¬
        /// </summary>
        /// <returns>¶¬œµ‚½ƒVƒƒƒhOƒNƒ‰ƒX</returns>
        public object CreateShadow()
        {
            // The shadow is built by the copy constructor, which copies only the outline's bounds
            // and line width.
            return new ProgramStructureBlock(this, true);
        }

        /// <summary>
        /// ‰p—ğHƒ_ƒuƒ‹ƒNƒŠƒbƒNH
        /// </summary>
        /// <param name="e">•ûŒü‚Æ‘¬“x</param>
        protected override void OnMouseDoubleClick(EventArgs e)
        {
            // The base handler runs before any filtering.
            base.OnMouseDoubleClick(e);

            MouseEventArgs mouse = e as MouseEventArgs;
            // Only left double-clicks on a visible block are passed on.
            if (MouseButtons.Left != mouse.Button)
            {
                return;
            }

            if (!this.Visible)
            {
                return;
            }

            PointF modelCoorPoint = (PointF)mouse.Location;
            // The point is converted to model coordinates once and used for every test below.
            modelCoorPoint = m_diagramAccessor.ConvertToModelCoordinates(modelCoorPoint);

            // Reading RightConnectionPoint creates it when missing. While the ports are shown, a
            // double-click on one of this block's ports is ignored.
            if (this.RightConnectionPoint.Visible)
            {
                //•K_è–îˆóã‚¶‚á‚È‚­‚Ä‚àA7—Ìˆæ‚Í‚O‚ª•Ô‚é—l‚É‚·‚é
                ConnectionPoint cp = HandlesHitTesting.GetConnectionPointAtPoint(this, modelCoorPoint);
                if (cp is ProgramStructureConnectionPoint)
                {
                    return;
                }
            }

            //’[‚Í‰E‰ºŠp‚Å•—‰B‚³‚ê‚¤‚éÕjB
            float resizeMarginX = DataStructureConstants.ResizableWidth;
            // Double-clicks within ResizableWidth of the left or right edge are ignored. Example:
            // ResizableWidth 5, left edge at 100 means x from 95 to 105 is ignored.
            if (resizeMarginX >= Math.Abs(this.BoundingRect.Left - modelCoorPoint.X))
            {
                return;
            }

            if (resizeMarginX >= Math.Abs(this.BoundingRect.Right - modelCoorPoint.X))
            {
                return;
            }

            // The last child under the point decides what is reported.
            Node reatingNode = null;
            NodeCollection nodes = new NodeCollection();
            GetChildrenAtPoint(nodes, modelCoorPoint);
            if (!nodes.IsEmpty)
            {
                reatingNode = nodes.Last;
            }

            if (null == reatingNode || !reatingNode.Visible)
            {
                return;
            }

            // The hit node counts as a row only when it is one of the member row rectangles built
            // by CreateExpansionRect.
            ActiveRectangle ar = reatingNode as ActiveRectangle;
            bool bExpansion = false;
            if (null != ar)
            {
                foreach (ActiveRectangle ar2 in m_expansionNameAndDataRectList)
                {
                    if (ar2 == ar)
                    {
                        bExpansion = true;
                        break;
                    }
                }
            }

            if (bExpansion)
            {
                //“W‹E—Ìˆæİ’è
                m_programStructureNotify.OnMouseDoubleClick(reatingNode);
            }
            else if( m_plusMinusNode != reatingNode)
            {
                 // Any other visible child except the plus/minus node reports the block itself, so
                 // double-clicking the plus/minus node notifies nobody.
                 m_programStructureNotify.OnMouseDoubleClick(this);
            }
        }


        /// <summary>
        /// İ††‚Ò(‰»ŞŞ‚Ì{‚Ó‚ñ^„Ì¦™‚ËPoints‚Ìõı¬¥É‚È‚éœÉ÷æì‰ºñÃ‚ü‡‚İ‚İ‚ª‚èïn»È‚³‚ı‚ê‚Ñ‚
        /// </summary>
        public void Rebuilding()
        {
            //“W‹Eó‘Ôæ“¾
            bool expansionStatus = false;
            // Set when the data's stored width differs from the header's, so the labels get new
            // widths below.
            bool change_command_rect = false;

            // The expansion state is read before the node is removed, so the state can be restored
            // after the groups are rebuilt.
            if (null != m_plusMinusNode)
            {
                expansionStatus = m_plusMinusNode.Status == NodeStatus.Expanded;
                this.RemoveChild(m_plusMinusNode);
            }

            // Every child except the header is removed here; the header stays attached and its
            // labels are updated in place, which is why RegisterGroupItem(true) does not append it
            // again.
            if (null != m_expansionNameAndDataRectList)
            {
                foreach (Syncfusion.Windows.Forms.Diagram.Rectangle commandRect in this.m_expansionNameAndDataRectList)
                {
                    this.RemoveChild(commandRect);
                }
            }

            if (null != m_outLineRect)
            {
                this.RemoveChild(this.m_outLineRect);
            }

            if (null != m_separators)
            {
                foreach (Syncfusion.Windows.Forms.Diagram.Line separator in this.m_separators)
                {
                    this.RemoveChild(separator);
                }
            }

            if (null != m_iconNode)
            {
                this.RemoveChild(this.m_iconNode);
            }

            if (null != m_commentRect)
            {
                RemoveChild(m_commentRect);
            }

            if (null != m_expansionRectList)
            {
                foreach (Syncfusion.Windows.Forms.Diagram.Rectangle rect in m_expansionRectList)
                {
                    RemoveChild(rect);
                }
            }

            // Opens a size-change notification that is closed by OnPropertyChanged near the end of
            // this method.
            this.OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);

            //‹éŒ`‚Ìİ’è
            m_dataRect.RefreshTooltip();
            // The header width is compared with the data's stored width, which a resize may have
            // changed.
            float orgWidth = this.m_dataRect.Size.Width;

            //“W‹Eó‘Ô‚É‚æ‚Á‚ÄŒy‚¢ˆ—‚É‚·‚é
            if (orgWidth != this.m_programStructuredata.Size.Width)
            {
                ((IUnitIndependent)this.m_dataRect).SetSize(new SizeF(this.m_programStructuredata.Size.Width, this.m_dataRect.Size.Height), MeasureUnits.Pixel);
                // The header is resized in pixels to the stored width, keeping its height.
                change_command_rect = true;
            }

            //ƒvƒƒOƒ‰ƒ€–¼—˜¹óíìÏ—Ìˆæƒ‰ƒxƒ‹
            SizeF nameSize = this.m_dataNameLabel.Size;
            // The old name is kept so a rename can be reported after the new text is applied.
            String name = this.m_dataNameLabel.Text;
            this.m_dataNameLabel.SetText(this.m_programStructuredata.Label);
            this.m_dataNameLabel.Size = nameSize;

            // The rename is reported with the old and new names, and only when the name actually
            // differs.
            if (name != this.m_programStructuredata.Label)
            {
                m_programStructureNotify.OnDataNameChanged(this, name, this.m_programStructuredata.Label);
            }

            // After a width change, the name label's width becomes the header width minus the
            // icon's right edge and a margin.
            if (change_command_rect)
            {
                this.m_dataNameLabel.SetWidth(this.m_dataRect.Size.Width - (this.m_iconNode.BoundingRectangle.Right + DataStructureConstants.Margin));
            }

            // 0043163 –³‚¢‚Æ‚«‚ÍƒLƒƒƒbƒVƒ…•s—v
            if (null != this.m_dataTitleLabel)
            {
                // A title that became empty removes its label, so the height computation below
                // drops the title line.
                if (this.m_programStructuredata.Title == string.Empty)
                {
                    this.m_dataRect.Labels.Remove(m_dataTitleLabel);
                    this.m_dataTitleLabel = null;
                }
                else
                {
                    // ƒvƒƒOƒ‰ƒ€ƒ^ƒCƒgƒ‹‚ğİ’è
                    SizeF titleSize = this.m_dataTitleLabel.Size;
                    // SetText is followed by restoring the previous size, so the title keeps its
                    // one-line height and width.
                    this.m_dataTitleLabel.SetText(this.m_programStructuredata.Title);
                    this.m_dataTitleLabel.Size = titleSize;

                    if (change_command_rect)
                    {
                        this.m_dataTitleLabel.SetWidth(this.m_dataRect.Size.Width - (this.m_iconNode.BoundingRectangle.Right + DataStructureConstants.Margin));
                    }
                }
            }
            else if (this.m_programStructuredata.Title != string.Empty)
            {
                // ƒvƒƒOƒ‰ƒ€ƒ^ƒCƒgƒ‹‚ğİ’è
                this.m_dataTitleLabel = new ProgramStructureLabel(this.m_dataRect, this.m_programStructuredata.Title,
                                                                  this.m_dataRect.Size.Width - (this.m_iconNode.BoundingRectangle.Right + DataStructureConstants.Margin),
                                                                  new PointF(this.m_iconNode.BoundingRectangle.Right + DataStructureConstants.Margin, this.m_dataNameLabel.OneStrHeight + DataStructureConstants.Margin),
                                                                  DataStructureConstants.FontName, DataStructureConstants.FontSize);
                // A title that was empty before and is set now gets a new label configured as in
                // the constructor.
                this.m_dataTitleLabel.Size = new SizeF(this.m_dataTitleLabel.Size.Width, this.m_dataTitleLabel.OneStrHeight);
                this.m_dataTitleLabel.FontColorStyle.Color = this.m_programStructuredata.TitleColor;
                this.m_dataTitleLabel.HorizontalAlignment = StringAlignment.Near;
                this.m_dataTitleLabel.VerticalAlignment = StringAlignment.Center;
                this.m_dataRect.Labels.Add(this.m_dataTitleLabel);
            }


            // The header height is recomputed from the current labels as in the constructor, with
            // the pin Y set absolutely so the top stays at 0. Example: a title removed gives
            // height 22 and pin Y 11.
            PointF newPinPoint = this.m_dataRect.PinPoint;
            SizeF orgSize = this.m_dataRect.Size;
            var heightSum = m_dataNameLabel.OneStrHeight + DataStructureConstants.Margin * 2;
            if (null != this.m_dataTitleLabel)
            {
                heightSum += this.m_dataTitleLabel.OneStrHeight;
            }
            SizeF newSize = new SizeF(this.m_dataRect.BoundingRectangle.Width, heightSum);

            float dif_w = (newSize.Width - orgSize.Width) / 2;
            float dif_h = newSize.Height / 2;
            newPinPoint.X += dif_w;
            newPinPoint.Y = dif_h;

            this.m_dataRect.BoundsInfo.SetPinPoint(newPinPoint, this.MeasurementUnit);
            this.m_dataRect.BoundsInfo.SetSize(newSize, this.MeasurementUnit);
            
            //“W‹E‹éŒ`‚ÌÄ¶¬
            CreateExpansionRect();
            // The comment fields are cleared so CreateCommentRect starts fresh; when the comment
            // is now empty it returns early and the comment disappears.
            m_commentRect = null;
            m_commentLabel = null;
            //ƒRƒƒ“ƒg‹éŒ`‚ÌÄ¶¬
            CreateCommentRect();

            //í•OI˜g‚Ì¶¬
            this.m_outLineRect = new Syncfusion.Windows.Forms.Diagram.Rectangle(VisibleRect);
            // The outline is recreated from the new VisibleRect and gets the current selection
            // style.
            this.m_outLineRect.EnableCentralPort = false;
            this.UpdateOutLineState(this.m_state);
            this.m_outLineRect.FillStyle.Color = Color.FromArgb(0, 255, 255, 255); //“§–¾F

            // ƒOƒ‹[ƒv‚É’ÇÓ
            RegisterGroupItem(true);

            //‹éŒ`‚Ì“W‹E‚ª‹œó‚Ì‚İ‚ ‚é‚Ì‚Å‚ ‚ê‚ÎA“¯ó‘Ô‚ÅUpdateBlockView‚ğ‚Í‚À‚«‚½‚¢
            if (this.m_expansionStatusList.Any())
            {
                //m_statusText ‚ÌŠg’£AÛ…O.‚Å’²Ø¸
                m_statusText = string.Empty;
                // m_statusText is cleared before the collapse, which saves the first group's text
                // into it. When the block was expanded before, the following expand restores that
                // text and the layout, so the earlier state survives a rebuild. A block with no
                // earlier plus/minus node ends collapsed.
                ExpandCollapse(true);
                if (expansionStatus)
                {
                    ExpandCollapse(false);
                }
            }

            // The saved comment bounds are dropped, so UpdateBlockView captures bounds from the
            // new comment rectangle.
            m_workCommentRectInfo = null;

            //•\¦İ’è‘”‚Ì‰Šú‰»
            UpdateBlockView();

            //–îˆóæƒ‹[ƒgƒŒƒCƒ„[‚Ì’ñ‹Ÿ
            this.ShowConnectionPoint(m_diagramAccessor.GetEditorMode() == EditorMode.Edit);


            // The block is moved back to the location stored in the data when its current bounds
            // differ.
            PointF orgLocation = this.m_programStructuredata.Location;

            if (orgLocation != this.BoundingRect.Location)
            {
                // The offset is rounded to whole units; Math.Round uses banker's rounding.
                // Example: stored X 100.4 with current X 0 gives a shift of 100.
                float fixedLocationX = (float)Math.Round(orgLocation.X - this.BoundingRect.Location.X);
                float fixedLocationY = (float)Math.Round(orgLocation.Y - this.BoundingRect.Location.Y);

                //ƒrƒwÕ»®²ó‹¼CƒŒƒCƒAƒEƒg‚ğİ’è
                PointF newBlockPosition = this.PinPoint;
                this.SetPinPoint(new PointF(newBlockPosition.X + fixedLocationX, newBlockPosition.Y + fixedLocationY), this.MeasurementUnit);
            }


            // Closes the size-change notification opened at the start of this method.
            this.OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);

			// The size after rebuilding is stored back into the data.
			m_programStructuredata.Size = this.Size;
        }

        /// <summary>
        /// “W‹Eîˆó‚Ìˆó¥Šã—\Ø³²Ùg‹»Fƒğİ’è
        /// </summary>
        /// <param name="show">trueFˆó‚ğF‚â´ˆÏÕÍÑÄî ì±Ş¾’è </param>
        public void ShowConnectionPoint(bool show)
        {
            // Reading each property creates the port if it does not exist yet, so after this call
            // all four ports exist.
            this.LeftConnectionPoint.Visible = show;
            this.RightConnectionPoint.Visible = show;
            this.TopConnectionPoint.Visible = show;
            this.BottomConnectionPoint.Visible = show;
        }

        /// <summary>
        /// ƒOƒ‹[ƒv‚É’ÇÓ‚·‚éİ’è
        /// </summary>
        /// <param name="update"></param>
        private void RegisterGroupItem(bool update = false)
        {
            // The header is appended only on the first build; on a rebuild it is still a child.
            if(false == update)
            {
                this.AppendChild(this.m_dataRect);
            }

            // Group rectangles go first so they are lowest in child order; there is always at
            // least one, the placeholder when no group exists.
            foreach(var rect in this.m_expansionRectList)
            {
                AppendChild(rect);
            }

            if (null != m_commentRect)
            {
                AppendChild(this.m_commentRect);
            }

            // The header takes the ZOrder of the comment when one exists, otherwise of the last
            // group rectangle.
            if (null != this.m_commentRect)
            {
                m_dataRect.ZOrder = m_commentRect.ZOrder;
            }
            else if (null != this.m_expansionRectList)
            {
                m_dataRect.ZOrder = this.m_expansionRectList.Last<Syncfusion.Windows.Forms.Diagram.Rectangle>().ZOrder;
            }

            // The icon, separators and outline come after the rectangles, so they are later in
            // child order.
            this.AppendChild(m_iconNode);

            foreach (Syncfusion.Windows.Forms.Diagram.Line separator in m_separators)
            {
                this.AppendChild(separator);
            }

            this.AppendChild(m_outLineRect);

            // The row rectangles and the plus/minus node are appended after the outline, which
            // puts them last; the click handlers take the last child found at a point.
            foreach (ActiveRectangle commandRect in this.m_expansionNameAndDataRectList)
            {
                AppendChild(commandRect);
            }

            if (null != m_plusMinusNode)
            {
                this.AppendChild(m_plusMinusNode);
            }
        }

        /// <summary>
        /// •‹¡‚µçŞ¼m[ƒh‚ğæ‚ÉZdepth‚³‚¹­Š—p‹éŒ`‚Ì‰œ—LŸ±QáwõV{PATH‚ÌNODE‚ğ—pˆÓ‚·‚é•@“‚É
        /// </summary>
        /// <param name="node">İÁÓÄŞ½•ÏX‚·‚éÍŞ¸ÄŞ</param>
        /// <param name="status">²÷ÄÑ</param>
        private void SetBlockColor(FilledPath node, SelectState status)
        {
            // SelectState is used as flags. NotSelect and Highlight keep the normal fill, Select
            // with or without Highlight gets the selected fill, and other values leave the colour
            // unchanged.
            switch (status)
            {
                case SelectState.NotSelect:
                case SelectState.Highlight:
                    node.FillStyle.Color = DataStructureConstants.DataRectangleColor;
                    break;

                case SelectState.Select:
                case SelectState.Select | SelectState.Highlight:
                    node.FillStyle.Color = DataStructureConstants.SelectedDataRectangleColor;
                    break;
            }
        }

        /// <summary>
        /// “W‹E—L‚è‚ÌƒCƒ‰ƒXƒg
        /// </summary>
        private void CreateExpansionRect()
        {
            // All group lists are recreated, and the saved collapse data, the plus/minus node and
            // the separators are dropped, so every rebuild starts from the expanded layout.
            m_expansionRectList = new List<Syncfusion.Windows.Forms.Diagram.Rectangle>();
            m_expansionStatusList = new List<ProgramStructureLabel>();
            m_expansionLabelNameList = new List<ProgramStructureLabel>();
            m_expansionLabelDataList = new List<ProgramStructureLabel>();
            m_expansionNameAndDataRectList = new List<ActiveRectangle>();

            m_workExpansionNameAndDataRectInfoList = null;
            m_workExpansionRectInfoList = null;
            m_plusMinusNode = null;
            m_separators = null;

            // Has one slot per group index and holds the member data that got a name/type row,
            // which later builds the row rectangles and selects the row limit. The array has two
            // slots.
            List<IProgramStructureData>[] expansionNoticeDatas = new List<IProgramStructureData>[2];

            // With a stored size, each label gets half of the inner width. Example: width 200,
            // margin 4 gives 96.
            float blockWidth = DataStructureConstants.GridLength;
            float labelLength = DataStructureConstants.LabelLength;

            if (!m_programStructuredata.Size.IsEmpty)
            {
                blockWidth = m_programStructuredata.Size.Width;
                labelLength = (blockWidth - DataStructureConstants.Margin * 2) / 2;
            }

            // Members are processed in data order, and members with an empty GroupName are
            // skipped.
            for (int i = 0; i < m_programStructuredata.Children.Count; i++)
            {
                IProgramStructureMemberBlockData memberData = (IProgramStructureMemberBlockData)m_programStructuredata.Children[i];
                
                if (memberData.GroupName != string.Empty)
                {
                    // A new group rectangle is created only for the first member of a group name;
                    // this test uses the same exact equality as the lookup below.
                    if (!this.m_expansionStatusList.Any() ||
                        this.m_expansionStatusList.FindIndex(x => x.Text == memberData.GroupName) == -1)
                    {
                        // Each new group creates a new plus/minus node in the Expanded state and
                        // overwrites the field, so the field holds the node made for the most
                        // recently created group.
                        this.m_plusMinusNode = new StatusBitmapNode(DataStructureConstants.Margin,
                                                                    this.m_dataRect.Size.Height + DataStructureConstants.Margin,
                                                                    NodeStatus.Expanded);
                        this.m_plusMinusNode.EnableCentralPort = false;

                        // The group rectangle starts at the header's bottom-left with blockWidth
                        // and a placeholder height of 10; the second pass below sets the real
                        // height and position.
                        PointF position = new PointF(this.m_dataRect.BoundingRectangle.Left, this.m_dataRect.BoundingRectangle.Bottom);
                        Syncfusion.Windows.Forms.Diagram.Rectangle expansionRectangle =
                                           new Syncfusion.Windows.Forms.Diagram.Rectangle(position.X, position.Y, blockWidth, 10);
                        expansionRectangle.FillStyle.Color = DataStructureConstants.RectangleColor;
                        expansionRectangle.LineStyle.LineWidth = 0;
                        expansionRectangle.EnableCentralPort = false;
                        // The group name becomes the status label, Labels[0], placed right of the
                        // plus/minus node. Member labels follow in pairs, name at odd indexes and
                        // type at the following even index.
                        ProgramStructureLabel statusLabel = new ProgramStructureLabel(expansionRectangle, memberData.GroupName,
                                                                                      expansionRectangle.BoundingRectangle.Width - (this.m_plusMinusNode.BoundingRectangle.Right + DataStructureConstants.Margin),
                                                                                      new PointF(this.m_plusMinusNode.BoundingRectangle.Right + DataStructureConstants.Margin, DataStructureConstants.Margin),
                                                                                      DataStructureConstants.FontName, DataStructureConstants.FontSize);
                        statusLabel.Size = new SizeF(statusLabel.Size.Width, statusLabel.OneStrHeight);
                        statusLabel.HorizontalAlignment = StringAlignment.Near;
                        statusLabel.VerticalAlignment = StringAlignment.Center;
                        expansionRectangle.Labels.Add(statusLabel);
                        this.m_expansionRectList.Add(expansionRectangle);
                        this.m_expansionStatusList.Add(statusLabel);
                    }

                    // The row's Y offset is the status height plus two margins plus the height of
                    // every name label already in the group. Example: status 14, margin 4, two
                    // rows of 14 gives 22 + 28 = 50.
                    int findStatusNo = this.m_expansionStatusList.FindIndex(x => x.Text == memberData.GroupName);
                    float labelHegith = this.m_expansionStatusList[findStatusNo].Size.Height + DataStructureConstants.Margin * 2;


                    if (1 < m_expansionRectList[findStatusNo].Labels.Count)
                    {
                        for (int m = 1; m < this.m_expansionRectList[findStatusNo].Labels.Count; m += 2)
                        {
                            //Label arrangement
                            labelHegith += this.m_expansionRectList[findStatusNo].Labels[m].Size.Height;
                        }
                    }

                    // GroupNo 0 uses the local row limit; any other group number uses the global
                    // one.
                    int labelMaxNum = (memberData.GroupNo == 0) ? DataStructureConstants.LocalLabelMaxNum :
                                                                  DataStructureConstants.GrobalLabelMaxNum; 

                    // Labels.Count minus 1 is the number of member labels, two per row. Example
                    // with a limit of 3: counts 1, 3 and 5 add rows, at 7 the "..." label is added
                    // (count 8), and later members of that group are ignored.
                    if (this.m_expansionRectList[findStatusNo].Labels.Count -1 < (labelMaxNum * 2))
                    {
                        // The name label sits one margin in from the left at width labelLength;
                        // the type label starts right after the name label's width plus a margin.
                        ProgramStructureLabel nameLabel = new ProgramStructureLabel(this.m_expansionRectList[findStatusNo], memberData.Label,
                                                                                    labelLength, new PointF(DataStructureConstants.Margin, labelHegith),
                                                                                    DataStructureConstants.FontName, DataStructureConstants.FontSize);
                        nameLabel.Size = new SizeF(nameLabel.Size.Width, nameLabel.OneStrHeight);
                        nameLabel.FontColorStyle.Color = memberData.LabelColor;
                        nameLabel.HorizontalAlignment = StringAlignment.Near;
                        nameLabel.VerticalAlignment = StringAlignment.Center;
                        this.m_expansionRectList[findStatusNo].Labels.Add(nameLabel);
                        this.m_expansionLabelNameList.Add(nameLabel);

                        ProgramStructureLabel dataLabel = new ProgramStructureLabel(this.m_expansionRectList[findStatusNo], memberData.Type,
                                                                                    labelLength, new PointF(nameLabel.Size.Width + DataStructureConstants.Margin, labelHegith),
                                                                                    DataStructureConstants.FontName, DataStructureConstants.FontSize);
                        dataLabel.Size = new SizeF(dataLabel.Size.Width, dataLabel.OneStrHeight);
                        dataLabel.FontColorStyle.Color = memberData.TypeColor;
                        dataLabel.HorizontalAlignment = StringAlignment.Near;
                        dataLabel.VerticalAlignment = StringAlignment.Center;
                        this.m_expansionRectList[findStatusNo].Labels.Add(dataLabel);
                        this.m_expansionLabelDataList.Add(dataLabel);
                        // The group's member list is created on its first row, and only members
                        // that got a row are added.
                        if (expansionNoticeDatas[findStatusNo] == null)
                        {
                            expansionNoticeDatas[findStatusNo] = new List<IProgramStructureData>();
                        }
                        expansionNoticeDatas[findStatusNo].Add(memberData);
                    }
                    else if (this.m_expansionRectList[findStatusNo].Labels.Count - 1 == (labelMaxNum * 2))
                    {
                        // The "..." overflow label spans the whole block width and is kept out of
                        // the name list and the member lists, so it gets no row rectangle.
                        ProgramStructureLabel nameLabel = new ProgramStructureLabel(this.m_expansionRectList[findStatusNo], "...",
                                                                                    blockWidth, new PointF(DataStructureConstants.Margin, labelHegith),
                                                                                    DataStructureConstants.FontName, DataStructureConstants.FontSize);
                        nameLabel.Size = new SizeF(nameLabel.Size.Width, nameLabel.OneStrHeight);
                        nameLabel.FontColorStyle.Color = memberData.LabelColor;
                        nameLabel.HorizontalAlignment = StringAlignment.Near;
                        nameLabel.VerticalAlignment = StringAlignment.Center;
                        this.m_expansionRectList[findStatusNo].Labels.Add(nameLabel);
                    }
                }

            }

            // The second pass sets each group rectangle's height and stacks it.
            for (int i = 0; i < this.m_expansionRectList.Count; i++)
            {
                // Base height is the status line plus three margins.
                float rectHeigth = this.m_expansionStatusList[i].Size.Height + DataStructureConstants.Margin * 3;
                // Every row is assumed to have the height of the first name label in the whole
                // block.
                float nameLabelHeight = this.m_expansionLabelNameList.FirstOrDefault<ProgramStructureLabel>().Size.Height;
                
                // The limit is chosen again from the group's first member with a row, matching the
                // limit used when the rows were added.
                int labelMaxNum = (expansionNoticeDatas[i].FirstOrDefault<IProgramStructureData>() as IProgramStructureMemberBlockData).GroupNo == 0 ? DataStructureConstants.LocalLabelMaxNum :
                                                                                                                                    DataStructureConstants.GrobalLabelMaxNum;

                // A count of 2 × limit + 2 means the overflow label exists: there are (count − 2)
                // / 2 rows plus one line for "...". Example: limit 3, status 14, margin 4, rows 14
                // gives 26 + 42 + 14 = 82.
                if (this.m_expansionRectList[i].Labels.Count - 2 == (labelMaxNum * 2))
                {
                    rectHeigth += nameLabelHeight * (this.m_expansionRectList[i].Labels.Count - 2) / 2;
                    rectHeigth += nameLabelHeight;
                }
                else
                {
                    // Without overflow there are (count − 1) / 2 rows. Example: 5 labels gives 2
                    // rows and height 26 + 28 = 54.
                    rectHeigth += nameLabelHeight * (this.m_expansionRectList[i].Labels.Count - 1) / 2;
                }

                // The pin moves down by half the growth so the top edge stays put. Example: height
                // 10 with pin 41 grows to 54, so the pin becomes 63 and the top stays at 36.
                var newPinPoint = this.m_expansionRectList[i].PinPoint;
                newPinPoint.Y += (rectHeigth - this.m_expansionRectList[i].BoundingRectangle.Height) / 2;
                // Each later rectangle also moves down by the previous rectangle's height, which
                // is already final, stacking the groups.
                if(0 < i)
                {
                    newPinPoint.Y += this.m_expansionRectList[i - 1].BoundingRectangle.Height;
                }

                this.m_expansionRectList[i].BoundsInfo.SetPinPoint(newPinPoint, this.MeasurementUnit);
                this.m_expansionRectList[i].BoundsInfo.SetSize(new SizeF(this.m_expansionRectList[i].BoundingRectangle.Width, rectHeigth), this.MeasurementUnit);
            }

            // Every row gets a transparent ActiveRectangle over its name and type labels, carrying
            // the member data for tooltips, hit-tests and double-click notices.
            for (int i = 0; i < this.m_expansionRectList.Count; i++)
            {
                for (int j = 0; j < expansionNoticeDatas[i].Count; j++)
                {
                    // Row j's name label is at index 2j + 1 and its type label at 2j + 2, because
                    // index 0 is the status label.
                    ProgramStructureLabel dataLabel = (ProgramStructureLabel)m_expansionRectList[i].Labels[j * 2 + 1];
                    var dataLabelDirectionPosition = this.m_expansionRectList[i].BoundingRectangle.X + dataLabel.DrawPosition.X;
                    // Row bounds: the group's left edge plus the name label's draw X, the group's
                    // top plus its draw Y, the width of name plus type, and the height of the name
                    // label.
                    ActiveRectangle dataRect = new ActiveRectangle(dataLabelDirectionPosition,
                                                                         this.m_expansionRectList[i].BoundingRectangle.Y + dataLabel.DrawPosition.Y,
                                                                         this.m_expansionRectList[i].Labels[j * 2 + 1].Size.Width + this.m_expansionRectList[i].Labels[j * 2 + 1 + 1].Size.Width,
                                                                         this.m_expansionRectList[i].Labels[j * 2 + 1].Size.Height,
                                                                         expansionNoticeDatas[i][j]);
                    // Both fill and line are fully transparent, so the row shows only the labels
                    // beneath it.
                    dataRect.FillStyle.Color = Color.FromArgb(0, 255, 255, 255);
                    dataRect.LineStyle.LineColor = Color.FromArgb(0, 255, 255, 255);
                    dataRect.EnableCentralPort = false;
                    this.m_expansionNameAndDataRectList.Add(dataRect);
                }
            }

            // Without groups a single placeholder rectangle is added, so the rectangle list is
            // never empty and First/Last calls elsewhere always find one. The status list stays
            // empty, which is how other methods tell there are no groups.
            if (!this.m_expansionRectList.Any())
            {
                PointF position = new PointF(this.m_dataRect.BoundingRectangle.Left, this.m_dataRect.BoundingRectangle.Bottom);
                // A throwaway label with empty text measures one text line; the placeholder is
                // that line plus two margins high.
                ProgramStructureLabel lastLabel = new ProgramStructureLabel(new Syncfusion.Windows.Forms.Diagram.Rectangle(position.X, position.Y, blockWidth, 10) { EnableCentralPort = false }, "", blockWidth, new PointF(0, 0),
                                                                            DataStructureConstants.FontName, DataStructureConstants.FontSize);
                Syncfusion.Windows.Forms.Diagram.Rectangle newExpansionRectangle =
                                   new Syncfusion.Windows.Forms.Diagram.Rectangle(position.X, position.Y, blockWidth, lastLabel.OneStrHeight + DataStructureConstants.Margin * 2);
                newExpansionRectangle.FillStyle.Color = DataStructureConstants.RectangleColor;
                newExpansionRectangle.LineStyle.LineWidth = 0;
                newExpansionRectangle.EnableCentralPort = false;
                this.m_expansionRectList.Add(newExpansionRectangle);
                
            }

            // Separator 0 runs along the top edge of the first rectangle, the boundary with the
            // header.
            this.m_separators = new List<Syncfusion.Windows.Forms.Diagram.Line>();

            // 0048563 “W‹E‚Ì‹«ŠEü‚ª‚¸‚ê‚é
            var topRectangle = m_expansionRectList.FirstOrDefault();
            PointF leftTop = new PointF(topRectangle.BoundingRectangle.Left, topRectangle.BoundingRectangle.Top);
            PointF rightTop = new PointF(topRectangle.BoundingRectangle.Right, topRectangle.BoundingRectangle.Top);
            Syncfusion.Windows.Forms.Diagram.Line separator = new Syncfusion.Windows.Forms.Diagram.Line(leftTop, rightTop);
            separator.LineStyle.DashStyle = DashStyle.Solid;
            separator.LineStyle.LineColor = DataStructureConstants.SeparatorLineColor;
            separator.LineStyle.LineWidth = DataStructureConstants.SeparatorLineWidth;
            separator.EnableCentralPort = false;
            m_separators.Add(separator);

            // With two or more rectangles, separator 1 runs along the top of the last one; a
            // comment separator, when added later, becomes the last entry.
            if (1 < m_expansionRectList.Count)
            {
                var bottomRectangle = m_expansionRectList.Last();
                PointF leftBottom = new PointF(bottomRectangle.BoundingRectangle.Left, bottomRectangle.BoundingRectangle.Top);
                PointF rightBottom = new PointF(bottomRectangle.BoundingRectangle.Right, bottomRectangle.BoundingRectangle.Top);
                separator = new Syncfusion.Windows.Forms.Diagram.Line(leftBottom, rightBottom);
                separator.LineStyle.DashStyle = DashStyle.Solid;
                separator.LineStyle.LineColor = DataStructureConstants.SeparatorLineColor;
                separator.LineStyle.LineWidth = DataStructureConstants.SeparatorLineWidth;
                separator.EnableCentralPort = false;
                m_separators.Add(separator);
            }

            // The first rectangle's expanded bounds are saved as the first entry; ExpandCollapse
            // restores from this entry and reads the count to know whether the last rectangle was
            // shrunk.
            this.m_workExpansionRectInfoList = new List<ReserveRectInfo>();
            this.m_workExpansionRectInfoList.Add(new ReserveRectInfo(topRectangle.BoundingRectangle));
        }

        /// <summary>
        /// ƒRƒƒ“ƒg‹éŒ`‚Ì¶¬
        /// </summary>
        private void CreateCommentRect()
        {
            // An empty comment creates nothing and leaves the comment fields as they are.
            if (m_programStructuredata.Comment == string.Empty)
            {
                return;
            }
            // With groups the comment goes under the last group rectangle, otherwise directly
            // under the header, over the placeholder that UpdateBlockView then hides.
            float top = 0;

            // (0040944)
            if (this.m_expansionStatusList.Any())
            {
                // “W‹Eè‘Ì
                top = m_expansionRectList.Last().BoundingRectangle.Bottom;
            }
            else
            {
                // 0041286
                top = m_dataRect.BoundingRectangle.Bottom;
            }

            // With a stored size the comment label gets the full inner width.
            float width = DataStructureConstants.GridLength;
            float labelLength = DataStructureConstants.CommentLabelLength;
            if (!this.m_programStructuredata.Size.IsEmpty)
            {
                width = this.m_programStructuredata.Size.Width;
                labelLength = width - DataStructureConstants.Margin * 2;
            }
            // This first rectangle only hosts the label while it is measured; it is replaced below
            // once the height is known.
            this.m_commentRect = new ActiveRectangle(0, top, width, DataStructureConstants.Margin, (IProgramStructureData)m_programStructuredata, m_programStructuredata.CommentToolTipText);
            this.m_commentRect.EnableCentralPort = false;
            this.m_commentLabel = new ProgramStructureLabel(m_commentRect, m_programStructuredata.Comment,
                                                            labelLength,
                                                            new PointF(DataStructureConstants.Margin, DataStructureConstants.Margin),
                                                            DataStructureConstants.FontName, DataStructureConstants.FontSize);
            this.m_commentLabel.FontColorStyle.Color = m_programStructuredata.CommentColor;
            // At most four lines are shown. Example: 6 lines of 14 gives 4 × 14 = 56, and the
            // rectangle becomes 64 tall with a margin of 4.
            int rowNum = (4 < m_commentLabel.LineNumber) ? 4 : m_commentLabel.LineNumber;
            this.m_commentLabel.Size = new SizeF(this.m_commentLabel.Size.Width, this.m_commentLabel.OneStrHeight * rowNum);
            this.m_commentLabel.HorizontalAlignment = StringAlignment.Near;
            this.m_commentLabel.VerticalAlignment = StringAlignment.Center;
            // The final comment rectangle uses the measured label height plus two margins and
            // keeps the comment tooltip text.
            this.m_commentRect = new ActiveRectangle(0, top, width,
                                                     this.m_commentLabel.Size.Height + DataStructureConstants.Margin * 2, (IProgramStructureData)m_programStructuredata, m_programStructuredata.CommentToolTipText);
            this.m_commentRect.FillStyle.Color = DataStructureConstants.RectangleColor;
            this.m_commentRect.LineStyle.LineWidth = 0;
            this.m_commentRect.EnableCentralPort = false;
            this.m_commentRect.Labels.Add(m_commentLabel);

            // The comment separator is appended to the list created by CreateExpansionRect, so
            // that method has to run first.
            PointF lefttop = new PointF(this.m_commentRect.BoundingRectangle.Left, this.m_commentRect.BoundingRectangle.Top);
            PointF righttop = new PointF(this.m_commentRect.BoundingRectangle.Right, this.m_commentRect.BoundingRectangle.Top);
            Syncfusion.Windows.Forms.Diagram.Line separator = new Syncfusion.Windows.Forms.Diagram.Line(lefttop, righttop);
            separator.LineStyle.DashStyle = DashStyle.Solid;
            separator.LineStyle.LineColor = DataStructureConstants.SeparatorLineColor;
            separator.LineStyle.LineWidth = DataStructureConstants.SeparatorLineWidth;
            separator.EnableCentralPort = false;
            m_separators.Add(separator);
        }

        /// <summary>
        /// Diagram‚Ì‹@”\‚ğİ’è‚·‚é
        /// </summary>
        /// <param name="diagramAccessor"></param>
        /// <param name="programStructureNotify"></param>
        /// <param name="dispProperty"></param>
        public void SetDiagramObject(IDiagramAccessor diagramAccessor, IProgramStructureNotify programStructureNotify, ProgramStructureDispProperty dispProperty)
        {
            // Only the collaborators are replaced; the layout is not rebuilt.
            m_diagramAccessor = diagramAccessor;
            this.m_programStructureNotify = programStructureNotify;
            this.m_dispProperty = dispProperty;
        }

        /// <summary>
        /// ‹éŒ`‚Ì“W‹E‰Â”\ (0043010)
        /// </summary>
        /// <returns></returns>
        public bool CanExpandCollapse()
        {
            // A block can expand or collapse only when it has at least one group, that is, when a
            // plus/minus node exists.
            return (null != this.m_plusMinusNode);
        }

        /// <summary>
        /// ‹éŒ`‚Ì“W‹E
        /// </summary>
        /// <param name="isCollapsed">true:Üà¼ú@false:“W‹E</param>
        public void ExpandCollapse(bool isCollapsed)
        {
            // Blocks without groups ignore the request.
            if (null == m_plusMinusNode)
            {
                return;
            }

            NodeStatus status = isCollapsed ? NodeStatus.Collapsed : NodeStatus.Expanded;

            // Requesting the current state does nothing, so repeated calls with the same argument
            // change nothing.
            if (status == m_plusMinusNode.Status)
            {
                return;
            }
            if (!isCollapsed)
            {
                //“W‹E
                m_plusMinusNode.Status = status;
                // Expanding shows every group rectangle and all its labels.
                foreach (Syncfusion.Windows.Forms.Diagram.Rectangle rectangle in this.m_expansionRectList)
                {
                    foreach (ProgramStructureLabel label in rectangle.Labels)
                    {
                        label.Visible = true;
                    }
                    rectangle.Visible = true;
                }

                // Rows become visible again and take the outline's ZOrder.
                foreach (ActiveRectangle rect in this.m_expansionNameAndDataRectList)
                {
                    Node activeRect = rect as Node;
                    activeRect.Visible = true;
                    activeRect.ZOrder = m_outLineRect.ZOrder;
                }

                // The status text saved by the collapse is put back, and the label keeps its size.
                var label2 = m_expansionStatusList.FirstOrDefault<ProgramStructureLabel>();
                SizeF orgSize = label2.Size;
                label2.SetText(m_statusText);
                label2.Size = orgSize;

                // The first rectangle grows back to its saved expanded height, with its top held.
                // Example: collapsed height 22 restored to 54 moves the pin down by 16.
                var rect2 = m_expansionRectList.FirstOrDefault<Syncfusion.Windows.Forms.Diagram.Rectangle>();
                PointF newPin = rect2.PinPoint;
                SizeF blockSizeAfter = rect2.Size;
               
                SizeF restore_size = new SizeF();
                restore_size.Height = m_workExpansionRectInfoList.FirstOrDefault<ReserveRectInfo>().height;
                restore_size.Width = rect2.Size.Width;
                newPin.Y += (restore_size.Height - blockSizeAfter.Height) / 2;

                // The first rectangle's resize is reported inside a size-change notification pair.
                OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);
                rect2.BoundsInfo.SetPinPoint(newPin, MeasurementUnit);
                rect2.BoundsInfo.SetSize(restore_size, MeasurementUnit);

                // Two saved entries mean the collapse shrank the last rectangle. It is placed
                // under the first rectangle with its saved size, and the extra entry is removed so
                // the list is back to one.
                if (2 <= m_workExpansionRectInfoList.Count)
                {
                    m_expansionRectList.Last<Syncfusion.Windows.Forms.Diagram.Rectangle>().BoundsInfo.SetPinPoint(new PointF(rect2.BoundingRectangle.Size.Width / 2, rect2.BoundingRectangle.Bottom + m_workExpansionRectInfoList.Last<ReserveRectInfo>().height / 2), this.MeasurementUnit);
                    m_expansionRectList.Last<Syncfusion.Windows.Forms.Diagram.Rectangle>().BoundsInfo.SetSize(m_workExpansionRectInfoList.Last<ReserveRectInfo>().Size, this.MeasurementUnit);
                    m_workExpansionRectInfoList.Remove(m_workExpansionRectInfoList.Last<ReserveRectInfo>());
                }

                // Rows return to their saved pin points, and the saved list is emptied so the next
                // collapse saves fresh positions.
                if (m_workExpansionNameAndDataRectInfoList.Any())
                {
                    for(int i = 0; i < m_workExpansionNameAndDataRectInfoList.Count; i++)
                    {
                        m_expansionNameAndDataRectList[i].BoundsInfo.SetPinPoint(m_workExpansionNameAndDataRectInfoList[i].PinPoint, this.MeasurementUnit);
                    }
                    m_workExpansionNameAndDataRectInfoList.RemoveRange(0, m_workExpansionNameAndDataRectInfoList.Count);
                }

                // Closes the size-change notification and refreshes the group's bounds from its
                // children.
                OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);
                UpdateCompositeBounds();

                //‹«ŠEü‚ğ•\¦
                if (2 <= m_expansionRectList.Count)
                {
                    // The separator above the last group is shown again.
                    m_separators[1].Visible = true;
                }
            }
            else
            {
                //Üà¼ú
                OnPropertyChanging("", DiagramPropertyName.Collapsed, m_plusMinusNode.Status);
                m_plusMinusNode.Status = status;
               
                // Collapsing hides every group rectangle and all its labels; the first rectangle
                // and its status label are shown again further down.
                foreach (Syncfusion.Windows.Forms.Diagram.Rectangle rectangle in m_expansionRectList)
                {
                    foreach (ProgramStructureLabel label in rectangle.Labels)
                    {
                        label.Visible = false;
                    }
                    rectangle.Visible = false;
                }

                // Hidden rows drop below the header's ZOrder.
                foreach (ActiveRectangle rect in m_expansionNameAndDataRectList)
                {
                    Node hiddenRect = rect as Node;
                    hiddenRect.Visible = false;
                    hiddenRect.ZOrder = m_dataRect.ZOrder - 1;
                }

                // Runs only when one entry is saved and two or more rectangles exist. The last
                // rectangle's bounds are saved, and it shrinks to Margin height centred on the
                // header's bottom edge.
                if (1 == m_workExpansionRectInfoList.Count && 2 <= m_expansionRectList.Count)
                {
                    m_workExpansionRectInfoList.Add(new ReserveRectInfo(m_expansionRectList.Last<Syncfusion.Windows.Forms.Diagram.Rectangle>().BoundingRectangle));
                    float width = DataStructureConstants.GridLength;
                    if (!m_programStructuredata.Size.IsEmpty)
                    {
                        width = m_programStructuredata.Size.Width;
                    }

                    OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);
                    m_expansionRectList.Last<Syncfusion.Windows.Forms.Diagram.Rectangle>().BoundsInfo.SetSize(new SizeF(width, DataStructureConstants.Margin + 0), this.MeasurementUnit);
                    m_expansionRectList.Last<Syncfusion.Windows.Forms.Diagram.Rectangle>().BoundsInfo.SetPinPoint(new PointF(m_dataRect.BoundingRectangle.Width / 2, m_dataRect.BoundingRectangle.Bottom), this.MeasurementUnit);
                    OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);
                }

                // The row snapshot is taken only when the list is empty, so a repeated collapse
                // does not overwrite the positions saved earlier.
                if (null == m_workExpansionNameAndDataRectInfoList)
                {
                    m_workExpansionNameAndDataRectInfoList = new List<ReserveRectInfo>();
                }

                // Each row's bounds are saved, then the row is moved onto the header's pin point
                // while hidden.
                if (!m_workExpansionNameAndDataRectInfoList.Any())
                {
                    foreach (ActiveRectangle commandRect in m_expansionNameAndDataRectList)
                    {
                        m_workExpansionNameAndDataRectInfoList.Add(new ReserveRectInfo(commandRect.BoundingRectangle));
                        commandRect.BoundsInfo.SetPinPoint(m_dataRect.PinPoint, this.MeasurementUnit);
                    }
                }

                // The first group rectangle stays visible as a one-line bar showing "...".
                var expansionRect = m_expansionStatusList.FirstOrDefault<ProgramStructureLabel>();
                var firstRect = m_expansionRectList.FirstOrDefault<Syncfusion.Windows.Forms.Diagram.Rectangle>();
                {
                    //‹éŒ`‚Ì“W‹E
                    firstRect.Visible = true;

                    expansionRect.Visible = true;
                    SizeF statusOrgSize = expansionRect.Size;
                    // The original status text is kept in m_statusText for the next expand.
                    m_statusText = expansionRect.Text;
                    expansionRect.SetText("...");
                    PointF newPin = firstRect.PinPoint;
                    SizeF blockSizeBefore = firstRect.Size;
				    SizeF restore_size = new SizeF();
                    // The collapsed bar is the status line plus two margins high, with its top
                    // held. Example: 54 shrinks to 22, moving the pin up by 16.
                    restore_size.Height = statusOrgSize.Height + DataStructureConstants.Margin * 2;
                    restore_size.Width = firstRect.Size.Width;

                    newPin.Y += (restore_size.Height - blockSizeBefore.Height) / 2;
                    
                    OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);
                    firstRect.BoundsInfo.SetPinPoint(newPin, MeasurementUnit);
                    firstRect.BoundsInfo.SetSize(restore_size, MeasurementUnit);
                    OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);
                    // The status label's size is restored after SetText and the resize so it keeps
                    // its original size.
                    expansionRect.Size = statusOrgSize;
                    UpdateCompositeBounds();

                    // Closes the Collapsed notification opened at the start of the collapse.
                    OnPropertyChanged("", DiagramPropertyName.Collapsed);

                    //‹«ŠEü‚ğ”ñ•\¦
                    if (2 <= m_expansionRectList.Count)
                    {
                        // The separator above the last group is hidden with that group.
                        m_separators[1].Visible = false;
                    }
                }
            }

            // 0043064
            if (null != m_commentRect)
            {
                // A visible comment is re-anchored under the new visible layout. VisibleRect
                // already includes the comment, so pin Y is the total height minus half the
                // comment height. Example: total 100 and comment 25 gives a pin of 87.5 and spans
                // 75 to 100.
                if (m_commentRect.Visible)
                {
                    PointF commentPin = this.m_commentRect.PinPoint;
                    SizeF commentSize = m_commentRect.BoundingRectangle.Size;
                    commentPin.Y = VisibleRect.Height + (commentSize.Height / 2);
                    commentPin.Y -= m_commentRect.BoundingRectangle.Height;
                    this.m_commentRect.BoundsInfo.SetPinPoint(commentPin, this.MeasurementUnit);
                }
            }

            // The ports, separators and outline are refreshed from the new layout, and the final
            // size is stored back into the data.
            UpdateConnectionPoint();
            UpdateSeparators();
            UpdateOutLineRectSize();

			m_programStructuredata.Size = this.Size;
        }

        /// <summary>
        /// ExpandCollapse‚ÌØ‘Ö
        /// </summary>
        public void ExpandCollapse()
        {
            // This toggles: an expanded block collapses and a collapsed one expands. It reads the
            // plus/minus node directly, so callers check that the node exists first, as the click
            // and key handlers do.
            this.ExpandCollapse(NodeStatus.Expanded == m_plusMinusNode.Status);
        }


        /// <summary>
        /// •\¦‚ÌXV
        /// </summary>
        public void UpdateBlockView()
        {
            // The header height, group stacking and row shifts run only when a title label exists,
            // since only then can this method change the header height.
            if (null != this.m_dataTitleLabel)
            {
                // (0042161)
                float subLocationY = 0.0f;
                // Showing the title makes the header the name plus the title plus two margins
                // high; hiding it leaves the name plus two margins.
                if (this.m_dispProperty.ShowTitle)
                {
                    m_dataTitleLabel.Visible = true;
                    // 0046258
                    PointF newPinPoint = ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).PinPoint;
                    SizeF blockSizeBefore = ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).Size;

                    SizeF newSize = new SizeF();
                    newSize.Height = m_dataNameLabel.Size.Height + m_dataTitleLabel.Size.Height +
                                     DataStructureConstants.Margin * 2;
                    newSize.Width = ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).Size.Width;

                    // subLocationY is half the height change, which keeps the header's top fixed.
                    // Example: hiding a 14-high title takes 36 to 22, so subLocationY is −7.
                    subLocationY = (newSize.Height - blockSizeBefore.Height) / 2;

                    newPinPoint.Y += subLocationY;

                    OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);
                    ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).BoundsInfo.SetPinPoint(newPinPoint, MeasurementUnit);
                    ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).BoundsInfo.SetSize(newSize, MeasurementUnit);
                    OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);
                    UpdateCompositeBounds();
                }
                else
                {
                    m_dataTitleLabel.Visible = false;

                    PointF newPinPoint = ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).PinPoint;
                    SizeF blockSizeBefore = ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).Size;

                    SizeF newSize = new SizeF();
                    newSize.Height = m_dataNameLabel.Size.Height + DataStructureConstants.Margin * 2;
                    newSize.Width = ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).Size.Width;

                    subLocationY = (newSize.Height - blockSizeBefore.Height) / 2;

                    newPinPoint.Y += subLocationY;

                    OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);
                    ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).BoundsInfo.SetPinPoint(newPinPoint, MeasurementUnit);
                    ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).BoundsInfo.SetSize(newSize, MeasurementUnit);
                    OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);
                    UpdateCompositeBounds();
                    
                }


                // The group rectangles are re-stacked: the first directly under the header, and
                // each later visible one under the one before it. Hidden later ones keep their
                // position.
                for (int i = 0; i < this.m_expansionRectList.Count; i++ )
                {
                    PointF pinPoint = ((Syncfusion.Windows.Forms.Diagram.Node)m_expansionRectList[i]).PinPoint;
                    SizeF size = ((Syncfusion.Windows.Forms.Diagram.Node)m_expansionRectList[i]).BoundingRectangle.Size;
                    if (i == 0)
                    {
                        var bounddataRectBottom = ((Syncfusion.Windows.Forms.Diagram.Node)m_dataRect).BoundingRectangle.Bottom;
                        pinPoint.Y = bounddataRectBottom + size.Height / 2;
                    }
                    else if( m_expansionRectList[i].Visible )
                    {
                        var expansionRectBottom = ((Syncfusion.Windows.Forms.Diagram.Node)m_expansionRectList[i - 1]).BoundingRectangle.Bottom;
                        pinPoint.Y = expansionRectBottom + size.Height / 2;
                    }

                    ((Syncfusion.Windows.Forms.Diagram.Node)m_expansionRectList[i]).BoundsInfo.SetPinPoint(pinPoint, MeasurementUnit);
                }

                if (null != this.m_plusMinusNode)
                {
                    // The plus/minus node sits one margin in from the top-left corner of the first
                    // group rectangle.
                    this.m_plusMinusNode.BoundsInfo.SetPinPoint(new PointF(this.m_plusMinusNode.Size.Width / 2 + DataStructureConstants.Margin, this.m_expansionRectList.FirstOrDefault().BoundingRectangle.Top + this.m_plusMinusNode.Size.Height / 2 + DataStructureConstants.Margin), this.MeasurementUnit);

                    // Rows are not part of the stacking, so they move by twice subLocationY, the
                    // full header height change; example: −14 when the title is hidden.
                    if (NodeStatus.Expanded == this.m_plusMinusNode.Status)
                    {
                        foreach (ActiveRectangle dataRect in this.m_expansionNameAndDataRectList)
                        {
                            dataRect.BoundsInfo.SetPinPoint(new PointF(dataRect.PinPoint.X, dataRect.PinPoint.Y + subLocationY * 2), this.MeasurementUnit);
                        }
                    }
                    else
                    {
                        // While collapsed, the saved row positions are shifted instead, so an
                        // expand restores the rows to the adjusted place.
                        foreach (ReserveRectInfo workRect in this.m_workExpansionNameAndDataRectInfoList)
                        {
                            workRect.y += subLocationY * 2;
                        }
                    }

                }
            }

            if (null != this.m_commentRect)
            {
                // Showing the comment also shows its separator, the last entry in the separator
                // list.
                if (this.m_dispProperty.ShowComment)
                {
                    this.m_commentRect.Visible = true;
                    ((Node)m_separators.Last<Syncfusion.Windows.Forms.Diagram.Line>()).Visible = true;

                    // Without any member rows, the placeholder rectangle is hidden because the
                    // comment takes its place directly under the header.
                    if (false == this.m_expansionLabelNameList.Any())
                    {
                        ((Node)m_expansionRectList.FirstOrDefault<Syncfusion.Windows.Forms.Diagram.Rectangle>()).Visible = false;
                    }

                    // Bounds saved when the comment was hidden are restored first.
                    if (null != m_workCommentRectInfo)
                    {
                        OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);
                        this.m_commentRect.BoundsInfo.SetPinPoint(m_workCommentRectInfo.PinPoint, this.MeasurementUnit);
                        this.m_commentRect.BoundsInfo.SetSize(m_workCommentRectInfo.Size, this.MeasurementUnit);
                        OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);
                    }

                    // The comment is then anchored at the bottom of the visible layout, as
                    // ExpandCollapse does.
                    PointF commentPin = this.m_commentRect.PinPoint;
                    SizeF commentSize = m_commentRect.BoundingRectangle.Size;
                    commentPin.Y = VisibleRect.Height + (commentSize.Height / 2);
                    commentPin.Y -= m_commentRect.BoundingRectangle.Height;
                    this.m_commentRect.BoundsInfo.SetPinPoint(commentPin, this.MeasurementUnit);
                }
                else
                {
                    // Hiding the comment also hides its separator and, without groups, shows the
                    // placeholder again so the block keeps a body under the header.
                    m_commentRect.Visible = false;
                    ((Node)m_separators.Last<Syncfusion.Windows.Forms.Diagram.Line>()).Visible = false;

                    if (false == this.m_expansionStatusList.Any())
                    {
                        ((Node)m_expansionRectList.FirstOrDefault<Syncfusion.Windows.Forms.Diagram.Rectangle>()).Visible = true;
                    }

                    // The comment's full bounds are saved only once, so hiding it again does not
                    // overwrite them with the shrunken size.
                    if (null == m_workCommentRectInfo)
                    {
                        m_workCommentRectInfo = new ReserveRectInfo(m_commentRect.BoundingRectangle);
                    }

                    float width = DataStructureConstants.GridLength;
                    if (!m_programStructuredata.Size.IsEmpty)
                    {
                        width = m_programStructuredata.Size.Width;
                    }

                    OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);
                    // The hidden comment shrinks to Margin height on the header's pin point.
                    this.m_commentRect.BoundsInfo.SetSize(new SizeF(width, DataStructureConstants.Margin + 0), this.MeasurementUnit);
                    this.m_commentRect.BoundsInfo.SetPinPoint(m_dataRect.PinPoint, this.MeasurementUnit);
                    OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);
                }

                if (this.m_commentRect.Visible)
                {
                    PointF commentPin = this.m_commentRect.PinPoint;
                    SizeF commentSize = m_commentRect.BoundingRectangle.Size;
                    commentPin.Y = VisibleRect.Height + (commentSize.Height / 2);
                    commentPin.Y -= m_commentRect.BoundingRectangle.Height;
                    this.m_commentRect.BoundsInfo.SetPinPoint(commentPin, this.MeasurementUnit);
                }
            }

            // Every layout change ends by refreshing the ports, separators and outline from the
            // new VisibleRect.
            UpdateConnectionPoint();
            UpdateSeparators();
            UpdateOutLineRectSize();
        }

        /// <summary>
        /// ‹«ŠEü‚ÌXV
        /// </summary>
        private void UpdateSeparators()
        {
            // Separator 0 follows the top edge of the first group rectangle.
            Syncfusion.Windows.Forms.Diagram.Rectangle firstRect = this.m_expansionRectList.FirstOrDefault();
            this.m_separators[0].BoundsInfo.SetPinPoint(new PointF((firstRect.BoundingRectangle.Width) / 2, firstRect.BoundingRectangle.Top + m_separators[0].BoundingRectangle.Height / 2),
                                                      this.MeasurementUnit);
            // Separator 1 exists only with more than one group; it is placed at the first
            // rectangle's bottom edge, where the last rectangle starts.
            if (1 < this.m_expansionStatusList.Count())
            {
                this.m_separators[1].BoundsInfo.SetPinPoint(new PointF((firstRect.BoundingRectangle.Width) / 2, firstRect.BoundingRectangle.Bottom + m_separators[1].BoundingRectangle.Height / 2),
                                               this.MeasurementUnit);
            }

            // With a comment, the last separator follows the comment's top edge.
            if (null != this.m_commentRect)
            {
                m_separators.Last().BoundsInfo.SetPinPoint(new PointF((this.m_commentRect.BoundingRectangle.Width) / 2, this.m_commentRect.BoundingRectangle.Top + m_separators.Last().BoundingRectangle.Height / 2),
                                               this.MeasurementUnit);


            }
        }


        /// <summary>
        /// –îˆó‚ÌXV
        /// </summary>
        private void UpdateConnectionPoint()
        {
            // Only ports that already exist are updated, with the same formulas their getters use.
            if (null != m_bottomConnectionPoint)
            {
                m_bottomConnectionPoint.OffsetX = VisibleRect.Width / 2;
                m_bottomConnectionPoint.OffsetY = VisibleRect.Bottom;
            }

            if (null != m_topConnectionPoint)
            {
                m_topConnectionPoint.OffsetX = VisibleRect.Width / 2;
                m_topConnectionPoint.OffsetY = VisibleRect.Top;
            }

            if (null != m_leftConnectionPoint)
            {
                m_leftConnectionPoint.OffsetX = this.m_dataRect.BoundingRectangle.Left;
                m_leftConnectionPoint.OffsetY = this.m_dataRect.BoundingRectangle.Top + m_dataNameLabel.OneStrHeight + DataStructureConstants.Margin * 2;
            }

            if (null != m_rightConnectionPoint)
            {
                m_rightConnectionPoint.OffsetX = this.m_dataRect.BoundingRectangle.Right;
                m_rightConnectionPoint.OffsetY = this.m_dataRect.BoundingRectangle.Top + m_dataNameLabel.OneStrHeight + DataStructureConstants.Margin * 2;
            }
        }

        /// <summary>
        /// í•OI˜g‚Ìó‘Ôİ’è
        /// </summary>
        /// <param name="status">I‘ğóÔ</param>
        private void UpdateOutLineState(SelectState status)
        {
            // NotSelect and Select keep the normal outline; Highlight, alone or with Select, gets
            // the selected outline colour and width. Other values leave the outline unchanged.
            switch (status)
            {
                case SelectState.NotSelect:
                    this.m_outLineRect.LineStyle.LineColor = DataStructureConstants.LineColor;
                    this.m_outLineRect.LineStyle.LineWidth = DataStructureConstants.LineWidth;
                    break;

                case SelectState.Select:
                    this.m_outLineRect.LineStyle.LineColor = DataStructureConstants.LineColor;
                    this.m_outLineRect.LineStyle.LineWidth = DataStructureConstants.LineWidth;
                    break;

                case SelectState.Highlight:
                    this.m_outLineRect.LineStyle.LineColor = DataStructureConstants.SelectedLineColor;
                    this.m_outLineRect.LineStyle.LineWidth = DataStructureConstants.SelectedLineWidth;
                    break;

                case SelectState.Select | SelectState.Highlight:
                    this.m_outLineRect.LineStyle.LineColor = DataStructureConstants.SelectedLineColor;
                    this.m_outLineRect.LineStyle.LineWidth = DataStructureConstants.SelectedLineWidth;
                    break;
            }
        }

        /// <summary>
        /// í•OI˜g‚ÌƒTƒCƒYİ’è
        /// </summary>
        private void UpdateOutLineRectSize()
        {
            // The outline takes the size of VisibleRect.
            var outLineRectPinPoint = this.m_outLineRect.PinPoint;
            SizeF orgSize = this.m_outLineRect.Size;
            SizeF newSize = new SizeF(VisibleRect.Size);
            // The pin moves by half the height change so the outline's top stays at the header's
            // top. Example: 80 to 100 moves the pin down by 10.
            outLineRectPinPoint.Y += (newSize.Height - orgSize.Height) / 2;

            this.OnPropertyChanging("", DiagramPropertyName.LayoutNodeSize, this.Size);
            this.m_outLineRect.BoundsInfo.SetPinPoint(outLineRectPinPoint, MeasurementUnit);
            this.m_outLineRect.BoundsInfo.SetSize(newSize, MeasurementUnit);
            this.OnPropertyChanged("", DiagramPropertyName.LayoutNodeSize);
            // The group's bounds are recomputed from its children after the outline changes size.
            this.UpdateCompositeBounds();
        }

        /// <summary>
        /// ƒc[ƒ‹ƒ`ƒbƒv‚ğ‚Â‹éŒ`
        /// </summary>
        private class ActiveRectangle : ProgramStructureRectangle, IToolTipNode, IProgramStructureDataAccessor
        {
            /// <summary>
            /// ƒc[ƒ‹ƒ`ƒbƒv
            /// </summary>
            private string m_tooltip;

            /// <summary>
            /// ƒvƒƒOƒ‰ƒ€\‘¢ƒf[ƒ^
            /// </summary>
            private IProgramStructureData m_programStructuredata;

            /// <summary>
            /// ActiveRectangle ‚ÌVƒCƒ“ƒXƒ^ƒ“ƒX‚ğ‰Šú‰»‚µ‚Ü‚·B
            /// </summary>
            /// <param name="x">XÀ•W</param>
            /// <param name="y">YÀ•W</param>
            /// <param name="w">•</param>
            /// <param name="h">‚‚³</param>
            /// <param name="programStructuredata">ProgramStructureˆ—’è‹`ÅÓ</param>
            public ActiveRectangle(float x, float y, float w, float h, IProgramStructureData programStructuredata)
                :
                base(x, y, w, h)
            {
                // No tooltip is stored, so ToolTipText reads it from the data on first use.
                this.m_programStructuredata = programStructuredata;
            }

            /// <summary>
            /// ActiveRectangle ‚ÌVƒCƒ“ƒXƒ^ƒ“ƒX‚ğ‰Šú‰»‚µ‚Ü‚·B
            /// </summary>
            /// <param name="x">XÀ•W</param>
            /// <param name="y">YÀ•W</param>
            /// <param name="w">•</param>
            /// <param name="h">‚‚³</param>
            /// <param name="programStructuredata">ProgramStructureˆ—’è‹`ÅÓ</param>
            /// <param name="tooltip">ƒc[ƒ‹ƒ`ƒbƒv</param>
            public ActiveRectangle(float x, float y, float w, float h, IProgramStructureData programStructuredata, string tooltip)
                :
                base(x, y, w, h)
            {
                // The tooltip given here is returned unchanged unless the data is member data or
                // the value is null.
                this.m_tooltip = tooltip;
                this.m_programStructuredata = programStructuredata;
            }

            /// <summary>
            /// ToolTipNodeƒCƒ“ƒ^[ƒtƒF[ƒX—v‘f
            /// </summary>
            public string ToolTipText
            {
                get
                {
                    // A missing tooltip is read from the data through IProgramStructureBlockData
                    // and cached.
                    if (this.m_tooltip == null)
                    {
                        IProgramStructureBlockData data = (IProgramStructureBlockData)m_programStructuredata;
                        m_tooltip = data.ToolTipText;
                    }
                    else if (this.m_programStructuredata is IProgramStructureMemberBlockData)
                    {
                        // For member data the tooltip is read again on every access, so it always
                        // follows the data.
                        IProgramStructureBlockData data = (IProgramStructureBlockData)m_programStructuredata;
                        m_tooltip = data.ToolTipText;
                    }
                    // The header rectangle reads the block tooltip once and caches it until
                    // RefreshTooltip clears it.
                    return this.m_tooltip;
                }
            }

            public IProgramStructureData ProgramStructureData
            {
                // Row rectangles carry member data here, and the header and comment rectangles
                // carry the block data.
                get { return this.m_programStructuredata; }
            }

            /// <summary>
            /// ƒc[ƒ‹ƒ`ƒbƒv‚ÌXV
            /// </summary>
            public void RefreshTooltip()
            {
                // Clearing the cache makes the next ToolTipText read reload the text from the
                // data; Rebuilding does this for the header.
                this.m_tooltip = null;
            }
        }

        /// <summary>
        /// ‹éŒ`î•ñ‚Ì•Û‘¶
        /// </summary>
        private class ReserveRectInfo
        {
            /// <summary>
            /// XÀ•W
            /// </summary>
            public float x;

            /// <summary>
            /// YÀ•W
            /// </summary>
            public float y;

            /// <summary>
            /// •
            /// </summary>
            public float width;

            /// <summary>
            /// ‚‚³
            /// </summary>
            public float height;

            public ReserveRectInfo(RectangleF rect)
            {
                // A snapshot of a rectangle's bounds; the fields stay public and writable because
                // UpdateBlockView moves saved positions by adjusting y.
                x = rect.X;
                y = rect.Y;
                width = rect.Width;
                height = rect.Height;
            }

            public PointF PinPoint
            {
                get
                {
                    // The centre of the saved rectangle. Example: x 0, y 36, width 200, height 54
                    // gives (100, 63).
                    return new PointF(x + (width / 2), y + (height / 2));
                }
            }

            public SizeF Size
            {
                get
                {
                    // The saved width and height, used to restore a rectangle's size.
                    return new SizeF(width, height);
                }
            }
        }
    }

}
