/*
 * Builds diagram nodes for configuration parts from part data, bitmaps, tool names or drawn
 * geometry, renders node collections into an EMF metafile, and rebinds pasted clipboard nodes to
 * the current data manager. Every creation path ends in CreateNodes(SCObject), which hands the
 * part data to the node factory, attaches a business service to the first node and places that
 * node at the object point. Tool-name paths resolve the name through a dictionary to an object
 * type and sub-info, then to a UnitType through the data manager's data set. DataManager must be
 * assigned before any path that looks up unit types, because the constructor leaves it null.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using Syncfusion.Windows.Forms.Diagram;
using Graphics = System.Drawing.Graphics;
using Point = System.Drawing.Point;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Interface.Tool;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.ConfigBase.Factory
{
    /// <summary>
    /// パーツ図形生成を行うクラス
    /// </summary>
    [Serializable()]
    public class PartsFactory : IBasePartsFactory
    {
        // 部品データ生成オブジェクト
        protected SCObjectFactory m_SCObjectFactory;

        // NodeCollection生成クラス群
        protected NodeFactory m_NodeFactory;

        // ビジネスサービス生成クラス
        protected BizServiceFactory m_BizServiceFactory;

        // データ管理クラス
        protected AbstractDataManager m_DataManager;
        /// <summary>
        /// Shared data manager: the setter hands the same instance to the part-data and
        /// business-service factories, while the node factory receives it on each call through
        /// PartsAttributes.
        /// </summary>
        public AbstractDataManager DataManager
        {
            get
            {
                return m_DataManager;
            }
            set
            {
                // A null value is rejected before any field changes, so the three holders of the
                // manager never disagree.
                if (value == null)
                {
                    throw new ArgumentNullException();
                }

                m_DataManager = value;
                m_SCObjectFactory.DataManager = value;
                m_BizServiceFactory.DataManager = value;
            }
        }

        // ツール名に対応する部品クラス(以後ObjectType)とObjectType.LineMode(以後ObjectSubInfo)のマッピングKey
        //	{"_CustomToolName1_",ObjectType.LineMode}, {"_CustomToolName2_",ObjectType.LineMode},……
        protected Dictionary<string, ObjectInfo> m_ToolDictionary = new Dictionary<string, ObjectInfo>();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public PartsFactory()
           : base()
        {
            // ツールとパーツの対応リストを作成します
            m_ToolDictionary.Add("_CustomToolLine_", new ObjectInfo(ObjectType.ESTRAIGHTLINE, -1));
            m_ToolDictionary.Add("_CustomToolTextBox_", new ObjectInfo(ObjectType.ETEXT, -1));
            m_ToolDictionary.Add("_CustomToolEllipse_", new ObjectInfo(ObjectType.EELLIPSE, -1));
            m_ToolDictionary.Add("_CustomToolRectangle_", new ObjectInfo(ObjectType.ERECTANGLE, -1));
            // All three cable tools map to the same object type and differ only in the sub-info
            // passed on to FindUnitType, while the plain shape tools pass -1; keys must be
            // distinct here because Dictionary.Add throws on a duplicate.
            m_ToolDictionary.Add("_CustomToolNetworkCableO_", new ObjectInfo(ObjectType.ENETWORKCABLE, 32));
            m_ToolDictionary.Add("_CustomToolSerialCableO_", new ObjectInfo(ObjectType.ENETWORKCABLE, 80));
            m_ToolDictionary.Add("_CustomToolBusCableO_", new ObjectInfo(ObjectType.ENETWORKCABLE, 64));

            // Until DataManager is assigned, CreateNodes(Bitmap), the tool-name creators and the
            // NetworkType overload of CreateOrthogonalNode dereference null when they reach
            // DataSet.
            m_DataManager = null;
            // The factories must exist before the DataManager setter runs, since the setter writes
            // into them.
            m_SCObjectFactory = new SCObjectFactory();
            m_NodeFactory = new NodeFactory();
            m_BizServiceFactory = new BizServiceFactory();
        }

        /// <summary>
        /// パーツ図形を生成する
        /// </summary>
        /// <param name="bmp">ビットマップ</param>
        /// <returns>生成した図形オブジェクト</returns>
        public virtual NodeCollection CreateNodes(Bitmap bmp)
        {
            // A null bitmap is rejected up front; a non-null one is wrapped in a static-bitmap
            // part object and passed to the SCObject overload.
            if (bmp == null)
            {
                throw new ArgumentNullException();
            }
            NodeCollection nodeCollection = null;
            // The static bitmap unit is looked up with sub-info -1, the same value the plain shape
            // tools use.
            UnitType unitType = m_DataManager.DataSet.FindUnitType(ObjectType.STATIC_BITMAP, -1);
            SCObject scObject = m_SCObjectFactory.CreateObject(unitType);
            if (scObject != null)
            {
                SCBitmap scBitmap = scObject as SCBitmap;
                if (scBitmap != null)
                {
                    scBitmap.Bitmap = bmp;
                    // The object size is the bitmap's pixel size, so a 120×80 bitmap gives
                    // SizeF(120, 80).
                    scBitmap.ObjectSize = new SizeF(bmp.Size.Width, bmp.Size.Height);
                    // If the factory's object is not an SCBitmap, this step is skipped and the
                    // method returns null instead of throwing.
                    nodeCollection = CreateNodes(scBitmap);
                }
            }
            return nodeCollection;
        }

        /// <summary>
        /// パーツ図形を生成する
        /// </summary>
        /// <param name="unitType">種類ID</param>
        /// <returns>生成した図形オブジェクト</returns>
        public NodeCollection CreateNodes(UnitType unitType)
        {
            // Returns null when the part-data factory yields no object for the unit type.
            NodeCollection nodeCollection = null;
            SCObject scObject = m_SCObjectFactory.CreateObject(unitType);
            if (scObject != null)
            {
                nodeCollection = CreateNodes(scObject);
            }
            return nodeCollection;
        }

        /// <summary>
        /// パーツ図形を生成する
        /// </summary>
        /// <param name="scObject">部品データ</param>
        /// <returns>生成した図形オブジェクト</returns>
        public NodeCollection CreateNodes(SCObject scObject)
        {
            NodeCollection resultNodes = null;

            // This overload is the common sink for every creation method, so it is the one that
            // enforces a non-null part object.
            if (scObject == null)
            {
                throw new ArgumentNullException();
            }

            // PartsAttributes carries both the part data and the data manager into the node
            // factory and later into the business service.
            PartsAttributes partsAttribute = new PartsAttributes();
            partsAttribute.SCObject = scObject;
            partsAttribute.DataManager = m_DataManager;

            NodeCollection nodes = m_NodeFactory.CreateNodes(partsAttribute);
            // A null or empty result from the node factory yields null, and no business service is
            // created in that case.
            if (nodes != null && nodes.Count > 0)
            {
                // 図形オブジェクトをPartsAttributesにセットし、ObjectPointに配置する
                UnitType unitType = new UnitType(scObject);

                // ビジネスサービスの生成
                IBaseSinglePartsBizService bizService = m_BizServiceFactory.CreatePartsBizService(scObject);

                // 主ノードに対しては、ビジネスサービスとパーツ属性情報を登録
                Node singleNode = nodes.First;
                // Only the first node in the collection is treated as the main node: it and its
                // business service refer to each other, and the attributes are reached through the
                // service; any further nodes get neither.
                bizService.ShapeNode = singleNode;
                (singleNode as IBaseShapeIF).BizService = bizService;
                (singleNode as IBaseShapeIF).BizService.PartsAttributes = partsAttribute;

                // ObjectPoint is read after the nodes are built, so a position set on the part
                // data beforehand (as CreateTextOrEllipseNode does) is applied here.
                PointF ptConfigObject = scObject.ObjectPoint;

                // Orthogonal connectors are never pinned to ObjectPoint; their placement comes
                // from Point1, Point2 and the pass points.
                if (!(singleNode is BaseOrthogonalConnector))
                {
                    // Only the exact origin is skipped: (0, 5) is still pinned, while (0, 0)
                    // leaves the node where the node factory put it.
                    if (ptConfigObject.X != 0 || ptConfigObject.Y != 0)       // NetworkCable だけは、配置位置は始点終点によって決まるのでこの処理を実行しない。
                    {
                        ((IUnitIndependent)singleNode).SetPinPoint(ptConfigObject, MeasureUnits.World);
                    }
                }

                resultNodes = nodes;
            }
            return resultNodes;
        }

        /// <summary>
        /// 直線パーツノードを生成する
        /// </summary>
        /// <param name="ptStart">始点座標</param>
        /// <param name="ptEnd">終点座標</param>
        /// <param name="toolName">Tool名(汎用直線:"_CustomToolLine_"、汎用直線矢印付き:"_CustomToolLineVectors_")</param>
        /// <returns>生成したノード</returns>
        public virtual Node CreateLineNode(PointF ptStart, PointF ptEnd, string toolName)
        {
            // Returns null when the tool name is not registered or no line could be built.
            Node node = null;
            try
            {
                // SCObjectの作成
                UnitType unitType = GetUnitType(toolName);
                m_DataManager.GetSpecificUntiInfo(unitType);
                // The direct cast requires the tool to map to a straight-line object; any other
                // object type raises InvalidCastException, which the catch below does not handle.
                SCStraightLine scStraightLine = (SCStraightLine)m_SCObjectFactory.CreateObject(unitType);
                if (scStraightLine != null)
                {
                    // ObjectSizeの設定
                    SizeF size = GetObjectSize(ptStart, ptEnd);
                    // The size is signed by direction (see GetObjectSize), so a line drawn
                    // leftward or upward gets a negative width or height.
                    scStraightLine.ObjectSize = size;

                    // 始点終点のセット
                    scStraightLine.Point1 = ptStart;
                    // Endpoints are stored exactly as given, without normalising their order.
                    scStraightLine.Point2 = ptEnd;

                    // ノード生成
                    NodeCollection nodes = CreateNodes(scStraightLine);
                    if (nodes != null && nodes.Count > 0)
                    {
                        node = nodes.First;
                    }
                }
            }
            catch (KeyNotFoundException ex)
            {
                // An unregistered tool name, thrown by GetUnitType, is logged and turned into a
                // null return.
                TraceLog.LogPrint(ex);
            }
            return node;
        }

        /// <summary>
        /// 矩形or楕円パーツノードを生成する
        /// </summary>
        /// <param name="rectBounding">指定領域</param>
        /// <param name="toolName">Tool名(楕円:"_CustomToolEllipse_"、矩形:"_CustomToolRectangle_")</param>
        /// <returns>生成したノード</returns>
        public virtual Node CreateTextOrEllipseNode(RectangleF rectBounding, string toolName)
        {
            Node node = null;
            try
            {
                // SCObjectの作成
                UnitType unitType = GetUnitType(toolName);
                m_DataManager.GetSpecificUntiInfo(unitType);
                SCObject scObject = m_SCObjectFactory.CreateObject(unitType);
                if (scObject != null)
                {
                    // ObjectSize、ObjectPointの設定
                    scObject.ObjectSize = rectBounding.Size;
                    // ObjectPoint is the rectangle's centre: for (10, 20, 100, 40) it is (60, 40),
                    // which CreateNodes then uses to pin the node.
                    scObject.ObjectPoint = new PointF(rectBounding.X + rectBounding.Width / 2, rectBounding.Y + rectBounding.Height / 2);

                    // ノード生成
                    NodeCollection nodes = CreateNodes(scObject);
                    if (nodes != null && nodes.Count > 0)
                    {
                        node = nodes.First;
                    }
                }
            }
            catch (KeyNotFoundException ex)
            {
                // As in CreateLineNode, an unknown tool name is logged and null is returned.
                TraceLog.LogPrint(ex);
            }
            return node;
        }

        /// <summary>
        /// 一時ノード生成する
        /// </summary>
        /// <param name="toolName">Tool名(ネットワークケーブル:"_CustomToolNetworkCableO_"、バスケーブル:…)</param>
        /// <returns>生成したノード</returns>
        public virtual Node CreateTempConnectorNode(string toolName)
        {
            // Builds a connector node with no endpoints or size, whose part data the tempNode
            // overload of CreateOrthogonalNode later fills in.
            Node node = null;
            try
            {
                // SCObjectの作成
                UnitType unitType = GetUnitType(toolName);
                // Unlike the line and shape creators, no size or position is set before the nodes
                // are created.
                SCObject scObject = m_SCObjectFactory.CreateObject(unitType);
                if (scObject != null)
                {
                    // ノード生成
                    NodeCollection nodes = CreateNodes(scObject);
                    if (nodes != null && nodes.Count > 0)
                    {
                        node = nodes.First;
                    }
                }
            }
            catch (KeyNotFoundException ex)
            {
                // An unknown tool name is logged and null is returned.
                TraceLog.LogPrint(ex);
            }
            return node;
        }

        /// <summary>
        /// 直角折れ線、直角矢印(始点終点指示あり)ノードを生成する
        /// </summary>
        /// <param name="ptStart">始点座標</param>
        /// <param name="ptEnd">終点座標</param>
        /// <param name="ptPathList">パス座標情報</param>
        /// <param name="tempNode">一時ノード</param>
        public virtual NodeCollection CreateOrthogonalNode(PointF ptStart, PointF ptEnd, List<PointF> ptPathList, Node tempNode)
        {
            // ノードの生成
            NodeCollection childNodes = null;
            // A null temporary node produces a null result rather than an exception.
            if (tempNode == null)
            {
                return childNodes;
            }

            // A node that is not an IBaseShapeIF is skipped and the method returns null.
            IBaseShapeIF baseShape = tempNode as IBaseShapeIF;
            if (baseShape != null)
            {
                // The part data read from the temporary node's attributes must be an
                // SCNetworkCable, otherwise the cast throws; that object is then modified and
                // passed to CreateNodes.
                SCNetworkCable networkCable = (SCNetworkCable)baseShape.BizService.PartsAttributes.GetObject();

                // ObjectSizeの設定
                RectangleF rect = Geometry.CreateRect(new PointF[] { ptStart, ptEnd });
                // Unlike CreateLineNode, the size is taken from the bounding rectangle without the
                // sign adjustment that GetObjectSize applies.
                networkCable.ObjectSize = rect.Size;

                // NetworkCableの始点終点の設定
                networkCable.Point1 = ptStart;
                networkCable.Point2 = ptEnd;

                // NetworkCableの通過点の設定
                networkCable.PassPointArray = ptPathList;

                // ノードを生成する
                childNodes = CreateNodes(networkCable);
            }
            // Null when the temporary node was not a shape; otherwise whatever CreateNodes
            // returned, which may also be null.
            return childNodes;
        }

        /// <summary>
        /// 直角折れ線、直角矢印(始点終点指示なし)ノードを生成する
        /// </summary>
        /// <param name="ptStart">始点座標</param>
        /// <param name="ptEnd">終点座標</param>
        /// <param name="ptPathList">パス座標情報</param>
        public virtual NodeCollection CreateOrthogonalNode(NetworkType type, PointF ptStart, PointF ptEnd, List<PointF> ptPathList)
        {
            // ノードの生成
            NodeCollection childNodes = null;

            // The NetworkType value is used directly as the sub-info, so the cable kind is chosen
            // without going through the tool dictionary.
            UnitType unitType = DataManager.DataSet.FindUnitType(ObjectType.ENETWORKCABLE, (int)type);
            SCNetworkCable networkCable = m_SCObjectFactory.CreateObject(unitType) as SCNetworkCable;
            // The as-cast returns null for a missing or non-cable object, and the method then
            // returns null instead of throwing.
            if (networkCable == null)
            {
                return childNodes;
            }

            // ObjectSizeの設定
            RectangleF rect = Geometry.CreateRect(new PointF[] { ptStart, ptEnd });
            // The size comes from the bounding rectangle of the two endpoints, with the same
            // unsigned handling as the other overload.
            networkCable.ObjectSize = rect.Size;

            // NetworkCableの始点終点の設定
            networkCable.Point1 = ptStart;
            networkCable.Point2 = ptEnd;

            // NetworkCableの通過点の設定
            networkCable.PassPointArray = ptPathList;

            // ノードを生成する
            childNodes = CreateNodes(networkCable);
            return childNodes;
        }

        /// <summary>
        /// Metafileイメージを作成
        /// </summary>
        public Metafile CreateMetafile(NodeCollection nodes, Graphics graphics, RectangleF translateBounds, RectangleF rectBounds)
        {
            Metafile meta = null;
            // Null nodes are rejected, but an empty collection returns null before the graphics
            // object is touched or disposed.
            if (nodes == null)
            {
                throw new ArgumentNullException();
            }

            if (nodes.Count == 0)
            {
                return meta;
            }

            // The HDC of the supplied graphics is the reference device for the metafile and must
            // be released before that graphics is disposed.
            IntPtr hdc = graphics.GetHdc();
            // rectBounds gives the metafile frame in pixels, and the file is recorded as plain
            // EMF.
            meta = new Metafile(hdc, rectBounds, MetafileFrameUnit.Pixel, EmfType.EmfOnly);
            Graphics graph = Graphics.FromImage(meta);
            // The white fill is recorded first, so every node is drawn over it.
            graph.Clear(System.Drawing.Color.White);
            foreach (Node node in nodes)
            {
                // Each node is drawn with the same translation, which moves the origin of
                // translateBounds to the metafile origin.
                System.Drawing.Drawing2D.Matrix matrix = new System.Drawing.Drawing2D.Matrix();
                // Offsets are rounded to whole units by Convert.ToInt32, so a translateBounds.X of
                // 15.6 becomes a shift of -16.
                matrix.Translate(Convert.ToInt32(-translateBounds.X), Convert.ToInt32(-translateBounds.Y));
                graph.Transform = matrix;
                node.Draw(graph);
            }
            graph.Dispose();
            graphics.ReleaseHdc(hdc);
            // The caller's graphics object is disposed here, so it must not be used after this
            // call.
            graphics.Dispose();
            return meta;
        }

        /// <summary>
        /// ペーストオブジェクトを生成する
        /// </summary>
        /// <param name="dataObject">IDataObject</param>
        /// <param name="strClipboardForamtName">クリップボードフォーマット名</param>
        /// <returns>生成したNodeCollection</returns>
        public NodeCollection CreatePasteNodes(IDataObject dataObject, string strClipboardForamtName)
        {
            // クリップボードからデータを生成
            NodeCollection nodeCollection = null;
            string strClipBoardFormatName = strClipboardForamtName;
            // The collection comes straight from the clipboard data in the named format.
            nodeCollection = NVClipboard.GetClipBoardNodes(dataObject, strClipBoardFormatName);

            // NodeGroup内のNodeとNodeGroupを一旦NodeCollectionに格納
            BaseUtilities baseUtilities = new BaseUtilities();
            // Group members and their groups must be in the collection before the loop below
            // rebinds data managers.
            baseUtilities.GroupNodeCollection(nodeCollection);

            foreach (Node node in nodeCollection)
            {
                // Groupの場合
                if (node is BaseGroup == true)
                {
                    // For a group, each direct member is rebound to this factory's data manager,
                    // but the group node itself is not.
                    foreach (Node nodeInGroup in (node as BaseGroup).Nodes)
                    {
                        (nodeInGroup as IBaseShapeIF).BizService.PartsAttributes.DataManager = m_DataManager;
                    }
                }
                else
                {
                    (node as IBaseShapeIF).BizService.PartsAttributes.DataManager = m_DataManager;
                }
            }
            return nodeCollection;
        }

        /// <summary>
        /// ツールリストの更新
        /// </summary>
        public void UpdateToolDictionary(String toolName, ObjectType objType, int subType)
        {
            // Removing first turns Add into a replace, so registering an existing tool name
            // overwrites its mapping instead of throwing.
            if (m_ToolDictionary.ContainsKey(toolName))
            {
                m_ToolDictionary.Remove(toolName);
            }
            m_ToolDictionary.Add(toolName, new ObjectInfo(objType, subType));
        }

        /// <summary>
        /// ツールから、ObjectType、ObjectSubInfoを取得し、ユニット情報を取得する
        /// </summary>
        /// <param name="toolName">Tool名(直線:"CustomToolLine"、..)</param>
        /// <returns>ユニット情報</returns>
        private UnitType GetUnitType(string toolName)
        {
            // The tool name is used as the exception message; the three tool-name creators catch
            // this exception, log it and return null.
            if (!m_ToolDictionary.ContainsKey(toolName))
            {
                throw new KeyNotFoundException(toolName);
            }

            ObjectInfo objectInfo = m_ToolDictionary[toolName];

            // Both halves of the mapping feed the lookup; for example, the serial-cable tool asks
            // for ENETWORKCABLE with sub-info 80.
            return m_DataManager.DataSet.FindUnitType(objectInfo.ObjectType, objectInfo.ObjectSubInfo);
        }

        /// <summary>
        /// 始点終点からObjectSizeを求める
        /// </summary>
        /// <param name="ptStart">始点座標</param>
        /// <param name="ptEnd">終点座標</param>
        /// <returns>ObjectSize</returns>
        protected SizeF GetObjectSize(PointF ptStart, PointF ptEnd)
        {
            // Width and height are taken from the bounding rectangle and then signed by drawing
            // direction.
            RectangleF rect = Geometry.CreateRect(new PointF[] { ptStart, ptEnd });
            float width = rect.Size.Width;
            float height = rect.Size.Height;
            // With start (100, 50) and end (40, 80), a bounding rectangle 60 wide and 30 high
            // yields (-60, 30).
            if (ptEnd.X < ptStart.X)
            {
                width *= -1;
            }
            if (ptEnd.Y < ptStart.Y)
            {
                height *= -1;
            }
            return new SizeF(width, height);
        }

        /// <summary>
        /// ツールリストの構造体
        /// </summary>
        protected struct ObjectInfo
        {
            /// <summary>
            /// Tool dictionary entry holding an object type and its sub-info; being a struct, each
            /// lookup returns a copy, so editing an entry requires UpdateToolDictionary.
            /// </summary>
            private ObjectType m_ObjectType;
            public ObjectType ObjectType
            {
                set
                {
                    m_ObjectType = value;
                }
                get
                {
                    return m_ObjectType;
                }
            }
            private int m_ObjectSubInfo;
            public int ObjectSubInfo
            {
                set
                {
                    m_ObjectSubInfo = value;
                }
                get
                {
                    return m_ObjectSubInfo;
                }
            }
            /// <summary>
            /// Sub-info -1 is what the constructor registers for every plain shape tool.
            /// </summary>
            public ObjectInfo(ObjectType objectType, int iObjectSubInfo)
            {
                m_ObjectType = objectType;
                m_ObjectSubInfo = iObjectSubInfo;
            }
        }
    }
}
