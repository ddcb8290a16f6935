/*
 * Builds diagram nodes for the unit configuration editor. Each public creation path first resolves
 * a UnitKey, from a tool name, a network type or the bitmap type, through the data set's
 * FindUnitKey. It then asks the SC object factory for a property object, writes geometry into it
 * and passes it to CreateNodes(UnitKey, SCObject). That method wraps the object in an
 * FXVPartsAttributes, has the node factory build the nodes, binds a biz service to the first node
 * and applies the stored pin point. The constructor installs the FXV-specific factories that the
 * other methods cast back to their concrete types.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.ConfigBase.Factory;
using syroBex.Navigator.DiagramCommon.BizServices;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.FXVUnitConfig.Data.Factory
{
    /// <summary>
    /// パーツの生成、削除、種類交換、複製を行うFactoryです。
    /// </summary>
    [Serializable]
    public class FXVUnitConfigPartsFactory : PartsFactory
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FXVUnitConfigPartsFactory()
            : base()
        {
            // The later casts to FXVUnitConfigSCObjectFactory and FXVUnitConfigBizServiceFactory
            // depend on these concrete instances; any other factory type here would make those
            // "as" casts yield null.
            m_SCObjectFactory = new FXVUnitConfigSCObjectFactory();
            m_NodeFactory = new FXVUnitConfigNodeFactory();
            m_BizServiceFactory = new FXVUnitConfigBizServiceFactory();
        }

        /// <summary>
        /// ノードを生成します。
        /// </summary>
        /// <param name="unitKey">パーツ生成用のキー</param>
        /// <param name="bProfileUnit">プロファイルユニット</param>
        /// <returns>生成に成功したNodeCollection、失敗したらnull</returns>
        public NodeCollection CreateNodes(UnitKey unitKey, bool bProfileUnit)
        {
            NodeCollection ret = null;

            // Yields null when the data manager has no unit info for the key or the unit's
            // ObjectType has no SC class; with bProfileUnit the object also gets a single-unit
            // profile property.
            SCObject scObject = (m_SCObjectFactory as FXVUnitConfigSCObjectFactory).CreateObject(unitKey, bProfileUnit);
            if (scObject != null)
            {
                ret = CreateNodes(unitKey, scObject);
            }

            return ret;
        }

        /// <summary>
        /// ノードを生成します。
        /// </summary>
        /// <param name="unitKey">パーツ生成用のキー</param>
        /// <param name="scObject">プロパティ情報</param>
        /// <returns>生成に成功したNodeCollection、失敗したらnull</returns>
        public NodeCollection CreateNodes(UnitKey unitKey, SCObject scObject)
        {
            NodeCollection ret = null;
            if (scObject == null)
                throw new System.ArgumentNullException();

            //ノードの生成
            FXVPartsAttributes param = new FXVPartsAttributes();
            param.UnitKey = unitKey;
            param.SCObject = scObject;
            // This same param instance later becomes the biz service's PartsAttributes, so the
            // overload of CreateOrthogonalNode that takes a template node reads the object back
            // from here through GetObject().
            param.DataManager = DataManager;

            NodeCollection nodes = m_NodeFactory.CreateNodes(param);

            // Only a non-empty collection gets a biz service and a position; a null or empty
            // result from the node factory makes the method return null.
            if (nodes != null && nodes.Count > 0)
            {
                FXVUnitConfigBizServiceFactory BizServiceFactory = m_BizServiceFactory as FXVUnitConfigBizServiceFactory;
                // The service is looked up by key first; only when none exists is a service chosen
                // from the SC object itself, and if that also gives null the original null is
                // kept.
                IBaseSinglePartsBizService BizService = BizServiceFactory.CreatePartsBizService(unitKey);

                if (BizService == null)
                {
                    IBaseSinglePartsBizService notProfilesBizService = BizServiceFactory.CreatePartsNotProfileBizService(scObject);
                    if (notProfilesBizService != null)
                    {
                        BizService = notProfilesBizService;
                    }
                }
                // Only the first node is bound and positioned; any further nodes in the collection
                // are returned as the node factory built them.
                Node node = nodes.First;
                // The link is set both ways, service to node and node to service, and the service
                // also receives the attributes built above.
                BizService.ShapeNode = node;
                (node as IBaseShapeIF).BizService = BizService;
                (node as IBaseShapeIF).BizService.PartsAttributes = param;
                PointF ptPin = scObject.ObjectPoint;
                // Orthogonal connectors are not placed by pin point here; cable geometry travels
                // in Point1, Point2 and PassPointArray instead.
                if (!(node is BaseOrthogonalConnector))
                {
                    // An ObjectPoint of exactly (0,0) counts as "no position" and leaves the node
                    // where the node factory put it; for example, a text rectangle at (10,20)
                    // sized 40x60 gives a centre of (30,50), which is applied as a pixel pin
                    // point.
                    if (ptPin.X != 0.0f || ptPin.Y != 0.0f)
                    {
                        ((IUnitIndependent)node).SetPinPoint(ptPin, MeasureUnits.Pixel);
                    }
                }

                ret = nodes;
            }

            return ret;
        }

        /// <summary>
        /// LANケーブルのオブジェクトを生成します
        /// </summary>
        /// <param name="ptStart">開始点</param>
        /// <param name="ptEnd">終了点</param>
        /// <param name="ptPathList">折れ線情報</param>
        /// <param name="tempNode">LANケーブルのテンプレートとなる</param>
        /// <returns></returns>
        public override NodeCollection CreateOrthogonalNode(PointF ptStart, PointF ptEnd, List<PointF> ptPathList, Node tempNode)
        {
            // A null template, or one that is not an IBaseShapeIF, yields null without any lookup.
            NodeCollection nodes = null;
            //Node結線中のオブジェクトを取得
            if (tempNode == null)
                return nodes;

            IBaseShapeIF shape = tempNode as IBaseShapeIF;
            if (shape != null)
            {
                //選択されたラインの情報を確認
                SCNetworkCable packetInfo = (SCNetworkCable)shape.BizService.PartsAttributes.GetObject();
                // The template contributes only its NetworkType: a fresh cable object is created
                // from the matching key, so no other template settings carry over.
                NetworkType nType = packetInfo.NetworkType;

                //生成情報を取得
                UnitKey unitKey = (DataManager.DataSet as FXVUnitConfigDataSet).FindUnitKey(ObjectType.ENETWORKCABLE, (int)nType);
                packetInfo = (m_SCObjectFactory as FXVUnitConfigSCObjectFactory).CreateObject(unitKey, false) as SCNetworkCable;
                if (packetInfo == null)
                    return nodes;

                //パケット情報を取得して設定
                RectangleF rect = Geometry.CreateRect(ptStart, ptEnd);
                // The cable's size comes from the rectangle spanned by the two end points, while
                // the end points and bend points are stored as given.
                packetInfo.ObjectSize = rect.Size;
                packetInfo.Point1 = ptStart;
                packetInfo.Point2 = ptEnd;
                packetInfo.PassPointArray = ptPathList;

                //部品生成
                nodes = CreateNodes(unitKey, packetInfo);
            }

            return nodes;
        }

        /// <summary>
        /// LANケーブルのオブジェクトを生成します
        /// </summary>
        /// <param name="type">生成するパケットの種別</param>
        /// <param name="ptStart">開始点</param>
        /// <param name="ptEnd">終了点</param>
        /// <param name="ptPathList">折れ線情報</param>
        /// <returns></returns>
        public override NodeCollection CreateOrthogonalNode(NetworkType type, PointF ptStart, PointF ptEnd, List<PointF> ptPathList)
        {
            //パケット情報を取得して
            NodeCollection nodes = null;

            //生成情報を取得
            UnitKey unitKey = (DataManager.DataSet as FXVUnitConfigDataSet).FindUnitKey(ObjectType.ENETWORKCABLE, (int)type);
            // Same steps as the template-based overload, except that the network type is passed in
            // directly.
            SCNetworkCable packetInfo = (m_SCObjectFactory as FXVUnitConfigSCObjectFactory).CreateObject(unitKey, false) as SCNetworkCable;
            if (packetInfo == null)
                return nodes;

            //パケット情報を配置
            RectangleF rect = Geometry.CreateRect(ptStart, ptEnd);
            packetInfo.ObjectSize = rect.Size;
            packetInfo.Point1 = ptStart;
            packetInfo.Point2 = ptEnd;
            packetInfo.PassPointArray = ptPathList;

            //部品生成
            nodes = CreateNodes(unitKey, packetInfo);

            return nodes;
        }


        /// <summary>
        /// 線オブジェクトを生成
        /// </summary>
        /// <param name="ptStart">開始位置</param>
        /// <param name="ptEnd">終了位置</param>
        /// <param name="toolName">ツール名</param>
        /// <returns>生成に成功したNode、失敗したらnull</returns>
        public override Node CreateLineNode(PointF ptStart, PointF ptEnd, string toolName)
        {
            Node ret = null;
            try
            {
                UnitKey key = new UnitKey();
                // An unknown tool name raises KeyNotFoundException, which the catch below logs, so
                // the method returns null instead of throwing.
                if (!m_ToolDictionary.ContainsKey(toolName))
                    throw new KeyNotFoundException(toolName);

                ObjectInfo iinfo = m_ToolDictionary[toolName];
                key = (DataManager.DataSet as FXVUnitConfigDataSet).FindUnitKey(iinfo.ObjectType, iinfo.ObjectSubInfo);
                // The tool entry must resolve to a straight-line type, because the result is cast
                // directly to SCStraightLine.
                SCStraightLine scObject = (SCStraightLine)(m_SCObjectFactory as FXVUnitConfigSCObjectFactory).CreateObject(key, false);
                if (scObject != null)
                {
                    // The size comes from the base class's GetObjectSize for the two points, and
                    // the end points themselves are kept as given.
                    SizeF sizeNode = GetObjectSize(ptStart, ptEnd);
                    scObject.ObjectSize = sizeNode;
                    scObject.Point1 = ptStart;
                    scObject.Point2 = ptEnd;

                    NodeCollection nodes = CreateNodes(key, scObject);
                    if (nodes != null && nodes.Count > 0)
                    {
                        // Callers receive only the first node of the collection.
                        ret = nodes.First;
                    }
                }

            }
            catch (KeyNotFoundException e)
            {
                TraceLog.LogPrint(e);
            }
            return ret;
        }

        /// <summary>
        /// テキスト/円オブジェクトを生成
        /// </summary>
        /// <param name="rectBounding">外接矩形</param>
        /// <param name="toolName">ツール名</param>
        /// <returns>生成に成功したNode、失敗したらnull</returns>
        public override Node CreateTextOrEllipseNode(RectangleF rectBounding, string toolName)
        {
            Node ret = null;
            try
            {
                UnitKey key = new UnitKey();
                if (!m_ToolDictionary.ContainsKey(toolName))
                    throw new KeyNotFoundException(toolName);

                ObjectInfo iinfo = m_ToolDictionary[toolName];
                key = (DataManager.DataSet as FXVUnitConfigDataSet).FindUnitKey(iinfo.ObjectType, iinfo.ObjectSubInfo);
                SCObject scObject = (m_SCObjectFactory as FXVUnitConfigSCObjectFactory).CreateObject(key, false);
                if (scObject != null)
                {
                    scObject.ObjectSize = rectBounding.Size;
                    // The object is anchored at the rectangle's centre; for example, bounds
                    // (0,0,100,50) give ObjectPoint (50,25), which CreateNodes then applies as the
                    // pin point.
                    scObject.ObjectPoint = new PointF(rectBounding.X + rectBounding.Width / 2.0f, rectBounding.Y + rectBounding.Height / 2.0f);

                    NodeCollection nodes = CreateNodes(key, scObject);
                    if (nodes != null && nodes.Count > 0)
                    {
                        ret = nodes.First;
                    }
                }
            }
            catch (KeyNotFoundException e)
            {
                TraceLog.LogPrint(e);
            }

            return ret;
        }

        /// <summary>
        /// 指定されたツール名からテンプレートノードを作成
        /// </summary>
        /// <param name="toolName">ツール名</param>
        /// <returns>生成に失敗した場合はnullを返す</returns>
        public override Node CreateTempConnectorNode(string toolName)
        {
            // No geometry is written, so the object keeps the InitializeObject defaults, such as
            // the unit's InitSize; the node serves as a template, for example for the
            // template-based CreateOrthogonalNode.
            Node ret = null;
            try
            {
                UnitKey key = new UnitKey();
                if (!m_ToolDictionary.ContainsKey(toolName))
                    throw new KeyNotFoundException(toolName);

                ObjectInfo iinfo = m_ToolDictionary[toolName];
                key = (DataManager.DataSet as FXVUnitConfigDataSet).FindUnitKey(iinfo.ObjectType, iinfo.ObjectSubInfo);
                SCObject scObject = (m_SCObjectFactory as FXVUnitConfigSCObjectFactory).CreateObject(key, false);
                if (scObject != null)
                {
                    NodeCollection nodes = CreateNodes(key, scObject);
                    if (nodes != null && nodes.Count > 0)
                    {
                        ret = nodes.First;
                    }
                }
            }
            catch (KeyNotFoundException e)
            {
                TraceLog.LogPrint(e);
            }

            return ret;
        }

        /// <summary>
        /// ツール名からUnitKeyを返します。
        /// </summary>
        public virtual UnitKey GetUnitKey(string toolName)
        {
            // Unlike the Create methods, this lets KeyNotFoundException reach the caller.
            if (!m_ToolDictionary.ContainsKey(toolName))
                throw new KeyNotFoundException(toolName);

            ObjectInfo iinfo = m_ToolDictionary[toolName];
            return (DataManager.DataSet as FXVUnitConfigDataSet).FindUnitKey(iinfo.ObjectType, iinfo.ObjectSubInfo);
        }

        /// <summary>
        /// ビットマップオブジェクトを生成
        /// </summary>
        /// <param name="bmp">ビットマップ情報</param>
        /// <returns>生成に成功したNodeCollection、失敗したらnull</returns>
        public override NodeCollection CreateNodes(Bitmap bmp)
        {
            if (bmp == null)
                throw new System.ArgumentNullException();

            NodeCollection ret = null;

            // The bitmap key is looked up with sub info -1.
            UnitKey unitKey = (DataManager.DataSet as FXVUnitConfigDataSet).FindUnitKey(ObjectType.EBITMAP, -1);
            SCObject scObject = (m_SCObjectFactory as FXVUnitConfigSCObjectFactory).CreateObject(unitKey, false);
            if (scObject != null)
            {
                // If the key does not map to an SCBitmap, the "as" cast gives null and the method
                // returns null.
                SCBitmap scBitmap = scObject as SCBitmap;
                if (scBitmap != null)
                {
                    scBitmap.Bitmap = bmp;
                    // The object size is the bitmap's pixel size; for example, a 640x480 bitmap
                    // gives SizeF(640,480).
                    scBitmap.ObjectSize = new SizeF(bmp.Size.Width, bmp.Size.Height);
                    ret = CreateNodes(unitKey, scBitmap);
                }
            }

            return ret;
        }
    }
}
