/*
 * Represents a CCLINK field-network part on the diagram by filling in the hooks that
 * QnXPartsFieldNetwork calls while it initialises or changes the node. SetBitmap picks one of four
 * images from the number of objects in the network. SetConnectionPoint reads the same ObjectArray
 * count and lays out one port per object, up to four, each accepting one connection. GetConfigInfo
 * returns the unit config ID. When exactly one wire links this part to a peer, it also returns the
 * related object ID of the peer's matching CCLINK unit parameter. The tooltip, shortcut menu and
 * port type give CCLINK-specific answers on top of the base class.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources.Properties;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// CCLinkクラス
    /// </summary>
    [Serializable()]
    public class QnXPartsCCLink : QnXPartsFieldNetwork
    {
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsCCLink() 
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        public QnXPartsCCLink(QnXPartsCCLink src)
            :base(src)
        {
        }

        #endregion

        #region パブリック関数

        /// <summary>
        /// Shallowコピーする。
        /// </summary>
        /// <returns>コピーオブジェクト</returns>
		public override System.Object Clone()
        {
            // Goes through the copy constructor, which only forwards to the base copy constructor,
            // because this class declares no fields of its own.
            return new QnXPartsCCLink(this);
        }

        /// <summary>
        /// ツールチップのヒントを取得する。
        /// </summary>
        /// <returns>ツールチップヒント文字列</returns>
        public override string GetToolTipHint()
        {
            // 最初の行は機種とネットワーク種
            StringBuilder sbTipText = new StringBuilder();
            // The tooltip opens with a label line and the network-kind line, each ended by the
            // paragraph separator, before the text shared by network items.
            sbTipText.Append(MSGResources.IDS_TOOLTIP_NETWORKTYPE);
            sbTipText.Append(MSGResources.IDS_ALL_PARAGRAPH);
            sbTipText.Append(MSGResources.IDS_MAINLINEKIND_CCLINK);
            sbTipText.Append(MSGResources.IDS_ALL_PARAGRAPH);

            // ネットワークアイテム共通のツールチップヒント文字列を追加
            string commonTipString = base.GetToolTipHint();
            // The base text is appended unchanged, and the final call trims a line break left at
            // the end of the combined text.
            sbTipText.Append(commonTipString);
            string tipText = sbTipText.ToString();

            // 文字列の終端の余分な改行コードを削除する
            return this.DeleteEndOfLineParagraph(tipText);
        }

        /// <summary>
        /// IndividualMenuから切り離した、ショートカットメニューを取得
        /// </summary>
        /// <param name="menuID">replace SCObject type to MenuID</param>
        /// <returns>メニューの表示ステータス</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Only SHOW_O_M is forced to NON_EXECUTABLE for this part; every other menu kind gets
            // whatever the base class decides.
            MenuStatus status = MenuStatus.STANDARD;          // ショートカットメニューのステータスを保存

            // 分類によって処理分け
            if (menuID == MenuKind.SHOW_O_M)
            {
                status = MenuStatus.NON_EXECUTABLE;
            }
            else
            {
                // 基底クラス
                status = base.GetShortCutMenu(menuID);
            }
            return status;
        }

        /// <summary>
        /// ファイル作成情報と、接続ユニットQJ72LP25-G/QJ72BR15用にコンフィグ情報を取得する
        /// </summary>
        /// <returns>コンフィグ情報</returns>
        public override ConfigInfo GetConfigInfo()
        {
            ConfigInfo config = null;
            SCObject spSCObject = this.PartsAttributes.SCObject;
            // Starts from the object's own UnitConfigID; if a unit parameter exists, its
            // RelationUnitConfigID replaces it, and this is also the ID that the peer's unit
            // parameter must match below.
            ObjectID UnitConfigID = spSCObject.UnitConfigID;
            SCParameterUnit spParamUnit = spSCObject.GetParameterInfo(ParameterType.EPARAMETERUNIT) as SCParameterUnit;
            if (spParamUnit != null)
            {
                UnitConfigID = spParamUnit.RelationUnitConfigID;
            }
            // Default result is the chosen unit config ID with related object 0, which is returned
            // whenever no single peer yields a match.
            config = new ConfigInfo(UnitConfigID, 0);

            NodeCollection spNodeCollection = this.GetConnectionNodes();

            if (spNodeCollection != null)
            {
                // 接続中のNodeを対象に処理。
                int cnt = 0;
                ConnectorBase spConnectorBase = null;
                foreach (ConnectorBase connectorBase in spNodeCollection)
                {
                    // Only connectors whose head and tail both sit on ports count as real
                    // connections; half-attached connectors are ignored.
                    if ((connectorBase.HeadEndPoint != null) &&
                        (connectorBase.HeadEndPoint.Port != null) &&
                        (connectorBase.TailEndPoint != null) &&
                        (connectorBase.TailEndPoint.Port != null))
                    {
                        cnt++;      // 接続点を一つカウント
                        if (spConnectorBase == null)
                        {
                            spConnectorBase = connectorBase;
                        }
                    }
                }
                // The peer lookup runs only with exactly one complete connection: for example, two
                // connected wires give cnt 2, and the default config with 0 is returned.
                if ((cnt == 1) && (spConnectorBase != null))
                {
                    Node node = spConnectorBase.HeadEndPoint.Port.Container;
                    // The connector may point either way, so whichever end is not this part's own
                    // shape is taken as the peer.
                    if (spConnectorBase.HeadEndPoint.Port.Container.Equals(this.ShapeNode))
                    {
                        node = spConnectorBase.TailEndPoint.Port.Container;
                    }
                    SCPropertyConnectionPoint spSCPropertyConnectionPoint = (((IBaseShapeIF)node).BizService.PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYCONNECTIONPOINT) as SCPropertyConnectionPoint);

                    if (spSCPropertyConnectionPoint == null)
                    {
                        return config;       // 接続点プロパティがNULL
                    }
                    // Connection types and unit parameters share the same index: entry i of
                    // ConnectionTypeArray pairs with the i-th unit parameter of the peer.
                    for (int i = 0; i < spSCPropertyConnectionPoint.ConnectionTypeArray.Count; ++i)
                    {
                        if (ConnectPointType.CCLINK == spSCPropertyConnectionPoint.ConnectionTypeArray[i])
                        {
                            SCParameterUnit spUnit = ((IBaseShapeIF)node).BizService.PartsAttributes.GetObject().GetParameterInfo(ParameterType.EPARAMETERUNIT, i) as SCParameterUnit;
                            if ((spUnit != null) && UnitConfigID.Equals(spUnit.RelationUnitConfigID))
                            {
                                // Each matching CCLINK slot overwrites config, so with several
                                // matches the last index wins.
                                config = new ConfigInfo(UnitConfigID, spUnit.RelatioinObjectID);
                            }
                        }
                    }
                }
            }
            return config;
        }

        /// <summary>
        /// 接続点の種類を取得する
        /// </summary>
        /// <param name="port">ポート</param>
        /// <returns>接続点種類</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // Every port of this part reports CCLINK, whatever port is passed.
            return ConnectPointType.CCLINK;
        }

        #endregion

        #region プロテクテッド関数

        /// <summary>
        /// ビットマップを設定
        /// </summary>
        protected override void SetBitmap()
        {
            AbstractDataManager spDataManager = PartsAttributes.DataManager;
            SCNetworkBase spNetworkBase = (PartsAttributes.GetObject() as SCNetworkBase);

            if ((spDataManager == null) || (spNetworkBase == null))
            {
                // A missing data manager or network object is raised as a NullReferenceException
                // instead of being skipped.
                throw new NullReferenceException();
            }

            BaseFieldNetwork baseFNWNode = (BaseFieldNetwork)this.ShapeNode;
            Bitmap spBitmap = null;

            // The image is chosen by how many objects the network holds: counts 1 to 4 map to four
            // bitmaps, while 0 or more than 4 leave spBitmap null and throw below.
            int iCount = spNetworkBase.ObjectArray.Count;
            if (iCount == 1)
            {
                spBitmap = Resources.ID_61002;
            }
            else if (iCount == 2)
            {
                spBitmap = Resources.ID_61003;
            }
            else if (iCount == 3)
            {
                spBitmap = Resources.ID_61004;
            }
            else if (iCount == 4)
            {
                spBitmap = Resources.ID_61005;
            }

            if (spBitmap == null)
            {
                throw new NullReferenceException();
            }
            
            baseFNWNode.Image = spBitmap;
        }

        /// <summary>
        /// 接続点を設定
        /// </summary>
        protected override void SetConnectionPoint()
        {
            BaseFieldNetwork baseFNWNode = (BaseFieldNetwork)this.ShapeNode;
            SCNetworkBase spNetworkBase = (this.PartsAttributes.GetObject() as SCNetworkBase);

            if (spNetworkBase == null)
            {
                throw new NullReferenceException();
            }

            List<ConnectionPointLayout> listconnectionPointLayout = new List<ConnectionPointLayout>();
            ConnectionPointLayout connectionPointLayout = null;

            float offsetX = 0;
            float offsetY = 9;

            // 画像とノード間の距離を設定
            for (int i = 0; i < spNetworkBase.ObjectArray.Count; i++)
            {
                // At most four ports are laid out; on the InitializeNode and ChangeProperty path,
                // SetBitmap has already thrown for counts above four.
                if (i >= 4)
                {
                    break;
                }

                // 接続点レイアウトの作成
                connectionPointLayout = new ConnectionPointLayout();
                // Ports are spaced 32 units apart starting at x 17; with the extra 7 on both axes,
                // port i=2 lands at offset (88, 16).
                offsetX = 17 + (32f * (float)i);

                // 接続点のレイアウトを作成する。
                connectionPointLayout.Offset = new SizeF(offsetX + 7f, offsetY + 7f);
                connectionPointLayout.PositionType = Position.Custom;
                // Each port accepts a single connection, so one port stands for one wire.
                connectionPointLayout.ConnectionsLimit = 1;
                listconnectionPointLayout.Add(connectionPointLayout);
            }

            // 接続点作成
            baseFNWNode.CreateConnections(listconnectionPointLayout);
        }

        #endregion
    }
}
