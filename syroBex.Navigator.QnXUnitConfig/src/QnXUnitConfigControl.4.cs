/*
 * Places diagram nodes into the QnX unit configuration and reports the changes to outside
 * listeners. ApplyObjectData and ApplyObjectDataForCopy ask the model's TrinityCommon utility
 * whether the selection has forced horizontal nets, assign object and unit config IDs, and set
 * joints. They then raise add events, or copy events when the model is in CopyMode. Each
 * notification travels in one event-args object, and a nonzero ErrorCode becomes an
 * ExternalNotifyException. DragEnterNotify and SetPinPoint position dragged nodes, and
 * CreateAutoConnectsNode draws a line to the MainLinePoint or BaseUnitPoint that the QnXModel
 * holds.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config;
using syroBex.Navigator.QnXUnitConfig.Interface;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.QnXUnitConfig.Data.Factory;
using syroBex.Navigator.QnXUnitConfig.Data;

namespace syroBex.Navigator.QnXUnitConfig
{
    public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify
    {
		#region Event

		#region ApplyObjectData(NodeCollection nodes, bool bSetFont)

		/// <summary>
		/// Apply object data
		/// </summary>
		/// <param name="nodes">Node image</param>
		/// <param name="bSetFont">If set the font Set the G30 config font , Otherwise they will not Set the G30 config font</param>
		protected override void ApplyObjectData( NodeCollection nodes, bool bSetFont )
        {
            if ( nodes == null)
            {
                throw new ArgumentNullException();
            }

			// Laying out the net  
			QnXModel qnxMode = configModel as QnXModel;
			// configModel must be a QnXModel, because the cast result is used without a check. One
			// UnitResult is passed by ref to TrinityCommon for every utility call in this method.
			// Its mode and selection are reset before each call, and its outputs are read back
			// after the call.
			UnitResult unitResut = new UnitResult();
			unitResut.m_eMode = KindMode.GetForceHorizontalNets;
			unitResut.m_nSelectNodes = nodes;
			qnxMode.UtilitiesManager.TrinityCommon( ref unitResut );
			// The flag returned for GetForceHorizontalNets decides whether nodes are sorted (in
			// copy mode only) and whether unit config IDs are assigned below.
			bool resulr = unitResut.m_bFlag;

            // tempID and tempOldID are parallel lists in node order. Entry i holds the new unit
            // config ID and the previous ObjectID of the same node, which SetConfigID needs as
            // pairs.
            List<ObjectID> tempID = new List<ObjectID>();
            List<uint> tempOldID = new List<uint>();
            
            // Sorting happens before GetObjectID and AddUnitConfig, so in copy mode IDs are handed
            // out in SCObjectCompareUnit order rather than in selection order.
            if ( resulr && configModel.CopyMode )
            {
			    IComparer mySCObjectCompareUnit = new SCObjectCompareUnit();
			    nodes.Sort( mySCObjectCompareUnit );
            }
            
            // Object IDs are assigned to every node, even when the utility flag is false and no
            // unit config IDs follow.
            GetObjectID( nodes );

            if ( resulr )
            {
                AddCancelMaxCheck( nodes );
                foreach ( Node aNode in nodes )
                {
                    ObjectID uniqueConfigID = new ObjectID();
                    string defaultMap = string.Empty;
                    // Connectors only get RecoverySCObject and are skipped. BaseText nodes and
                    // nodes whose object is not an SCASLINKUnitConfig receive no unit config ID.
                    if ( aNode is IBaseConnectorIF )
                    {
                        ( aNode as IBaseShapeIF ).BizService.RecoverySCObject();
                        continue;
                    }
                    SCASLINKUnitConfig unitConfig = ( aNode as IBaseShapeIF ).BizService.PartsAttributes.GetObject() as SCASLINKUnitConfig;
                    if ( unitConfig != null && !( aNode is BaseText ) )
                    {
                        AddUnitConfig( unitConfig, out uniqueConfigID, out defaultMap );
                        tempID.Add( uniqueConfigID );
                        // The ObjectID is recorded next to the new ID so that SetConfigID can
                        // match copied nodes back to their unit configs.
                        tempOldID.Add( unitConfig.ObjectID );
                        unitConfig.UnitConfigID = uniqueConfigID;
                        unitConfig.ObjectName = defaultMap;
                    }
                }
            }

            // The order differs by mode. A normal add notifies listeners, applies the default font
            // and then sets joints (see the block at 109). A copy sets joints and config IDs first
            // and notifies afterwards.
            if ( !configModel.CopyMode )
            {
			    AddObjects( nodes, OperationType.EADD );

                SetDefaultFont(nodes, bSetFont);
            }
            else
            {
                unitResut.m_eMode = KindMode.SetJoint;
                unitResut.m_nSelectNodes = nodes;
                qnxMode.UtilitiesManager.TrinityCommon( ref unitResut );
                // TrinityCommon may hand back a different collection, so nodes is reassigned and
                // every later step works on the collection it returned.
                nodes = unitResut.m_nSelectNodes;

                if ( tempID.Count > 0 )
                {
                    // SetConfigID is skipped when no unit config was found, for example when the
                    // selection holds only connectors and text.
                    SetConfigID( nodes, tempID, tempOldID );
                }
                CopyObjectsQnX( nodes, OperationType.EADD );
            }
			
            // In a normal add, joints are set only after the add notification has succeeded,
            // because AddObjects throws on a listener error and this block is then never reached.
            if ( !configModel.CopyMode )
            {
			unitResut.m_eMode = KindMode.SetJoint;
			unitResut.m_nSelectNodes = nodes;
			qnxMode.UtilitiesManager.TrinityCommon( ref unitResut );
			nodes = unitResut.m_nSelectNodes;

                if ( tempID.Count > 0 )
                {
                    SetConfigID( nodes, tempID, tempOldID );
                }

            }
            // ChangeEffectsObjectCount receives the collection returned by the last SetJoint call,
            // whichever branch ran.
            ChangeEffectsObjectCount(nodes);
        }
		#endregion

		#region ApplyObjectDataForCopy(NodeCollection nodes, bool bSetFont, Dictionary<uint ,uint > dictAllcationInfo)

		/// <summary>
		/// Apply object data for copy
		/// </summary>
		/// <param name="nodes">Node image</param>
		/// <param name="bSetFont">If set the font Set the G30 config font , Otherwise they will not Set the G30 config font</param>
		protected virtual void ApplyObjectDataForCopy(NodeCollection nodes, bool bSetFont, Dictionary<uint, uint> dictAllcationInfo)
        {
            // Follows the same steps and order as ApplyObjectData. The only difference is that
            // object ID allocation goes through the GetObjectID overload that takes
            // dictAllcationInfo.
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

			// Laying out the net  
			QnXModel qnxMode = configModel as QnXModel;
			UnitResult unitResut = new UnitResult();
			unitResut.m_eMode = KindMode.GetForceHorizontalNets;
			unitResut.m_nSelectNodes = nodes;
			qnxMode.UtilitiesManager.TrinityCommon( ref unitResut );
			// As in ApplyObjectData, this flag gates both the copy-mode sort and the unit config
			// ID loop below.
			bool resulr = unitResut.m_bFlag;

            List<ObjectID> tempID = new List<ObjectID>();
            List<uint> tempOldID = new List<uint>();
            
            if ( resulr && configModel.CopyMode )
            {
			    IComparer mySCObjectCompareUnit = new SCObjectCompareUnit();
			    nodes.Sort( mySCObjectCompareUnit );
            }
            
            // dictAllcationInfo is passed by ref, so GetObjectID can read or replace the
            // allocation map it uses for this copy.
            GetObjectID( nodes, ref dictAllcationInfo );

            if ( resulr )
            {
                AddCancelMaxCheck( nodes );
                foreach ( Node aNode in nodes )
                {
                    ObjectID uniqueConfigID = new ObjectID();
                    string defaultMap = string.Empty;
                    if ( aNode is IBaseConnectorIF )
                    {
                        ( aNode as IBaseShapeIF ).BizService.RecoverySCObject();
                        continue;
                    }
                    SCASLINKUnitConfig unitConfig = ( aNode as IBaseShapeIF ).BizService.PartsAttributes.GetObject() as SCASLINKUnitConfig;
                    if ( unitConfig != null && !( aNode is BaseText ) )
                    {
                        AddUnitConfig( unitConfig, out uniqueConfigID, out defaultMap );
                        tempID.Add( uniqueConfigID );
                        tempOldID.Add( unitConfig.ObjectID );
                        unitConfig.UnitConfigID = uniqueConfigID;
                        unitConfig.ObjectName = defaultMap;
                    }
                }
            }

            // The normal add notifies listeners before setting joints, while copy mode sets joints
            // and reapplies config IDs before CopyObjectsQnX.
            if ( !configModel.CopyMode )
            {
			    AddObjects( nodes, OperationType.EADD );

                SetDefaultFont(nodes, bSetFont);
            }
            else
            {
                unitResut.m_eMode = KindMode.SetJoint;
                unitResut.m_nSelectNodes = nodes;
                qnxMode.UtilitiesManager.TrinityCommon( ref unitResut );
                nodes = unitResut.m_nSelectNodes;

                if ( tempID.Count > 0 )
                {
                    SetConfigID( nodes, tempID, tempOldID );
                }
                CopyObjectsQnX( nodes, OperationType.EADD );
            }

            if ( !configModel.CopyMode )
            {
			unitResut.m_eMode = KindMode.SetJoint;
			unitResut.m_nSelectNodes = nodes;
			qnxMode.UtilitiesManager.TrinityCommon( ref unitResut );
			nodes = unitResut.m_nSelectNodes;

                if ( tempID.Count > 0 )
                {
                    SetConfigID( nodes, tempID, tempOldID );
                }

            }
            ChangeEffectsObjectCount(nodes);
        }
		#endregion

		#region AddObjects(NodeCollection nodeCollection, OperationType eType)

		/// <summary>
		/// Notice of add object
		/// </summary>
		/// <param name="nodeCollection">nodeCollection obsolete</param>
		/// <param name="eType">type of operating</param>
		/// <exception cref="System.ArgumentNullException">nodeCollection is null</exception>
		protected override void AddObjects( NodeCollection nodeCollection, OperationType eType )
        {
            if ( nodeCollection == null )
            {
                throw new ArgumentNullException();
            }
			// 节点改变事件通知
			SCObjectEventArgs e = new SCObjectEventArgs();
			// GetSCObjects turns the nodes into SCObjects, which travel with eType in one
			// event-args object shared by both notifications.
			e.AddObjects( GetSCObjects( nodeCollection ), eType );
			OnAddObjectsEvent( e );
            // A failure in the add event throws at once without logging. A failure in the unit
            // list update is logged first, but both throw with the same second code.
            if ( e.ErrorCode != 0 )
            {
                throw new ExternalNotifyException( e.ErrorCode, 24843 );
            }

            // The same args object goes to the unit list update, and it is reached only when the
            // add event left ErrorCode at 0.
            OnUpdateUnitListEvent( e );
            if ( e.ErrorCode != 0 )
            {
                TraceLog.LogOutput( e.ErrorCode, TraceType.Error );
                throw new ExternalNotifyException( e.ErrorCode, 24843 );
            }
        }
        #endregion

        #region CopyObjectsQnX(NodeCollection nodeCollection, OperationType operationType)

        /// <summary>
        /// Notice copy object
        /// </summary>
        /// <param name="nodeCollection">nodeCollection obsolete</param>
        /// <param name="eType">type of operating</param>
        /// <exception cref="System.ArgumentNullException">nodeCollection is null</exception>
        private void CopyObjectsQnX( NodeCollection nodeCollection, OperationType operationType )
        {
            if ( nodeCollection == null )
            {
                throw new ArgumentNullException();
            }
            // Link import data for these nodes is removed before the copy event is built.
            DeleteLinkImportData(nodeCollection);
            SCObjectEventArgs e = new SCObjectEventArgs();
            e.AddObjects( GetSCObjects( nodeCollection ), operationType );

            // IsClearBuffer is set when at least one copied object is a MELSECNETHColumn. The loop
            // stops at the first match.
            foreach ( SCObject cScObj in e.SCObjectList )
            {
                if ( cScObj.ObjectType == ObjectType.MELSECNETHColumn )
                {
                    e.IsClearBuffer = true;
                    break;
                }
            }

            // Each node must implement IBaseShapeIF. Only non-empty parameter value and ECAD label
            // lists are attached, keyed by ObjectID, so a later node with the same ObjectID
            // overwrites an earlier entry.
            foreach ( Node aNode in nodeCollection )
            {
                if ( ( aNode as IBaseShapeIF ).BizService != null )
                {
                    QnXPartsAttributes attribute = ( aNode as IBaseShapeIF ).BizService.PartsAttributes as QnXPartsAttributes;
                    if ( attribute != null )
                    {
                        if ( attribute.ParameterValueList != null && attribute.ParameterValueList.Count > 0 )
                        {
                            e.ParameterValueInfo[attribute.ObjectID] = attribute.ParameterValueList;
                        }

                        if ( attribute.ECADLabelInfoList != null && attribute.ECADLabelInfoList.Count > 0 )
                        {
                            e.ECADLabelInfo[attribute.ObjectID] = attribute.ECADLabelInfoList;
                        }
                    }
                }
            }

            // Copy failures, whether from the copy event or the unit list update, are logged and
            // thrown with the same second code.
            OnCopyObjectsEvent( e );
            if ( e.ErrorCode != 0 )
            {
                TraceLog.LogOutput( e.ErrorCode, TraceType.Error );
                throw new ExternalNotifyException( e.ErrorCode, 24845 );
            }

            OnUpdateUnitListEvent( e );
            if ( e.ErrorCode != 0 )
            {
                TraceLog.LogOutput( e.ErrorCode, TraceType.Error );
                throw new ExternalNotifyException( e.ErrorCode, 24845 );
            }
        }
        #endregion

		#region AddObjects(List<SCObject> scObjects, OperationType eType)

		/// <summary>
		/// Notice of add unit
		/// </summary>
		/// <param name="scObjects">Object information list</param>
		/// <param name="eType">type of operating</param>
		public void AddObjects( List<SCObject> scObjects, OperationType eType )
        {
            // Same add-then-update-unit-list sequence and error codes as the node overload, but
            // for SCObjects that the caller has already built.
            if ( scObjects == null )
            {
                throw new ArgumentNullException();
            }
			SCObjectEventArgs e = new SCObjectEventArgs();
			e.AddObjects( scObjects, eType );
			OnAddObjectsEvent( e );
			if ( e.ErrorCode != 0 )
			{
				throw new ExternalNotifyException( e.ErrorCode, 24843 );
			}
			
			OnUpdateUnitListEvent( e );
			if ( e.ErrorCode != 0 )
			{
				TraceLog.LogOutput( e.ErrorCode, TraceType.Error );
				throw new ExternalNotifyException( e.ErrorCode, 24843 );
			}
        }
        #endregion
		
		#endregion

		#region Method

		#region GetQnXConfigUnitInfo

		/// <summary>
		/// Get QnX config unit information
		/// </summary>
		/// <param name="unitKey">unitKey</param>
		/// <returns>Unit information</returns>
		/// <exception cref="ExternalNotifyException">Unit information acquisition failed</exception>
		private ProfileQnXConfigUnitInfo GetQnXConfigUnitInfo( UnitKey unitKey )
		{
			// Wraps the unit key in a one-element ProfileUnitIDInfo request. The vendor code
			// fields are cast to uint.
			GetQnXConfigUnitInfoEventArgs e = new GetQnXConfigUnitInfoEventArgs();
			ProfileUnitIDInfo unitID = new ProfileUnitIDInfo();
			unitID.VendorCode = ( uint )unitKey.VendorCode;
			unitID.VendorCodeType = ( uint )unitKey.VendorCodeType;
			unitID.UnitFormName = unitKey.FormName;
			unitID.DeviceConfigurationID = unitKey.UnitConfigurationID;
			unitID.UnitVersion = unitKey.UnitVersion;

			List<ProfileUnitIDInfo> unitIDs = new List<ProfileUnitIDInfo>();
			unitIDs.Add( unitID );
			// The output list starts empty, and the listener of OnGetQnXConfigUnitInfoEvent is
			// expected to fill it.
			List<ProfileQnXConfigUnitInfo> configInfos = new List<ProfileQnXConfigUnitInfo>();

			e.ProfileUnitIDInfoArray = unitIDs;
			e.ProfileQnXConfigUnitInfoArray = configInfos;

			OnGetQnXConfigUnitInfoEvent( e );
			if ( e.ErrorCode != 0 )
			{
				throw new ExternalNotifyException( e.ErrorCode, 25360 );
			}

			// Assumes that on success the listener added at least one entry. An empty list makes
			// [0] throw ArgumentOutOfRangeException.
			return e.ProfileQnXConfigUnitInfoArray[0];
		}
		#endregion

		#region GetQnXConfigUnitParameter

		/// <summary>
		/// Acquire unit configuration items
		/// </summary>
		/// <param name="unitKey">Unit information</param>
		/// <returns>Unit configuration items, or null if acquisition failed</returns>
		private ProfileQnXConfigUnitParameter GetQnXConfigUnitParameter( UnitKey unitKey )
		{
			// Unlike GetQnXConfigUnitInfo, a nonzero ErrorCode does not throw here; the method
			// returns this null instead.
			ProfileQnXConfigUnitParameter unitConfigParameter = null;

			GetQnXConfigUnitParameterEventArgs e = new GetQnXConfigUnitParameterEventArgs();
			ProfileUnitIDInfo unitID = new ProfileUnitIDInfo();
			unitID.VendorCode = ( uint )unitKey.VendorCode;
			unitID.VendorCodeType = ( uint )unitKey.VendorCodeType;
			unitID.UnitFormName = unitKey.FormName;
			unitID.DeviceConfigurationID = unitKey.UnitConfigurationID;
			unitID.UnitVersion = unitKey.UnitVersion;

			List<ProfileUnitIDInfo> unitIDs = new List<ProfileUnitIDInfo>();
			unitIDs.Add( unitID );
			List<ProfileQnXConfigUnitParameter> unitConfigParameters = new List<ProfileQnXConfigUnitParameter>();

			e.ProfileUnitIDInfoArray = unitIDs;
			e.ProfileQnXConfigUnitParameterArray = unitConfigParameters;

			OnGetQnXConfigUnitParameterEvent( e );
			if ( e.ErrorCode == 0 )
			{
                unitConfigParameter = e.ProfileQnXConfigUnitParameterArray[0];
			}

			return unitConfigParameter;
		}
		#endregion

		#endregion

		#region Event Operation

		#region DragEnterNotify(DragEventArgs e)

		/// <summary>
		/// Drag and drop operation when the cursor enters the diagram
		/// </summary>
		/// <param name="e">event handler</param>
		protected override void DragEnterNotify( System.Windows.Forms.DragEventArgs e )
		{
		    if ( e == null )
		    {
		        throw new ArgumentNullException();
		    }

            // Clearing both points means CreateAutoConnectsNode returns null until something sets
            // a connection target again during this drag.
            QnXModel qnxModel = configModel as QnXModel;
            qnxModel.MainLinePoint = null;
            qnxModel.BaseUnitPoint = null;
            NodeCollection nodes = qnxModel.TempNodeCollection;

            // The drop point arrives in screen coordinates. It is converted to client coordinates
            // for the diagram handle and then to model coordinates.
            POINTNATIVE screen = new POINTNATIVE( e.X, e.Y );
            NativeMethods.ScreenToClient( configDiagram.Handle, ref screen );
            PointF modelPoint = configDiagram.Controller.ConvertToModelCoordinates( new PointF( screen.X, screen.Y ) );

			UnitResult unitResut = new UnitResult();
			unitResut.m_eMode = KindMode.GetForceHorizontalNets;
			unitResut.m_nSelectNodes = nodes;
			qnxModel.UtilitiesManager.TrinityCommon( ref unitResut );
            // Without forced horizontal nets, the first node is pinned at the pointer. A linked
            // QnXBitmap also pins the last node one bitmap width to the right. For example, a
            // pointer at X=100 with a width of 40 pins the last node at X=140.
            if ( !unitResut.m_bFlag )
			{
                GetNodePinpoint( nodes.First, ref modelPoint );
                ((IUnitIndependent)nodes.First).SetPinPoint( modelPoint, MeasureUnits.Pixel );
                QnXBitmap qnxBitmap = nodes.First as QnXBitmap;
                if ( qnxBitmap != null )
                {
                    if ( qnxBitmap.nodeLinkNode != null )
                    {
                        modelPoint.X = modelPoint.X + qnxBitmap.BoundingRectangle.Width;
                        ((IUnitIndependent)nodes.Last).SetPinPoint( modelPoint, MeasureUnits.Pixel );
                    }
                }
			}
			else
			{
			    // With forced horizontal nets, placement is left to the utility's candidate net
			    // start, with the drag flag set to true.
			    unitResut.m_eMode = KindMode.GetCandidateNetStart;
				unitResut.m_pPointMouse = modelPoint;
				unitResut.m_bDragFlag = true;
				qnxModel.UtilitiesManager.TrinityCommon( ref unitResut );
			}
             
            // The forwarded event carries the client-space coordinates from the conversion above,
            // not the original screen X and Y.
            DragEventArgs mouseEvent =
                new DragEventArgs( e.Data, e.KeyState, screen.X, screen.Y, e.AllowedEffect, e.Effect );
            ( ( BaseDiagramController )configDiagram.Controller ).OnDragEnter( mouseEvent );
		}
		#endregion

		#region SetPinPoint(NodeCollection nodes)

		/// <summary>
		/// Set the pin point
		/// </summary>
		/// <param name="nodes">All node collection</param>
		protected override void SetPinPoint( NodeCollection nodes )
        {
			if ( nodes == null )
			{
			    throw new ArgumentNullException();
			}

            QnXModel qnxModel = configModel as QnXModel;
			UnitResult unitResut = new UnitResult();

			unitResut.m_eMode = KindMode.GetForceHorizontalNets;
			unitResut.m_nSelectNodes = nodes;
			qnxModel.UtilitiesManager.TrinityCommon( ref unitResut );

			// Without forced horizontal nets, each node is pinned at its local point. Text nodes
			// and bitmaps that already sit in a Slot keep their position.
			if ( !unitResut.m_bFlag )
			{
				foreach ( Node aNode in nodes )
				{
					if ( aNode is BaseText )
					{
						continue;
					}

					if ( ( aNode is QnXBitmap ) && ( ( aNode as QnXBitmap ).Slot != null ) )
					{
						continue;
					}
					PointF pt = GetLocalPoint( aNode );
					if ( aNode is QnXBitmap )
					{
						QnXBitmap qnxBitmap = aNode as QnXBitmap;
						// bIsDragEnter acts once and is cleared here. A non-main bitmap is shifted
						// right by its own width, so a local X of 50 with a width of 30 becomes
						// 80.
						if ( qnxBitmap.bIsDragEnter )
						{
							qnxBitmap.bIsDragEnter = false;
							if ( !qnxBitmap.bIsMainNode )
							{
								pt.X = pt.X + qnxBitmap.Size.Width;
							}
						}
					}
					((IUnitIndependent)aNode).SetPinPoint( pt, MeasureUnits.Pixel );
				}
			}
			else
			{
				// With forced horizontal nets, placement again goes through GetCandidateNetStart,
				// this time using the controller's current mouse location and a drag flag of
				// false.
				PointF mousePoint = new PointF(configDiagram.Controller.MouseLocation.X, configDiagram.Controller.MouseLocation.Y );

				unitResut.m_eMode = KindMode.GetCandidateNetStart;
				unitResut.m_nSelectNodes = nodes;
				unitResut.m_pPointMouse = mousePoint;
				unitResut.m_bDragFlag = false;
				qnxModel.UtilitiesManager.TrinityCommon( ref unitResut );
			}
		}
		#endregion

		#region CreateAutoConnectsNode(Node addNode)

		/// <summary>
		/// Generate a set of lines between the basic appearance the main line and personnel
		/// </summary>
		/// <param name="addNode">Images of personnel</param>
		/// <returns>line</returns>
		protected override NodeCollection CreateAutoConnectsNode(Node addNode)
        {
			if ( addNode == null)
			{
			    throw new ArgumentNullException();
			}
            // A base unit bitmap connects to the model's BaseUnitPoint and any other node connects
            // to MainLinePoint. If that point is null, the method returns null and no line is
            // created.
            ConnectionPoint connectionPoint = null;
            if ( addNode is QnXBaseUnitBitmap )
            {
                connectionPoint = ( configModel as QnXModel ).BaseUnitPoint;
            }
            else
            {
                connectionPoint = configModel.MainLinePoint;
            }
			NodeCollection tempNodeCollection = null;

			if ( connectionPoint != null )
			{
				IBaseShapeIF mainModelNode = connectionPoint.Container as IBaseShapeIF;
				NetworkType netType = NetworkType.ENONETWORKTYPE;

				// A base unit container always gives a Subslot line. Subslot, MELSECNET/10 and H
				// extension networks keep NetworkType.ENONETWORKTYPE. Ethernet stays Ethernet, and any other
				// network becomes MELSECNET/H main.
				if ( mainModelNode is QnXBaseUnitBitmap )
				{
					netType = NetworkType.Subslot;
				}
				else
				{
					switch ( ( mainModelNode.BizService.PartsAttributes.GetObject() as SCNetworkBase ).NetworkType )
					{
					case NetworkType.Subslot:
					case NetworkType.MELSECNET_10:
					case NetworkType.MELSECNET_H_EXTENTION:
						break;
					case NetworkType.EETHERNET:
						netType = NetworkType.EETHERNET;
						break;
					default:
						netType = NetworkType.MELSECNET_H_Main;
						break;
					}
				}

                // The network unit key is looked up by the network type chosen above, passed as
                // its int value.
                UnitKey unitKey = ( base.DataManager.DataSet as QnXUnitConfigDataSet ).FindUnitKey(
                    ObjectType.ENETWORKUNIT, ( int )netType );

				// The unit key is set as the create info before the factory builds the line nodes.
				SetCreateUnitInfo( unitKey, false, null );

				// The line runs from the added node's first port to the connection point, both
				// converted to model coordinates. No intermediate bend points are passed to
				// CreateOrthogonalNode.
				PointF startediteConnectPointer = addNode.Ports[0].Container.ConvertToModelCoordinates( addNode.Ports[0].GetPosition() );
				PointF endEditConnectPoint = connectionPoint.Container.ConvertToModelCoordinates( connectionPoint.GetPosition() );
                tempNodeCollection = ( configModel.PartsFactory as QnXUnitConfigPartsFactory ).CreateOrthogonalNode( netType, startediteConnectPointer, endEditConnectPoint, new List<PointF>() );
			}

			return tempNodeCollection;
        }

        #endregion
        #endregion

    }
}
