/*
 * Extends the Syncfusion diagram Model so that appending nodes goes through boundary, allocation
 * and add-data checks, and so that dropped units can be merged with or split from neighbouring
 * units. Other code fills the highlight node, its side, the moved-unit list and the attach-check
 * results. AppendChildren then runs CheckAllocateUnitNode and either AttachNode or
 * UpdateMovedNodeGroupingState, and InitHighlightUnitInfo clears that state. DetachNode and
 * ReCreateGroups split groups wherever CheckManager.CheckUnitAttach rejects a pair of neighbours.
 * After each regrouping UpdateUnitText renumbers the labels, and OnGroupChanged raises a group
 * event when the before and after unit lists differ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.BizServices;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
	/// <summary>
	/// ダイアグラムコントロール上のモデルのラップクラス
	/// </summary>
	public class BaseModel : Model
	{
        /// <summary>
        /// エラーマネージャ
        /// </summary>
        private syroBex.Navigator.Config.Interface.Tool.IBaseErrorMessageManager  m_ErrorManager;

        /// <summary>
        /// チェックマネージャ
        /// </summary>
        private syroBex.Navigator.DiagramCommon.BizServices.IBaseCheckConnection m_CheckManager;
    
        /// <summary>
        /// Utilityマネージャー
        /// </summary>
        private BaseUtilities m_UtilitiesManager;

        /// <summary>
        /// Diagramコントロール
        /// </summary>
        private syroBex.Navigator.Config.Interface.Tool.IBaseUserControlDiagram m_UserControlDiagram;

        /// <summary>
        /// パーツファクトリ
        /// </summary>
        private syroBex.Navigator.Config.Interface.Tool.IBasePartsFactory m_CPartsFactory;

        /// <summary>
        /// 画面の表示に関するノード一時コレクション
        /// </summary>
        private Syncfusion.Windows.Forms.Diagram.NodeCollection m_TempNodeCollection;

        /// <summary>
        /// 表示が変更されたノードのコレクション
        /// </summary>
        private BaseNodeCollection m_UpdateNodeCollection;

        /// <summary>
        /// MouseDown時に接続しているノードのコレクション
        /// </summary>
        private NodeCollection m_MouseDownConnectNodes;

        /// <summary>
        /// MouseUp時に接続しているノードのコレクション
        /// </summary>
        private NodeCollection m_MouseUpConnectNodes;

        /// <summary>
        /// ダイアグラム
        /// </summary>
        private BaseDiagram m_Diagram;

        /// <summary>
        /// メインラインの接続ポイント
        /// </summary>
        private ConnectionPoint m_MainLinePoint;

        /// <summary>
        /// Branchラインの分岐ポート群
        /// </summary>
        private System.Collections.ArrayList m_highLightPorts;

        /// <summary>
        /// PCレイアウトテキストボックス領域
        /// </summary>
        private System.Drawing.Rectangle[] m_rectDisplayPC;

        /// <summary>
        /// 論理エラー時情報（論理チェック関数の戻り値のエラー情報を保持する）
        /// </summary>
        private syroBex.Navigator.Config.Data.LogicalCheckErrorData m_ErrorCode;

        /// <summary>
        /// ライフチャートデータのエラーコード
        /// </summary>
        private int m_ModelErrorCode;

        /// <summary>
        /// ユニット複製のためのオブジェクト追加直後はTrue以外はFalse
        /// </summary>
        private bool m_CopyMode;

        /// <summary>
        /// 移動されたノードに接続している他のノードのコレクション
        /// </summary>
        private BaseNodeCollection m_ConnectNodes;

        /// <summary>
        /// ユニットのグルーピングでノードを取り込んだりする際のハイライト表示のためのノード
        /// </summary>
        private Node m_HighlightNode;

        /// <summary>
        /// ハイライトしているユニットノードの取り込まれる範囲（左側か右側か）
        /// </summary>
        private UnitSide m_HighlightNodeUnitSide;

        /// <summary>
        /// 移動ユニットのbounding rect
        /// </summary>
        private RectangleF m_MoveUnitNodeRect;

        /// <summary>
        /// 移動中のハイライトユニット用格納域
        /// </summary>
        private ArrayList m_MoveUnitNodes;

        /// <summary>
        /// グルーピングの再構成が行われたグループのコレクション
        /// </summary>
        private BaseNodeCollection m_ParentGroupList;

        /// <summary>
        /// ユニットの取り込み可否判定の戻り値のコレクション
        /// </summary>
        private Dictionary<Node, UnitAttachCheckResult> m_AttacCheckResults;

        /// <summary>
        /// ユニット取込処理の頻度を抑えるためのフラグ
        /// </summary>
        private bool m_bChangeAttachUnit;

        /// <summary>
        /// テキスト表示かどうか
        /// </summary>
        private bool m_IsTextMode;

        /// <summary>
        /// マウスダウン時に押したボタン
        /// </summary>
        private MouseButtons m_MouseDownButton;

        /// <summary>
        /// 既存のユニケーホ番号を変更しないようにするためのフラグ
        /// </summary>
        private bool m_bUnitReviseMode;

        /// <summary>
        /// ハイライトの際に使う矩形情報
        /// </summary>
        private System.Drawing.Rectangle m_HighlightUnitRect;

		/// <summary>
		/// エラーマネージャ
		/// </summary>
		[Browsable(false)]
		public syroBex.Navigator.Config.Interface.Tool.IBaseErrorMessageManager ErrorManager	
		{
			get
			{
				return m_ErrorManager;
			}
			set
			{
				m_ErrorManager = value;
			}
		}

        /// <summary>
        /// チェックマネージャ
        /// </summary>
        [Browsable(false)]
        public syroBex.Navigator.DiagramCommon.BizServices.IBaseCheckConnection CheckManager
        {
            get
            {
                return m_CheckManager;
            }
            set
            {
                m_CheckManager = value;
                // Assigning a manager also sets its Model to this instance, so the CheckUnitAttach
                // calls made from CheckAllocateUnitNode and ReCreateGroups work on this model. A
                // null value is stored without touching the manager that was set before.
                if ( m_CheckManager != null )
                {
                    m_CheckManager.Model = this;
                }
            }
        }


        /// <summary>
        /// Utilityマネージャー
        /// </summary>
        [Browsable(false)]
        public BaseUtilities UtilitiesManager
        {
            // Initialize creates a BaseUtilities and binds its document to this model. A manager
            // assigned here is stored as given and does not get that binding from this setter.
            get { return m_UtilitiesManager; }
            set { m_UtilitiesManager = value; }
        }

        /// <summary>
        /// Diagramコントロール
        /// </summary>
        [Browsable(false)]
        public syroBex.Navigator.Config.Interface.Tool.IBaseUserControlDiagram UserControlDiagram
        {
            get
            {
                return m_UserControlDiagram;
            }
            set
            {
                m_UserControlDiagram = value;
            }
        }

        /// <summary>
        /// パーツファクトリ
        /// </summary>
        [Browsable(false)]
        public syroBex.Navigator.Config.Interface.Tool.IBasePartsFactory PartsFactory
        {
            get
            {
                return m_CPartsFactory;
            }
            set
            {
                m_CPartsFactory = value;
            }
        }

        /// <summary>
        /// 画面の表示に関するノード一時コレクション
        /// </summary>
        [Browsable(false)]
        public NodeCollection TempNodeCollection
        {
            get
            {
                // Created on first read. Initialize sets the field back to null, so after a reset
                // the next read yields a fresh empty collection.
                if (m_TempNodeCollection == null)
                {
                    m_TempNodeCollection = new NodeCollection();
                }
                return (m_TempNodeCollection);
            }
        }

        /// <summary>
        /// 表示が変更されたノードのコレクション
        /// </summary>
        [Browsable(false)]
        public BaseNodeCollection UpdateNodeCollection
        {
            get
            {
                // ReCreateGroups adds the members of every rebuilt group here, and
                // ClearUpdateNodes empties it. Initialize creates it eagerly; this branch is a
                // fallback for a null field.
                if (m_UpdateNodeCollection == null)
                {
                    m_UpdateNodeCollection = new BaseNodeCollection();
                }
                return (m_UpdateNodeCollection);
            }
        }

        /// <summary>
        /// メインラインの接続ポイント
        /// </summary>
        [Browsable(false)]
        public ConnectionPoint MainLinePoint
        {
            get
            {
                return m_MainLinePoint;
            }
            set
            {
                m_MainLinePoint = value;
            }
        }

        /// <summary>
        /// Branchラインの分岐ポート群
        /// </summary>
        [Browsable(false)]
        public System.Collections.ArrayList HighLightPorts
        {
            get
            {
                // A null assigned through the setter is replaced by a new empty list on the next
                // read, so readers of this property never receive null.
                if (m_highLightPorts == null)
                {
                    m_highLightPorts = new System.Collections.ArrayList();
                }
                return (m_highLightPorts);
            }
            set
            {
                m_highLightPorts = value;
            }
        }

        /// <summary>
        /// PCレイアウトテキストボックス領域
        /// </summary>
        [Browsable(false)]
        public System.Drawing.Rectangle[] RectDisplayPC
        {
            get
            {
                // A missing array is replaced by a zero-length one, so callers can loop over the
                // result without a null check.
                if (m_rectDisplayPC == null)
                {
                    m_rectDisplayPC = new System.Drawing.Rectangle[0];
                }
                return (m_rectDisplayPC);
            }
            set
            {
                m_rectDisplayPC = value;
            }
        }

        /// <summary>
        /// 論理エラー時情報（論理チェック関数の戻り値のエラー情報を保持する）
        /// </summary>
        [Browsable(false)]
        public syroBex.Navigator.Config.Data.LogicalCheckErrorData ErrorCode
        {
            get
            {
                return m_ErrorCode;
            }
            set
            {
                m_ErrorCode = value;
            }
        }

        /// <summary>
        /// ライフチャートデータのエラーコード
        /// </summary>
        [Browsable(false)]
        public int ModelErrorCode
        {
            get
            {
                return m_ModelErrorCode;
            }
            // AppendChildren(NodeCollection, out int) resets this to 0 on every call and stores
            // 4098 when a node fails the model boundary check, so the value only describes the
            // latest append.
            set
            {
                m_ModelErrorCode = value;
            }
        }

        /// <summary>
        /// ユニット複製のためのオブジェクト追加直後はTrue以外はFalse
        /// </summary>
        [Browsable(false)]
        public bool CopyMode
        {
            get
            {
                // Both AppendChildren overloads read this flag. It picks which of them runs the
                // allocation check and whether the highlight state survives the append. In
                // OnGroupChanged it also lets a non-empty result list raise the event even when
                // nothing differs.
                return m_CopyMode;
            }
            set
            {
                m_CopyMode = value;
            }
        }

        /// <summary>
        /// ユニットのグルーピングでノードを取り込んだりする際のハイライト表示のためのノード
        /// </summary>
        [Browsable(false)]
        public Node HighlightNode
        {
            get
            {
                return m_HighlightNode;
            }
            set
            {
                // A non-null value makes AppendChildren run CheckAllocateUnitNode and AttachNode;
                // InitHighlightUnitInfo sets it back to null.
                m_HighlightNode = value;
            }
        }

        /// <summary>
        /// ハイライトしているユニットノードの取り込まれる範囲（左側か右側か）
        /// </summary>
        [Browsable(false)]
        public UnitSide HighlightNodeUnitSide
        {
            get
            {
                return m_HighlightNodeUnitSide;
            }
            set
            {
                // The attach and allocation methods branch on Left and Right; Initialize and
                // InitHighlightUnitInfo reset it to UnKnown.
                m_HighlightNodeUnitSide = value;
            }
        }

        /// <summary>
        /// 移動ユニットのbounding rect
        /// </summary>
        [Browsable(false)]
        public RectangleF MoveUnitNodeRect
        {
            get
            {
                return m_MoveUnitNodeRect;
            }
            set
            {
                m_MoveUnitNodeRect = value;
            }
        }

        /// <summary>
        /// 移動中のハイライトユニット用格納域
        /// </summary>
        [Browsable(false)]
        public ArrayList MoveUnitNodes
        {
            get { return m_MoveUnitNodes; }
            // Entries may be a single Node, a NodeCollection of nodes that move together, or, as
            // AttachNode handles, a BaseGroup. AttachNode continues only when the list holds
            // exactly one entry. The setter can replace the list Initialize created, and
            // InitHighlightUnitInfo clears whichever list is held.
            set { m_MoveUnitNodes = value; }
        }

        /// <summary>
        /// グルーピングの再構成が行われたグループのコレクション
        /// </summary>
        [Browsable(false)]
        public BaseNodeCollection ParentGroupList
        {
            get
            {
                if (m_ParentGroupList == null)
                {
                    // DetachNode replaces the whole list. ReCreateGroups reads it, and
                    // GetAfterUnitList falls back to it when the before list is empty.
                    m_ParentGroupList = new BaseNodeCollection();
                }
                return m_ParentGroupList;
            }
        }

        /// <summary>
        /// ユニットの取り込み可否判定の戻り値のコレクション
        /// </summary>
        [Browsable(false)]
        public Dictionary<Node, UnitAttachCheckResult> AttacCheckResults
        {
            // CheckAllocateUnitNode indexes this by the highlight node whenever it is non-empty,
            // so the highlight node has to be a key then. An empty dictionary makes both
            // AttachNode and CheckAllocateUnitNode return at once.
            get { return m_AttacCheckResults; }
            set { m_AttacCheckResults = value; }
        }

        /// <summary>
        /// ユニット取込処理の頻度を抑えるためのフラグ
        /// </summary>
        [Browsable(false)]
        public bool ChangeAttachUnit
        {
            get { return m_bChangeAttachUnit; }
            // CheckAllocateUnitNode sets this to true when the moved unit already sits next to the
            // highlight node on the chosen side of the same group. AttachNode and DetachNode then
            // return without doing anything until InitHighlightUnitInfo clears it.
            set { m_bChangeAttachUnit = value; }
        }

        /// <summary>
        /// 移動されたノードに接続している他のノードのコレクション
        /// </summary>
        [Browsable(false)]
        public NodeCollection ConnectNodes
        {
            get
            {
                // The field is declared as BaseNodeCollection, so the lazy default is that
                // subclass even though the property exposes NodeCollection.
                if (m_ConnectNodes == null)
                {
                    m_ConnectNodes = new BaseNodeCollection();
                }
                return m_ConnectNodes;
            }
        }

        /// <summary>
        /// ハイライトの際に使う矩形情報
        /// </summary>
        public System.Drawing.Rectangle HighlightUnitRect
        {
            get { return m_HighlightUnitRect; }
            // Initialize and InitHighlightUnitInfo both reset this to Rectangle.Empty.
            set { m_HighlightUnitRect = value; }
        }

        /// <summary>
        /// MouseDown時に接続しているノードのコレクション
        /// </summary>
        [Browsable(false)]
        public NodeCollection MouseDownConnectNodes
        {
            get
            {
                if (m_MouseDownConnectNodes == null)
                {
                    m_MouseDownConnectNodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
                }
                return (m_MouseDownConnectNodes);
            }
        }

        /// <summary>
        /// MouseUp時に接続しているノードのコレクション
        /// </summary>
        [Browsable(false)]
        public Syncfusion.Windows.Forms.Diagram.NodeCollection MouseUpConnectNodes
        {
            get
            {
                if (m_MouseUpConnectNodes == null)
                {
                    m_MouseUpConnectNodes = new Syncfusion.Windows.Forms.Diagram.NodeCollection();
                }
                return (m_MouseUpConnectNodes);
            }
        }

        /// <summary>
        /// ダイアグラム
        /// </summary>
        [Browsable(false)]
        public BaseDiagram DiagramIF
        {
            get
            {
                // The first component of type BaseDiagram found in this model's Container is
                // cached in m_Diagram and reused, and Initialize clears the cache. The scan reads
                // Container, so the model must already be sited in a container when this is read.
                if (m_Diagram == null)
                {
                    foreach (IComponent component in this.Container.Components)
                    {
                        if (component is BaseDiagram)
                        {
                            m_Diagram = (BaseDiagram)(component);
                            break;
                        }
                    }
                }
                return (m_Diagram);
            }
        }

        /// <summary>
        /// テキスト表示かどうか
        /// </summary>
        [Browsable(false)]
        public bool IsTextMode
        {
            get
            {
                return m_IsTextMode;
            }
            set
            {
                m_IsTextMode = value;
                // AddAllNodes flattens each top-level child with its nested members, so nodes
                // inside groups also get their image and label visibility updated.
                syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseNodeCollection nodes = new syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseNodeCollection();
                foreach (Node pnode in this.Children)
                {
                    nodes.AddAllNodes(pnode);
                }

                // The selection list's QuietMode is saved and forced on while node images and
                // label visibility change. The caller's setting is written back at the end.
                bool quiteMode = this.DiagramIF.Controller.SelectionList.QuietMode;
                this.DiagramIF.Controller.SelectionList.QuietMode = true;
                foreach (Node node in nodes)
                {
                    ((syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF)node).BizService.SetImage();
                    if (node is BaseBitmapImage)
                    {
                        (node as BaseBitmapImage).IsTextMode = value;
                    }
                    if (node is syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseConnectorIF)
                    {
                        string lsString = (node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBasePartsShapeIF).BizService.LabelString;
                        // For connectors, the paired label stays hidden when the label string is
                        // empty and otherwise follows the new text mode. Example: value true with
                        // label "A" shows the Pair, while value true with an empty label keeps it
                        // hidden.
                        if (string.Empty == lsString)
                        {
                            (node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBasePartsShapeIF).Pair.Visible = false;
                        }
                        else
                        {
                            (node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBasePartsShapeIF).Pair.Visible = value;
                        }

                        syroBex.Navigator.Config.MSFData.SCNetworkCable cable = ((node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseConnectorIF).BizService).PartsAttributes.GetObject() as syroBex.Navigator.Config.MSFData.SCNetworkCable;
                        // A connector whose attribute object is an SCNetworkCable of type
                        // CCIEFWireless always has its Pair hidden, overriding the result of the
                        // label check above.
                        if (cable != null && (cable.NetworkType == (syroBex.Navigator.Config.MSFData.NetworkType.CCIEFWireless)))
                        {
                            (node as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBasePartsShapeIF).Pair.Visible = false;
                        }
                    }
                }
                this.DiagramIF.Controller.SelectionList.QuietMode = quiteMode;
            }
        }

        /// <summary>
        /// イベントシンク
        /// </summary>
        [Browsable(false)]
        public override DocumentEventSink EventSink
        {
            get
            {
                // The sink is created once, started and wired to the document events before it is
                // returned. OnGroupChanged tests the m_eventSink field instead of this property,
                // so no group event is raised until this getter has been read.
                if (m_eventSink == null)
                {
                    m_eventSink = new BaseDocumentEventSink();
                    m_eventSink.Start();
                    AddDocumentSinkEvents();
                }
                return m_eventSink;
            }
        }

        /// <summary>
        /// マウスダウン時に押したボタン
        /// </summary>
        public MouseButtons MouseDownButton
        {
            get { return m_MouseDownButton; }
            set { m_MouseDownButton = value; }
        }

        #region "Method"

        #region "Constructor"

        /// <summary>
        /// コンストラクター
        /// </summary>
        public BaseModel()
        {
            // Both constructors finish in Initialize, so every instance starts from the same
            // default state.
            this.Initialize();
        }

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="container">container</param>
        public BaseModel(IContainer container)
            : base(container)
        {
            // The null check runs after the base constructor has already received the container.
            // DiagramIF later searches this container for the BaseDiagram.
            if (container == null)
            {
                throw new ArgumentNullException();
            }
            this.Initialize();
        }

        #endregion

        #region "Protected method"

		/// <summary>
		/// ストレッチ時と移動時と取り込み時以外
		/// </summary>
		/// <param name="nodeCollection"></param>
		/// <param name="bInitialize"></param>
		/// <returns></returns>
        public virtual int AppendChildren(NodeCollection nodeCollection, Boolean bInitialize)
        {
            // Returns the number of nodes appended, or 0 when the allocation check fails or the
            // base append adds fewer nodes than were given. On success every shape node is
            // initialized, the highlighted attach or the copy regrouping runs, and a group event
            // is raised if the unit layout changed. Unlike the out-parameter overload, a null
            // collection throws instead of returning 0.
            if (nodeCollection == null)
            {
                throw new ArgumentNullException();
            }
            Node node;
            int num = 0;

            // 割付ができない場合は処理を中断する
            if (!CopyMode
                && m_HighlightNode != null
                && this.CheckAllocateUnitNode() != 0)
            {
                // Outside copy mode the allocation check runs here; the out-parameter overload
                // runs it only in copy mode, so an append through that overload checks once. A
                // failure drops the highlight state and appends nothing.
                InitHighlightUnitInfo();
                return 0;
            }

            int count = nodeCollection.Count;
            int pid = 0;
            // The base call goes to Model's own implementation, not to the override below, so the
            // boundary and add-data checks are not repeated and there is no recursion.
            num = base.AppendChildren(nodeCollection, out pid);
            // The append counts only when every node was taken. For example, 3 nodes given and 2
            // appended gives num 2 against count 3, and the method returns 0.
            if (num == count)
            {
                for (int i = 0; i < nodeCollection.Count; i++)
                {
                    node = nodeCollection[i] as Node;
                    syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseNodeCollection nodes = new syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseNodeCollection();
                    if ((node is IBaseShapeIF))
                    {
                        // BaseText nodes are appended but get neither InitializeNode nor a label
                        // refresh.
                        if(!(node is BaseText))
						{
                            // AddAllNodes flattens the node and its nested members, so each of
                            // them receives InitializeNode with the caller's bInitialize flag.
                            nodes.AddAllNodes(node);
                            foreach (Node groupNode in nodes)
                            {
                                (groupNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.IBaseShapeIF).BizService.InitializeNode(bInitialize);
                            
                                // In copy mode a connector node's biz service receives a
                                // ConnectionsChanged call built from the node with
                                // CollectionExChangeType.Clear, after the node has been
                                // initialized.
                                if ((CopyMode) && (node is IBaseConnectorIF))
                                {
                                    IBaseSinglePartsBizService ibaseSinglePartsBizService = ((IBaseShapeIF)node).BizService;
                                    CollectionExEventArgs collectionExEventArgs = new CollectionExEventArgs(node, CollectionExChangeType.Clear, node, 0);

                                    ibaseSinglePartsBizService.EventSink_ConnectionsChanged(collectionExEventArgs);
                                }
                            }
                            // Labels are refreshed once per top-level node, after all of its
                            // members have been initialized.
                            UpdateUnitText(node);
                        }
                    }
                }
                List<object> beforeUnitList = new List<object>();
                List<object> afterUnitList = new List<object>();

                // The before list must be taken before AttachNode or the copy regrouping changes
                // group membership. Otherwise OnGroupChanged would compare two lists built from
                // the same final state.
                beforeUnitList = this.GetBeforeUnitList();

                // A highlight node means the appended unit was dropped next to another unit and
                // gets merged into it. Without one, copy mode rebuilds groups for the copied
                // collections, first removing them from the children.
                if (m_HighlightNode != null)
                {
                    AttachNode();
                }
                else if (CopyMode)
                {
                    UpdateMovedNodeGroupingState(true);
                }

                // The after list resolves every node in the before list to its current group or to
                // itself, so a merge shows up as fewer or larger units.
                afterUnitList = GetAfterUnitList(beforeUnitList);

                // グループ化のイベント発行
                this.OnGroupChanged(beforeUnitList, afterUnitList);

            }
            else
            {
                num = 0;
            }

            // In copy mode the highlight and move state is kept for the caller. Otherwise it is
            // cleared after every append, whether the append succeeded or not.
            if (!CopyMode)
            {
                InitHighlightUnitInfo();
            }

            return num;
        }

        /// <summary>
        /// ストレッチ時と移動時以外
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <param name="startId"></param>
        /// <returns></returns>
        public override int AppendChildren(NodeCollection nodeCollection, out int startId)
        {
            // The out value is always 0. When no diagram control is set or the collection is null,
            // nothing is appended and 0 is returned; the bool overload rejects a null collection
            // with an exception instead.
            startId = 0;    // 0で初期化
            if (m_UserControlDiagram == null || nodeCollection == null)
            {
                return 0;
            }

            int result = 0;
            // Cleared on every call so that a boundary error from an earlier append is not
            // reported again.
            m_ModelErrorCode = 0;
            try
            {
                // Model内の境界線チェック
                foreach (Node dNode in nodeCollection)
                {
                    // The first node outside the model boundary stops the whole append before any
                    // node is added, recording 4098 in ModelErrorCode.
                    if (!base.CheckBoundaryConstrains(dNode))
                    {
                        m_ModelErrorCode = 4098;
                        return 0;
                    }
                }

                // 割付ができない場合は処理を中断する
                if (CopyMode
                    && m_HighlightNode != null
                    && this.CheckAllocateUnitNode() != 0)
                {
                    // In copy mode the allocation check runs here, before the diagram control is
                    // asked for add data. The bool overload skips it in copy mode, so it runs only
                    // once.
                    InitHighlightUnitInfo();
                    return 0;
                }

                // The diagram control must return 0 for the node data to be accepted. Any other
                // result aborts the append with 0 and no node added.
                result = this.UserControlDiagram.GetAddObjectData(nodeCollection, true);
                if (result != 0)
                {
                    return 0;
                }
				
                // Dispatches to the virtual bool overload, which appends through Model,
                // initializes the nodes and handles attach or copy regrouping. Its count becomes
                // this method's result.
                result = this.AppendChildren(nodeCollection, false);
                if (result != 0)
                {
					
                    // ModObjects is called only after nodes were appended. A nonzero result from
                    // it turns the return value into 0, and the appended nodes are not removed
                    // here.
                    if (this.UserControlDiagram.ModObjects(nodeCollection) != 0)
                    {
                        return 0;
                    }
                }
            }
            catch (Exception ex)
            {
                // 予期しないエラーが発生しました。編集時でいうと、オブジェクトの配置をやり直してください
                ErrorManager.ShowExceptionMessage(ex, 23938, 1);
                // Any exception is reported through ErrorManager with message id 23938, and the
                // append is reported as 0.
                return 0;
            }

            return result;
        }

        /// <summary>
        /// 表示が変更されたノードのコレクションに保存されている
        /// ノードを保存されているノードコレクションと共にクリアする
        /// </summary>
        public virtual void ClearUpdateNodes()
        {
            // Reads the field directly rather than through the lazy property, so it relies on
            // Initialize having created the collection.
            if (m_UpdateNodeCollection.Count != 0)
            {
                m_UpdateNodeCollection.Clear();
            }
        }

        /// <summary>
        /// コンテナの構成部品の初期化
        /// </summary>
        public virtual void Initialize()
        {
            // Resets the per-model working state. It does not touch ErrorManager, CheckManager,
            // IsTextMode or MouseDownButton, so values set on those survive a later call. Calling
            // it again also drops the diagram control, the parts factory and the cached diagram,
            // and replaces the utilities manager.
            m_UserControlDiagram = null;
            m_CPartsFactory = null;
            m_TempNodeCollection = null;
            m_ErrorCode = null;
            m_Diagram = null;
            m_MainLinePoint = null;
            m_highLightPorts = null;
            m_rectDisplayPC = null;
            // 表示に関するノード一時コレクションの作成
            m_UpdateNodeCollection = new BaseNodeCollection();
            m_MouseDownConnectNodes = new NodeCollection();
            m_MouseUpConnectNodes = new NodeCollection();
            m_ModelErrorCode = 0;
            m_CopyMode = false;
            m_ConnectNodes = new BaseNodeCollection();
            m_HighlightNode = null;
            m_HighlightNodeUnitSide = UnitSide.UnKnown;
            m_AttacCheckResults = new Dictionary<Node, UnitAttachCheckResult>();
            m_MoveUnitNodeRect = RectangleF.Empty;
            m_ParentGroupList = new BaseNodeCollection();
            m_MoveUnitNodes = new System.Collections.ArrayList();
            m_bChangeAttachUnit = false;
            m_UtilitiesManager = new BaseUtilities();
            // modelの設定 
            m_UtilitiesManager.document = this;
            // Revise mode starts off. Only the InsertChild, AppendChild and RemoveChild overloads
            // that take a flag turn it on, and each turns it off again.
            m_bUnitReviseMode = false;
            m_HighlightUnitRect = System.Drawing.Rectangle.Empty;
        }

        /// <summary>
        /// ユニットを取り込むメソッド
        /// </summary>
        public virtual void AttachNode()
        {
            // Merges the single moved unit into the highlighted unit. It returns without change
            // when there is no highlight node, when there are no attach-check results, or when
            // CheckAllocateUnitNode found the unit already in place.
            if (m_HighlightNode == null)
            {
                return;
            }

            if (m_AttacCheckResults.Count == 0 || m_bChangeAttachUnit)
            {
                return;
            }

            bool isExist = false;
            int nodeIndex = -1;
            nodeIndex = m_UtilitiesManager.GetExistNodes(m_MoveUnitNodes, ref isExist);
            // GetExistNodes gives an index or -1, but either branch continues only when
            // m_MoveUnitNodes holds exactly one entry; with -1 that entry is used at index 0. Two
            // or more entries mean nothing is attached.
            if (-1 == nodeIndex)
            {
                if (m_MoveUnitNodes.Count != 1)
                {
                    return;
                }
                else
                {
                    nodeIndex = 0;
                }
            }
            else
            {
                if (m_MoveUnitNodes.Count != 1)
                {
                    // 取込み時で、移動ユニットに既存ユニットと非既存ユニットが混在する場合は、
                    // 何かする必要はない
                    return;
                }
            }

            Dictionary<ConnectionPoint, EndPoint> dictConnection = new Dictionary<ConnectionPoint, EndPoint>();
            NodeCollection nodeCollection = new NodeCollection();
            // A NodeCollection entry is copied. A BaseGroup entry has its members copied and is
            // then emptied so the members can join another group. Anything else is taken as a
            // single node.
            if (m_MoveUnitNodes[nodeIndex] is NodeCollection)
            {
                nodeCollection.AddRange(m_MoveUnitNodes[nodeIndex] as NodeCollection);
            }
            else if (m_MoveUnitNodes[nodeIndex] is BaseGroup)
            {
                nodeCollection.AddRange((m_MoveUnitNodes[nodeIndex] as BaseGroup).Nodes);
                (m_MoveUnitNodes[nodeIndex] as BaseGroup).RemoveAllChildren();
            }
            else
            {
                nodeCollection.Add(m_MoveUnitNodes[nodeIndex] as Node);
            }

            // A highlight node that sits directly in the model is wrapped together with the moved
            // nodes in a new group. A highlight node inside a group has the moved nodes inserted
            // into that group.
            if (m_HighlightNode.Parent is BaseModel)
            {
                AttachToSingleNode(nodeCollection, ref dictConnection);
            }
            else
            {
                AttachToGroupNode(nodeCollection, ref dictConnection);
            }

            // Connections captured before the nodes were removed and repositioned are reapplied
            // with TryConnect once the nodes are in their final places.
            foreach (ConnectionPoint connectionPoint1 in dictConnection.Keys)
            {
                connectionPoint1.TryConnect(dictConnection[connectionPoint1]);
            }

            //エラーを発生させないために追加。
            //ロジックの取り込み時に、テキスト表示の場合の要素の隠した状態をSelectionListから
            //RemoveするとSelectionの数が変わり例外エラーが発生するので、ここでSelectionをやり直し。
            this.DiagramIF.Controller.SelectionList.Clear();
            this.DiagramIF.Controller.SelectionList.AddRange(nodeCollection);
        }

        /// <summary>
        /// 単一ノードへの取り込み
        /// </summary>
        /// <param name="moveNodes">移動ノード群</param>
        /// <param name="dictConnection">ユニット間の接続</param>
        protected virtual void AttachToSingleNode(NodeCollection moveNodes, ref Dictionary<ConnectionPoint, EndPoint> dictConnection)
        {
            // Builds a new group from the highlight node and the moved nodes. The moved nodes are
            // placed edge to edge on the highlight side, and the group's child order matches their
            // left-to-right order.
            float xMove = 0;
            int startIndex = 0;
            int offset = 0;

            NodeCollection attachNodes = new NodeCollection(moveNodes, false);

            // A moved set that already contains the highlight node cannot be attached to itself,
            // so nothing changes.
            if (moveNodes.Contains(m_HighlightNode))
            {
                return;
            }

            // Left side: the highlight node goes last in attachNodes, and the moved nodes, at
            // indices 0 to n-1, are placed leftward from its left edge starting with the last one.
            // Example: left edge 100, moved A of width 30 then B of width 20, with pin offsets of
            // half their widths. B gets pin x 90, A gets 65, and the group order is A, B,
            // highlight.
            if (m_HighlightNodeUnitSide == UnitSide.Left)
            {
                xMove = m_HighlightNode.BoundingRectangle.Left;
                startIndex = moveNodes.Count - 1;
                offset = -1;
                attachNodes.Insert(attachNodes.Count, m_HighlightNode);
            }
            else if (m_HighlightNodeUnitSide == UnitSide.Right)
            {
                // Right side: the highlight node goes first, so the moved nodes occupy indices 1
                // to n and are placed rightward from its right edge. Example: right edge 100 with
                // widths 30 and 20 and pin offsets 15 and 10 gives pin x 115 and 140.
                xMove = m_HighlightNode.BoundingRectangle.Right;
                startIndex = 1;
                offset = +1;
                attachNodes.Insert(0, m_HighlightNode);
            }

            // Only ports with exactly one connection are recorded. Each port is its own dictionary
            // key, so it is stored once.
            foreach (Node node in attachNodes)
            {
                foreach (ConnectionPoint connectionPoint in node.Ports)
                {
                    if (connectionPoint.Connections.Count == 1)
                    {
                        dictConnection.Add(connectionPoint, connectionPoint.Connections[0]);
                    }
                }
            }

            // Each moved node is aligned to the highlight node's top plus its own pin offset
            // height. xMove then advances by the node's width in the direction of offset.
            for (int i = 0; i < moveNodes.Count; i++)
            {
                // Moved nodes still directly in the model are detached with revise mode on, so
                // they keep their names and registrations while they move into the new group.
                if (attachNodes[startIndex].Parent is BaseModel)
                {
                    RemoveChild(attachNodes[startIndex], true);
                }

                // m_Diagram is the field cached by DiagramIF and is read directly here. When the
                // moved set is recognised as EXE during a drag, SetEXEPinPoint lays out its three
                // nodes from the current xMove instead of using the single-node placement.
                if (UtilitiesManager.IsEXE(moveNodes)
                    && m_Diagram.IsDragging)
                {
                    SetEXEPinPoint(moveNodes, new PointF(xMove, m_HighlightNode.BoundingRectangle.Top));
                }
                else
                {
                    attachNodes[startIndex].PinPoint = new PointF(xMove + offset * (attachNodes[startIndex].PinPointOffset.Width),
                                                                  m_HighlightNode.BoundingRectangle.Top + attachNodes[startIndex].PinPointOffset.Height);
                }
                xMove += offset * (attachNodes[startIndex].Size.Width);
                startIndex += offset;
            }

            // The new group takes the highlight node's z-order, so it stays at the same depth the
            // highlight node had.
            int zOrder = m_HighlightNode.ZOrder;
            this.RemoveChild(m_HighlightNode, true);
            BaseGroup group = new BaseGroup(attachNodes);
            this.InsertChild(group, zOrder, true);

            // Labels are recomputed for the new group, which numbers its members in their new
            // order.
            UpdateUnitText(group);
        }

        /// <summary>
        /// ノードのグループへの取り込み
        /// </summary>
        /// <param name="moveNodes">移動ノード群</param>
        /// <param name="dictConnection">ユニット間の接続</param>
        protected virtual void AttachToGroupNode(NodeCollection moveNodes, ref Dictionary<ConnectionPoint, EndPoint> dictConnection)
        {
            // Inserts the moved nodes into the highlight node's group. node1 and node2 are the
            // highlight node's left and right neighbours; they decide whether the moved nodes go
            // to an end of the group or between two members.
            Node node1 = (m_HighlightNode as BaseBitmap).GetAttachedNode(UnitSide.Left);
            Node node2 = (m_HighlightNode as BaseBitmap).GetAttachedNode(UnitSide.Right);
            BaseGroup tempNode = (m_HighlightNode.Parent) as BaseGroup;
            PointF[] pt = { PointF.Empty };
            int startIndex = 0;
            int num = 0;
            float groupWidth = 0;
            int groupCount = 0;
            
            // At the left end of the group, the moved nodes go in at index 0 and are placed
            // leftward from the highlight node's left edge, starting with the last. At the right
            // end, they are appended and placed rightward from its right edge.
            if (node1 == null && m_HighlightNodeUnitSide == UnitSide.Left)
            {
                groupCount = 0;
                pt[0] = new PointF(m_HighlightNode.BoundingRectangle.Left, m_HighlightNode.BoundingRectangle.Top);
                startIndex = moveNodes.Count - 1;
                num = -1;
            }
            else if (node2 == null && m_HighlightNodeUnitSide == UnitSide.Right)
            {
                groupCount = tempNode.ChildCount;
                pt[0] = new PointF(m_HighlightNode.BoundingRectangle.Right, m_HighlightNode.BoundingRectangle.Top);
                startIndex = 0;
                num = 1;
            }
            else
            {
                // Between two members, the insertion index is the highlight node's own index on
                // the Left side or the index after it on the Right side. Placement always runs
                // rightward from pt.
                if (m_HighlightNodeUnitSide == UnitSide.Left)
                {
                    groupCount = tempNode.GetChildIndex(m_HighlightNode);
                    pt[0] = new PointF(m_HighlightNode.BoundingRectangle.Left, m_HighlightNode.BoundingRectangle.Top);
                }
                else if (m_HighlightNodeUnitSide == UnitSide.Right)
                {
                    groupCount = tempNode.GetChildIndex(m_HighlightNode) + 1;
                    pt[0] = new PointF(m_HighlightNode.BoundingRectangle.Right, m_HighlightNode.BoundingRectangle.Top); ;
                }
                startIndex = 0;
                num = 1;
            }
            // pt is passed through the transformations of the highlight node's parents before the
            // moved nodes are positioned from it.
            HandlesHitTesting.GetParentsTransformations(m_HighlightNode, false).TransformPoints(pt);

            // groupWidth sums the moved widths so that later members can be shifted by that
            // amount. Connections are captured for each moved node before it leaves the model.
            for (int i = 0; i < moveNodes.Count; i++)
            {
                foreach (ConnectionPoint cp1 in moveNodes[startIndex].Ports)
                {
                    if (cp1.Connections.Count == 1)
                    {
                        dictConnection.Add(cp1, cp1.Connections[0]);
                    }
                }

                if (moveNodes[startIndex].Parent is BaseModel)
                {
                    RemoveChild(moveNodes[startIndex], true);
                }

                if (UtilitiesManager.IsEXE(moveNodes)
                    && m_Diagram.IsDragging)
                {
                    SetEXEPinPoint(moveNodes, pt[0]);
                }
                else
                {
                    moveNodes[startIndex].PinPoint = new PointF(pt[0].X + num * moveNodes[startIndex].PinPointOffset.Width,
                                                                pt[0].Y + moveNodes[startIndex].PinPointOffset.Height);
                }
                groupWidth += moveNodes[startIndex].Size.Width;
                pt[0].X += num * moveNodes[startIndex].Size.Width;
                startIndex += num;
            }

            // Members from the insertion index onward are shifted right by the total moved width
            // to open the gap. Example: with children A, H, C and the Right side, groupCount is 2;
            // a moved width of 30 moves C right by 30, and the final order is A, H, moved, C. At
            // either end nothing needs shifting.
            if (groupCount > 0)
            {
                for (int index = groupCount; index < tempNode.ChildCount; index++)
                {
                    Node child = tempNode.GetChild(index);
                    child.PinPoint = new PointF(child.PinPoint.X + groupWidth, child.PinPoint.Y);
                }
            }

            // Inserting at an increasing index keeps the moved nodes in their collection order
            // inside the group.
            foreach (Node node in moveNodes)
            {
                tempNode.InsertChild(node, groupCount);
                groupCount++;
            }
            UpdateUnitText(tempNode);
        }

        /// <summary>
        /// ユニットの割付チェック。本メソッドを呼ぶ前に ModelScript上のチェックが行われていること。
        /// </summary>
        /// <returns>割付エラー。割付できない場合は1以上を返す</returns>
        public virtual int CheckAllocateUnitNode()
        {
            // Returns 0 when the drop is allowed, 1 when the moved width does not fit between the
            // highlight unit and the model edge, or 4120 when the LHead checks fail. A failure
            // stores the error details in ErrorCode. An allowed drop of a unit already in place
            // sets m_bChangeAttachUnit instead.
            int returnValue = 0;
            LogicalCheckErrorData errorData = new LogicalCheckErrorData();
            // This error data, carrying code 4107, is what the left and right fit checks store in
            // ErrorCode when they fail.
            errorData.ErrorCode = 4107u;

            if (m_HighlightNode == null)
            {
                return returnValue;
            }

            if (m_AttacCheckResults.Count == 0)
            {
                return returnValue;
            }

            bool isExist = false;
            int nodeIndex = -1;

            // As in AttachNode, several moved entries end the check with 0. With -1 and a single
            // entry, that entry is used at index 0.
            nodeIndex = m_UtilitiesManager.GetExistNodes(m_MoveUnitNodes, ref isExist);
            if (-1 == nodeIndex)
            {
                if (m_MoveUnitNodes.Count > 1)
                {
                    return returnValue;
                }
                else
                {
                    nodeIndex = 0;
                }
            }
            else
            {
                if (m_MoveUnitNodes.Count != 1)
                {
                    // 取込み時で、移動ユニットに既存ユニットと非既存ユニットが混在する場合は、
                    // 何かする必要はない
                    return returnValue;
                }
            }

            UnitAttachCheckResult checkResult = m_AttacCheckResults[m_HighlightNode];

            NodeCollection moveNodes = new NodeCollection();

            // Unlike AttachNode, a BaseGroup entry is not expanded here and counts as one node.
            if (m_MoveUnitNodes[nodeIndex] is NodeCollection)
            {
                moveNodes.AddRange(m_MoveUnitNodes[nodeIndex] as NodeCollection);
            }
            else
            {
                moveNodes.Add(m_MoveUnitNodes[nodeIndex] as Node);
            }

            // When the highlight node is grouped, the whole group is compared against the moved
            // nodes in the LHead checks.
            NodeCollection highlightNodes = new NodeCollection();
            if (m_HighlightNode.Parent is BaseGroup)
            {
                highlightNodes.AddRange(((m_HighlightNode.Parent) as BaseGroup).Nodes);
            }
            else
            {
                highlightNodes.Add(m_HighlightNode);
            }

            // The LHead checks run in both directions. If either side contains an LHead unit, the
            // other side must be an LHead-connectable group; otherwise 4120 is stored in ErrorCode
            // and returned.
            if (m_UtilitiesManager.IsExistLHeadUnit(moveNodes) &&
                !m_UtilitiesManager.IsLHeadConnectableGroup(highlightNodes))
            {
                this.ErrorCode = new LogicalCheckErrorData();
                this.ErrorCode.ErrorCode = 4120u;
                return 4120;
            }

            if (m_UtilitiesManager.IsExistLHeadUnit(highlightNodes) &&
                !m_UtilitiesManager.IsLHeadConnectableGroup(moveNodes))
            {
                this.ErrorCode = new LogicalCheckErrorData();
                this.ErrorCode.ErrorCode = 4120u;
                return 4120;
            }

            // This branch handles moving nodes within the same group as the highlight node.
            if (m_HighlightNode.Parent is BaseGroup
                && moveNodes[0].Parent is BaseGroup
                && m_HighlightNode.Parent == moveNodes[0].Parent)
            {
                // If the moved nodes already sit right next to the highlight node on the chosen
                // side, the drop changes nothing. The flag makes AttachNode and DetachNode skip
                // their work, and 0 is returned.
                if ((m_HighlightNodeUnitSide == UnitSide.Right && (m_HighlightNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseBitmap).GetAttachedNode(UnitSide.Right) == moveNodes[0]) ||
                    (m_HighlightNodeUnitSide == UnitSide.Left && (m_HighlightNode as syroBex.Navigator.DiagramCommon.SyncfusionWrap.BaseBitmap).GetAttachedNode(UnitSide.Left) == moveNodes[moveNodes.Count - 1]))
                {
                    m_bChangeAttachUnit = true;
                    return returnValue;
                }

                Node node11 = (m_HighlightNode as BaseBitmap).GetAttachedNode(UnitSide.Left);
                Node node12 = (m_HighlightNode as BaseBitmap).GetAttachedNode(UnitSide.Right);

                // node21 and node22 are the neighbours just outside the moved run, the ones left
                // behind when the run is taken out of the group.
                Node node21 = (moveNodes[0] as BaseBitmap).GetAttachedNode(UnitSide.Left);
                Node node22 = (moveNodes[moveNodes.Count - 1] as BaseBitmap).GetAttachedNode(UnitSide.Right);

                // Starts at 1 so that a missing neighbour counts like a failed CheckUnitAttach. A
                // result of 0 means node21 and node22 may join once the run leaves.
                int retChkUnitAttach = 1;
                if ((node21 != null)
                    && (node22 != null))
                {
                    retChkUnitAttach = this.CheckManager.CheckUnitAttach(node21, UnitSide.Right, node22);
                }



                // When the left-behind neighbours can join, only a drop at the left end of the
                // group is checked against the left edge of the model.
                if ((retChkUnitAttach == 0)
                    && (node21 != null)
                    && (node22 != null))                    
                {
                    if (node11 == null
                        && m_HighlightNodeUnitSide == UnitSide.Left)
                    {
                        returnValue = CheckAllocateUnitNodeLeft(m_HighlightNode.Parent as BaseGroup, moveNodes, errorData);
                    }
                }
                else                
                {
                    // When they cannot join, a left-end drop is checked against the left edge. A
                    // drop where the highlight node's pin x is at or right of node22's is checked
                    // against the right edge. Other positions pass.
                    if (node11 == null
                        && m_HighlightNodeUnitSide == UnitSide.Left)
                    {
                        returnValue = CheckAllocateUnitNodeLeft(m_HighlightNode.Parent as BaseGroup, moveNodes, errorData);
                    }
                    else if (node22 != null)
                    {
                        if (m_HighlightNode.PinPoint.X >= node22.PinPoint.X)
                        {
                            returnValue = CheckAllocateUnitNodeRight(m_HighlightNode.Parent as BaseGroup, moveNodes, errorData);
                        }
                    }
                }
            }
            else
            {
                Node node1 = (m_HighlightNode as BaseBitmap).GetAttachedNode(UnitSide.Left);
                Node node2 = (m_HighlightNode as BaseBitmap).GetAttachedNode(UnitSide.Right);
                Node hlNode = m_HighlightNode.Parent is BaseGroup ? m_HighlightNode.Parent as BaseGroup : m_HighlightNode;

                // Here the highlight unit and the moved nodes are in different units, and hlNode
                // is the highlight's whole group when it has one. A Right drop always takes the
                // right-edge check. A Left drop takes the left-edge check when the highlight has
                // no left neighbour, the right-edge check when it has neighbours on both sides,
                // and no check when it has only a left neighbour.
                if ((node1 != null
                    && node2 != null)
                    || (node1 == null
                    && m_HighlightNodeUnitSide == UnitSide.Right)
                    || (node2 == null
                    && m_HighlightNodeUnitSide == UnitSide.Right))
                {
                    returnValue = CheckAllocateUnitNodeRight(hlNode, moveNodes, errorData);
                }
                else if (node1 == null)
                {
                    returnValue = CheckAllocateUnitNodeLeft(hlNode, moveNodes, errorData);
                }
            }

            return returnValue;
        }

        /// <summary>
        /// ユニット割り付けが左からおさまるかチェック
        /// </summary>
        /// <param name="hightLightNode">割込の前のノード予定またはGroup</param>
        /// <param name="moveUnitNodes">移動ノード群</param>
        /// <param name="errorData">エラーが発生した時の情報</param>
        /// <returns>割付エラー。割付できない場合は1以上を返す</returns>
        protected virtual int CheckAllocateUnitNodeLeft(
            Node hightLightNode,
            NodeCollection moveUnitNodes,
            LogicalCheckErrorData errorData)
        {
            // Subtracts each moved width from the highlight unit's left edge; a negative result
            // means the run would extend past the model's left edge. Example: a left edge of 50
            // with widths 30 and 30 gives -10, so the error data is stored and 1 returned. A
            // result of exactly 0 still fits.
            int returnValue = 0;
            float width = hightLightNode.BoundingRectangle.Left;

            foreach (Node node in moveUnitNodes)
            {
                width -= node.Size.Width;
            }

            if (width < 0)
            {
                this.m_ErrorCode = errorData;
                returnValue = 1;
            }

            return returnValue;
        }

        /// <summary>
        /// ユニット割り付けが右からおさまるかチェック
        /// </summary>
        /// <param name="hightLightNode">割込の前のノード予定またはGroup</param>
        /// <param name="moveUnitNodes">移動ノード群</param>
        /// <param name="errorData">エラーが発生した時の情報</param>
        /// <returns>割付エラー。割付できない場合は1以上を返す</returns>
        protected virtual int CheckAllocateUnitNodeRight(
            Node hightLightNode,
            NodeCollection moveUnitNodes,
            LogicalCheckErrorData errorData)
        {
            // Adds each moved width to the highlight unit's right edge and compares the total with
            // the model width. Example: model width 500, right edge 460 and widths 30 and 20 give
            // 510, which exceeds 500, so the error data is stored and 1 returned. A total of
            // exactly 500 still fits.
            int returnValue = 0;
            SizeF size = new SizeF(this.Bounds.Width, this.Bounds.Height);
            float width = hightLightNode.BoundingRectangle.Right;

            foreach (Node node in moveUnitNodes)
            {
                width += (node.Size.Width);
            }

            if (width > size.Width)
            {
                this.m_ErrorCode = errorData;
                returnValue = 1;
                return returnValue;
            }

            return returnValue;
        }

        /// <summary>
        /// ユニットの分離の実行
        /// </summary>
        public virtual void DetachNode()
        {
            // Takes each moved entry out of its group and then rebuilds the affected groups.
            // Nothing happens when CheckAllocateUnitNode found the unit already in place.
            if (m_bChangeAttachUnit)
            {
                return;
            }

            BaseNodeCollection parentGroup = new BaseNodeCollection();

            // An entry that is a Node, including a BaseGroup, is handled as one node. Any other
            // entry is taken as a NodeCollection, and its first node decides which group it
            // leaves.
            for (int index = 0; index < m_MoveUnitNodes.Count; index++)
            {
                BaseNodeCollection nodes = new BaseNodeCollection();
                if (m_MoveUnitNodes[index] is Node)
                {
                    nodes.Add(m_MoveUnitNodes[index] as Node);
                }
                else
                {
                    nodes.AddRange(m_MoveUnitNodes[index] as NodeCollection);
                }

                if (nodes[0].Parent is BaseGroup)
                {
                    BaseGroup tempGroup = (BaseGroup)nodes[0].Parent;
                    // The group is locked for the removal and unlocked afterwards.
                    // RemoveGroupNodes also deletes the group from the model if no member remains.
                    tempGroup.LockUpdate = true;
                    RemoveGroupNodes(tempGroup, nodes);
                    tempGroup.LockUpdate = false;

                    // A group left with one member is dissolved: that member is removed from the
                    // group, relabelled and inserted directly into the model at the group's
                    // z-order with revise mode on. The now empty group is still recorded, and
                    // ReCreateGroups skips it.
                    if (tempGroup.ChildCount == 1)
                    {
                        Node node = tempGroup.Nodes[0];
                        int index2 = tempGroup.ZOrder; 
                        tempGroup.RemoveChild(node);
                        UpdateUnitText(node);
                        InsertChild(node, index2, true);
                    }

                    parentGroup.Add(tempGroup);
                }
            }

            // The list is replaced, not extended, so only groups touched by this detach are
            // rebuilt.
            m_ParentGroupList = parentGroup;
            ReCreateGroups(false);
        }

        /// <summary>
        /// グルーピングの再構成チェック
        /// </summary>
        public virtual void ReCreateGroups(bool bDelete)
        {
            // Splits each recorded group into runs of neighbours that CheckUnitAttach accepts.
            // Each run replaces the group as a new group, or as a single node for a run of one.
            // With bDelete true, the method also raises the group event and clears the highlight
            // state.
            if (m_ParentGroupList == null)
            {
                return;
            }

            if (m_ParentGroupList.Count != 0)
            {
                List<object> reGroupList = new List<object>(); 
                foreach (BaseGroup group in m_ParentGroupList)
                {
                    // Groups that were deleted or emptied during the detach are skipped.
                    if (group.Parent == null || group.ChildCount == 0)
                    {
                        continue;
                    }

                    // Every member of a rebuilt group is recorded as changed in the update
                    // collection.
                    this.m_UpdateNodeCollection.AddRange(group.Nodes);
                    bool flag = false;
                    BaseNodeCollection collection = new BaseNodeCollection();
                    // The members are copied because the group's own list shrinks as runs are
                    // moved out during the loop.
                    NodeCollection tmpSortUnitNodes = new NodeCollection(group.Nodes, false);
                    int tmpZOrder = group.ZOrder;
                    // Example: members A, B, C, D where A–B and C–D are accepted but B–C is not.
                    // The break after B turns A, B into a new group, and the last member closes C,
                    // D as another; the old group is deleted once empty. A group whose pairs all
                    // pass is still rebuilt as one new group.
                    for (int i = 0; i < tmpSortUnitNodes.Count; i++)
                    {
                        Node tempRightNode = tmpSortUnitNodes[i] as Node;
                        collection.Add(tempRightNode);
                        if ((i + 1) == tmpSortUnitNodes.Count)
                        {
                            // At the last member the run is closed with flag, which is true only
                            // when the previous pair was accepted, so a trailing lone member
                            // becomes a single node.
                            AdjustGroup(group, collection, flag, ref tmpZOrder, ref reGroupList);
                            continue;
                        }
                        Node tempLeftNode = tmpSortUnitNodes[i + 1];
                        // A return of 0 means this member and the next one may stay in the same
                        // unit, so the run continues. Any other result closes the run at this
                        // member.
                        if (this.CheckManager.CheckUnitAttach(tempRightNode, UnitSide.Right, tempLeftNode) == 0)
                        {
                            flag = true;
                        }
                        else
                        {
                            flag = false;
                            // A run of one member is taken out as a single node instead of
                            // becoming a one-member group.
                            bool isReGroup = collection.Count == 1 ? false : true;
                            AdjustGroup(group, collection, isReGroup, ref tmpZOrder, ref reGroupList);
                            collection.Clear();
                        }
                    }
                }
                // Only with bDelete true is the event raised, with an empty before list, and the
                // highlight state cleared. DetachNode passes false.
                if (bDelete == true)
                {
                    this.OnGroupChanged(new List<object>(), reGroupList);
                    this.InitHighlightUnitInfo();
                }
                
            }

        }

        /// <summary>
        /// グループからノードを削除
        /// </summary>
        /// <param name="group">対象グループ</param>
        /// <param name="tmpNodes">削除ノード群</param>
        protected virtual void RemoveGroupNodes(BaseGroup group, BaseNodeCollection tmpNodes)
        {
            // An emptied group is removed from the model straight away through Model's
            // RemoveChild.
            group.Nodes.Remove(tmpNodes);
            if (group.ChildCount == 0)
            {
                base.RemoveChild(group);
            }
        }

        /// <summary>
        /// ノードのグルーピング位置を調整
        /// </summary>
        /// <param name="tmpNodes">ノード群</param>
        protected virtual void AdjustGroupPosition(BaseNodeCollection tmpNodes)
        {
            // Places each member flush against the right edge of the one before it, top aligned,
            // starting from the first member's current position. Example: a left member with right
            // edge 80 and top 10, and a right member with pin offset (15, 5), give the right
            // member pin (95, 15). Zero or one member needs no adjustment.
            int count = tmpNodes.Count;

            if (count <= 1)
            {
                return;
            }

            for (int i = 0; i < count - 1; i++)
            {
                Node leftNode = tmpNodes[i];
                Node rightNode = tmpNodes[i + 1];
                rightNode.PinPoint = new PointF(
                    leftNode.BoundingRectangle.Right + rightNode.PinPointOffset.Width,
                    leftNode.BoundingRectangle.Top + rightNode.PinPointOffset.Height);
            }
        }

        /// <summary>
        /// 任意のグルーピングを行う
        /// </summary>
        /// <param name="isReGroup">グループ化を行う場合はTrue</param>
        /// <param name="group">対象グループ</param>
        /// <param name="tmpNodes">物理追設定モードの有無</param>
        /// <param name="groupZOrder">グループのツリー位置</param>
        /// <param name="unitList"></param>
        protected virtual void AdjustGroup(BaseGroup group, BaseNodeCollection tmpNodes,
            Boolean isReGroup, ref int groupZOrder, ref List<object> unitList)
        {
            // A run of several members is moved out of the old group, re-chained edge to edge,
            // wrapped in a new group and inserted at groupZOrder. A run of one member is moved
            // into the model as a single node.
            if (isReGroup)
            {
                RemoveGroupNodes(group, tmpNodes);
                AdjustGroupPosition(tmpNodes);
                BaseGroup newGroup = new BaseGroup(tmpNodes);

                UpdateUnitText(newGroup);

                InsertChild(newGroup, groupZOrder, true);

                // The unit list receives a NodeCollection of the new group's members, or the node
                // itself in the single-node branch, in the same form GetAfterUnitList uses.
                unitList.Add(new NodeCollection(newGroup.Nodes, false));

                // groupZOrder advances after each insert, so the pieces of a split group keep the
                // order in which they were produced.
                groupZOrder += 1;
            }
            else
            {
                group.RemoveChild(tmpNodes.First);

                UpdateUnitText(tmpNodes.First);

                InsertChild(tmpNodes.First, groupZOrder, true);

                unitList.Add(tmpNodes.First);

                groupZOrder += 1;
            }
        }

        /// <summary>
        /// ユニット上のテキスト表示を行う
        /// </summary>
        /// <param name="node">ノード</param>
        public virtual void UpdateUnitText(Node node)
        {
            // Refreshes the display numbers and range text of an attachable BaseBitmap, or of the
            // members of an attachable BaseGroup. Other nodes are left unchanged, and null is
            // rejected.
            if (node == null)
            {
                throw new ArgumentNullException();
            }
            string sIOInputText = String.Empty;
            string eIOInputText = String.Empty;
            string sIOOutputText = String.Empty;
            string eIOOutputText = String.Empty;

            // 個別ユニットのテキスト表示モードの場合
            if (node is BaseBitmap
                && (node as BaseBitmap).CanAttach)
            {
                BaseBitmap hlNode = node as BaseBitmap;
                // Range text is built only for a unit whose iUnitConfigName is 1 and whose
                // lAppType is APPTYPE_GXW3. The ranges are computed only for unit type GX_W3WD;
                // for other types the start and end strings stay empty.
                if (1 == hlNode.iUnitConfigName
                    && hlNode.lAppType == (long)MSFDefServiceMgr.APPTYPE_GXW3
                    )
                {
                    SCParameterUnit paramUnit = (hlNode.BizService.PartsAttributes.GetObject() as SCUnit).GetParameterInfo(ParameterType.UnitType1) as SCParameterUnit;
                    if (paramUnit != null
                        && (int)ParameterUnitType.GX_W3WD == (int)paramUnit.UnitType)
                    {
                        UInt32 uiEIOInput = 0;

                        UInt32 uiEIOOutput = 0;
                        UInt32 uiNumOfInput = hlNode.uiNumOfInput;
                        UInt32 uiNumOfOutput = hlNode.uiNumOfOutput;
                        UInt32 uiNumOfRealInput = hlNode.uiNumOfRealInput;
                        UInt32 uiNumOfRealOutput = hlNode.uiNumOfRealOutput;

                        // A real count of zero shows "-" for both start and end.
                        if (0 == uiNumOfRealInput)
                        {
                            sIOInputText = "-";
                            eIOInputText = "-";
                        }
                        else
                        {
                            int startIndex = 0;

                            // A single unit's range starts at 0 and ends at the real count minus
                            // 1, capped at 0xFFF. Example: 16 real inputs give end 15, written in
                            // octal and padded to four digits as X0017, with start X0000. Outputs
                            // use the Y prefix in the same way.
                            uiEIOInput = (uint)(startIndex + uiNumOfRealInput - 1);

                            if (uiEIOInput > 0xFFF)
                            {
                                uiEIOInput = 0xFFF;
                            }

                            sIOInputText = Convert.ToString(startIndex, 8).PadLeft(4, '0');
                            sIOInputText = string.Format("X{0}", sIOInputText);

                            eIOInputText = Convert.ToString((int)uiEIOInput, 8).PadLeft(4, '0');
                            eIOInputText = string.Format("X{0}", eIOInputText);
                        }

                        if (0 == uiNumOfRealOutput)
                        {
                            sIOOutputText = "-";
                            eIOOutputText = "-";
                        }
                        else
                        {
                            int startIndex = 0;


                            uiEIOOutput = (uint)(startIndex + uiNumOfRealOutput - 1);

                            if (uiEIOOutput > 0xFFF)
                            {
                                uiEIOOutput = 0xFFF;
                            }

                            sIOOutputText = Convert.ToString(startIndex, 8).PadLeft(4, '0');
                            sIOOutputText = string.Format("Y{0}", sIOOutputText);

                            eIOOutputText = Convert.ToString((int)uiEIOOutput, 8).PadLeft(4, '0');
                            eIOOutputText = string.Format("Y{0}", eIOOutputText);
                        }
                    }

                    Boolean displayXY = hlNode.bXYDisplay;
                    // Start and end are joined with a line break; when no range was computed, the
                    // text is just the line break.
                    eIOInputText = sIOInputText + System.Environment.NewLine + eIOInputText;
                    eIOOutputText = sIOOutputText + System.Environment.NewLine + eIOOutputText;

                    // SetParameterByOffset is skipped for the three TAIKI unit types.
                    if (((int)ParameterUnitType.TAIKI_UNIT_O != (int)paramUnit.UnitType)
                    && (int)ParameterUnitType.TAIKI_UNIT_F != (int)paramUnit.UnitType
                    && (int)ParameterUnitType.TAIKI_UNIT_C != (int)paramUnit.UnitType)
                    {
                        hlNode.SetParameterByOffset(displayXY, eIOInputText, eIOOutputText);
                    }
                }

                // When a number is displayed, a unit with iUnitConfigName 1 shows an empty label,
                // and any other ungrouped unit shows 0.
                if (hlNode.NeedDisplayNumber)
                {
                    if (1 == hlNode.iUnitConfigName)
                    {
                        hlNode.InitialText = String.Empty;
                    }
                    else
                    {
                        hlNode.InitialText = 0.ToString();
                    }
                }
            }
            // ユニットのグループ化の場合
            else if ((node is BaseGroup) && (node as BaseGroup).CanAttach)
            {
                // Members are processed in group order. Members with iUnitConfigName 1 are split
                // around the first IOPoints member: those before it go to tmpNormalUnit and those
                // after it go to tmpIOUnit, while that first IOPoints member opens the range
                // sequence. The remaining members are numbered 0, 1, 2 and so on.
                BaseGroup hlGroup = node as BaseGroup;
                int number = 0;
                NodeCollection tmpNormalUnit = new NodeCollection();
                NodeCollection tmpIOUnit = new NodeCollection();
                bool isSaturater = false;

                UInt32 uiSIOInput = 0;
                UInt32 uiEIOInput = 0;

                UInt32 uiSIOOutput = 0;
                UInt32 uiEIOOutput = 0;

                for (int j = 0; j < hlGroup.ChildCount; j++)
                {
                    BaseBitmap tmpHlNode = hlGroup.GetChild(j) as BaseBitmap;
                    if (1 == tmpHlNode.iUnitConfigName)
                    {
                        if (tmpHlNode != null)
                        {
                            if (isSaturater == false)
                            {
                                // The first member of type IOPoints sets isSaturater, so every
                                // later member with iUnitConfigName 1 is collected into tmpIOUnit
                                // and numbered after the loop.
                                if (tmpHlNode.UserObjectType == ObjectType.IOPoints)
                                {
                                    isSaturater = true;
                                    if (tmpHlNode.lAppType == (long)MSFDefServiceMgr.APPTYPE_GXW3)
                                    {
                                        UInt32 uiNumOfInput = tmpHlNode.uiNumOfInput;
                                        UInt32 uiNumOfOutput = tmpHlNode.uiNumOfOutput;
                                        UInt32 uiNumOfRealInput = tmpHlNode.uiNumOfRealInput;
                                        UInt32 uiNumOfRealOutput = tmpHlNode.uiNumOfRealOutput;

                                        if (0 == uiNumOfRealInput)
                                        {
                                            sIOInputText = "-";
                                            eIOInputText = "-";
                                        }
                                        else
                                        {
                                            // Its range starts at 0, like a single unit's. The
                                            // running start then advances by the declared
                                            // uiNumOfInput, and the members in tmpIOUnit continue
                                            // from there.
                                            uiSIOInput = 0;
                                            uiEIOInput = uiSIOInput + uiNumOfRealInput - 1;

                                            if (uiEIOInput > 0xFFF)
                                            {
                                                uiEIOInput = 0xFFF;
                                            }

                                            sIOInputText = Convert.ToString(uiSIOInput, 8).PadLeft(4, '0');
                                            sIOInputText = string.Format("X{0}", sIOInputText);

                                            eIOInputText = Convert.ToString(uiEIOInput, 8).PadLeft(4, '0');
                                            eIOInputText = string.Format("X{0}", eIOInputText);

                                            uiSIOInput += uiNumOfInput;
                                        }


                                        if (0 == uiNumOfRealOutput)
                                        {
                                            sIOOutputText = "-";
                                            eIOOutputText = "-";
                                        }
                                        else
                                        {
                                            uiSIOOutput = 0;
                                            uiEIOOutput = uiSIOOutput + uiNumOfRealOutput - 1;

                                            if (uiEIOOutput > 0xFFF)
                                            {
                                                uiEIOOutput = 0xFFF;
                                            }

                                            sIOOutputText = Convert.ToString(uiSIOOutput, 8).PadLeft(4, '0');
                                            sIOOutputText = string.Format("Y{0}", sIOOutputText);

                                            eIOOutputText = Convert.ToString(uiEIOOutput, 8).PadLeft(4, '0');
                                            eIOOutputText = string.Format("Y{0}", eIOOutputText);

                                            uiSIOOutput += uiNumOfOutput;

                                        }

                                        Boolean displayXY = tmpHlNode.bXYDisplay;
                                        eIOInputText = sIOInputText + System.Environment.NewLine + eIOInputText;
                                        eIOOutputText = sIOOutputText + System.Environment.NewLine + eIOOutputText;
                                        tmpHlNode.SetParameterByOffset(displayXY, eIOInputText, eIOOutputText);

                                    }
                                }
                                else
                                {
                                    // Members before the IOPoints member lose their label text
                                    // here and are renamed after the loop. For GXW3 they receive
                                    // whatever range text has been built so far.
                                    tmpHlNode.InitialText = String.Empty;
                                    tmpNormalUnit.Add(tmpHlNode);

                                    if (tmpHlNode.lAppType == (long)MSFDefServiceMgr.APPTYPE_GXW3)
                                    {
                                        Boolean displayXY = tmpHlNode.bXYDisplay;

                                        eIOInputText = sIOInputText + System.Environment.NewLine + eIOInputText;
                                        eIOOutputText = sIOOutputText + System.Environment.NewLine + eIOOutputText;

                                        SCParameterUnit paramUnit = (tmpHlNode.BizService.PartsAttributes.GetObject() as SCUnit).GetParameterInfo(ParameterType.UnitType1) as SCParameterUnit;
                                        if (((int)ParameterUnitType.TAIKI_UNIT_O != (int)paramUnit.UnitType)
                                        && (int)ParameterUnitType.TAIKI_UNIT_F != (int)paramUnit.UnitType
                                        && (int)ParameterUnitType.TAIKI_UNIT_C != (int)paramUnit.UnitType)
                                        {
                                            tmpHlNode.SetParameterByOffset(displayXY, eIOInputText, eIOOutputText);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                tmpIOUnit.Add(tmpHlNode);
                            }
                        }
                    }
                    else
                    {
                        // Members with a different iUnitConfigName get sequential numbers starting
                        // at 0, counted across the whole group.
                        if (tmpHlNode != null
                            && tmpHlNode.NeedDisplayNumber)
                        {
                            tmpHlNode.InitialText = number.ToString();
                            number++;
                        }
                    }
                }

                if (isSaturater)
                {
                    // Saturater後に取り込まれているユニットナンバーを取り直す
                    if (tmpNormalUnit.Count > 0)
                    {
                        int tmpCount = 0;//ユニットナンバーを正順にするためーー
                        // tmpCount runs up while j runs down, so the member collected last before
                        // the IOPoints member gets A1. Example: P, Q, R collected in that order
                        // are labelled R A1, Q A2, P A3.
                        for (int j = tmpNormalUnit.Count; j > 0; j--)
                        {
                            tmpCount++;//ユニットナンバーを正順にするためーー
                            BaseBitmap hlNode = tmpNormalUnit[j - 1] as BaseBitmap;

                            if (hlNode.NeedDisplayNumber)
                            {
                                hlNode.InitialText = "A" + tmpCount;
                            }

                        }
                    }

                    // Members after the IOPoints member continue the numbering from number, which
                    // is incremented first, so with no other numbered member the first of them
                    // gets 1. Their ranges continue from the running start and, unlike the first
                    // unit's, carry no X or Y prefix.
                    for (int j = 0; j < tmpIOUnit.Count; j++)
                    {
                        BaseBitmap hlNode = tmpIOUnit[j] as BaseBitmap;

                        if (hlNode.NeedDisplayNumber)
                        {
                            number++;
                            hlNode.InitialText = number.ToString();

                            if (hlNode.lAppType == (long)MSFDefServiceMgr.APPTYPE_GXW3)
                            {
                                UInt32 uiNumOfInput = hlNode.uiNumOfInput;
                                UInt32 uiNumOfOutput = hlNode.uiNumOfOutput;
                                UInt32 uiNumOfRealInput = hlNode.uiNumOfRealInput;
                                UInt32 uiNumOfRealOutput = hlNode.uiNumOfRealOutput;

                                if (0 == uiNumOfRealInput)
                                {
                                    sIOInputText = "-";
                                    eIOInputText = "-";
                                }
                                else
                                {
                                    // If either the start or the end exceeds 0xFFF, both are
                                    // pinned to 0xFFF.
                                    uiEIOInput = uiSIOInput + uiNumOfRealInput - 1;
                                    if (uiSIOInput > 0xFFF || uiEIOInput > 0xFFF)
                                    {
                                        uiSIOInput = 0xFFF;
                                        uiEIOInput = 0xFFF;
                                    }

                                    sIOInputText = Convert.ToString(uiSIOInput, 8).PadLeft(4, '0');

                                    eIOInputText = Convert.ToString(uiEIOInput, 8).PadLeft(4, '0');

                                    if (0 == uiNumOfInput && 0 != uiNumOfRealInput)
                                    {
                                        // 0 == uiNumOfInput && 0 != uiNumOfRealInput
                                        // の時は、実際の点数から算出したI/O割付範囲にするため、１バイトで切り上げ
                                        uiNumOfInput = (((uiNumOfRealInput + 7) / 8) * 8);
                                    }

                                    // Example: the IOPoints member declared 32 inputs, so the next
                                    // range starts at 32, octal 0040. With 12 real inputs it ends
                                    // at 43, octal 0053, and with no declared count the start
                                    // advances by 12 rounded up to 16, reaching 48.
                                    uiSIOInput += uiNumOfInput;
                                }


                                if (0 == uiNumOfRealOutput)
                                {
                                    sIOOutputText = "-";
                                    eIOOutputText = "-";
                                }
                                else
                                {
                                    uiEIOOutput = uiSIOOutput + uiNumOfRealOutput - 1;
                                    if (uiSIOOutput > 0xFFF || uiEIOOutput > 0xFFF)
                                    {
                                        uiSIOOutput = 0xFFF;
                                        uiEIOOutput = 0xFFF;
                                    }

                                    sIOOutputText = Convert.ToString(uiSIOOutput, 8).PadLeft(4, '0');
                                    eIOOutputText = Convert.ToString(uiEIOOutput, 8).PadLeft(4, '0');

                                    if (0 == uiNumOfOutput && 0 != uiNumOfRealOutput)
                                    {
                                        // 0 == uiNumOfOutput && 0 != uiNumOfRealOutput
                                        // の時は、実際の点数から算出したI/O割付範囲にするため、１バイトで切り上げ
                                        uiNumOfOutput = (((uiNumOfRealOutput + 7) / 8) * 8);
                                    }

                                    uiSIOOutput += uiNumOfOutput;

                                }

                                Boolean displayXY = hlNode.bXYDisplay;
                                eIOInputText = sIOInputText + System.Environment.NewLine + eIOInputText;
                                eIOOutputText = sIOOutputText + System.Environment.NewLine + eIOOutputText;
                                hlNode.SetParameterByOffset(displayXY, eIOInputText, eIOOutputText);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// ハイライトユニット情報初期化
        /// </summary>
        public virtual void InitHighlightUnitInfo()
        {
            // Clears every piece of highlight and move state in place. The collections are emptied
            // rather than replaced, so references obtained from the properties see the cleared
            // state.
            m_HighlightNode = null;
            m_HighlightNodeUnitSide = UnitSide.UnKnown;
            m_MoveUnitNodeRect = RectangleF.Empty;

            if (m_AttacCheckResults != null)
            {
                m_AttacCheckResults.Clear();
            }

            if (m_MoveUnitNodes != null)
            {
                m_MoveUnitNodes.Clear();
            }

            if (m_ParentGroupList != null)
            {
                m_ParentGroupList.Clear();
            }

            m_bChangeAttachUnit = false;

            m_HighlightUnitRect = System.Drawing.Rectangle.Empty;
        }

        /// <summary>
        /// 移動ノードのグルーピングの更新
        /// </summary>
        /// <param name="bDelete">削除する場合はTrue</param>
        public virtual void UpdateMovedNodeGroupingState(bool bDelete)
        {
            // Re-creates groups for moved collections after a copy. With bDelete true, each
            // NodeCollection entry is first removed from the children. Every collection is then
            // wrapped in a new group, labelled and appended through Model without the checks of
            // the overrides.
            if (m_MoveUnitNodes == null)
            {
                return;
            }

            // コレクションを追加・削除する場合
            for (int index = 0; index < m_MoveUnitNodes.Count; index++)
            {
                if (m_MoveUnitNodes[index] is NodeCollection)
                {
                    NodeCollection tmpAttachNodes = m_MoveUnitNodes[index] as NodeCollection;
                    if (bDelete)
                    {
                        base.Children.Remove(tmpAttachNodes);
                    }
                    BaseGroup tmpNode = new BaseGroup(tmpAttachNodes);
                    UpdateUnitText(tmpNode);
                    int tmpId = 0;
                    

                    NodeCollection newCollection = new NodeCollection();
                    newCollection.Add(tmpNode);
                    base.AppendChildren(newCollection, out tmpId);
                }
                else
                {
                    // A single-node entry is re-appended with revise mode only when bDelete is
                    // false; with bDelete true it is left where it is.
                    Node tmpNode = m_MoveUnitNodes[index] as Node;
                    if (!bDelete)
                    {
                        UpdateUnitText(tmpNode);
                        this.AppendChild(tmpNode, true);
                    }
                }
            }
        }

        /// <summary>
        /// 加工前のユニット単位のリストを取得する
        /// </summary>
        /// <returns></returns>
        public virtual List<object> GetBeforeUnitList()
        {
            // Lists the units involved before an attach. Each moved node is replaced by its parent
            // group, given as a NodeCollection of its members, or by itself, and a group or node
            // already listed is skipped. The highlight unit is added last if it is not yet
            // present.
            List<object> unitList = new List<object>();
            NodeCollection tempNodes = new NodeCollection();
            if (this.m_MoveUnitNodes != null)
            {
                foreach (object beforeNode in this.m_MoveUnitNodes)
                {
                    BaseNodeCollection attachNodes = new BaseNodeCollection();

                    //移動対象のユニット群を取得
                    if (beforeNode is Node)
                    {
                        // AddAllNodes includes nested members, so a moved group contributes its
                        // members, which then resolve back to that group.
                        attachNodes.AddAllNodes(beforeNode as Node);
                    }
                    else if (beforeNode is NodeCollection)
                    {
                        attachNodes.AddRange(beforeNode as NodeCollection);
                    }

                    //ユニット群の親情報を取得
                    foreach (Node tmpNode in attachNodes)
                    {
                        Node newNode = tmpNode;
                        object newUnit = tmpNode;

                        BaseGroup parent = tmpNode.Parent as BaseGroup;

                        if (parent != null)
                        {
                            newNode = parent;
                            newUnit = new NodeCollection(parent.Nodes, false);
                        }

                        if (!tempNodes.Contains(newNode))
                        {
                            unitList.Add(newUnit);
                            tempNodes.Add(newNode);
                        }
                    }
                }
            }
            if(this.m_HighlightNode != null)
            {
                if( (this.m_HighlightNode.Parent is BaseGroup) && 
                    (!tempNodes.Contains(this.m_HighlightNode.Parent as BaseGroup)))
                {
                    unitList.Add(new NodeCollection((this.m_HighlightNode.Parent as BaseGroup).Nodes, false));
                }
                else if((!(this.m_HighlightNode.Parent is BaseGroup)) &&
                        (!tempNodes.Contains(this.m_HighlightNode)))
                {
                    unitList.Add(this.m_HighlightNode);
                }
            }
            return unitList;
        }

        /// <summary>
        /// 加工後のユニット単位のリストを取得する
        /// </summary>
        /// <param name="beforeUnitList">合成前ユニットリスト</param>
        /// <returns>合成後ユニットリスト</returns>
        public virtual List<object> GetAfterUnitList(List<object> beforeUnitList)
        {
            // Rebuilds the unit list from the current parents of the nodes in the before list,
            // listing each group or ungrouped node once. Example: before, A and B form one unit
            // and C stands alone; after C joins that group, the result is one collection A, B, C,
            // and the change in count marks a change.
            List<object> retList = new List<object>();
            if (beforeUnitList == null || (beforeUnitList != null && beforeUnitList.Count == 0))
            {
                // With an empty or null before list, the recorded parent groups are reported
                // instead.
                if (this.m_ParentGroupList != null)
                {
                    foreach (BaseGroup group in this.m_ParentGroupList)
                    {
                        retList.Add(new NodeCollection(group.Nodes, false));
                    }
                }
            }
            else
            {
                NodeCollection tempNodes = new NodeCollection();

                foreach (object unit in beforeUnitList)
                {
                    NodeCollection newUnit = new NodeCollection();
                    if (unit is NodeCollection)
                    {
                        newUnit.AddRange(unit as NodeCollection);
                    }
                    else if (unit is Node)
                    {
                        newUnit.Add(unit as Node);
                    }

                    foreach (Node node in newUnit)
                    {
                        if (node.Parent is BaseGroup && !tempNodes.Contains(node.Parent as BaseGroup))
                        {
                            retList.Add(new NodeCollection((node.Parent as BaseGroup).Nodes, false));
                            tempNodes.Add(node.Parent as BaseGroup);
                        }
                        else if (!(node.Parent is BaseGroup) && !tempNodes.Contains(node))
                        {
                            retList.Add(node);
                            tempNodes.Add(node);
                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// バス間の距離補正を行う
        /// </summary>
        public virtual void AdjustBusLinePosition(ref PointF ptStart, ref PointF ptEnd)
        {
            // Moves both points by the same offset so that an end point outside the model lands
            // back on its edge. A span wider or taller than the model throws
            // ArgumentOutOfRangeException, and nothing changes when both points are inside.
            if (Math.Abs(ptEnd.X - ptStart.X) > Bounds.Width
                || Math.Abs(ptEnd.Y - ptStart.Y) > Bounds.Height)
            {
                throw new ArgumentOutOfRangeException();
            }

            bool bStartContN = this.Bounds.Contains(ptStart);
            bool bEndContN = this.Bounds.Contains(ptEnd);
            if (bStartContN == true
                && bEndContN == true)
            {
                return;
            }

            //一方がコンテナー外である場合のみ送置によって補正可能
            // 双方が外向きの場合は補正不能
            PointF ptOut = PointF.Empty;
            // Only the end point is tested for the correction. A start point outside the model
            // with the end inside leaves both points unchanged.
            if (!bEndContN)
            {
                ptOut = ptEnd;
            }

            float fltX = 0;
            float fltY = 0;

            if (!ptOut.IsEmpty)
            {
                if (ptOut.X < 0)
                {
                    fltX = ptOut.X;
                }
                else if (ptOut.X > this.Bounds.Width)
                {
                    // Example: model width 500 and end x 520.4 give an overflow of 20 after Floor,
                    // so both points move 20 to the left and the end lands at 500.4. An end x of
                    // -12 moves both points 12 to the right.
                    fltX = (float)Math.Floor((ptEnd.X - this.Bounds.Width));
                }

                if (ptOut.Y < 0)
                {
                    fltY = ptOut.Y;
                }
                else if (ptOut.Y > this.Bounds.Height)
                {
                    fltY = (float)Math.Floor((ptOut.Y - this.Bounds.Height));
                }
            }

            SizeF szOut = new SizeF(fltX, fltY);

            if (szOut.IsEmpty == false)
            {
                // Subtracting the overflow as a SizeF shifts start and end together, so the line
                // keeps its length and direction.
                PointF tempPoint = ptStart - szOut;
                ptStart = tempPoint;
                tempPoint = ptEnd - szOut;
                ptEnd = tempPoint;

            }
        }

        /// <summary>
        /// ユニットの再構成イベントの発行を行う
        /// </summary>
        /// <param name="beforeUnitList">再構成前のユニットリスト</param>
        /// <param name="afterUnitList">再構成後のユニットリスト</param>
        public virtual void OnGroupChanged(List<object> beforeUnitList, List<object> afterUnitList)
        {
            // The event is raised when the lists differ, or in copy mode whenever the after list
            // is non-empty. In both cases the event sink must already have been created.
            bool isChanged = this.DifferUnitList(beforeUnitList, afterUnitList);
            if ((m_eventSink != null && isChanged == true) ||
                (m_eventSink != null && m_CopyMode == true && afterUnitList.Count > 0))
            {
                (m_eventSink as BaseDocumentEventSink).RaiseGroupChanged(new GroupEventArgs(this, beforeUnitList, afterUnitList));
            }
        }

        /// <summary>
        /// リストの比較を行う
        /// </summary>
        /// <param name="beforeUnitList">再構成前のユニットリスト</param>
        /// <param name="afterUnitList">再構成後のユニットリスト</param>
        /// <returns>Falseは同一リスト</returns>
        protected virtual bool DifferUnitList(List<object> beforeUnitList, List<object> afterUnitList)
        {
            // Returns true when the lists differ in length or at any position; two empty lists
            // count as equal. Collections match when they have the same count and Equals holds
            // member by member, and single nodes match through Equals.
            bool result = false;
            if (beforeUnitList.Count != 0 && afterUnitList.Count != 0 && beforeUnitList.Count == afterUnitList.Count)
            {
                foreach (object beforeUnit in beforeUnitList)
                {
                    // Positions are found with IndexOf, so each entry is compared with the entry
                    // at the same index in the after list.
                    int index = beforeUnitList.IndexOf(beforeUnit);
                    if (beforeUnit is NodeCollection)
                    {
                        NodeCollection nodeCollection1 = beforeUnit as NodeCollection;
                        NodeCollection nodeCollection2 = afterUnitList[index] as NodeCollection;
                        if (nodeCollection2 == null || nodeCollection1.Count != nodeCollection2.Count)
                        {
                            result = true;
                            break;
                        }
                        else
                        {
                            for (int i = 0; i < nodeCollection1.Count; i++)
                            {
                                if (!nodeCollection1[i].Equals(nodeCollection2[i]))
                                {
                                    result = true;
                                    break;
                                }
                            }
                        }
                    }
                    else if (beforeUnit is Node)
                    {
                        // A Node in the before list and a NodeCollection at the same position in
                        // the after list compare as different.
                        if (!afterUnitList[index].Equals(beforeUnit))
                        {
                            result = true;
                            break;
                        }
                    }

                    if (result)
                    {
                        break;
                    }
                }
            }
            else if (beforeUnitList.Count != afterUnitList.Count)
            {
                result = true;
            }

            return result;
        }

        /// <summary>
        /// ノード名の生成を行う
        /// </summary>
        /// <param name="obj">ノード</param>
        /// <param name="nodeName">ノード名</param>
        /// <param name="regex"></param>
        /// <returns>フラグ</returns>
        protected override bool GenerateUniqueNodeName(Node obj, out string nodeName, System.Text.RegularExpressions.Regex regex)
        {
            // In revise mode, a BaseBitmap or QnXBitmap keeps its current name and false is
            // returned instead of a generated name, so regrouping does not rename units.
            if (m_bUnitReviseMode)
            {
                if (obj is BaseBitmap
                    || obj is syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap)
                {
                    nodeName = obj.Name;
                    return false;
                }
            }

            return base.GenerateUniqueNodeName(obj, out nodeName, regex);
        }

        /// <summary>
        /// ノードの登録を行う
        /// </summary>
        /// <param name="node">ノード</param>
        /// <param name="regex"></param>
        protected override void RegisterNode(Node node, System.Text.RegularExpressions.Regex regex)
        {
            // Registration is skipped for these bitmaps in revise mode, matching the name kept by
            // GenerateUniqueNodeName.
            if (m_bUnitReviseMode)
            {
                if (node is BaseBitmap
                    || node is syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap)
                {
                    return;
                }
            }
            base.RegisterNode(node, regex);
        }

        /// <summary>
        /// 登録されたノードの解除を行う
        /// </summary>
        /// <param name="node">ノード</param>
        /// <param name="regex"></param>
        protected override void UnregisterNode(Node node, System.Text.RegularExpressions.Regex regex)
        {
            // In revise mode these bitmaps stay registered when removed, so moving one between a
            // group and the model leaves its registration unchanged.
            if (m_bUnitReviseMode)
            {
                if (node is BaseBitmap
                    || node is syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap.QnXBitmap)
                {
                    return;
                }
            }
            base.UnregisterNode(node, regex);
        }

        /// <summary>
        /// ユニットの再編成の際に、ユニケーホをリスケジュールしない為の対応を行う
        /// </summary>
        /// <param name="child"></param>
        /// <param name="childIndex"></param>
        /// <param name="bUnitReviseMode"></param>
        public void InsertChild(Node child, Int32 childIndex, bool bUnitReviseMode)
        {
            // An index outside 0 to ChildCount is ignored silently; an index equal to ChildCount
            // appends at the end.
            if(childIndex < 0
                || childIndex > this.ChildCount)
            {
                return;
            }
            // Revise mode is on only for the duration of the base call and is switched off again
            // after it.
            m_bUnitReviseMode = bUnitReviseMode;
            base.InsertChild(child, childIndex);
            m_bUnitReviseMode = false;
        }

        /// <summary>
        /// ユニットの再編成の際に、ユニケーホをリスケジュールしない為の対応を行う
        /// </summary>
        /// <param name="child"></param>
        /// <param name="bUnitReviseMode"></param>
        /// <returns></returns>
        public int AppendChild(Node child, bool bUnitReviseMode)
        {
            // Follows the same pattern as InsertChild: revise mode covers only the base append,
            // whose return value is passed back.
            this.m_bUnitReviseMode = bUnitReviseMode;
            int retValue = base.AppendChild(child);
            this.m_bUnitReviseMode = false;

            return retValue;
        }
        
        /// <summary>
        /// ユニットの再編成の際に、ユニケーホをリスケジュールしない為の対応を行う
        /// </summary>
        /// <param name="nodeToRemove"></param>
        /// <param name="bUnitReviseMode"></param>
        /// <returns></returns>
        public bool RemoveChild(Node nodeToRemove, bool bUnitReviseMode)
        {
            //自分が持っていないのに削除しようとしたら、trueを返す
            if (!this.Children.Contains(nodeToRemove))
            {
                // Children.Contains looks only at direct children, so a node inside a group also
                // gets true without being removed.
                return true;
            }
            this.m_bUnitReviseMode = bUnitReviseMode;
            Boolean returnValue = base.RemoveChild(nodeToRemove);
            this.m_bUnitReviseMode = false;

            return returnValue;
        }

        /// <summary>
        /// 全てのノードの個数を返す
        /// </summary>
        /// <returns></returns>
        public int GetAllNodesCount()
        {
            // Counts the members of top-level groups plus the other top-level nodes, one level
            // deep. Example: a group of 3 and one single node give 4.
            int count = 0;
            foreach (Node node in this.Children)
            {
                if(node is BaseGroup)
                {
                    count += (node as BaseGroup).ChildCount;
                }
                else
                {
                    count++;
                }
            }
            return count;
        }

        protected virtual void SetEXEPinPoint(NodeCollection nodesEXE, PointF ptMousePosition)
        {
            // Lays out a three-node EXE set: the first node beside the drop point, the second
            // below it, and the third midway between the first port of each. The collection must
            // hold at least three nodes.
            Node firstNode = nodesEXE.First;
            Node secondNode = nodesEXE[1];
            Node thirdNode = nodesEXE[2];

            float firstX = 0;
            float y = ptMousePosition.Y + firstNode.PinPointOffset.Height;
            if (m_HighlightNodeUnitSide == UnitSide.Left)
            {
                // The first node's pin is offset left or right by its own pin offset width,
                // depending on the highlight side, and down by its pin offset height.
                firstX = ptMousePosition.X - firstNode.PinPointOffset.Width;
            }
            else
            {
                firstX = ptMousePosition.X + firstNode.PinPointOffset.Width;
            }

            PointF posEx1 = new PointF(firstX, y);
            
            ((IUnitIndependent)firstNode).SetPinPoint(posEx1, default(MeasureUnits));

            SizeF size1 = ((IUnitIndependent)firstNode).GetPinPointOffset(default(MeasureUnits));
            SizeF size2 = ((IUnitIndependent)secondNode).GetPinPointOffset(default(MeasureUnits));


            // The second node's pin y is the drop y plus twice the first node's pin offset height,
            // plus 48, plus its own pin offset height. Example: y 100 with heights 10 and 5 gives
            // 173. The sum is computed in decimal.
            decimal secondY = (decimal)ptMousePosition.Y + (decimal)(size1.Height * 2) + 48 + (decimal)size2.Height;


            PointF posEx2 = new PointF(posEx1.X, (float)secondY);
            ((IUnitIndependent)secondNode).SetPinPoint(posEx2, default(MeasureUnits));

            BaseConnectionPoint startPort = firstNode.Ports[0] as BaseConnectionPoint;
            BaseConnectionPoint endPort = secondNode.Ports[0] as BaseConnectionPoint;

            // Port positions are converted to model coordinates, so the midpoint is taken in the
            // same space the pins are set in.
            PointF startPoint = startPort.Container.ConvertToModelCoordinates(startPort.GetPosition());

            PointF endPoint = endPort.Container.ConvertToModelCoordinates(endPort.GetPosition());

            // The third node is pinned at the midpoint of the two port positions. Example: ports
            // at (10, 20) and (30, 60) give (20, 40).
            decimal middleY = (decimal)startPoint.Y + ((decimal)endPoint.Y - (decimal)startPoint.Y) / 2.0m;
            decimal middleX = ((decimal)startPoint.X + (decimal)endPoint.X) / 2.0m;

            PointF posEx3 = new PointF((float)middleX, (float)middleY);

            ((IUnitIndependent)thirdNode).SetPinPoint(posEx3, default(MeasureUnits));
        }


        /// <summary>
        /// モデルへ直接ノード群を追加する
        /// </summary>
        /// <param name="nodeCollection"></param>
        /// <param name="startId"></param>
        /// <returns></returns>
        protected int AppendChildrenToModel(NodeCollection nodeCollection, out int startId)
        {
            // Appends straight through Model, bypassing the checks, attach handling and group
            // events of both AppendChildren overloads.
            return base.AppendChildren(nodeCollection, out startId);
        }

        #endregion

        #endregion
	}
}
