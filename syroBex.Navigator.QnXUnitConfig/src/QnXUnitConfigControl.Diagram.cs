using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.QnXUnitConfig
{
	public partial class QnXUnitConfigControl
	{
		/// <summary>
		/// Copies the name and unit configuration ID into the first list entry with the same
		/// ObjectID. Later duplicates are left as they are, and an ID that is not found leaves the
		/// list unchanged.
		/// </summary>
		private void updateAnyWireASLinkObjectName( syroBex.Navigator.Config.MSFData.UnitChangeEventArgs unitChangeArgs, syroBex.Navigator.Config.MSFData.SCObject scObject )
		{
			for( int index = 0; index < unitChangeArgs.SCObjectList.Count; index++ )
			{
				if( unitChangeArgs.SCObjectList[ index ].ObjectID == scObject.ObjectID )
				{
					unitChangeArgs.SCObjectList[ index ].ObjectName = scObject.ObjectName;
					unitChangeArgs.SCObjectList[ index ].UnitConfigID = scObject.UnitConfigID;

					return;
				}
			}
		}

		/// <summary>
		/// [ECAD Import] Menu: is it possible?
		/// </summary>
		public virtual syroBex.Navigator.Config.MSFData.MenuStatus CanECADImport()
		{
			// This stays Disabled if the selection query throws, because the exception is only
			// logged.
			syroBex.Navigator.Config.MSFData.MenuStatus _menuStatus = syroBex.Navigator.Config.MSFData.MenuStatus.Disabled;

			try
			{
				// Unit selection status.
				Syncfusion.Windows.Forms.Diagram.NodeCollection _selectUnitCount = this.GetSelectNodesCount( this.configDiagram.Controller.SelectionList );

				// Unit Object Select 0 -> Error 
				if ( 0 >= _selectUnitCount.Count )
				{
					_menuStatus = syroBex.Navigator.Config.MSFData.MenuStatus.ErrorFromStart;
				}
				// Unit Object Select
				else
				{
					_menuStatus = base.GetMenuItemStatus( syroBex.Navigator.Config.Utility.MenuKind.ECADImport );
				}
			}
			catch ( Exception ex )
			{
				syroBex.Navigator.Config.Utility.TraceLog.LogPrint( ex );
			}
			return _menuStatus;
		}

		/// <summary>
		/// [ECAD Export] Menu: is it possible?
		/// </summary>
		public virtual syroBex.Navigator.Config.MSFData.MenuStatus CanECADExport()
		{
			syroBex.Navigator.Config.MSFData.MenuStatus _menuStatus = syroBex.Navigator.Config.MSFData.MenuStatus.Disabled;

			try
			{
				// Unit selection status.
				Syncfusion.Windows.Forms.Diagram.NodeCollection _selectUnitCount = this.GetSelectNodesCount( this.configDiagram.Controller.SelectionList );

				// Unit Object Select 0 -> Error 
				if( 0 >= _selectUnitCount.Count )
				{
					_menuStatus = syroBex.Navigator.Config.MSFData.MenuStatus.ErrorFromStart;
				}
				// Unit Object Select
				else
				{
					_menuStatus = base.GetMenuItemStatus( syroBex.Navigator.Config.Utility.MenuKind.ECADExport );
				}
			}
			catch( Exception ex )
			{
				syroBex.Navigator.Config.Utility.TraceLog.LogPrint( ex );
			}
			return _menuStatus;
		}

		/// <summary>
		/// [Label Info Edit] Menu: is it possible?
		/// </summary>
		public virtual syroBex.Navigator.Config.MSFData.MenuStatus CanLabelInfoEdit()
		{
			syroBex.Navigator.Config.MSFData.MenuStatus _menuStatus = syroBex.Navigator.Config.MSFData.MenuStatus.Disabled;

			try
			{
				// Unit Object selection status
				Syncfusion.Windows.Forms.Diagram.NodeCollection _selectUnitCount = this.GetSelectNodesCount( this.configDiagram.Controller.SelectionList );

				// Unit Object Select 0 -> Error 
				if( 0 >= _selectUnitCount.Count )
				{
					_menuStatus = syroBex.Navigator.Config.MSFData.MenuStatus.ErrorFromStart;
				}
				// Unit Object Select ( 0 ~ MAX )
				else
				{
					_menuStatus = base.GetMenuItemStatus( syroBex.Navigator.Config.Utility.MenuKind.LabelInfoEdit );
				}
			}
			catch( Exception ex )
			{
				syroBex.Navigator.Config.Utility.TraceLog.LogPrint( ex );
			}
			return _menuStatus;
		}

		/// <summary>
		/// [Label Relect] : it is possible?
		/// </summary>
		public virtual syroBex.Navigator.Config.MSFData.MenuStatus CanLabelReflect()
		{
			syroBex.Navigator.Config.MSFData.MenuStatus _menuStatus = syroBex.Navigator.Config.MSFData.MenuStatus.Disabled;

			try
			{
				// Unit Object selection status
				Syncfusion.Windows.Forms.Diagram.NodeCollection _selectUnitCount = this.GetSelectNodesCount( this.configDiagram.Controller.SelectionList );

				// Unit Object Select 0 -> Error 
				if( 0 >= _selectUnitCount.Count )
				{
					_menuStatus = syroBex.Navigator.Config.MSFData.MenuStatus.ErrorFromStart;
				}
				// Unit Object Select ( 0 ~ MAX )
				else
				{
					_menuStatus = base.GetMenuItemStatus( syroBex.Navigator.Config.Utility.MenuKind.LabelReflect );
				}
			}
			catch( Exception ex )
			{
				syroBex.Navigator.Config.Utility.TraceLog.LogPrint( ex );
			}

			return _menuStatus;
		}


		/// <summary>
		/// Records the ZOrder of every non-text node, keyed by object ID, so that RecoverOrder can
		/// restore it after a reload. A duplicate object ID makes Add throw. Any previous contents
		/// of orderDict are discarded.
		/// </summary>
		protected void BackupOrder( ref Dictionary<uint, int> orderDict )
		{
			orderDict = new Dictionary<uint, int>();
			foreach( Node _node in this.configModel.Nodes )
			{
				if( _node is syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseText )
				{
					continue;
				}

				uint _nNodeObjectID = 0;
				int _iNodeZorder = 0;

				_nNodeObjectID = ( ( syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF )_node ).BizService.PartsAttributes.SCObject.ObjectID;
				_iNodeZorder = _node.ZOrder;
				orderDict.Add( _nNodeObjectID, _iNodeZorder );
			}
		}
		/// <summary>
		/// Reloads all objects, then puts the saved order back. The node for uiAfterObjectID gets
		/// oldOrder, and every other node gets its saved value. A node missing from orderDict
		/// throws KeyNotFoundException. After the changes are saved, redundant order is reprocessed
		/// and the objects are reloaded again so the view matches the stored state.
		/// </summary>
		protected void RecoverOrder( uint uiAfterObjectID, int oldOrder, Dictionary<uint, int> orderDict )
		{
			syroBex.Navigator.Config.MSFData.ExternalEventArgs args = new syroBex.Navigator.Config.MSFData.ExternalEventArgs();
			this.OnReloadAllObjectsEvent(args);
			if (args.ErrorCode != (int)syroBex.Navigator.Config.Utility.ErrorCode.WO_OK)
			{
				syroBex.Navigator.Config.Utility.TraceLog.LogOutput(args.ErrorCode, syroBex.Navigator.Config.Utility.TraceType.ERROR);
				throw new syroBex.Navigator.Config.NVException.ExternalNotifyException(args.ErrorCode, syroBex.Navigator.Config.Utility.ErrorCode.WO_ERR_RELOAD);
			}

			// The lookup must happen after the reload, because the reload replaces the node
			// instances held in configModel.Nodes.
			Node mainNode = this.GetRealNodeByObjectID(uiAfterObjectID, this.configModel.Nodes);
			foreach (Node _node in this.configModel.Nodes)
			{
				if (_node is syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseText)
				{
					continue;
				}
				syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap bitmapNode = _node as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
				// A standby node linked to the main node is skipped here;
				// ProcessRedundantMoveOrder places it relative to the main node after
				// ModifyObjects.
				if(bitmapNode == null || bitmapNode.bIsMainNode || bitmapNode.nodeLinkNode != mainNode)	// link to main node if is redundant node 
				{
					syroBex.Navigator.Config.MSFData.SCObject SCObj = ( ( syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF )_node ).BizService.PartsAttributes.SCObject;
					if( _node == mainNode )
					{
						_node.ZOrder = oldOrder;
						SCObj.DrawOrder = oldOrder;
					}
					else
					{
						_node.ZOrder = orderDict[SCObj.ObjectID];
						SCObj.DrawOrder = orderDict[SCObj.ObjectID];
					}
				}
			}
			base.ModifyObjects( this.configModel.Nodes );
			ProcessRedundantMoveOrder();
			this.OnReloadAllObjectsEvent( args );
			if( args.ErrorCode != ( int )syroBex.Navigator.Config.Utility.ErrorCode.WO_OK )
			{
				syroBex.Navigator.Config.Utility.TraceLog.LogOutput( args.ErrorCode, syroBex.Navigator.Config.Utility.TraceType.ERROR );
				throw new syroBex.Navigator.Config.NVException.ExternalNotifyException( args.ErrorCode, syroBex.Navigator.Config.Utility.ErrorCode.WO_ERR_RELOAD );
			}
		}
		/// <summary>
		/// Adds the standby unit for a redundant pair and links it with the main node. The reload
		/// must come before the lookups so that both new nodes exist in configModel.Nodes. If
		/// either lookup does not return a QnXBitmap, the link assignments throw.
		/// </summary>
		protected void AddChangeUnitRedundant( uint uiAfterObjectID, syroBex.Navigator.Config.Data.UnitKey ukChangeUnitKey, syroBex.Navigator.Config.MSFData.SCObject scBeforeObject, bool bBaseChangeFlag, out uint uiRedundantObjectID )
		{
			uiRedundantObjectID = 0;
			//add redundant unit
			this.AddChangeUnitObjects( ukChangeUnitKey, scBeforeObject, true, bBaseChangeFlag, ref uiRedundantObjectID );
			syroBex.Navigator.Config.MSFData.ExternalEventArgs args = new syroBex.Navigator.Config.MSFData.ExternalEventArgs();
			this.OnReloadAllObjectsEvent(args);
			if (args.ErrorCode != (int)syroBex.Navigator.Config.Utility.ErrorCode.WO_OK)
			{
				syroBex.Navigator.Config.Utility.TraceLog.LogOutput(args.ErrorCode, syroBex.Navigator.Config.Utility.TraceType.ERROR);
				throw new syroBex.Navigator.Config.NVException.ExternalNotifyException(args.ErrorCode, syroBex.Navigator.Config.Utility.ErrorCode.WO_ERR_RELOAD);
			}
			//bind node
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap mainNode = this.GetRealNodeByObjectID(uiAfterObjectID, this.configModel.Nodes) as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap standbyNode = this.GetRealNodeByObjectID(uiRedundantObjectID, this.configModel.Nodes) as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
			mainNode.bIsMainNode = true;
			mainNode.nodeLinkNode = standbyNode;
			standbyNode.bIsMainNode = false;
			standbyNode.nodeLinkNode = mainNode;
			// The standby unit has no ports of its own; connections go through the main node.
			standbyNode.DrawPorts = false;

			syroBex.Navigator.Config.MSFData.SCUnit standByObject = standbyNode.BizService.PartsAttributes.GetObject() as syroBex.Navigator.Config.MSFData.SCUnit;
			standByObject.StandbyUnit = true;
			// The standby's draw order is synced to its current ZOrder so the stored order matches
			// the diagram.
			standByObject.DrawOrder = standbyNode.ZOrder;
			//update name
			this.UpdateRedundantInfoToNode();
		}
		protected void MoveChangedRedundantUnit( uint uiAfterObjectID, uint uiRedundantObjectID )
		{
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap mainNode = this.GetRealNodeByObjectID(uiAfterObjectID, this.configModel.Nodes) as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap standbyNode = this.GetRealNodeByObjectID(uiRedundantObjectID, this.configModel.Nodes) as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
			if( mainNode == null || standbyNode == null ) return;

			// The local names are crossed: subShape wraps the main node and mainShape wraps the
			// standby node. In this method, scObject is the standby's object and scSubObject is
			// the main's object.
			syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF subShape = mainNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF;
			syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF mainShape = standbyNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF;
			if( subShape == null || mainShape == null ) return;

			syroBex.Navigator.Config.MSFData.SCObject scObject = mainShape.BizService.PartsAttributes.SCObject;
			syroBex.Navigator.Config.MSFData.SCObject scSubObject = subShape.BizService.PartsAttributes.SCObject;
			if( scObject == null || scSubObject == null ) return;

			// The main node is taken out of its slot before it is moved, so the new point is not
			// overridden by the slot position.
			if( mainNode.Slot != null )
			{
				mainNode.Slot.Disconnect( mainNode );
			}

			// The two nodes are placed side by side. The standby is put to the right of the main
			// node, one main-node width away from the main node's pin point. Example: main pin X
			// 500 and width 100 put the standby pin at X 600.
			PointF mainPoint = standbyNode.PinPoint;
			PointF subPoint = mainNode.PinPoint;
			mainPoint.X = subPoint.X + mainNode.Size.Width;

			// Keeps the right edge of the pair at or below X 1200. Both nodes move left by the
			// same overshoot so their spacing is kept. Example: standby pin X 1180 and width 80
			// give an edge of 1220, so both move left by 20.
			float farestMainUnitPoint = mainPoint.X + standbyNode.Size.Width/2;
			if ( farestMainUnitPoint > 1200f )
			{
				float fOffsetRight = farestMainUnitPoint - 1200f;
				mainPoint.X -= fOffsetRight;
				subPoint.X -= fOffsetRight;
			}

			scObject.ObjectPoint = mainPoint;
			scSubObject.ObjectPoint = subPoint;
			List<syroBex.Navigator.Config.MSFData.SCObject> objList = new List<syroBex.Navigator.Config.MSFData.SCObject>();
			objList.Add( scSubObject );
			objList.Add( scObject );
			base.ModifyObjects( objList );
		}
		/// <summary>
		/// Unlinks the standby node and makes it the only selection, because OnChangeUnit acts on
		/// the current selection. Clearing nodeLinkNode first makes IsRedundantUnit return false
		/// for this node during the change.
		/// </summary>
		protected void OnChangeRedundantUnit( uint iStandbyObjectID )
		{
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap standbyNode = this.GetRealNodeByObjectID(iStandbyObjectID, this.configModel.Nodes) as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
			if( standbyNode == null ) return;

			standbyNode.nodeLinkNode = null;
			this.configDiagram.Controller.SelectionList.Clear();
			this.configDiagram.Controller.SelectionList.Add( standbyNode );

			this.OnChangeUnit();
			syroBex.Navigator.Config.MSFData.ExternalEventArgs args = new syroBex.Navigator.Config.MSFData.ExternalEventArgs();
			this.OnReloadAllObjectsEvent(args);
			if(args.ErrorCode != (int)syroBex.Navigator.Config.Utility.ErrorCode.WO_OK)
			{
				syroBex.Navigator.Config.Utility.TraceLog.LogOutput(args.ErrorCode, syroBex.Navigator.Config.Utility.TraceType.ERROR);
				throw new syroBex.Navigator.Config.NVException.ExternalNotifyException(args.ErrorCode, syroBex.Navigator.Config.Utility.ErrorCode.WO_ERR_RELOAD);
			}
		}

		/// <summary>
		/// True only for a QnXBitmap whose profile asks for pairing with the same module, meaning a
		/// standby unit is required.
		/// </summary>
		protected bool CheckIsNodeNeedPair( Node mainNode )
		{
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap pNode = mainNode as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
			if( pNode == null) return false;

			syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF subShape = mainNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF;
			if( subShape == null ) return false;

			syroBex.Navigator.Config.MSFData.ProfileQnXConfigUnitInfo qnxSetting = subShape.BizService.PartsAttributes.GetProfileInfo() as syroBex.Navigator.Config.MSFData.ProfileQnXConfigUnitInfo;
			if( qnxSetting == null ) return false;
			if ( syroBex.Navigator.DiagramCommon.SyncfusionWrap.ToolDefine.NEED_SAME_MODULE != qnxSetting.PairingSameModule )
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Any QnXBitmap that is not flagged as the main node counts as standby, including unpaired
		/// nodes, whose flag defaults to false. Use IsRedundantUnit to check whether a node is
		/// actually paired.
		/// </summary>
		protected bool IsStandByUnit( Node node )
		{
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap pMainNode = node as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
			if( pMainNode == null ) return false;
			if( pMainNode.bIsMainNode )return false;
			return true;
		}
		protected bool IsRedundantUnit( Node node )
		{
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap stanbyNode = node as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
			if( stanbyNode == null )return false;
			if( stanbyNode.nodeLinkNode == null ) return false;
			return true;
		}

		/// <summary>
		/// Copies the relation IDs from the main unit's parameters to its standby, so both halves
		/// of the pair refer to the same related objects. This does nothing for a main node or an
		/// unpaired node.
		/// </summary>
		protected void UpdateRedundantReleatedID( Node subNode )
		{
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap pSubNode = subNode as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
			if( pSubNode == null ) return;

			if( pSubNode.nodeLinkNode == null ) return;
			if( pSubNode.bIsMainNode ) return;

			syroBex.Navigator.Config.MSFData.SCUnit mainObject = (pSubNode.nodeLinkNode as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap).BizService.PartsAttributes.GetObject() as syroBex.Navigator.Config.MSFData.SCUnit;
			syroBex.Navigator.Config.MSFData.SCUnit subObject = (pSubNode.BizService.PartsAttributes.GetObject() as syroBex.Navigator.Config.MSFData.SCUnit);

			syroBex.Navigator.Config.MSFData.SCParameterUnit mainUnitParam = mainObject.GetParameterInfo( syroBex.Navigator.Config.MSFData.ParameterType.EPARAMETERUNIT ) as syroBex.Navigator.Config.MSFData.SCParameterUnit;
			syroBex.Navigator.Config.MSFData.SCParameterUnit subUnitParam = subObject.GetParameterInfo( syroBex.Navigator.Config.MSFData.ParameterType.EPARAMETERUNIT ) as syroBex.Navigator.Config.MSFData.SCParameterUnit;

			subUnitParam.RelatioinObjectID = mainUnitParam.RelatioinObjectID;
			subUnitParam.RelationUnitConfigID = mainUnitParam.RelationUnitConfigID;
			subUnitParam.RelatioinObjectID2 = mainUnitParam.RelatioinObjectID2;
			subUnitParam.RelationUnitConfigID2 = mainUnitParam.RelationUnitConfigID2;
		}

		/// <summary>
		/// Builds one SlotIndexPair for each disconnected unit, positioned by where its object ID
		/// sits in ObjectIDArrayOfBeforeUnit. If the ID is not found, count stays 0 and the pair
		/// for slot 0 is used. If the selected node is not a base unit, or there are no
		/// disconnected nodes, the list comes back empty.
		/// </summary>
		protected void GetSlotIndexPairList( Node selectedNode,NodeCollection disconnectUnitNode,List<uint> ObjectIDArrayOfBeforeUnit, out List<SlotIndexPair> lSlotIndexPairList )
		{
			lSlotIndexPairList = new List<SlotIndexPair>();
			syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap typeBaseUnitBitmap = selectedNode as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap;
			if( typeBaseUnitBitmap == null )
			{
				return;
			}

			if( disconnectUnitNode == null )
			{
				return;
			}
			foreach( Node node in disconnectUnitNode )
			{
				int count = 0;
				SlotIndexPair indexPair;
				// The direct cast assumes every disconnected node is a QnXBitmap whose object is
				// an SCUnit. Any other node throws here.
				syroBex.Navigator.Config.MSFData.SCUnit scUnit = (( node as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap ).BizService.PartsAttributes.GetObject() as syroBex.Navigator.Config.MSFData.SCUnit);
				for (int i = 0; i < ObjectIDArrayOfBeforeUnit.Count; ++i)
				{
					if (ObjectIDArrayOfBeforeUnit[i] == scUnit.ObjectID)
					{
						count = i;
						break;
					}
				}
				this.GetSlotIndexPair( typeBaseUnitBitmap, count, out indexPair ); 
				lSlotIndexPairList.Add( indexPair );
			}
		}
		/// <summary>
		/// Converts an absolute slot index into a position among slots of the same type. Example:
		/// slot types A,B,A,A and index 3 give Type A, Index 2, because two earlier slots share
		/// type A. GetRealSlotIndex does the inverse, so both must count slot types in the same
		/// way.
		/// </summary>
		protected void GetSlotIndexPair( syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap nodeBaseUnit,int iSlotIndex, out SlotIndexPair stSlotIndexPair )
		{
			stSlotIndexPair = new SlotIndexPair();
			syroBex.Navigator.DiagramCommon.QnXBizServices.QnXPartsBaseUnit unitBizService = nodeBaseUnit.BizService as syroBex.Navigator.DiagramCommon.QnXBizServices.QnXPartsBaseUnit;
			syroBex.Navigator.Config.QnXData.SlotInfo slotInfo = unitBizService.GetSlotInfoByIndex(iSlotIndex);
			int realIndex = 0;
			for (int j = iSlotIndex - 1; j >= 0; j--)
			{
				syroBex.Navigator.Config.QnXData.SlotInfo tempSlotInfo = unitBizService.GetSlotInfoByIndex(j);
				if (slotInfo.SlotType == tempSlotInfo.SlotType)
				{
					realIndex++;
				}
			}
			stSlotIndexPair.Index = realIndex;
			stSlotIndexPair.Type = slotInfo.SlotType;
		}
		/// <summary>
		/// Inverse of GetSlotIndexPair: finds the absolute slot that is the Index-th slot of the
		/// given Type. Example: types A,B,A,A with pair (A,2) give 3. If no slot matches,
		/// iSlotIndex stays at Slots.Count + 1, which is past the end, and callers must check for
		/// it.
		/// </summary>
		protected void GetRealSlotIndex( syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap nodeBaseUnit, SlotIndexPair stSlotIndexPair,out int iSlotIndex )
		{
			iSlotIndex = nodeBaseUnit.Slots.Count + 1; // 1 is mean slotConfig is null.
			int realIndex = -1;
			syroBex.Navigator.DiagramCommon.QnXBizServices.QnXPartsBaseUnit unitBizService = nodeBaseUnit.BizService as syroBex.Navigator.DiagramCommon.QnXBizServices.QnXPartsBaseUnit;
			for( int i = 0; i < nodeBaseUnit.Slots.Count; i++ )
			{
				syroBex.Navigator.Config.QnXData.SlotInfo slotInfo = unitBizService.GetSlotInfoByIndex(i);
				if( stSlotIndexPair.Type == slotInfo.SlotType )
				{
					realIndex++;
				}
				// The check runs on every slot, but it can only match on a slot of the wanted
				// type. realIndex starts at -1 and only increases when the type matches, so Index
				// 0 is first reached on the first matching slot.
				if( stSlotIndexPair.Index == realIndex)
				{
					iSlotIndex = i;
					break;
				}
			}
		}

		#region event sink methods

		/// <summary>
		/// Processes ConnectionsChanging start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits CollectionExEventArgs.It's arguments such as operation of collection, collectional element and so on.
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_ConnectionsChanging( CollectionExEventArgs evtArgs )
		{
			this.OnConnectionsChanging( evtArgs );
		}

		/// <summary>
		/// Processes ConnectionsChanged start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits CollectionExEventArgs.It's arguments such as operation of collection, collectional element and so on.
		/// </param>
		/// <exception cref="Nothing"></exception>
		protected virtual void EventSink_ConnectionsChanged( CollectionExEventArgs evtArgs )
		{
			this.OnConnectionsChanged( evtArgs );
		}

		/// <summary>
		/// Processes VertexChanging start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits VertexChangingEventArgs.It's arguments such as started vertex, current vertex and so on
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_VertexChanging( VertexChangingEventArgs evtArgs )
		{
			this.OnVertexChanging( evtArgs );
		}

		/// <summary>
		/// Processes VertexChanged start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits VertexChangedEventArgs.It's arguments is from point and to point
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_VertexChanged( VertexChangedEventArgs evtArgs )
		{
			this.OnVertexChanged( evtArgs );
		}

		/// <summary>
		/// Processes PinPointChanged start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits PinPointChangedEventArgs.It's arguments is from point and to point
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_PinPointChanged( PinPointChangedEventArgs evtArgs )
		{
			this.OnPinPointChanged( evtArgs );
		}

		/// <summary>
		/// Processes PropertyChanged start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits PropertyChangedEventArgs.It's arguments such as property tag, primitive,old value and new value
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_PropertyChanged( PropertyChangedEventArgs evtArgs )
		{
			this.OnPropertyChanged( evtArgs );
		}

		/// <summary>
		/// Processes SizeChanged start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits SizeChangedEventArgs.It's arguments is sizefrom and sizeto
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_SizeChanged( SizeChangedEventArgs evtArgs )
		{
			this.OnSizeChanged( evtArgs );
		}

		/// <summary>
		/// Processes GroupChanged start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits GroupEventArgs.It's arguments such as target group, operation of group, primitive, and so on
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_GroupChanged( syroBex.Navigator.DiagramCommon.SyncfusionWrap.GroupEventArgs evtArgs )
		{
		}

		/// <summary>
		/// Processes ZOrderChanging start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits ZOrderChangingEventArgs.It's arguments such as target node, swap node, operation of collection and so on.
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_ZOrderChanging( ZOrderChangingEventArgs evtArgs )
		{
			this.OnZOrderChanging( evtArgs );
		}

		/// <summary>
		/// Processes ZOrderChanged start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits ZOrderChangedEventArgs.It's arguments such as target node, swap node, operation of collection and so on.
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_ZOrderChanged( ZOrderChangedEventArgs evtArgs )
		{
			this.OnZOrderChanged( evtArgs );
		}

		/// <summary>
		/// Processes TextEndEdit start message from external area.
		/// </summary>
		/// <param name="sender">origin of event
		/// </param>
		/// <param name="e">SyncfusionUtility class inherits EventArgs.It's arguments is text and primitive
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_TextEndEdit( object sender, syroBex.Navigator.DiagramCommon.SyncfusionWrap.TextEventArgs e )
		{
			this.OnTextEndEdit( e );
		}

		/// <summary>
		/// Processes NodeCollectionChanged start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits CollectionExEventArgs.It's arguments such as operation of collection, collectional element and so on.
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void EventSink_NodeCollectionChanged(CollectionExEventArgs evtArgs)
		{
			this.OnNodeCollectionChanged( evtArgs );
		}

		/// <summary>
		/// adjust selectedSlotIndex fail when node is remove from collection not by deselect first.
		/// </summary>
		/// <param name="evtArgs"></param>
		protected override void OnNodeCollectionChanged(CollectionExEventArgs evtArgs)
		{
			base.OnNodeCollectionChanged(evtArgs);

			// if this is add , clear others selectedSlot flag
			if( evtArgs.Elements.Count > 0 && CollectionExChangeType.Insert == evtArgs.ChangeType )
			{
				System.Collections.IEnumerator enumerator = evtArgs.Elements.GetEnumerator();
				while( enumerator.MoveNext() )
				{
					Node node = enumerator.Current as Node;
					if( node is syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap )
					{
						syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap _typeNode = node as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap;
						if( -1 != _typeNode.SelectedSlotIndex )
						{
							_typeNode.ClearSelectedSlot();
						}
					}
				}
			}
		}

		/// <summary>
		/// Processes SlotConnectionChanging start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits CollectionExEventArgs.It's arguments such as operation of collection, collectional element and so on.
		/// </param>
		/// <exception cref="Nothing"></exception>
		private void OnSlotConnectionChanging( object sender, CollectionExEventArgs evtArgs )
		{
		}
		/// <summary>
		/// Processes SlotConnectionChanged start message from external area.
		/// </summary>
		/// <param name="evtArgs">SyncfusionUtility class inherits CollectionExEventArgs.It's arguments such as operation of collection, collectional element and so on.
		/// </param>
		protected virtual void OnSlotConnectionChanged( object sender, CollectionExEventArgs evtArgs )
		{
			// Keeps the base unit's slot allocation in step with diagram slot connections. Add and
			// Restore allocate a slot, and every other change type removes one. Z order is
			// recomputed after each change.
			System.Collections.IEnumerator enumerator = evtArgs.Elements.GetEnumerator();
			while (enumerator.MoveNext())
			{
				syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap bitmap = enumerator.Current as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap;
				if (bitmap != null)
				{
					// The direct cast assumes the event owner is always a BaseSlot.
					syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseSlot bs = ( syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseSlot )evtArgs.Owner;
					syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF baseShape = bs.Container as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF;
					syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap baseUnit = bs.Container as syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBaseUnitBitmap;

					if( baseShape != null )
					{
						syroBex.Navigator.DiagramCommon.QnXBizServices.QnXPartsBaseUnit baseUnitBiz = baseShape.BizService as syroBex.Navigator.DiagramCommon.QnXBizServices.QnXPartsBaseUnit;
						if( baseUnitBiz != null )
						{
							if (evtArgs.ChangeType == CollectionExChangeType.Add || evtArgs.ChangeType == CollectionExChangeType.Restore)
							{
								baseUnitBiz.AllocateUnitIntoSlot(baseUnit.Slots.IndexOf(bs), bitmap);
								this.ChangeAllNodeZOrder();
							}
							else
							{
								baseUnitBiz.RemoveUnitFromSlot( baseUnit.Slots.IndexOf( bs ), bitmap );
								this.ChangeAllNodeZOrder();

								// A removal is stored as an update of the base unit's object. A
								// non-OK result throws to abort the change.
								syroBex.Navigator.Config.MSFData.SCObjectEventArgs args = new syroBex.Navigator.Config.MSFData.SCObjectEventArgs();
								List<syroBex.Navigator.Config.MSFData.SCObject> lstObject = new List<syroBex.Navigator.Config.MSFData.SCObject>();
								lstObject.Add( baseUnitBiz.PartsAttributes.SCObject );
								args.AddObjects( lstObject, syroBex.Navigator.Config.MSFData.OperationType.UPDATE );

								this.OnModObjectsEvent( args );
								if( args.ErrorCode != ( int )syroBex.Navigator.Config.Utility.ErrorCode.WO_OK )
								{
									throw new syroBex.Navigator.Config.NVException.ExternalNotifyException( args.ErrorCode, syroBex.Navigator.Config.Utility.ErrorCode.WO_ERR_MODIFY );
								}
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Processes KeyDown start message from external area.
		/// </summary>
		/// <param name="sender">origin of event</param>
		/// <param name="e">key event arguments</param>
		/// <exception cref="ArgumentNullException"></exception>
		private void QnXUnitConfig_KeyDown(object sender, KeyEventArgs e)
		{	
			// A null sender or null arguments throw instead of being passed on to OnKeyDown.
			if (sender == null || e == null)
			{
				throw new ArgumentNullException();
			}
			OnKeyDown(sender, e);
		}
		#endregion

	}
}
