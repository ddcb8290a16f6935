/*
 * Part of a diagram editing control that links the diagram and model events to handlers and
 * prepares pasted or dragged nodes. Pasted nodes are checked for base-unit allocation, and their
 * import and link-file data is cleared. Parameter values and ECAD label data are gathered by
 * raising events and stored in each node's parts attributes. Node collections are widened with, or
 * narrowed to exclude, the nodes linked to bitmap nodes. The designer layout is built here, and
 * drag events are routed through null checks, with drag-over first tested for a three-part robot
 * group.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Syncfusion.Windows.Forms.Diagram;
using System.Drawing.Printing;

using syroBex.Navigator.QnXUnitConfig.Data;
using syroBex.Navigator.QnXUnitConfig.Interface;

using syroBex.Navigator.ConfigBase;
using syroBex.Navigator.ConfigBase.Interface;

using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.QnXUnitConfig.Properties; 
using syroBex.Navigator.Config.Data;
namespace syroBex.Navigator.QnXUnitConfig
{
    public partial class QnXUnitConfigControl : BaseUnitConfigControl, IQnXUserControlDiagram, IBaseUserControlDiagram, IQnXMenuExternalNotify, IBaseMenuExternalNotify, IQnXEventExternalNotify, IBaseExternalNotify
    {
        #region ConfigPBase 从母类中集合是

        // 编辑文本框事件
        protected void AttachEventHandle()
        {
            // 键盘按下
            configDiagram.KeyDown += new System.Windows.Forms.KeyEventHandler(QnXUnitConfig_KeyDown);
            // 拖拽
            configDiagram.DragEnter += new System.Windows.Forms.DragEventHandler(QnXUnitConfig_DragEnter);
            // Drop, drag-over and drag-leave go through the wrappers below, which throw on null
            // arguments before passing the event on to the base On... handlers.
            configDiagram.DragDrop += new System.Windows.Forms.DragEventHandler(QnXUnitConfig_DragDrop);
            configDiagram.DragOver += new DragEventHandler(QnXUnitConfig_DragOver);
            configDiagram.DragLeave += new EventHandler(QnXUnitConfig_DragLeave);
            configDiagram.MouseDown += new MouseEventHandler(QnXUnitConfig_MouseDown);
            configDiagram.MouseUp += new MouseEventHandler(QnXUnitConfig_MouseUp);
            configDiagram.MouseMove += new MouseEventHandler(QnXUnitConfig_MouseMove);
            // Each subscription here uses +=, so this method must run once per control, or every
            // handler will fire more than once.
            configDiagram.MouseWheelZoom += new Syncfusion.Windows.Forms.MouseWheelZoomEventHandler(QnXUnitConfig_MouseWheelZoom);
            //connections
            this.configDiagram.Model.EventSink.ConnectionsChanging += new CollectionExEventHandler(EventSink_ConnectionsChanging);
            this.configDiagram.Model.EventSink.ConnectionsChanged += new CollectionExEventHandler(EventSink_ConnectionsChanged);
            //vetex
            this.configDiagram.Model.EventSink.VertexChanging += new VertexChangingEventHandler(EventSink_VertexChanging);
            this.configDiagram.Model.EventSink.VertexChanged += new VertexChangedEventHandler(EventSink_VertexChanged);

            this.configDiagram.Model.EventSink.PinPointChanged += new PinPointChangedEventHandler(EventSink_PinPointChanged);
            this.configDiagram.Model.EventSink.PropertyChanged += new Syncfusion.Windows.Forms.Diagram.PropertyChangedEventHandler(EventSink_PropertyChanged);
            //zorder
            this.configDiagram.Model.EventSink.ZOrderChanging += new ZOrderChangingEventHandler(EventSink_ZOrderChanging);
            this.configDiagram.Model.EventSink.ZOrderChanged += new ZOrderChangedEventHandler(EventSink_ZOrderChanged);
            this.configDiagram.Model.EventSink.SizeChanged += new SizeChangedEventHandler(EventSink_SizeChanged);

            this.configDiagram.EventSink.NodeCollectionChanged += new CollectionExEventHandler(EventSink_NodeCollectionChanged);

            //新添加方法
            BaseDocumentEventSink eventSink = this.configDiagram.Model.EventSink as BaseDocumentEventSink;

            // The group and slot-connection events exist only on the BaseDocumentEventSink type,
            // so the model's sink is cast to reach them.
            eventSink.GroupChanged += new GroupChangedEventHandler(EventSink_GroupChanged);
            eventSink.QnXUnitConfig_SlotConnectionChanging += new SlotConnectionChangingHandler(OnSlotConnectionChanging);
            eventSink.QnXUnitConfig_SlotConnectionChanged += new SlotConnectionChangedHandler(OnSlotConnectionChanged);

            // The end of a text edit is raised by the controller's text editor, not by the model
            // sink, so it is subscribed through a cast to BaseTextEditor.
            BaseTextEditor qnxTextEditor = this.configDiagram.Controller.TextEditor as BaseTextEditor;
            qnxTextEditor.EditEnd += new TextEditEventHandler(EventSink_TextEndEdit);
        }
        #endregion
        /// <summary>
        /// Returns true at the first node whose attribute object is an SCBaseUnit with any nonzero
        /// entry in ObjectIDArrayOfUnit, or an SCUnit whose ObjectIDOfBaseUnit is nonzero; zero
        /// means no link. For example, a base unit with IDs {0, 0, 5} returns true on reaching 5. A
        /// null or empty collection throws ArgumentNullException instead of returning false.
        /// </summary>
        private  Boolean HasAllocatedBaseUnit(NodeCollection pasteNodes)
        {
            if (pasteNodes == null || pasteNodes.Count == 0) 
            {
                throw new System.ArgumentNullException();
            }
            foreach (Node node in pasteNodes)
            {
                // Every node is cast straight to IBaseShapeIF, so a node without that interface
                // throws InvalidCastException.
                SCBaseUnit scBaseUnit = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCBaseUnit;
                if (scBaseUnit != null) 
                {
                    foreach (uint unitObjectID in scBaseUnit.ObjectIDArrayOfUnit) 
                    {
                        if (unitObjectID != 0)
                        {
                            return true;
                        }
                    }
                    // A base unit whose IDs are all zero has been fully checked, so the SCUnit
                    // test is skipped for it.
                    continue;
                }

                SCUnit scUnit = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject() as SCUnit;
                if (scUnit != null && scUnit.ObjectIDOfBaseUnit != 0)
                {
                    return true ;
                }
            }
            return false ;
        }
       
        /// <summary>
        /// For each node that has an SC object, this clears the project name on GOT and CPU units
        /// and resets the link-file import flag and path. Pasted copies then carry no import data
        /// from their source.
        /// </summary>
        protected void DeleteLinkImportData(NodeCollection pasteodes)
        {
            foreach (Node objNode in pasteodes)
            {
                //デｌｅｔｅとShow＆importPort的实现，所以不要屏蔽，把导入信息清掉
                SCObject scObject = GetSCObject(objNode);
                if (scObject != null)
                {
                    SCGOTUnit gotUnit = scObject as SCGOTUnit;
                    if (gotUnit != null && gotUnit.ProjectName.Length != 0)
                    { 
                        gotUnit.ProjectName = string.Empty; 
                    }
                    SCCPUUnit cpuUnit = scObject as SCCPUUnit;
                    if (cpuUnit != null && cpuUnit.ProjectName.Length != 0)
                    {
                        cpuUnit.ProjectName = string.Empty;
                    }
                    // This runs inside the loop and passes the whole collection, so with n nodes
                    // that have objects it is applied to the full collection n times.
                    if (this.DataManager.OptionInfo.ShowProjectAssign && !this.DataManager.CanUnitDispay)
                    {
                        this.SetShowProjectAssign(pasteodes);
                    }
                    // This is a direct cast, so property info of another type throws, while null
                    // is let through and skipped.
                    SCPropertyLinkFileInfo linkFileInfo = (SCPropertyLinkFileInfo)scObject.GetPropertyInfo(PropertyType.LinkFile);
                    if (linkFileInfo != null) 
                    {
                        linkFileInfo.ImportFlg = false;
                        linkFileInfo.WsLinkFilePath = string.Empty;
                    }
                }
            }
        }

        #region 计算模块上插入参数时的动作: IQ01/02/05Base,InseptAuxModule调用

        /// <summary>
        /// This hook does nothing here, and subclasses override it to recalculate after parameters
        /// are inserted into units.
        /// </summary>
        protected virtual void ChangedParameter(List<SCObject> scUpdateUnitList)
        { 
            
        }
        #endregion
        
        #region 产品: 调用DataConverter的WriteBackEx

        /// <summary>
        /// Builds the event arguments from the object's ID and the exclude flag and raises the
        /// event through OnGetOtherParameterValueEvent. Subscribers fill arg.listParameterValue,
        /// which is copied into a new list.
        /// </summary>
        private List<ParameterValue> GetParameterValue(SCObject scObject, uint uiExcludeFlg)
        {
            List<ParameterValue> listParameterValue = new List<ParameterValue>();

            // 获得参数
            GetOtherParameterValueEventArgs arg = new GetOtherParameterValueEventArgs();
            arg.uiObjectID = scObject.ObjectID;
            arg.ExcludeFlg = uiExcludeFlg;
            this.OnGetOtherParameterValueEvent(arg);
            listParameterValue.AddRange(arg.listParameterValue);
            return listParameterValue;
        }

        /// <summary>
        /// The node is passed by ref but never reassigned here. The method returns early when the
        /// node has no BizService or when its attributes are not QnXPartsAttributes.
        /// </summary>
        public  void SaveOtherPara(ref Node node)
        {
            if (((IBaseShapeIF)node).BizService == null)
            {
                return;
            }
            QnXPartsAttributes qnXPartsAttributes = ((IBaseShapeIF)node).BizService.PartsAttributes as QnXPartsAttributes;
            if (qnXPartsAttributes == null)
            {
                return;
            }

            List<ParameterValue> pamavalList = null;

            // This flag value is passed through unchanged to the event subscribers, which choose
            // what to exclude.
            uint uiExcludeflg = 3;

            pamavalList = GetParameterValue(qnXPartsAttributes.SCObject, uiExcludeflg);

            // An empty result leaves the attribute's previous ParameterValueList in place rather
            // than clearing it.
            if (pamavalList.Count > 0)
            {
                qnXPartsAttributes.ParameterValueList = pamavalList;
            }
        }
        #endregion

        #region 产品：ECAD标题信息保存

        /// <summary>
        /// Works like GetParameterValue but raises OnGetECADLabelInfoEvent with only the object ID,
        /// then copies the subscribers' eCADLabelInfoList.
        /// </summary>
        private List<ECADLabelInfoChannel> GetECADLabelInfo(SCObject scObject)
        {
            List<ECADLabelInfoChannel> eCADLabelInfoList = new List<ECADLabelInfoChannel>();

            // 获得ECAD标题信息
            GetECADLabelInfoEventArgs arg = new GetECADLabelInfoEventArgs();
            arg.uiObjectID = scObject.ObjectID;
            this.OnGetECADLabelInfoEvent(arg);
            eCADLabelInfoList.AddRange(arg.eCADLabelInfoList);
            return eCADLabelInfoList;
        }

        /// <summary>
        /// Follows the same guards as SaveOtherPara, and the node is again passed by ref without
        /// being reassigned.
        /// </summary>
        public void SaveECADLabelInfo(ref Node node)
        {
            if (((IBaseShapeIF)node).BizService == null)
            {
                return;
            }
            QnXPartsAttributes qnXPartsAttributes = ((IBaseShapeIF)node).BizService.PartsAttributes as QnXPartsAttributes;
            if (qnXPartsAttributes == null)
            {
                return;
            }

            List<ECADLabelInfoChannel> pamavalList = null;

            pamavalList = GetECADLabelInfo(qnXPartsAttributes.SCObject);

            // An empty result keeps any ECADLabelInfoList that is already stored.
            if (pamavalList.Count > 0)
            {
                qnXPartsAttributes.ECADLabelInfoList = pamavalList;
            }
        }
        #endregion

        ///<summary>
        ///追加未被选中的关联节点
        ///</summary>
        ///<param name="nodes"></param>
        ///<returns></returns>
        protected NodeCollection AddLinkedNode(NodeCollection nodes)
        {
            // Returns the input nodes in order, followed by each QnXBitmap's nodeLinkNode that is
            // not already in the input and was not added earlier. For example, {A→C, B→C, D} gives
            // {A, B, D, C}.
            NodeCollection returnCollection = new NodeCollection();
            NodeCollection linkedNodeCollection = new NodeCollection();

            foreach (Node node in nodes)
            {
                QnXBitmap bitMap = node as QnXBitmap;
                if (bitMap == null)
                {
                    continue;
                }

                //检查节点没被select
                Node linkedNode = bitMap.nodeLinkNode;
                if (linkedNode != null)
                {
                    // Both checks are linear searches, so the cost grows with the square of the
                    // collection size.
                    bool isLinkedNodeAlreadySelected = CheckNodeAlreadyExist(nodes, linkedNode);
                    bool isAlreadyAddedLinkedNode = CheckNodeAlreadyExist(linkedNodeCollection, linkedNode);
                    if (!isLinkedNodeAlreadySelected && !isAlreadyAddedLinkedNode)
                    {
                        linkedNodeCollection.Add(linkedNode);
                    }
                }
            }

            returnCollection.AddRange(nodes);
            returnCollection.AddRange(linkedNodeCollection);
            return returnCollection;
        }

        /// <summary>
        /// Compares by reference through ==, stopping at the first match.
        /// </summary>
        protected bool CheckNodeAlreadyExist(NodeCollection nodes, Node addNode)
        {
            bool alreadyAdded = false;
            foreach (Node node in nodes)
            {
                if (node == addNode)
                {
                    alreadyAdded = true;
                    break;
                }
            }
            return alreadyAdded;
        }

        ///<summary>
        ///追加未被选中的关联节点
        ///</summary>
        ///<param name="nodes"></param>
        ///<returns></returns>
        protected BaseNodeCollection AddLinkedNode(BaseNodeCollection nodes)
        {
            BaseNodeCollection returnCollection = new BaseNodeCollection();
            BaseNodeCollection linkedNodeCollection = new BaseNodeCollection();

            foreach (Node node in nodes)
            {
                QnXBitmap bitMap = node as QnXBitmap;
                if (bitMap == null)
                {
                    continue;
                }

                //检查节点没被select
                Node linkedNode = bitMap.nodeLinkNode;
                if (linkedNode != null)
                {
                    bool isLinkedNodeAlreadySelected = CheckNodeAlreadyExist(nodes, linkedNode);
                    bool isAlreadyAddedLinkedNode = CheckNodeAlreadyExist(linkedNodeCollection, linkedNode);
                    if (!isLinkedNodeAlreadySelected && !isAlreadyAddedLinkedNode)
                    {
                        linkedNodeCollection.Add(linkedNode);
                    }
                }
            }

            returnCollection.AddRange(nodes);
            returnCollection.AddRange(linkedNodeCollection);
            return returnCollection;
        }

        /// <summary>
        /// Does the reverse of AddLinkedNode. Non-bitmap nodes and bitmaps without a linked node
        /// are kept, and of the linked bitmaps only the one with bIsMainNode set remains. For
        /// example, a main bitmap M and its linked non-main bitmap S reduce to {M}.
        /// </summary>
        protected BaseNodeCollection DeleteSubNode(BaseNodeCollection nodes)
        {
            BaseNodeCollection returnCollection = new BaseNodeCollection();
            foreach (Node node in nodes)
            {
                QnXBitmap bitMap = node as QnXBitmap;
                //Connection节点
                if (bitMap == null)
                {
                    returnCollection.Add(node);
                }
                else
                {
                    //非模板节点
                    if (bitMap.nodeLinkNode == null)
                    {
                        returnCollection.Add(node);
                    }
                    else
                    {
                        //主节点
                        if (bitMap.bIsMainNode)
                        {
                            returnCollection.Add(node);
                        }
                    }
                }
            }
            return returnCollection;
        }

        /// <summary>
        /// This is the BaseNodeCollection form of the reference search above.
        /// </summary>
        protected bool CheckNodeAlreadyExist(BaseNodeCollection nodes, Node addNode)
        {
            bool alreadyAdded = false;
            foreach (Node node in nodes)
            {
                if (node == addNode)
                {
                    alreadyAdded = true;
                    break;
                }
            }
            return alreadyAdded;
        }
        /// <summary>
        /// This hook is empty here and receives the uint-to-uint ID dictionary built for cloned
        /// nodes after a paste.
        /// </summary>
        protected virtual void AfterPasteUnit(Dictionary<uint, uint> dictCloneNodes) { }

        #region  Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed designer components are released only on an explicit dispose, not when
            // called from a finalizer.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        protected override void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(syroBex.Navigator.ConfigBase.Resources.BaseUnitConfigControl_RC));
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.configDiagram = new syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXDiagram(this.components);
            this.configModel = new syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXModel(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.configDiagram)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.configModel)).BeginInit();
            this.SuspendLayout();
            // 
            // toolTip
            // 
            this.toolTip.AutomaticDelay = 1000;
            this.toolTip.AutoPopDelay = 30000;
            this.toolTip.InitialDelay = 1000;
            this.toolTip.ReshowDelay = 200;
            // 
            // configDiagram
            // 
            this.configDiagram.AllowDrop = true;
            this.configDiagram.Controller.PasteOffset = new System.Drawing.SizeF(8F, 8F);
            this.configDiagram.Controller.PortHeadConnection = null;
            this.configDiagram.Controller.PortTailConnection = null;
            this.configDiagram.HScroll = true;
            this.configDiagram.LayoutManager = null;
            resources.ApplyResources(this.configDiagram, "configDiagram", global::syroBex.Navigator.QnXUnitConfig.Properties.Resources.Culture);
            this.configDiagram.Model = this.configModel;
            this.configDiagram.MouseWheelScrollLines = 1;
            this.configDiagram.Name = "configDiagram";
            this.configDiagram.ScrollGranularity = 0.03125F;
            this.configDiagram.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("configDiagram.ScrollVirtualBounds", global::syroBex.Navigator.QnXUnitConfig.Properties.Resources.Culture)));
            this.configDiagram.ShowRulers = false;
            this.configDiagram.SmartSizeBox = false;
            this.configDiagram.View.Grid.Color = System.Drawing.Color.Silver;
            this.configDiagram.View.Grid.GridStyle = Syncfusion.Windows.Forms.Diagram.GridStyle.Point;
            this.configDiagram.View.Grid.HorizontalSpacing = 8F;
            this.configDiagram.View.Grid.VerticalSpacing = 8F;
            this.configDiagram.View.MouseTrackingEnabled = false;
            this.configDiagram.View.PasteOffsetX = 0;
            this.configDiagram.View.PasteOffsetY = 0;
            this.configDiagram.View.ScrollVirtualBounds = ((System.Drawing.RectangleF)(resources.GetObject("configDiagram.View.ScrollVirtualBounds", global::syroBex.Navigator.QnXUnitConfig.Properties.Resources.Culture)));
            this.configDiagram.VScroll = true;
            // 
            // configModel
            // 
            this.configModel.AttacCheckResults = null;
            this.configModel.BackgroundStyle.Color = System.Drawing.Color.White;
            this.configModel.BackgroundStyle.ForeColor = System.Drawing.Color.Silver;
            this.configModel.BackgroundStyle.PathBrushStyle = Syncfusion.Windows.Forms.Diagram.PathGradientBrushStyle.RectangleCenter;
            this.configModel.CanUngroup = false;
            this.configModel.CheckManager = null;
            this.configModel.CopyMode = false;
            this.configModel.DocumentScale = ((Syncfusion.Windows.Forms.Diagram.PageScale)(resources.GetObject("configModel.DocumentScale", global::syroBex.Navigator.QnXUnitConfig.Properties.Resources.Culture)));
            this.configModel.DocumentSize = ((Syncfusion.Windows.Forms.Diagram.PageSize)(resources.GetObject("configModel.DocumentSize", global::syroBex.Navigator.QnXUnitConfig.Properties.Resources.Culture)));
            this.configModel.ErrorCode = null;
            this.configModel.ErrorManager = null;
            this.configModel.HighlightNode = null;
            this.configModel.HighlightNodeUnitSide = syroBex.Navigator.DiagramCommon.SyncfusionWrap.UnitSide.Left;
            this.configModel.HighLightPorts = null;
            this.configModel.IsTextMode = false;
            this.configModel.LineRoutingEnabled = true;
            this.configModel.LineStyle.DashPattern = null;
            this.configModel.LineStyle.LineColor = System.Drawing.Color.Black;
            this.configModel.LogicalSize = new System.Drawing.SizeF(827F, 1169F);
            this.configModel.MainLinePoint = null;
            this.configModel.ModelErrorCode = 0;
            this.configModel.MoveUnitNodes = new System.Collections.ArrayList();
            this.configModel.OptimizeLineBridging = false;
            this.configModel.PartsFactory = null;
            this.configModel.RectDisplayPC = null;
            this.configModel.ShadowStyle.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.configModel.ShadowStyle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))), ((int)(((byte)(105)))));
            this.configModel.UserControlDiagram = null;
            // 
            // BaseUnitConfigControl
            // 
            resources.ApplyResources(this, "$this", global::syroBex.Navigator.QnXUnitConfig.Properties.Resources.Culture);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.configDiagram);
            this.Name = "BaseUnitConfigControl";
            ((System.ComponentModel.ISupportInitialize)(this.configDiagram)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.configModel)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        #region 操作
        protected QnXUnitConfigDataManager QnXDataManager
        {
            get
            {
                // This is a direct cast, so it throws InvalidCastException if DataManager is not a
                // QnXUnitConfigDataManager.
                return (QnXUnitConfigDataManager)this.DataManager;
            }
        }

        /// <summary>
        /// 方法
        /// </summary>
        /// <param name="sender">QnXUnitConfig_DragLeave</param>
        private void QnXUnitConfig_DragLeave(object sender, EventArgs e)
        {
            if (sender == null || e == null)
            {
                throw new System.ArgumentNullException();
            }
            OnDragLeave(sender, e);
        }

        private void QnXUnitConfig_DragOver(object sender, DragEventArgs e)
        {
            if (sender == null || e == null)
            {
                throw new System.ArgumentNullException();
            }
            // A true result means the robot group set the drop effect itself, so the base
            // OnDragOver is skipped.
            if (CheckRobotTrinityDragOver(sender, e))
            {
                return;
            }
            OnDragOver(sender, e);
        }
       
        //机器人三联件拖拽特殊处理
        private bool CheckRobotTrinityDragOver(object sender, DragEventArgs eArgs)
        {
            if (eArgs == null)
            {
                throw new System.ArgumentNullException();
            }
            // TempNodeCollection holds the nodes being dragged, and a robot group needs at least
            // three entries.
            NodeCollection tempNodeCollection = this.configModel.TempNodeCollection;
            if (tempNodeCollection == null || tempNodeCollection.Count < 3)
            {
                return false;
            }
            Node firstNode = null;
            Node secondNode = null;
            Node thirdNode = null;
            Node thirdConnectionNode = null;

            #region 取得数组中的机器人三联件
            // Nodes are classed by type: a BaseText is the label, a BaseOrthogonalConnector is the
            // third part, and the collection's First is the first part. Any other node becomes the
            // second part, so the last such node wins.
            foreach (Node node in tempNodeCollection)
            {
                if (node is BaseText)
                {
                    thirdConnectionNode = node;
                    continue;
                }
                if (node is BaseOrthogonalConnector)
                {
                    thirdNode = node;
                    continue;
                }

                if (node == tempNodeCollection.First)
                {
                    firstNode = node;
                    continue;
                }

                secondNode = node;
            }
            #endregion

            #region 判断是否是机器人三联件
            // The drag is treated as a robot group only when all three parts were found and the
            // second part's ConnectedUnitList is set.
            if (firstNode == null || secondNode == null || thirdNode == null || ((IBaseShapeIF)secondNode).BizService.PartsAttributes.SpecificUnitInfo.ConnectedUnitList == null)
            {
                return false;
            }
            #endregion

            #region 移除标注
            if (thirdConnectionNode != null)
            {
                // The label is removed from the dragged set, so it is not part of the bounds check
                // or the drop.
                configModel.TempNodeCollection.Remove(thirdConnectionNode);
            }
            #endregion


            #region 防止机器人三联件拖拽时产生无效数据
            
            SizeF logicalSize = configModel.LogicalSize;     //图纸区域大小

            RectangleF rectWork = new RectangleF(0, 0, logicalSize.Width, logicalSize.Height);//图纸区域
           
            // The group's bounds take X from the second part's left edge, Y from the first part's
            // top, the second part's width, and a height equal to the three part heights added
            // together.
            RectangleF rectRobot = new RectangleF(
                      secondNode.PinPoint.X - secondNode.PinPointOffset.Width,
                      firstNode.PinPoint.Y - firstNode.PinPointOffset.Height,
                      secondNode.Size.Width, firstNode.Size.Height + thirdNode.Size.Height + secondNode.Size.Height); //机器人三联件的区域

            // This is the horizontal gap from the group's left edge to the first part's left edge.
            // For example, a first part at left 40 and a second at left 24 give an offset of 16.
            float xPointOffset = firstNode.PinPoint.X - firstNode.PinPointOffset.Width - rectRobot.X;

            // DragEventArgs gives screen coordinates, so they are turned into client coordinates,
            // snapped to the grid, and then converted into model coordinates.
            POINTNATIVE pointScreen = new POINTNATIVE(eArgs.X, eArgs.Y);
            NativeMethods.ScreenToClient((configDiagram.Controller.Viewer as BaseDiagram).Handle, ref pointScreen);
            PointF pointCurrent = new PointF((float)pointScreen.X, (float)pointScreen.Y);   //鼠标位置

            pointCurrent = configDiagram.View.Grid.GetNearestGridPoint(pointCurrent);       //鼠标位置(格位对齐)
            pointCurrent = configDiagram.Controller.ConvertToModelCoordinates(pointCurrent);  //鼠标位置(转换到逻辑位置)
            // The first part's top-left is placed at the snapped mouse point. With a mouse X of
            // 100 and an offset of 16, the group's left edge is 84.
            rectRobot.X = pointCurrent.X - xPointOffset;
            rectRobot.Y = pointCurrent.Y;   //机器人当前区域
            // The whole group must fit inside the page rectangle from 0,0 to LogicalSize, or the
            // drop is refused.
            if (rectWork.Contains(rectRobot))
            {
                // The effect is written only when it changes, so repeated drag-over events leave
                // it untouched.
                if (eArgs.Effect != DragDropEffects.Copy)   //事件只处理一次，当且区域发生了变化的时
                {
                    eArgs.Effect = DragDropEffects.Copy;
                }
            }
            else if (eArgs.Effect != DragDropEffects.None)
            {
                eArgs.Effect = DragDropEffects.None;        //区域发生变化时处理，当前处于无效区域的处理
            }
            #endregion

            // Every path that passes the group checks returns true, even when the drop is refused.
            return true;
        }

        private void QnXUnitConfig_DragEnter(object sender, DragEventArgs e)
        {
            if (sender == null || e == null)
            {
                throw new System.ArgumentNullException();
            }
            // This passes straight to the base handler once the null check succeeds.
            OnDragEnter(sender, e);
        }

        private void QnXUnitConfig_DragDrop(object sender, DragEventArgs e)
        {
            if (sender == null || e == null)
            {
                throw new System.ArgumentNullException();
            }
            // The drop itself is handled in the base OnDragDrop after the null check.
            OnDragDrop(sender, e);
        }
        #endregion

    }
}
