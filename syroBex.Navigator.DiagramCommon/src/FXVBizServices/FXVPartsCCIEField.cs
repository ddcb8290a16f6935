#region AZKV3
//-------------------------------------------------------------------------------------
// AZKV3 前視図FXV図
// iQ Works, NAVIGATOR
// FXV型 CC-IE Field ネットワークモジュールビジネスサービスクラス実装
//-------------------------------------------------------------------------------------
#endregion

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// CC-IE図部品クラス
    /// </summary>
    [global::System.Serializable]
    public class FXVPartsCCIEField : FXVPartsFieldNetwork
    {
        #region 構築／消滅
        /// <summary></summary>
        /// コンストラクタ
        public FXVPartsCCIEField()
            : base()
        {
        }

        /// <summary></summary>
        /// コピーコンストラクタ
        /// <param name="src">参照するコピー</param>
        public FXVPartsCCIEField(FXVPartsCCIEField src)
            : base(src)
        {
        }

        #region ICloneable インターフェイスの実装
        /// <summary>
        /// The copy is built through the copy constructor, which adds nothing of its own, so the
        /// clone carries only what the FXVPartsFieldNetwork copy constructor copies.
        /// </summary>
        public override object Clone()
        {
            return new FXVPartsCCIEField(this);
        }
        #endregion
        #endregion

        public override void InitializeNode(bool isReLoad)
        {
            // The base initialization runs before the label, bitmap, port and line steps below,
            // all of which read ShapeNode or PartsAttributes.
            base.InitializeNode(isReLoad);

            // The label is set before the type check below, so this step needs ShapeNode only to
            // be an IBasePartsShapeIF, not a BaseFieldNetwork.
            SetLabelString();   // ラベル文字列

            // SetBitmap casts ShapeNode to BaseFieldNetwork without its own check, so a node of
            // another type is stopped here with InvalidOperationException before the bitmap and
            // port steps run.
            if (ShapeNode is BaseFieldNetwork == false)
            {
                throw new System.InvalidOperationException();
            }

            // Ports are drawn for this node so its connection points show on the diagram.
            ShapeNode.DrawPorts = true;

            // SetBitmap throws NullReferenceException unless the network object has 1 to 4
            // branches, so initialization stops here for any other branch count.
            SetBitmap();// CC-IE 用ビットマップを設定

            // SetConnectionPoint is not overridden in this class, so the inherited
            // FXVPartsFieldNetwork version lays out the ports.
            SetConnectionPoint();   // コネクション点
            // The line properties are also reapplied on their own whenever ChangeColor is called.
            SetLineProperties();

            // 作画順序をSCオブジェクトに設定する
            ((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.SCObject.DrawOrder = ShapeNode.ZOrder;
        }

        #region メソッド
        #region ユーザメソッド
        /// <summary>
        /// ラベル文字列を設定します
        /// </summary>
        protected override void SetLabelString()
        {
            // The label is the object name, then the object ID, then the network number formatted
            // through IDS_LABELSTRING_NETWORKNO, joined into one string.
            StringBuilder strLabel = new StringBuilder();

            SCObject objPartsAttributesSCObject = this.PartsAttributes.GetObject();

            // 先頭にオブジェクト名+番号
            strLabel.Append(objPartsAttributesSCObject.ObjectName);
            strLabel.Append(GetObjectID());

            // ネットワークNo
            strLabel.Append(string.Format(MSGResources.IDS_LABELSTRING_NETWORKNO, ((SCNetworkBase)objPartsAttributesSCObject).NetworkNumber));

            // ラベル文字列処理
            PointF offset = objPartsAttributesSCObject.LabelOffset;

            // ShapeNode is used through IBasePartsShapeIF without a null check below, so the node
            // must implement that interface.
            IBasePartsShapeIF shapeNetworkIF = this.ShapeNode as IBasePartsShapeIF;
            // An offset of (negative infinity, negative infinity) marks a label that has no saved
            // position; any other value is a position to restore.
            PointF PointMinus = new PointF(float.NegativeInfinity, float.NegativeInfinity);
            if (this.PartsAttributes.GetObject().LabelOffset != PointMinus)
            {
                // Example: a saved LabelOffset of (12, -5) becomes SizeF(12, -5), and the name is
                // shown at that offset with 0 as the third argument.
                shapeNetworkIF.SetDisplayName(strLabel.ToString(), new SizeF(PartsAttributes.SCObject.LabelOffset), 0);
            }
            else
            {
                // Without a saved offset the shape places the name itself, and the offset the
                // shape then reports is passed to SetPinPointOffset.
                shapeNetworkIF.SetDisplayName(strLabel.ToString());
                SetPinPointOffset(shapeNetworkIF.Offset.ToPointF());
            }
        }

        /// <summary>
        /// ツールチップヒントを取得します。
        /// </summary>
        /// <returns>ヒント</returns>
        public override string GetToolTipHint()
        {
            // The hint is the network type heading, a paragraph break, the CC-IE Field type name,
            // another break, and then the common hint from the base class; the joined text goes
            // through DeleteEndOfLineParagraph before it is returned.
            StringBuilder strToolTip = new StringBuilder();
            // ネットワーク種類
            strToolTip.Append(MSGResources.IDS_TOOLTIP_NETWORKTYPE);
            strToolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            strToolTip.Append(MSGResources.IDS_MAINLINEKIND_CCIEFIELD);
            strToolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            // 共通情報文字列
            strToolTip.Append(base.GetToolTipHint());

            // 改行の削除
            return DeleteEndOfLineParagraph(strToolTip.ToString());
        }
        #endregion

        #region AbstractFMBaseUnit
        /// <summary>
        /// ショートカットメニューのステータスを取得します
        /// </summary>
        /// <param name="menuID">メニュー識別ＩＤ</param>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Only FMEDSettingCCIEFieldNW is enabled here; every other menu ID takes the base
            // class answer, so this initial Disable value is always overwritten.
            MenuStatus retMenuStatus = MenuStatus.MenuStatusDisable;

            if (menuID == MenuKind.FMEDSettingCCIEFieldNW)
            {
                retMenuStatus = MenuStatus.MenuStatusEnable;
            }
            else
            {
                //ひとつ上のメソッドを呼び出す
                retMenuStatus = base.GetShortCutMenu(menuID);
            }
            return retMenuStatus;
        }
        /// <summary>
        /// ダブルクリック時の処理を行います
        /// </summary>
        /// <param name="strProjectName">出力先プロジェクト名</param>
        /// <param name="uiPackageType">パッケージタイプ</param>
        /// <returns>アクション種類</returns>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // A double-click always asks for command execution and leaves both ref arguments as
            // the caller passed them.
            return ActionType.CommandExecution;
        }
        /// <summary>
        /// 色を変更を反映します
        /// </summary>
        public override void ChangeColor()
        {
            // Only the line properties are reapplied; the bitmap and label are left as they are.
            SetLineProperties(); // 線のプロパティ
        }



        /// <summary>
        /// ライブラリコンフィグ情報を取得します。
        /// </summary>
        /// <returns>ライブラリコンフィグ情報</returns>
        public override ConfigInfo GetConfigInfo()
        {
            // The result starts as this unit's UnitConfigID paired with reference 0, and it is
            // replaced only when exactly one connector is attached at both ends.
            ConfigInfo configInfo = null;

            // 自分のIDを取得
            ObjectID myUnitConfigID = this.PartsAttributes.SCObject.UnitConfigID;

            configInfo = new ConfigInfo(myUnitConfigID, 0);

            // 接続情報
            NodeCollection tmpNode = GetConnectionNodes();
            if (tmpNode != null)
            {
                // count tallies the connectors whose head and tail both sit on a port, and
                // tmpConnect keeps the first of them; a connector attached at only one end is
                // ignored.
                int count = 0;
                // 接続先のSCを取得
                Syncfusion.Windows.Forms.Diagram.ConnectorBase tmpConnect = null;
                foreach (Syncfusion.Windows.Forms.Diagram.ConnectorBase con2 in tmpNode)
                {
                    if (con2.HeadEndPoint != null && con2.HeadEndPoint.Port != null && con2.TailEndPoint != null && con2.TailEndPoint.Port != null)
                    {
                        count++;
                        if (tmpConnect == null)
                        {
                            tmpConnect = con2;
                        }
                    }
                }
                // Example: with two fully attached connectors count is 2, so the result stays
                // (UnitConfigID, 0); with none attached it stays the same.
                if (count == 1 && tmpConnect != null)
                {
                    // The partner node is whichever end of the connector is not this part: the
                    // head end's container is taken unless it is this ShapeNode, in which case the
                    // tail end's container is used.
                    Syncfusion.Windows.Forms.Diagram.Node ShapeNodeNW = tmpConnect.HeadEndPoint.Port.Container as Syncfusion.Windows.Forms.Diagram.Node;
                    if (tmpConnect.HeadEndPoint.Port.Container.Equals(ShapeNode))
                    {
                        ShapeNodeNW = tmpConnect.TailEndPoint.Port.Container as Syncfusion.Windows.Forms.Diagram.Node;
                    }

                    // 接続された部品参照IDを取得
                    uint refObjectID = (uint)((IBaseShapeIF)ShapeNodeNW).BizService.PartsAttributes.GetObject().ObjectReferenceID;
                    // The partner's ObjectReferenceID, cast to uint, becomes the second value
                    // alongside this unit's own UnitConfigID.
                    configInfo = new ConfigInfo(myUnitConfigID, refObjectID);
                }
            }

            return configInfo;
        }

        /// <summary>
        /// 接続ポイントタイプを取得します
        /// </summary>
        /// <param name="port">かすを収集するコネクションポイント</param>
        /// <returns>接続ポイントタイプ</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            ConnectPointType retType = base.GetConnectPointType(port);
            // Every port of this part reports ETHERNETFIELDNETWORK, whatever port is passed in.
            return ConnectPointType.ETHERNETFIELDNETWORK;
        }

        /// <summary>
        /// 部品のビットマップを設定します。
        /// </summary>
        protected override void SetBitmap()
        {
            // 設定情報取得
            AbstractDataManager dataManager = this.PartsAttributes.DataManager;

            //部品情報取得
            SCNetworkBase networkInfo = this.PartsAttributes.GetObject() as SCNetworkBase;

            // Both the data manager and an SCNetworkBase object are required; if either is
            // missing, NullReferenceException is thrown.
            if (dataManager == null || networkInfo == null)
            {
                throw new System.NullReferenceException();
            }

            // The direct cast relies on InitializeNode having checked that ShapeNode is a
            // BaseFieldNetwork before calling this method.
            BaseFieldNetwork fieldnetw = (BaseFieldNetwork)ShapeNode;
            Bitmap image = null;

            // ブランチ数による画像切替
            if (networkInfo.ObjectArray.Count == 1)
            {
                // Branch counts 1, 2, 3 and 4 each select their own bitmap resource.
                image = Resources.ID_62002;
            }
            else if (networkInfo.ObjectArray.Count == 2)
            {
                image = Resources.ID_62003;
            }
            else if (networkInfo.ObjectArray.Count == 3)
            {
                image = Resources.ID_62004;
            }
            else if (networkInfo.ObjectArray.Count == 4)
            {
                image = Resources.ID_62005;
            }
            // A branch count of 0 or above 4 leaves image null and throws, so the part is never
            // given an empty image.
            if (image == null)
            {
                throw new System.NullReferenceException();
            }
            // The chosen bitmap replaces the node's image, so the drawing follows the current
            // branch count.
            fieldnetw.Image = image;
        }
        #endregion
        #endregion
    }
}
