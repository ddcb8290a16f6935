/*
 * PartsSerialCable is a branch-line cable whose label, line color and channel data follow the
 * shapes at its two ends. Connection changes arrive through EventSink_ConnectionsChanged, which
 * runs UpdateConnectedInfo to rebuild the label and color. RecoverySCObject writes state back into
 * the cable's data object: it takes the network type from a network shape at either end and,
 * unless IsEqualConnectObject is set, recomputes the CH and IF list points. With both ends
 * attached, BothUpdateSCPropertyInfo locates the hub port that holds this cable; with an end
 * loose, OneSideUpdateSCPropertyInfo gathers current and previous ports and
 * UpdateCHListForSingleConnectCable decides whether anything must be recomputed.
 */
namespace syroBex.Navigator.DiagramCommon.BizServices
{
	using System;
    using Syncfusion.Windows.Forms.Diagram;
	using syroBex.Navigator.Config.Utility;
	using syroBex.Navigator.Config.MSFData;
	using syroBex.Navigator.Config.Data;
	using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

	/// <summary>
	/// Business rules about SerialCable drawing related work
	/// </summary>
	[Serializable()]
	public class PartsSerialCable : BasePartsBranchLine
	{
		#region .ctor

		/// <summary>
		/// Default constructor
		/// </summary>
		public PartsSerialCable()
		{
		}

		/// <summary>
		/// Copy constructor
		/// </summary>
		/// <param name="src">Copy of source</param>
		public PartsSerialCable(PartsSerialCable src)
			: base(src)
		{
		}

		/// <summary>
		/// Deserialize constructor
		/// </summary>
		/// <param name="info"></param>
		/// <param name="context"></param>
		protected PartsSerialCable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
		#endregion

		#region ClassIF

		/// <summary>
		/// IBaseShapeIF.Clone
		/// </summary>
		/// <returns>Duplicated object</returns>
		public override object Clone()
		{
			return new PartsSerialCable(this);
		}

		/// <summary>
		/// Initialize node
		/// </summary>
		/// <param name="isReLoad">flag</param>
		public override void InitializeNode(bool isReLoad)
		{
			// IsReLoad is raised before base initialization and cleared at the end, so it reads
			// true only while the base setup and the label creation below run.
			this.IsReLoad = isReLoad;
			base.InitializeNode(isReLoad);

			string labelString = CreateLabelstring();
			SetLabelString(labelString);
			this.IsReLoad = false;
		}

		/// <summary>
		/// Change property
		/// </summary>
		public override void ChangeProperty()
		{
			this.CreateLabelstring();
			this.SetLabelString(this.LabelString);
		}

		/// <summary>
		/// Update Cable infomation 
		/// while Cable is connected or disconnected
		/// </summary>
		protected override void UpdateConnectedInfo()
		{
			// The base update runs first so that the label and color computed next reflect the
			// connection state it has just recorded.
			base.UpdateConnectedInfo();

			string labelString = CreateLabelstring();
			SetLabelString(labelString);
			// Change color
			ChangeColor();
		}

        /// <summary>
        /// Update node by SCObject
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            base.UpdateNodeBySCObject();
			string labelString = CreateLabelstring();
			SetLabelString(labelString);
        }

        /// <summary>
        /// IBaseShapeIF.EventSink_ConnectionsChanged
        /// </summary>
        /// <param name="evtArgs">evtArgs</param>
        public override void EventSink_ConnectionsChanged(CollectionExEventArgs evtArgs)
        {
            if (evtArgs == null)
            {
                throw new ArgumentNullException();
            }

            // Prevent double calling 
            if (this.IsUpdateNodeBySCObject)
            {
                return;
            }

			// The local label and color refresh runs before the base handler; both are skipped
			// entirely while IsUpdateNodeBySCObject is set.
			UpdateConnectedInfo();

            base.EventSink_ConnectionsChanged(evtArgs);
        }

		/// <summary>
		/// IPartsShapeIF.RecoverySCObject
		/// </summary>
		public override void RecoverySCObject()
		{
			// Hard cast: ShapeNode must be a ConnectorBase here, otherwise an InvalidCastException
			// is thrown.
			ConnectorBase shape = (ConnectorBase)this.ShapeNode;

			SCNetworkCable cable = PartsAttributes.GetObject() as SCNetworkCable;
			IBaseShapeIF headShape = shape.FromNode as IBaseShapeIF;
			IBaseShapeIF tailShape = shape.ToNode as IBaseShapeIF;

			// CH and IF list points are recomputed only when IsEqualConnectObject is false;
			// otherwise the stored values are kept.
			if (!this.IsEqualConnectObject)
			{
				UpdateSCPropertyInfo(shape);
			}

			SCNetworkBase networkInfo = null;
			// The tail is checked first, so if both ends are network shapes the tail's NetworkType
			// wins; if neither end is one, NetworkType is left unchanged.
			if (tailShape != null && tailShape.BizService is BasePartsNetwork)
			{
				networkInfo = tailShape.BizService.PartsAttributes.GetObject() as SCNetworkBase;
				cable.NetworkType = networkInfo.NetworkType;
			}
			else if (headShape != null && headShape.BizService is BasePartsNetwork)
			{
				networkInfo = headShape.BizService.PartsAttributes.GetObject() as SCNetworkBase;
				cable.NetworkType = networkInfo.NetworkType;
			}

		    base.RecoverySCObject();

		}

        /// <summary>
        /// Update Cable Info
        /// </summary>
        /// <param name="shape">shape</param>
		private void UpdateSCPropertyInfo(ConnectorBase shape)
		{
			// A null connector returns without touching any properties.
			if (shape == null)
			{
				return;
			}

			IBaseShapeIF head = shape.FromNode as IBaseShapeIF;
			IBaseShapeIF tail = shape.ToNode as IBaseShapeIF;

			// Both ends attached goes to the hub lookup; one end or no end attached goes to the
			// one-sided path, which relies on stored previous and next points.
			if (head != null && tail != null)
			{
				BothUpdateSCPropertyInfo(shape, head, tail);
			}
			else
			{
				OneSideUpdateSCPropertyInfo(shape, head, tail);
			}
		}

        /// <summary>
        /// BothUpdateSCPropertyInfo
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="objHead">objHead</param>
        /// <param name="objTail">objTail</param>
		private void BothUpdateSCPropertyInfo(ConnectorBase shape, IBaseShapeIF objHead, IBaseShapeIF objTail)
		{
			PartsMainType headType = objHead.BizService.PartsAttributes.ObjectMainType;
			PartsMainType tailType = objTail.BizService.PartsAttributes.ObjectMainType;
		
			// ifListPoints is never changed in this method, so it is always written as 0;
			// chListPoints changes only when an end is a hub, otherwise both are reset to 0 and
			// the connection update receives Empty and a null shape.
			int chListPoints = 0;
			int ifListPoints = 0;
			ConnectInfo connectInfo = ConnectInfo.Empty;
            Node connectShape = null;

			if (PartsMainType.Hub == headType 
				|| PartsMainType.Hub == tailType)
			{
			    ConnectionPoint connectionPoint = null;
                // When both ends are hubs, the head (FromNode) side is used.
                if(PartsMainType.Hub == headType)
                {
                    connectShape = shape.FromNode as Node;
                }
                else
                {
                    connectShape = shape.ToNode as Node;
                }
                
                //Get ConnectionPoint
				foreach (ConnectionPoint tmpConnectionPoint in connectShape.Ports)
				{
					if (tmpConnectionPoint.Connections.Count > 0)
					{
						Node node = tmpConnectionPoint.Connections[0].Container;

						if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID
							== ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID)
						{
							connectionPoint = tmpConnectionPoint;
							break;
						}
					}
				}

				GetCHListPointForNetworkType(connectShape, connectionPoint, out chListPoints);
				connectInfo = ConnectInfo.CHInfo;
			}

			SetPropertyCHListPoint(chListPoints);
			SetPropertyIFListPoint(ifListPoints);

			UpdateConnectionObjectIDForConnectionInfo(connectInfo, connectShape);
		}

        /// <summary>
        /// OneSideUpdateSCPropertyInfo
        /// </summary>
        /// <param name="shape">shape</param>
        /// <param name="objHead">objHead</param>
        /// <param name="objTail">objTail</param>
		private void OneSideUpdateSCPropertyInfo(ConnectorBase shape, IBaseShapeIF objHead, IBaseShapeIF objTail)
		{
			//タップ側が切り離された場合
			ConnectionPoint connectionPointTail = null;
			// If no Prev or Next points are stored, current ports are found by scanning each
			// attached end, and the previous points come from PrevTo and PrevFrom; otherwise the
			// stored Next and Prev tail and head points are used directly.
			ConnectionPoint connectionPointHead = null;
			ConnectionPoint connectionPointTailPrev = null;
			ConnectionPoint connectionPointHeadPrev = null;

			//ポインタを初期化して、ない場合、tail,head側からTo,fromに一致しているかをチェックする
			if (this.PrevTailConnectionPoint == null
				&& this.PrevHeadConnectionPoint == null
				&& this.NextTailConnectionPoint == null
				&& this.NextHeadConnectionPoint == null)
			{
				if (objTail != null)
				{
					// No break here, so if several ports hold this cable the last matching port
					// wins.
					foreach (ConnectionPoint conn in (shape.ToNode as Node).Ports)
					{
						if (conn.Connections.Count > 0)
						{
							Node node = conn.Connections[0].Container;

							if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID
								== ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID)
							{
								connectionPointTail = conn;
							}
						}
					}
				}
				if (objHead != null)
				{
					foreach (ConnectionPoint conn in (shape.FromNode as Node).Ports)
					{
						if (conn.Connections.Count > 0)
						{ 
							Node node = conn.Connections[0].Container;

							if (((IBaseShapeIF)shape).BizService.PartsAttributes.GetObject().ObjectID
								== ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().ObjectID)
							{
								connectionPointHead = conn;
							}
						}
					}
				}

				connectionPointTailPrev = this.PrevToConnectionPoint;
				connectionPointHeadPrev = this.PrevFromConnectionPoint;
			}
			else
			{
				connectionPointTail = this.NextTailConnectionPoint;
				connectionPointHead = this.NextHeadConnectionPoint;

				connectionPointTailPrev = this.PrevTailConnectionPoint;
				connectionPointHeadPrev = this.PrevHeadConnectionPoint;
			}

			UpdateCHListForSingleConnectCable(
				connectionPointTail,
				connectionPointHead,
				connectionPointTailPrev,
				connectionPointHeadPrev);
		}

        /// <summary>
        /// UpdateCHListForSingleConnectCable
        /// </summary>
        /// <param name="connectionPointTail">connectionPointTail</param>
        /// <param name="connectionPointHead">connectionPointHead</param>
        /// <param name="connectionPointTailPrev">connectionPointTailPrev</param>
        /// <param name="connectionPointHeadPrev">connectionPointHeadPrev</param>
		private void UpdateCHListForSingleConnectCable(
			ConnectionPoint connectionPointTail,
			ConnectionPoint connectionPointHead, 
			ConnectionPoint connectionPointTailPrev, 
			ConnectionPoint connectionPointHeadPrev)
		{
			int chListPoints = 0;
			int ifListPoints = 0;
			PartsMainType headType = PartsMainType.Empty;
			PartsMainType tailType = PartsMainType.Empty;
			// A unit ID of 0 stands for a missing point on that side, since IDs are read only when
			// the matching connection point is non-null.
			uint prevHeadUnitID = 0;
			uint prevTailUnitID = 0;
			uint headUnitID = 0;
			uint tailUnitID = 0;
			ConnectionPoint cp = new ConnectionPoint();

			ConnectorBase shape = (ConnectorBase)this.ShapeNode;
			Node tailShape = shape.ToNode;
			Node headShape = shape.FromNode;

			if (connectionPointHead != null)
			{
				headType = ((IBaseShapeIF)connectionPointHead.Container).BizService.PartsAttributes.ObjectMainType;
				headUnitID = ((IBaseShapeIF)connectionPointHead.Container).BizService.PartsAttributes.ObjectID;
			}
			if (connectionPointTail != null)
			{
				tailType = ((IBaseShapeIF)connectionPointTail.Container).BizService.PartsAttributes.ObjectMainType;
				tailUnitID = ((IBaseShapeIF)connectionPointTail.Container).BizService.PartsAttributes.ObjectID;
			}
			if (connectionPointHeadPrev != null)
			{
				prevHeadUnitID = ((IBaseShapeIF)connectionPointHeadPrev.Container).BizService.PartsAttributes.ObjectID;
			}
			if (connectionPointTailPrev != null)
			{
				prevTailUnitID = ((IBaseShapeIF)connectionPointTailPrev.Container).BizService.PartsAttributes.ObjectID;
			}
			
			if (PartsMainType.Hub == headType 
				|| PartsMainType.Hub == tailType)
			{ 
				// The hub end is chosen with the tail preferred. Example: tail is a hub with ID 5,
				// previous head ID 3, previous tail ID 0; 5 matches neither, so the CH list is
				// recomputed for that hub. If the previous tail ID were also 5, nothing below runs
				// and the stored list points are kept.
				uint tmpUnitID = PartsMainType.Hub == tailType ? tailUnitID : headUnitID;
                Node connectShape;
				
                // A hub ID of 0 also forces a recompute, whatever the previous IDs are.
                if (tmpUnitID == 0
					|| (tmpUnitID != prevHeadUnitID && tmpUnitID != prevTailUnitID))
				{
					if (PartsMainType.Hub == headType)
					{
						cp = connectionPointHead;
                        connectShape = connectionPointHead.Container;
					}
					else
					{
						cp = connectionPointTail;
                        connectShape = connectionPointTail.Container;
					}
				
					GetCHListPointForNetworkType(connectShape, cp, out chListPoints);

					SetPropertyCHListPoint(chListPoints);
					SetPropertyIFListPoint(ifListPoints);
					UpdateConnectionObjectIDForConnectionInfo(ConnectInfo.CHInfo, connectShape);
					return;
				}

			}
			else
			{
				// Neither end is a hub: both list points reset to 0, and only the previous GOT
				// series link is cleared because no new shape is passed.
				SetPropertyCHListPoint(chListPoints);
				SetPropertyIFListPoint(ifListPoints);
				UpdateConnectionObjectIDForConnectionInfo(ConnectInfo.CHInfo, null);
			}
		}

        /// <summary>
        ///GetLineColor
        /// </summary>
        /// <returns>color</returns>
		protected override ColorInfo GetLineColor()
		{
			// The cable line color always comes from the CH0 color entry, regardless of what it
			// connects to.
			return PartsAttributes.DataManager.GetColorInfo(ColorIndex.CH0);
		}

		/// <summary>
		/// Update ID to the parent connected with cable
		/// </summary>
		/// <param name="info">Setting parameter</param>
        /// <param name="shape">shape</param>
		private void UpdateConnectionObjectIDForConnectionInfo(ConnectInfo info, Node shape)
		{
			BasePartsGOTSeries series = null;

			// The previous From end is checked before the To end, so at most one GOT series has
			// the link to this cable's ObjectID reset to 0.
			if (PrevFromConnectionPoint != null
				&& ((IBaseShapeIF)PrevFromConnectionPoint.Container).BizService.PartsAttributes.GetObject().ObjectType
				== ObjectType.GotSeries)
			{
				series = (BasePartsGOTSeries)((IBaseShapeIF)PrevFromConnectionPoint.Container).BizService;
			}
			else if (PrevToConnectionPoint != null
				&& ((IBaseShapeIF)PrevToConnectionPoint.Container).BizService.PartsAttributes.GetObject().ObjectType
				== ObjectType.GotSeries)
			{
				series = (BasePartsGOTSeries)((IBaseShapeIF)PrevToConnectionPoint.Container).BizService;
			}

			if (series != null)
			{
				series.UpdateConnectionObjectID(this.PartsAttributes.GetObject().ObjectID, 0);
			}

			// The new connection ID is written only when a connected shape is known, after any old
			// GOT series link has been cleared.
			if (shape != null)
			{
			    UpdateConnectionObjectID(info, shape);
			}
			
		}
		#endregion
	}
}
