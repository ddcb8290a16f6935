/*
 * Turns unit keys, tool names, dragged geometry and bitmaps into diagram nodes. Each public
 * builder gets a UnitKey from the data manager's data set and asks the object factory for an
 * SCObject. It then fills in the object's size, end points or centre and passes the result to
 * CreateNodes(UnitKey, SCObject, UnitKey). That method wraps the object in attributes, has the
 * node factory draw it, and links a business service to the resulting node. The factory fields are
 * set by the constructor and are cast to their QnX types at each use.
 */
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using System.Drawing;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.Config.Utility;

namespace syroBex.Navigator.QnXUnitConfig.Data.Factory
{
    /// <summary>
    /// Marked serializable so the factory and the factory objects held in its fields can go through
    /// the runtime serializer; any factory stored in those fields must be serializable too.
    /// </summary>
    [Serializable]
    public class QnXUnitConfigPartsFactory : PartsFactory
    {
        /// <summary>
        /// Fills the three factory fields used by every builder below. The casts in those builders
        /// need m_SCObjectFactory to stay a QnXUnitConfigSCObjectFactory. A subclass constructor
        /// runs after this one and may overwrite the other two fields.
        /// </summary>
        public QnXUnitConfigPartsFactory()
        {
            m_SCObjectFactory = new QnXUnitConfigSCObjectFactory();
            m_NodeFactory = new QnXUnitConfigNodeFactory();
            m_BizServiceFactory = new QnXUnitConfigBizServiceFactory();
        }

        /// <summary>
        /// Builds the object for a unit key, then its nodes; returns null rather than throwing when
        /// the object factory yields nothing.
        /// </summary>
        public NodeCollection CreateNodes(UnitKey unitKey, bool bProfileUnit, UnitKey unitFileKey)
        {
            NodeCollection nodes = null;

            // オブジェクトを作成する
            SCObject objectInfo = ((QnXUnitConfigSCObjectFactory)m_SCObjectFactory).CreateObject(unitKey, bProfileUnit);

            if (objectInfo != null)
            {
                // オブジェクトを描画するコードを生成
                nodes = CreateNodes(unitKey, objectInfo, unitFileKey);
            }

            return nodes;
        }

        /// <summary>
        /// Every builder in this class ends here: a null object throws ArgumentNullException,
        /// otherwise the node factory's collection is returned, or null when it is null or empty.
        /// </summary>
        public NodeCollection CreateNodes(UnitKey unitKey, SCObject scObject, UnitKey unitFileKey)
        {
            NodeCollection nodes = null;

            if (scObject == null)
            {
                throw new ArgumentNullException();
            }

            // オブジェクト属性情報
            QnXPartsAttributes attributes = new QnXPartsAttributes();
            attributes.UnitKey = unitKey;
            attributes.UnitFileKey = unitFileKey;
            attributes.SCObject = scObject;
            attributes.DataManager = DataManager;

            // オブジェクトを描画するコードを生成
            NodeCollection objects = m_NodeFactory.CreateNodes(attributes);

            if (objects != null && objects.Count > 0)
            {
                // Only the first node gets a service, attributes and pin point; any further nodes
                // in the collection are returned as the node factory made them.
                Node node = objects.First;

                QnXUnitConfigBizServiceFactory factory = m_BizServiceFactory as QnXUnitConfigBizServiceFactory;

                // サービスインスタンス取得
                IBaseSinglePartsBizService biz = factory.CreatePartsBizService(unitKey);
                if (biz == null)
                {
                    // プロファイルユニットでない場合は、オブジェクト情報から取得する。
                    IBaseSinglePartsBizService sBiz = factory.CreatePartsNotProfileBizService(scObject);
                    if (sBiz != null)
                    {
                        biz = sBiz;
                    }
                }
                // Node and service reference each other: the service holds the node as ShapeNode,
                // and the node, which must implement IBaseShapeIF, holds the service.
                biz.ShapeNode = node;

                ((IBaseShapeIF)node).BizService = biz;

                // オブジェクト情報を属性情報としてセット
                ((IBaseShapeIF)node).BizService.PartsAttributes = attributes;

                PointF ptPin = scObject.ObjectPoint;

                // Orthogonal connectors are placed by their end points and path, so they are not
                // pinned. For other nodes, a point of exactly (0,0) counts as unset and leaves the
                // position the node factory gave them.
                if (!(node is BaseOrthogonalConnector))
                {
                    // PinPoint設定 ニュートラル座標で。
                    if (ptPin.X != 0 || ptPin.Y != 0)
                    {
                        ((IUnitIndependent)node).SetPinPoint(ptPin, MeasureUnits.Default);
                    }
                }

                nodes = objects;
            }
            return nodes;
        }

        /// <summary>
        /// Rebuilds a cable from a dragged temporary node. Returns null when the node is null or
        /// not an IBaseShapeIF. The node's attributes must hold an SCNetworkCable, or the direct
        /// cast throws.
        /// </summary>
        public override NodeCollection CreateOrthogonalNode(PointF ptStart, PointF ptEnd, List<PointF> ptPathList, Node tempNode)
        {
            NodeCollection nodes = null;

            // Ｉ／Ｆケーブルを作成する
            if (tempNode == null)
            {
                // 未選択時は何もしない
                return nodes;
            }

            if (tempNode is IBaseShapeIF)
            {
                // ベース(XC65等)はイーサネットケーブルとして再認識しているため、I/Fケーブル報知可能にするために
                // 新たにイーサネットのケーブルを生成
                SCNetworkCable objectInfo = (SCNetworkCable)(tempNode as IBaseShapeIF).BizService.PartsAttributes.GetObject();
                NetworkType type = objectInfo.NetworkType;
                UnitKey key = ((QnXUnitConfigDataSet)m_DataManager.DataSet).FindUnitKey(ObjectType.ENETWORKCABLE, (int)type);
                UnitType mosType = new UnitType(key.Series, key.Class, key.ClassDetail, key.Type);

                // A bus-cable key is rewritten in place to the XC06B cable's series, class, detail
                // and type, with form name RC06B, so an Ethernet cable object is built instead.
                if (mosType.GetUnitKey() == MSFDefServiceMgr.OBJ_TY_X_BUSCABLE)
                {
                    // ベースならイーサケーブルに
                    UnitType unitType = new UnitType(MSFDefServiceMgr.OBJ_TY_X_XC06B);

                    key.Series = unitType.Series;
                    key.Class = unitType.Class;
                    key.ClassDetail = unitType.ClassDetail;
                    key.Type = unitType.Type;

                    // FormNameの設定
                    key.FormName = "RC06B";
                }

                // A new object is created rather than reusing the temporary node's one, and the
                // same key serves as both unit key and file key.
                objectInfo = ((QnXUnitConfigSCObjectFactory)(m_SCObjectFactory)).CreateObject(key, false) as SCNetworkCable;
                if (objectInfo == null)
                {
                    return nodes;
                }

                // The size comes from the rectangle spanned by the two end points; the pass points
                // are stored as given.
                RectangleF rectBounding = Geometry.CreateRect(new PointF[] { ptStart, ptEnd });

                objectInfo.ObjectSize = rectBounding.Size;
                objectInfo.Point1 = ptStart;
                objectInfo.Point2 = ptEnd;
                objectInfo.PassPointArray = ptPathList;
                // オブジェクトを描画するコードを生成
                nodes = CreateNodes(key, objectInfo, key);
            }
            return nodes;
        }

        /// <summary>
        /// Works like the overload above but is keyed directly by network type, with no bus-cable
        /// rewrite; a null object from the factory gives null.
        /// </summary>
        public override NodeCollection CreateOrthogonalNode(NetworkType type, PointF ptStart, PointF ptEnd, List<PointF> ptPathList)
        {
            NodeCollection nodes = null;

            UnitKey key = ((QnXUnitConfigDataSet)m_DataManager.DataSet).FindUnitKey(ObjectType.ENETWORKCABLE, (int)type);
            SCNetworkCable objectInfo = ((QnXUnitConfigSCObjectFactory)(m_SCObjectFactory)).CreateObject(key, false) as SCNetworkCable;
            if (objectInfo == null)
            {
                return nodes;
            }

            RectangleF rectBounding = Geometry.CreateRect(new PointF[] { ptStart, ptEnd });

            objectInfo.ObjectSize = rectBounding.Size;
            objectInfo.Point1 = ptStart;
            objectInfo.Point2 = ptEnd;
            objectInfo.PassPointArray = ptPathList;
            // オブジェクトを描画するコードを生成
            nodes = CreateNodes(key, objectInfo, key);
            return nodes;
        }

        /// <summary>
        /// Builds a straight line between the two points and returns its first node. An unknown
        /// tool name is logged and gives null. Other exceptions propagate, such as a failed cast
        /// when the object is not an SCStraightLine.
        /// </summary>
        public override Node CreateLineNode(PointF ptStart, PointF ptEnd, string toolName)
        {
            Node node = null;
            try
            {
                UnitKey key = new UnitKey();

                if (!m_ToolDictionary.ContainsKey(toolName))
                {
                    throw new KeyNotFoundException(toolName);
                }
                PartsFactory.ObjectInfo objectInfo = m_ToolDictionary[toolName];

                key = ((QnXUnitConfigDataSet)((QnXUnitConfigDataManager)m_DataManager).DataSet).FindUnitKey(objectInfo.ObjectType, objectInfo.ObjectSubInfo);

                SCStraightLine directLine = (SCStraightLine)((QnXUnitConfigSCObjectFactory)(m_SCObjectFactory)).CreateObject(key, false);
                if (directLine != null)
                {
                    SizeF size = GetObjectSize(ptStart, ptEnd);

                    directLine.ObjectSize = size;
                    directLine.Point1 = ptStart;
                    directLine.Point2 = ptEnd;

                    // オブジェクトを描画するコードを生成
                    NodeCollection nodes = CreateNodes(key, directLine, key);
                    if (nodes != null && nodes.Count > 0)
                    {
                        node = nodes.First;
                    }
                }
            }
            catch (KeyNotFoundException ex)
            {
                TraceLog.LogPrint(ex);
            }
            return node;
        }
        
        /// <summary>
        /// Builds an object sized to the rectangle, with its object point at the rectangle's
        /// centre; unknown tool names are logged and give null.
        /// </summary>
        public override Node CreateTextOrEllipseNode(RectangleF rectBounding, string toolName)
        {
            Node node = null;
            try
            {
                UnitKey key = new UnitKey();

                if (!m_ToolDictionary.ContainsKey(toolName))
                {
                    throw new KeyNotFoundException(toolName);
                }
                PartsFactory.ObjectInfo objectInfo = m_ToolDictionary[toolName];

                key = ((QnXUnitConfigDataSet)((QnXUnitConfigDataManager)m_DataManager).DataSet).FindUnitKey(objectInfo.ObjectType, objectInfo.ObjectSubInfo);

                SCObject factoryObject = ((QnXUnitConfigSCObjectFactory)(m_SCObjectFactory)).CreateObject(key, false);
                if (factoryObject != null)
                {
                    factoryObject.ObjectSize = rectBounding.Size;
                    // Example: X=10, Y=20, Width=40, Height=30 gives (30, 35), and CreateNodes
                    // pins the node there because the point is not (0,0).
                    factoryObject.ObjectPoint = new PointF((rectBounding.X + rectBounding.Width / 2), (rectBounding.Y + rectBounding.Height / 2));

                    // オブジェクトを描画するコードを生成
                    NodeCollection nodes = CreateNodes(key, factoryObject, key);
                    if (nodes != null && nodes.Count > 0)
                    {
                        node = nodes.First;
                    }
                }
            }
            catch (KeyNotFoundException ex)
            {
                TraceLog.LogPrint(ex);
            }
            return node;
        }

        /// <summary>
        /// Builds a connector node with no geometry for the tool. It applies the same bus-cable to
        /// XC06B/RC06B key rewrite as CreateOrthogonalNode. Unknown tool names are logged and give
        /// null.
        /// </summary>
        public override Node CreateTempConnectorNode(string toolName)
        {
            Node node = null;
            try
            {
                UnitKey key = new UnitKey();

                if (!m_ToolDictionary.ContainsKey(toolName))
                {
                    throw new KeyNotFoundException(toolName);
                }
                PartsFactory.ObjectInfo objectInfo = m_ToolDictionary[toolName];

                key = ((QnXUnitConfigDataSet)((QnXUnitConfigDataManager)m_DataManager).DataSet).FindUnitKey(objectInfo.ObjectType, objectInfo.ObjectSubInfo);

                UnitType type = new UnitType(key.Series, key.Class, key.ClassDetail, key.Type);
                if (type.GetUnitKey() == MSFDefServiceMgr.OBJ_TY_X_BUSCABLE)
                {
                    // ベースならイーサケーブルに
                    UnitType unitType = new UnitType(MSFDefServiceMgr.OBJ_TY_X_XC06B);

                    key.Series = unitType.Series;
                    key.Class = unitType.Class;
                    key.ClassDetail = unitType.ClassDetail;
                    key.Type = unitType.Type;

                    // FormNameの設定
                    key.FormName = "RC06B";
                }

                SCObject factoryObject = ((QnXUnitConfigSCObjectFactory)(m_SCObjectFactory)).CreateObject(key, false);
                if (factoryObject != null)
                {
                    // オブジェクトを描画するコードを生成
                    NodeCollection nodes = CreateNodes(key, factoryObject, key);
                    if (nodes != null && nodes.Count > 0)
                    {
                        node = nodes.First;
                    }
                }
            }
            catch (KeyNotFoundException ex)
            {
                TraceLog.LogPrint(ex);
            }
            return node;
        }

        /// <summary>
        /// Unlike the Create methods, lets KeyNotFoundException reach the caller for an unknown
        /// tool name.
        /// </summary>
        public virtual UnitKey GetUnitKey(string toolName)
        {
            if (!m_ToolDictionary.ContainsKey(toolName))
            {
                throw new KeyNotFoundException(toolName);
            }
            PartsFactory.ObjectInfo objectInfo = m_ToolDictionary[toolName];

            UnitKey key = ((QnXUnitConfigDataSet)((QnXUnitConfigDataManager)m_DataManager).DataSet).FindUnitKey(objectInfo.ObjectType, objectInfo.ObjectSubInfo);
            return key;
        }
        /// <summary>
        /// Wraps a bitmap in an object sized to its pixel dimensions, e.g. a 120×80 image gives
        /// SizeF(120, 80). A null bitmap throws. Null is returned when the factory object is
        /// missing or is not an SCBitmap.
        /// </summary>
        public override NodeCollection CreateNodes(Bitmap bmp)
        {
            if (bmp == null)
            {
                throw new ArgumentNullException();
            }

            NodeCollection nodes = null;

            // Bitmapオブジェクトを作成する
            UnitKey key = ((QnXUnitConfigDataSet)m_DataManager.DataSet).FindUnitKey(ObjectType.EBITMAP, -1);
            SCObject factoryObject = ((QnXUnitConfigSCObjectFactory)m_SCObjectFactory).CreateObject(key, false);

            if (factoryObject != null)
            {
                SCBitmap scBitmap = factoryObject as SCBitmap;
                if (scBitmap != null)
                {
                    scBitmap.Bitmap = bmp;
                    scBitmap.ObjectSize = new SizeF(bmp.Size.Width, (float)bmp.Size.Height);

                    nodes = CreateNodes(key, scBitmap, key);
                }
            }

            return nodes;
        }

        /// <summary>
        /// 指定したユニット情報におけるオブジェクト情報を作成します
        /// </summary>
        public SCObject CreateObject(UnitKey unitKey, bool bProfileUnit)
        {
            // Only creates the object, with no nodes, attributes or service; the result can be
            // filled in and passed to CreateNodes(UnitKey, SCObject, UnitKey).
            return ((QnXUnitConfigSCObjectFactory)m_SCObjectFactory).CreateObject(unitKey, bProfileUnit);
        }
    }
}
