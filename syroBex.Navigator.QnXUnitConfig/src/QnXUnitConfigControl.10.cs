using System;
using System.Diagnostics;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Reflection;

using Syncfusion.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using Syncfusion.Windows.Forms.Diagram.Controls;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXBizServices;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.NVException;
using syroBex.Navigator.Config;


using syroBex.Navigator.Config.Interface.Tool;

using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Interface;
using syroBex.Navigator.QnXUnitConfig.Interface;

namespace syroBex.Navigator.QnXUnitConfig
{
	/// <summary>
	/// Contains the editing control of unit configuration.<br/>
	/// </summary>
	public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IQnXMenuExternalNotify, IQnXEventExternalNotify
	{
        #region Action method of double click

        /// <summary>
        /// double click event of CC-Link IE Field network.<br/>
        /// </summary>
        /// <param name="partsShape">double click parts</param>
        public override void DoubleClickAction(IBaseShapeIF partsShape)
		{
			AppEventArgs eApparg = new AppEventArgs();
            Syncfusion.Windows.Forms.Diagram.Node node = partsShape as Syncfusion.Windows.Forms.Diagram.Node;
            QnXBitmap bitmap = node as QnXBitmap;
            // Only the main part of a paired QnXBitmap reacts to a double-click. A paired part
            // ignores it, so the action never runs twice for one device.
            if (null != bitmap && !bitmap.bIsMainNode)
            {
                return;
            }

			uint unErrorID = 0;
			String strErrorData = string.Empty;
			ActionType eActionType = partsShape.BizService.GetDoubleClickAction( ref strErrorData, ref unErrorID);

			switch(eActionType)
			{
				case ActionType.launchError:
				{
					if(unErrorID == 61952 || unErrorID == 61953)					//No file error
					{
						String[] strMessageData = {strErrorData};
						base.DataManager.ErrorMessageManager.ShowErrorMessageBox((int)unErrorID, strMessageData);
					}
					break;
				}

				case ActionType.linkFile:
				{
					SCObject scObject								= partsShape.BizService.PartsAttributes.GetObject();
					SCPropertyLinkFileInfo scLkObj					= scObject.GetPropertyInfo(PropertyType.LinkFile) as SCPropertyLinkFileInfo;
					if( scLkObj == null || string.Empty.Equals( scLkObj.LinkFilePath ) )
					{
						break;
					}
					string strFolderPath = string.Empty;

					// LinkFilePath is split on double quotes. The first non-empty trimmed piece is
					// the target path. Each later piece is appended followed by one space. For
					// example, "\"C:\a b\x.exe\" -o file" gives the path C:\a b\x.exe and the
					// arguments "-o file".
					string[] spFolderPath = scLkObj.LinkFilePath.Split( '\"' );

					StringBuilder strfileName = new StringBuilder();
					foreach( string str in spFolderPath )
					{
						string strDelStr = str.Trim();
						if(!string.IsNullOrEmpty( strDelStr ) )
						{
							if( string.IsNullOrEmpty( strFolderPath ) )
							{
								strFolderPath = strDelStr;
							}
							else
							{
								strfileName.AppendFormat( "{0} ", strDelStr );
							}
						}
					}
					// Launches only when the path exists as a file or a folder. Otherwise the
					// double-click does nothing and shows no message.
					if( File.Exists( strFolderPath ) || Directory.Exists( strFolderPath ) )
					{
						try
						{
							// Shell execution lets a folder or a document open with its associated
							// program. ErrorDialog lets the shell show its own failure dialog, so
							// the catch below only logs.
							Process.Start(new ProcessStartInfo
							{
								FileName        = strFolderPath,
								Arguments       = strfileName.ToString().Trim(),
								UseShellExecute = true,
								ErrorDialog     = true
							});
						}
						catch( System.ComponentModel.Win32Exception e )
						{
							TraceLog.LogPrint( e );
						}
					}
					break;
				}
				case ActionType.openProject:
				{
					// Opening of a project is required.
					eApparg.AppMode	= AppEventArgs.AppType.Config;
					eApparg.ScObject= partsShape.BizService.PartsAttributes.SCObject;
					OnOpenProjectEvent(eApparg);
					break;
				}
				case ActionType.openPackageProject:
				{
					// Opening of a project with its package data is required.
					eApparg.AppMode	= AppEventArgs.AppType.Package;
					eApparg.ScObject= partsShape.BizService.PartsAttributes.SCObject;
					// For a package project, the two values filled in by GetDoubleClickAction
					// carry the package data and the package type, not an error.
					eApparg.AppData = strErrorData;
					eApparg.PackageType = unErrorID;
					OnOpenProjectEvent(eApparg);
					break;
				}
				case ActionType.openAssignedProject:
				{
					// Opening of a IcSpace is required.
                    IAffectedOtherConfig iAffectedOtherConfig = partsShape.BizService as IAffectedOtherConfig;
                    if (null == iAffectedOtherConfig)
                    {
                        break;
                    }
                    ConfigInfo eConfigInfo = iAffectedOtherConfig.GetConfigInfo();
                    if (null == eConfigInfo)
                    {
                        break;
                    }
                    // A null or default ObjectID means no unit configuration is assigned, so no
                    // open event is raised.
                    if (null == eConfigInfo.UnitConfigID || new ObjectID().Equals(eConfigInfo.UnitConfigID))
                    {
                        break;
                    }
					ConfigInfoEventArgs eConfigArgs = new ConfigInfoEventArgs();
                    eConfigArgs.ConfigrationInfo = eConfigInfo;
                    OnOpenAssignProjectEvent(eConfigArgs);
					break;
				}
				default:
				{
					// Action types not handled here fall back to the base behaviour.
					base.DoubleClickAction(partsShape);
					break;
				}
			}

		}

        #endregion
        #region Mouse event

        /// <summary>
        /// Execution of <see cref="MouseDown"/><br/>
        /// Transmit to OnMouseDown <br/>
        /// </summary>
        /// <param name="sender">Event transmission original<param>
        /// <param name="e">Event data of mouse<param>
        /// <exception cref="System.ArgumentNullException">
        /// <para>sender or e are null.</para>
        /// </exception> 
        private void QnXUnitConfig_MouseDown( object sender, System.Windows.Forms.MouseEventArgs e )
        {
            // The mouse handlers reject null arguments and otherwise forward the event unchanged.
            if( ( sender == null ) || ( e == null ) )
            {
                throw new ArgumentNullException();
            }
            OnMouseDown( sender, e );
        }

        /// <summary>
        /// MouseMove event of CC-Link IE Field network.<br/>
        /// </summary>
        /// <param name="sender">event source</param>
        /// <param name="e">data of mouse event</param>
        private void QnXUnitConfig_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if( ( sender == null ) || ( e == null ) )
            {
                throw new ArgumentNullException();
            }
            OnMouseMove( sender, e );
		}

		/// <summary>
		/// Execution of MouseUp<br/>
		/// Transmit to OnMouseUp <br/>
		/// </summary>
		/// <param name="sender">Event transmission original<param>
		/// <param name="e">Event data of mouse<param>
		/// <exception cref="System.ArgumentNullException">
		/// <para>sender or e are null.</para>
		/// </exception> 
		private void QnXUnitConfig_MouseUp( object sender, System.Windows.Forms.MouseEventArgs e)
		{
            if( ( sender == null ) || ( e == null ) )
            {
                throw new ArgumentNullException();
            }
            OnMouseUp( sender, e );
		}

        #endregion 

		#region Function of Mouse

		/// <summary>
		/// Process when the mouse button was released<br/>
		/// </summary>
		/// <param name="sender">event source</param>
		/// <param name="e">data of mouse event</param>
		protected override void OnMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			try
			{
				// A right-click with the menu enabled only shows the menu. The outer finally still
				// updates the tooltip and resets CanShowMenu.
				if( e.Button == MouseButtons.Right && CanShowMenu)
				{
					// right-click menu display
					ShowNodeContextMenu(e);
					return;
				}

				// left-click process
				try
				{
					// Model pause setting start
					configModel.BeginUpdate();

					// Display error when a connection error occurred
					if(configModel.ErrorCode != null)
					{				
						// Error message display
						base.DataManager.ErrorMessageManager.ShowMessageBoxForCheckConnectionError(configModel.ErrorCode);
						// Returning here skips the undo/redo record, so a rejected connection
						// leaves no undo entry.
						return;
					}

					// The changes to existing SCObject are reflected.
					SCObjNodeCollection modifyNodes = new SCObjNodeCollection();
					// Nodes already handled by MoveConnectLine are taken out so they are not saved
					// a second time.
					SCObjNodeCollection moveConnectNodes = MoveConnectLine();
					modifyNodes.AddRange(configModel.UpdateNodeCollection);
					modifyNodes.RemoveObject(moveConnectNodes);

					// The change of connection is reflected.
					ConnectionsChanged(modifyNodes);

                    // The change of parts positions is reflected.
                    ModifyObjects(modifyNodes);
					// Z-order pairs are corrected after ModifyObjects and before MoveObjects.
					ProcessRedundantMoveOrder();
					MoveObjects(modifyNodes);

					// The selection is refreshed only when exactly one part is selected and it is
					// a field network, a control network or a round connector.
					if(1 == configDiagram.Controller.SelectionList.Count)
					{
						IBaseShapeIF shape = configDiagram.Controller.SelectionList.First as IBaseShapeIF;
						if(shape != null)
						{
							SCObject scObject = shape.BizService.PartsAttributes.GetObject();
							if(ObjectType.CcieFieldNetwork == scObject.ObjectType ||
								ObjectType.CcieControlNetwork == scObject.ObjectType ||
								ObjectType.CcieRoundConnecter == scObject.ObjectType)
							{
								SetSelectObject(configDiagram.Controller.SelectionList);
							}
						}
					}

					//Add undo/reduo data
                    m_UndoRedoManager.End( configDiagram.GetOperationType() );
					
				}
				finally
				{
					//Model pause setting end
					configModel.EndUpdate();
					
					//Repainting screen
					OnCancelActiveTool();
					this.Refresh();
				}
			}
			catch(ExternalNotifyException ex)
			{
				//Error acquisition when an external program receives error
				TraceLog.LogPrint(ex);

				//Error message display
				base.DataManager.ErrorMessageManager.ShowExceptionMessage(ex, 25602, 1);
			}
			finally
			{
				// The tooltip position is converted to model coordinates before it is hidden.
				ShowToolTip(configDiagram.Controller.ConvertToModelCoordinates(new Point(e.X, e.Y)), false);
				CanShowMenu = false;
			}

		}

		///<summary>
		///Confirm unit whose connection CanNOT change.<br/>
		///</summary>
		///<param name="networkType">unit type</param>
		///<returns>true:unit whose connection CanNOT change</returns>
		public override bool GetNotChangeNetworksCable(NetworkType networkType)
		{
			//Exception if it is cable
			if(NetworkType.Cable == networkType)
			{
				// Only Cable and BuUnitCable return false. Every other network type counts as a
				// unit whose connection cannot change.
				return false;
			}

			//Excluding CC-Link IE Field network butt-connection cable
			if(networkType == NetworkType.BuUnitCable)
			{
				return false;
			}

			return true;
		}

		/// <summary>
		/// Confirm the unit whose buffer should be cleared.<br/>
		/// </summary>
		/// <param name="scObject">Connection destination product</param>
		/// <param name="scCableObject">Made-to-order cable information</param>
        /// <returns>true:The data buffer should be cleared</returns>
		protected override bool IsTargetClearBuffer(SCObject scObject, SCNetworkCable scCableObject)
		{
			bool ret = false;

			// Unit exclusion other than network and cables
			if(scObject.ObjectType == ObjectType.ENETWORKUNIT)
			{
				SCNetworkBase scNetwork = scObject as SCNetworkBase;
				if(scNetwork.NetworkType == NetworkType.CCIEFieldNetwork ||
                    scNetwork.NetworkType == NetworkType.CCIEControlNetwork)
				{
					ret = true;
				}

				// A round connector qualifies only when both cable ends are set. The unit is taken
				// from whichever end is not a network, and the second end wins if both qualify.
				if(scNetwork.NetworkType == NetworkType.RoundConnectors &&
                    scCableObject.ObjectID1 != 0 &&
                    scCableObject.ObjectID2 != 0)
                {
                    SCObject scObjectTyep = null;
                    short shPointIndex = 0;

                    SCObject pointIndex1Object = null;
                    SCObject pointIndex2Object = null;
                    GetObjectForObjectID(scCableObject.ObjectID1, out pointIndex1Object);
                    GetObjectForObjectID(scCableObject.ObjectID2, out pointIndex2Object);
                    if(pointIndex1Object.ObjectType != ObjectType.ENETWORKUNIT )
                    {
                        scObjectTyep = pointIndex1Object;
                        shPointIndex = scCableObject.PointIndex1;
                    }
                    if (pointIndex2Object.ObjectType != ObjectType.ENETWORKUNIT)
                    {
                        scObjectTyep = pointIndex2Object;
                        shPointIndex = scCableObject.PointIndex2;
                    }
                    SCParameterUnit scPuUnit = scObjectTyep == null ? null : scObjectTyep.GetParameterInfo(ParameterType.PUUnit, shPointIndex) as SCParameterUnit;
                    // A non-zero relation ID on the PU parameter at that point index means the
                    // unit is linked, so its buffer must be cleared.
                    if(scPuUnit != null && 0 != scPuUnit.RelatioinObjectID )
                    {
                        ret = true;
                    }
                }
			}
			else
			{	
				ret = false;
			}
			return ret;
		}

		/// <summary>
		/// Execution of determination of an acquisition target<br/>
		/// </summary>
		/// <param name="node">Spare Drawing<param>
		/// <returns> Bool TRUE:Acquire FALSE:not Acquire <param>
		public override bool CheckGetObjectInfo( Node node )
		{
			bool bRet = false;
			SCNetworkBase scNetwork = ((IBaseShapeIF)(node)).BizService.PartsAttributes.SCObject as SCNetworkBase;
			// Parts that are not networks are never acquisition targets.
			if( scNetwork == null )
			{
				return bRet;
			}

			// Field, field basic and control networks are the only acquisition targets.
			if(scNetwork.NetworkType == NetworkType.CCIEFieldNetwork ||
               NetworkType.CCIEFieldBasicNetwork == scNetwork.NetworkType ||
               scNetwork.NetworkType == NetworkType.CCIEControlNetwork)
			{
				bRet = true;
			}

			return bRet;
		}

        /// <summary>
        /// Execution of Drawing Name of a connecting cable<br/>
        /// </summary>
        /// <param name="node">Spare Drawing<param>
        /// <returns> CC-LINK IE Field:TRUE Ethernet:False<param>
        public override bool GetBusCableObjectName(ref Syncfusion.Windows.Forms.Diagram.Node node )
        {
            bool isUpdate = false;
            IBaseConnectorIF connector = node as IBaseConnectorIF;
            if(null == connector)
            {
                return isUpdate;
            }

            // The key starts as a field cable of type 1 in the IPMotionController series. Only its
            // class is changed below.
            UnitKey enUnitKey = new UnitKey();
            enUnitKey.Series = (int)Series.IPMotionController;
            enUnitKey.Class = (int)UnitClass.CCIEFieldCable;
            enUnitKey.ClassDetail = (int)UnitClassDetail.Others;
            enUnitKey.Type = 1;

            SCNetworkCable networkCableData = ((IBaseShapeIF)(connector)).BizService.PartsAttributes.GetObject() as SCNetworkCable;
            int netWorkCurrent = 0;

            // Only IPMotionController cables of the Q series, field or control classes are
            // renamed. Any other cable returns false untouched.
            if (((SCObject)(networkCableData)).UnitSeries == (int)Series.IPMotionController)
            {
                switch (((SCObject)(networkCableData)).UnitClass)
                {
                    case (int)UnitClass.QSeriesCable:
                    case (int)UnitClass.CCIEFieldCable:
                    case (int)UnitClass.CCIEControlCable:
                        netWorkCurrent = ((SCObject)(networkCableData)).UnitClass;
                        break;
                    default:
                        return isUpdate;
                }
            }
            else
            {
                return isUpdate;
            }

            Syncfusion.Windows.Forms.Diagram.Node fromNode = connector.NextFromNode;
            Syncfusion.Windows.Forms.Diagram.Node toNode = connector.NextToNode;
            IEndPointContainer endPointContainer = node as IEndPointContainer;
            // When no next node is set, the node attached at the port is used. A cable with a free
            // end is left as is.
            if( fromNode == null && endPointContainer.HeadEndPoint.Port != null )
            {
                fromNode = endPointContainer.HeadEndPoint.Port.Container;
            }
            if( toNode == null && endPointContainer.TailEndPoint.Port != null )
            {
                toNode = endPointContainer.TailEndPoint.Port.Container;
            }
            if( fromNode == null || toNode == null )
            {
                return isUpdate;
            }

            SCObject fromObject = ((IBaseShapeIF)(fromNode)).BizService.PartsAttributes.GetObject();
            SCObject toObject = ((IBaseShapeIF)(toNode)).BizService.PartsAttributes.GetObject();

            // A B terminal at either end makes it a control cable. Otherwise it is a field cable,
            // unless either end's profile has the interface type "Q_Series".
            if (fromObject.ObjectType == ObjectType.BTerminal ||
                toObject.ObjectType == ObjectType.BTerminal)
            {
                enUnitKey.Class = (int)UnitClass.CCIEControlCable;
            }
            else
            {
                enUnitKey.Class = (int)UnitClass.CCIEFieldCable;

                SCPropertyProfile beforeQnXConfigProfile =
                   fromObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;
                SCPropertyProfile qnXConfigProfile =
                   toObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;

                if (beforeQnXConfigProfile != null)
                {
                    ProfileQnXConfigUnitInfo qnxUnitInfo = ((IBaseShapeIF)(fromNode)).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                    if ("Q_Series" == qnxUnitInfo.CommIFTypeID)
                    {
                        enUnitKey.Class = (int)UnitClass.QSeriesCable;
                    }
                }

                if (qnXConfigProfile != null)
                {
                    ProfileQnXConfigUnitInfo qnxUnitInfo = ((IBaseShapeIF)(toNode)).BizService.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
                    if ("Q_Series" == qnxUnitInfo.CommIFTypeID)
                    {
                        enUnitKey.Class = (int)UnitClass.QSeriesCable;
                    }
                }
            }

            // The object is rewritten and true is returned only when the class actually changes,
            // so an unchanged cable causes no save.
            if (netWorkCurrent != enUnitKey.Class)
            {
                ((IBaseShapeIF)(connector)).BizService.PartsAttributes.GetObject().ObjectName = CreateBusCableName(enUnitKey);
                ((IBaseShapeIF)(connector)).BizService.PartsAttributes.GetObject().UnitSeries = enUnitKey.Series;
                ((IBaseShapeIF)(connector)).BizService.PartsAttributes.GetObject().UnitClass = enUnitKey.Class;
                ((IBaseShapeIF)(connector)).BizService.PartsAttributes.GetObject().UnitClassDetail = enUnitKey.ClassDetail;
                ((IBaseShapeIF)(connector)).BizService.PartsAttributes.GetObject().UnitType = enUnitKey.Type;
                isUpdate = true;
            }

            return isUpdate;
        }

        /// <summary>
        /// Execution of an occurrence error notice to the outside<br/>
        /// </summary>
        /// <param name="modifyNodes"><paramref name="SCObjNodeCollection"></paramref></param>
		protected void ConnectionsChanged(SCObjNodeCollection modifyNodes)
		{
			if(modifyNodes == null)
			{
				throw new ArgumentNullException();
			}
			// Without connection, it returns.
			if(configModel.MouseUpConnectNodes == null || configModel.MouseUpConnectNodes.Count <= 0)
			{
				return;
			}
			NodeCollection removeNodeCollect = new NodeCollection();
			// Keeps every node except BuUnitCable connectors. If nothing is left, no connection
			// change is processed.
			foreach(Node node in configModel.MouseUpConnectNodes)
			{
				//Flow  ->Drawing frame New Drawing Addition ->Type changed unit confirmation
				if( !(node is IBaseConnectorIF) || 
						(((IBaseShapeIF)(node as IBaseConnectorIF)).BizService.PartsAttributes.GetObject() as SCNetworkCable).NetworkType != NetworkType.BuUnitCable )
				{
					removeNodeCollect.Add(node);
				}
			}

			if( removeNodeCollect.Count < 1 )
			{
				return;
			}

			// MouseUpConnectNodes is replaced by the filtered list. Later passes and other users
			// of the model see only these nodes.
			configModel.MouseUpConnectNodes.Clear();
			configModel.MouseUpConnectNodes.AddRange( removeNodeCollect );

            // The change of connection is reflected.
            NodeCollection connectNodes = new NodeCollection();
			SCObjNodeCollection connectAddNodes = new SCObjNodeCollection();
			connectAddNodes.AddRange(modifyNodes);

			// Initialization of array for zone ID
			m_ConfigObjectIDArray.Clear();

            //Initialization of connection array
            connectNodes.Clear();

			// First pass: new connections on cables whose connection cannot change. Before the IDs
			// are set, the main parts at the previous ends register their linked part's ID in
			// m_ConfigObjectIDArray.
			foreach(Node node in configModel.MouseUpConnectNodes)
			{
                IBaseConnectorIF connector = node as IBaseConnectorIF;
				if(connector != null)
				{
					NetworkType networkType = (((IBaseShapeIF)(connector)).BizService.PartsAttributes.GetObject() as SCNetworkCable).NetworkType;
					
					//Flow  ->Drawing frame New Drawing Addition ->Type changed unit confirmation
					if(NetworkType.Cable != networkType && GetNotChangeNetworksCable(networkType) && IsConnection(connector, ConnectType.Connect))
					{
                        BaseNodeCollection prevNodes = new BaseNodeCollection();
                        prevNodes.Add(connector.PrevFromNode);
                        prevNodes.Add(connector.PrevToNode);

                        // Get Relation Object For CCIEFieldNetwork.
                        foreach (Node refnode in prevNodes)
                        {
                            QnXBitmap qnxBitmap = refnode as QnXBitmap;
                            if (qnxBitmap != null && qnxBitmap.nodeLinkNode != null && qnxBitmap.bIsMainNode)
                            {
                                SCObject scObject = GetSCObject(qnxBitmap.nodeLinkNode);
                                AddConfigObjectIDArray(scObject.ObjectID, scObject);
                            }
                        }

                        SetConnectObjectID(connector, ConnectType.Connect);
						ChangeConnectionOfMainline(connector, ConnectType.Connect, ConnectPointChange.Nochange);
                        connectAddNodes.AddRange(GetObjectData(connector, ConnectType.Connect));
						UpadateNetworkConfigNotify(connector, ConnectType.Connect);
                    }
				}
			}

            // Get Relation Object For CCIEFieldNetwork.
            GetRelationObject();

			//Supplementation of control number and connected devise
			UpdateRelationObject();

			//Preservation and indication of unit
			ModifyObjects(connectAddNodes);
			// Objects saved here are removed from the caller's collection so that the caller's
			// ModifyObjects does not save them again.
			modifyNodes.RemoveObject(connectAddNodes);
            m_ConfigObjectIDArray.Clear();

            bool isCableNameChanged = false;

			// The change of connection is reflected.
			foreach(Node node in configModel.MouseUpConnectNodes)
			{
				IBaseConnectorIF connector = node as IBaseConnectorIF;
				if(connector != null)
				{
					NetworkType networkType = (((IBaseShapeIF)(connector)).BizService.PartsAttributes.GetObject() as SCNetworkCable).NetworkType;
					if(NetworkType.Cable != networkType)
					{
                        if (GetNotChangeNetworksCable(networkType) && IsConnection(connector, ConnectType.DisConnect))
						{
							SetConnectObjectID(connector, ConnectType.DisConnect);
							ChangeConnectionOfMainline(connector, ConnectType.DisConnect, ConnectPointChange.Nochange);
							GetObjectData(connector, ConnectType.DisConnect);

							if(NetworkType.CCIEFieldNetwork == networkType ||
                                NetworkType.SlicePowerUnit == networkType ||
                               NetworkType.CCIEFieldBasicNetwork == networkType ||
								NetworkType.CCIEControlNetwork == networkType  )
							{
								// For these network types the stored object order is rebuilt after
								// a disconnection.
								SetObjectOrderByNode();
							}

							UpadateNetworkConfigNotify(connector, ConnectType.DisConnect);
						}
                        else if( networkType == NetworkType.NormalCable &&
                            true == IsConnectionChange( connector, ConnectType.DisConnect ) )
                        {
                            //Flow  ->->Type changed unit's type update processing frame
                            Node nodeData = node;
                            // Only cables whose type really changed are queued for saving.
                            if( GetBusCableObjectName( ref nodeData ) )
                            {
                                connectNodes.Add( nodeData );
                                isCableNameChanged = true;
                            }
                        }
                        else if (GetNotChangeNetworksCable(networkType) && IsConnection(connector, ConnectType.Connect))
                        {
                            // The update number of connecting configurations
                            if (!(connector.PrevFromNode is BaseFieldNetwork))
                            {
                                ((IBaseShapeIF)(connector.PrevFromNode)).BizService.UpdateNodeBySCObject();
                            }
							// Field network nodes are not refreshed here.
							if (!(connector.PrevToNode is BaseFieldNetwork))
                            {
                                ((IBaseShapeIF)(connector.PrevToNode)).BizService.UpdateNodeBySCObject();
                            }
                        }
                    }
				}
			}

            // Get Relation Object For CCIEFieldNetwork.
            GetRelationObject();

            //Supplementation of control number and connected devise
            UpdateRelationObject();

            // save and display the information
            if (0 < connectNodes.Count )
            {
                // After renamed cables are saved, data is reloaded for all nodes so that their
                // names appear.
                ModifyObjects(connectNodes);
                GetObjectsData(configModel.Nodes, false);
            }

            // The property refresh runs on the first object collected in the first pass.
            if (isCableNameChanged)
            {
                ((IBaseShapeIF)(connectAddNodes.First)).BizService.ChangeProperty();
                configDiagram.Invalidate(true);
            }
		}

        /// <summary>
        /// Processing of the change of start node and the change by the end node of the connection line<br/>
        /// </summary>
        /// <param name="connector"><paramref name="IBaseConnectorIF"></paramref></param>
        /// <param name="type"><paramref name="ConnectType"></paramref></param>
        /// <param name="eUnitStates"><paramref name="ConnectPointChange"></paramref></param>
        protected void ChangeConnectionOfMainline(IBaseConnectorIF connector, ConnectType type, ConnectPointChange eUnitStates)
        {
            // Erroneous parameter's confirmation
            if (connector == null)
            {
                throw new ArgumentNullException();
            }
            // Old maps to a Delete of the connection and New maps to an Add.
            if (Enum.IsDefined(typeof(ConnectType), type) == false)
            {
                throw new ArgumentOutOfRangeException();
            }

            if (ConnectType.DisConnect == type)
            {
                ChangeConnectionOfMainline((connector as Node), ChangeConnectionEventArgs.ChangeMode.Delete, eUnitStates);
            }
            else if (ConnectType.Connect == type)
            {
                ChangeConnectionOfMainline((connector as Node), ChangeConnectionEventArgs.ChangeMode.Add, eUnitStates);
            }
        }

        /// <summary>
        /// Process when the maj- m.1 of the equipments are selected by the user and the state of the connection after movement was redundancy <br/>
        /// Processing when item that the number of the connection is reversed by "object to object of a relation" is selected.
        /// </summary>
        public void ProcessRedundantMoveOrder()
        {
            // The all objects in the project.
            NodeCollection allNodes = configModel.Nodes;
            // The parallel object in the user operation.
            NodeCollection addOrders = new NodeCollection();
            foreach (Node Output in allNodes)
            {
                QnXBitmap outBitmap = Output as QnXBitmap;
                QnXBitmap nInBitmap = null;
                if( outBitmap != null &&!outBitmap.bIsMainNode &&  null != outBitmap.nodeLinkNode )
                {
                    // Confirm the state of the connection.
                   nInBitmap = outBitmap.nodeLinkNode as QnXBitmap;
                    // A paired part must sit exactly one z-order step above its main part. For
                    // example, with the main part at 5 and the paired part at 9, the paired part
                    // moves to 6. Any other gap counts as out of order.
                    if (1 != outBitmap.ZOrder - nInBitmap.ZOrder)
                    {
                        // When the main part is already the topmost node (index Count - 1), main +
                        // 1 would pass the last index. The paired part takes the top slot and the
                        // main part drops one below it. For example, with 10 nodes and the main
                        // part at 9, the paired part gets 9 and the main part gets 8.
                        if ( nInBitmap.ZOrder == allNodes.Count - 1 )
                        {
                            outBitmap.ZOrder = nInBitmap.ZOrder;
                            nInBitmap.ZOrder = outBitmap.ZOrder - 1;
                        }
                        else
                        {
                            outBitmap.ZOrder = nInBitmap.ZOrder + 1;
                        }
                        // Aggregation of the equipment that the number of the connection change.
                        addOrders.Add( outBitmap );
                        addOrders.Add( nInBitmap );
                    }
                }
            }

            // The change of the connection confirmation
            if( 0 != addOrders.Count )
            {
                // Setting of the number of the connection after movement.
                SetObjectOrderByNode();
            }
		}

        #endregion
    }
}
