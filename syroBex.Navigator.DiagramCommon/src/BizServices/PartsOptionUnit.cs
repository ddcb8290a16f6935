namespace syroBex.Navigator.DiagramCommon.BizServices
{
	using System;
	using System.Drawing;
	using System.Runtime.Serialization;
	using System.Runtime.Serialization.Formatters.Binary;
	using System.Windows.Forms;
	using System.Collections.Generic;
    using Syncfusion.Windows.Forms.Diagram;
	using syroBex.Navigator.Config.Utility;
	using syroBex.Navigator.Config.Data;
	using syroBex.Navigator.Config.MSFData;
	using syroBex.Navigator.DiagramCommon;
	using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
	using System.Text;

	/// <summary>
	/// Business rules about Option unit on drawing
	/// </summary>
	[Serializable()]
	public class PartsOptionUnit : BasePartsUnit
	{
		#region .ctor

		/// <summary>
		/// Default constructor
		/// </summary>
		public PartsOptionUnit()
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="src">Copy of source</param>
		public PartsOptionUnit(PartsOptionUnit src)
			: base(src)
		{
		}

		/// <summary>
		/// Deserialize constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PartsOptionUnit(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
		#endregion

		#region ClassIF
		/// <summary>
		/// IBaseShapeIF.Clone
		/// </summary>
		/// <returns></returns>
		public override object Clone()
		{
			// All copying is left to the base copy constructor, since this class declares no
			// fields of its own.
			return new PartsOptionUnit(this);
		}

		/// <summary>
		/// IPartsShapeIF.InitializeNode
		/// </summary>
		public override void InitializeNode(bool isReLoad)
		{
			base.InitializeNode(isReLoad);
			// Later steps cast ShapeNode to BaseBitmap and read SCBaselessOptionUnit data, so any
			// other combination is rejected right after base initialization.
			if (!((PartsAttributes.GetObject() is SCBaselessOptionUnit)
				&& (this.ShapeNode is BaseBitmap)))
			{
				throw new InvalidOperationException();
			}

			// Steps run in this order: label, image, connection points, then port colours.
			// ChangeColor walks ShapeNode.Ports, so it has to come after the connection points are
			// created.
			this.CreateUnitLabelstring();

			this.ShapeNode.DrawPorts = true;

			// Display Image
			SetImage();

			// Set Connector
			CreateConnectionPointLayout();

			// Port color
			ChangeColor();
			(this.ShapeNode as BaseBitmap).InitialText = MSGResources.IDS_UNIT_FRAME_OPTION;
		}

		/// <summary>
		/// IBaseShapeIF.ChangeColors base line color and Text color
		/// </summary>
		public override void ChangeColor()
		{
			// index follows the foreach so that ShapeNode.Ports[index] addresses the same port as
			// the loop variable.
			int index = 0;
			ColorInfo colInfo;
			bool isConnect = false;

			// カラー
			colInfo = PartsAttributes.DataManager.GetColorInfo(ColorIndex.Option);

			foreach (ConnectionPoint port in ShapeNode.Ports)
			{
				port.LineStyle.LineColor = colInfo.Color;

				// Only the first connection is read because each point is created with
				// ConnectionsLimit = 1. A port counts as connected only when a branch-line
				// connector with both ends attached sits on it. A cable attached at one end only
				// leaves the port in the empty-port colour.
				if (port.Connections.Count > 0)
				{
					// Read shape of connected
					Node node = port.Connections[0].Container;					
				
					// Connect cable to who registered?
					if (node != null)
					{
						// Was connected the point of branch-line?
						if (((IBaseShapeIF)node).BizService is BasePartsBranchLine
							&& ((node as ConnectorBase).TailEndPoint != null)
							&& ((node as ConnectorBase).HeadEndPoint != null))
						{
							ShapeNode.Ports[index].FillStyle.ForeColor = colInfo.Color;
							isConnect = true;
						}
					}
				}
				if (!isConnect)
				{
					ShapeNode.Ports[index].FillStyle.ForeColor = BizDefine.COLOR_EMPTY_PORT;
				}
				// Reset for every port so that one connected port does not colour the ports after
				// it.
				isConnect = false;
				index++;
			}
		}

		/// <summary>
		/// IPartsShapeIF.GetDeleteNodes - Prepare deleting nodes
		/// </summary>
		/// <returns>Deleting nodes</returns>
		public override NodeCollection GetDeleteNodes()
		{
			// Connected parts and their pairs are added to the base list. Nodes that do not
			// implement IBasePartsShapeIF are skipped.
			NodeCollection deleteNodes = base.GetDeleteNodes();

			foreach (Node node in GetConnectionNodes())		
			{
				IBasePartsShapeIF target = node as IBasePartsShapeIF;

				if (target != null)
				{
					deleteNodes.Add(node);
				}

				if (target != null)
				{
					// A pair partner is deleted together with the connected part so that no half
					// of a pair is left on the drawing.
					if (target.Pair != null)
					{
						// Delete a pair
						deleteNodes.Add(target.Pair);
					}
				}
			}

			return deleteNodes;
		}

		/// <summary>
		/// IBaseShapeIF.GetToolTipHint
		/// <br></br>
		/// This function is real business rule;
		/// it is necessary to distinguish both Tip-label and Tip-name
		/// </summary>
		/// <returns>tool tip text</returns>
		public override string GetToolTipHint()
		{
			StringBuilder sb = new StringBuilder();

			// Convert Out-put consumption to string
			SharedUnitListAllInfo info
				= PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;

			// The tooltip needs SharedUnitListAllInfo. Any other shared-info type throws.
			if (info == null)
			{
				throw new NullReferenceException();
			}

			// Option units show consumption current, where power units show output current.
			string measureString = GetCurrentUintToString(info.ConsumptionCurrent);

			// ベースクラス
			sb.Append(base.GetToolTipHint());

			// 消費電流
			sb.Append(MSGResources.IDS_TOOLTIP_CURRENT_CONSUMPTION);
			sb.Append(MSGResources.IDS_ALL_PARAGRAPH);
			sb.Append(measureString);

            //電源容量チェック
            sb.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
            sb.Append(MSGResources.IDS_ALL_PARAGRAPH);

            //注意書き
            sb.Append(GetToolTipHintComment());

            // Each section ends with IDS_ALL_PARAGRAPH. The separator left at the very end is
            // trimmed here.
            return this.DeleteEndOfLineParagraph(sb.ToString());
		}

		#endregion

		#region Set image
		/// <summary>
		/// Set image
		/// </summary>
		public override void SetImage()
		{
			Bitmap figureImage = null;
			Bitmap textImage = null;

			BaseBitmapImage unitFrame = this.ShapeNode as BaseBitmapImage;
			AbstractDataManager dataManager = PartsAttributes.DataManager;

			if (unitFrame == null || dataManager == null)
			{
				throw new NullReferenceException();
			}
			// Both images are required because the unit can switch between figure mode and text
			// mode.
			base.GetUnitBitmap(out figureImage, out textImage);

            if (figureImage == null || textImage == null)
	        {
		        throw new NullReferenceException();
	        }
			unitFrame.FigureModeImage = figureImage;
			unitFrame.TextModeImage = textImage;
			// CanUnitDispay decides which of the two images is drawn.
			unitFrame.IsTextMode = dataManager.CanUnitDispay;

            // The frame is always drawn 1.0 wide in black, whichever image mode is active.
            unitFrame.LineStyle.LineWidth = 1.0f;
            unitFrame.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
		}
		#endregion

		#region Connection control
		/// <summary>
		/// Set and Create connection points
		/// </summary>
		private void CreateConnectionPointLayout()
		{
			BaseBitmap unitFrame = this.ShapeNode as BaseBitmap;
			SharedUnitListAllInfo info
				= PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo;
		
			// Shared info is checked before the frame, so a missing info throws even when
			// ShapeNode is not a BaseBitmap.
			if (info == null)
			{
				throw new NullReferenceException();
			}

			if (unitFrame != null)
			{
				// Set Connector
				List<ConnectionPointLayout> pointLayouts
					= new List<ConnectionPointLayout>();

				// One connection point is made per network interface. With NetworkIFCount 0 no
				// point is made and CreateConnections is not called.
				for (int i = 0; info.NetworkIFCount > i; i++)
				{
					ConnectionPointLayout point = new ConnectionPointLayout();

					float form_width = ShapeNode.BoundingRectangle.Size.Width;

					point.PositionType = Position.Custom;
					// Every point gets the same offset: 8 in from the right edge and 32 down. For
					// example, a width of 120 gives (112, 32).
					float f1 = form_width - 8.0f;
					float f2 = 32.0f;
					point.Offset = new SizeF(f1, f2);
					point.ConnectionsLimit = 1;
					
					pointLayouts.Add(point);
				}
				if (pointLayouts.Count > 0)
				{
					unitFrame.CreateConnections(pointLayouts);
				}
			}
		}
		#endregion
	}
}
