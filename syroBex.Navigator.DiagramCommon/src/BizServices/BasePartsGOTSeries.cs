/*
 * Acts as the business service behind a GOT-series unit shown as a bitmap node on a Syncfusion
 * diagram. It keeps the node's ports, port colors and channel labels in step with the unit's GOT
 * parameter. InitializeNode checks the node, then builds the port layout, labels, channel
 * positions, colors and the connection point property list, and hands that list to the bitmap.
 * ChangeProperty and UpdateNodeBySCObject rebuild the list when the data change. The shared link
 * is that a channel whose ConnectPointPos is p owns ShapeNode.Ports[p - 1], so a channel needs a
 * position before its port is colored. Other overrides answer UI queries and copy connected object
 * IDs between ports and channels.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Drawing;
using System.Runtime.Serialization;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
    /// <summary>
    /// GOT1000,GOT2,GOT900,それぞれのサービスのの親クラス
    /// </summary>
    /// <remarks>各クラスこのクラスを継承し、処理部分の記述を行なう</remarks>
    [Serializable()]
    public class BasePartsGOTSeries : BasePartsBizService
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public BasePartsGOTSeries()
            : base()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        public BasePartsGOTSeries(BasePartsGOTSeries src)
            : base(src)
        {
        }

        /// <summary>
        /// デシリアライザコンストラクタ
        /// </summary>
        /// <param name="info">シリアライズした値が入っている SerializationInfo オブジェクト</param>
        /// <param name="context">この逆シリアル化のコンテキストに関する情報がはいっている、StreamingContextオブジェクト</param>
        protected BasePartsGOTSeries(SerializationInfo info, StreamingContext context)
            : base(info, context)
        { 
        }

        /// <summary>
        /// オブジェクトのコピーを作る
        /// </summary>
        /// <returns>コピーされたオブジェクトを返す</returns>
        public override object Clone()
        {
            // This always builds an object of exactly this type through the copy constructor, so a
            // derived class must override Clone to copy as itself.
            return new BasePartsGOTSeries(this);
        }

        /// <summary>
        /// ノードの初期化
        /// </summary>
        /// <param name="isReLoad">未使用</param>
        public override void InitializeNode(bool isReLoad)
        {
            // The base initialization runs before the type checks and setup below.
            base.InitializeNode(isReLoad);

            // The unit object must be an SCGOTUnit and the node a BitmapNode. Anything else stops
            // with InvalidOperationException before any port, image or label is touched.
            if ((!(this.PartsAttributes.GetObject() is SCGOTUnit)) ||
                (!(ShapeNode is BitmapNode)))
            {
                throw new InvalidOperationException();
            }
    
            // コネクション矢印を表示
            ShapeNode.DrawPorts = true;

            // Both casts may give null. Only the display-info step just below checks for that. The
            // port-type test further down reads unitInfo directly.
            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            BaseBitmapImage itriBitmap = ShapeNode as BaseBitmapImage;

            // 表示文字列情報の設定
            if (itriBitmap != null && unitInfo != null)
            {
                // The bitmap takes its padding, font orientation and font color for the unit text
                // from the unit's display settings.
                itriBitmap.SetDisplayInfo(
                    unitInfo.UnitDispPadding, 
                    unitInfo.UnitDispFontOrientation, 
                    unitInfo.UnitDispFontColor
                );
            }

            // 画像の取得
            SetImage();

            // コネクショテーブルの作成
            this.CreateConnectionPointLayout();

            // UNIT情報文字列作成
            this.CreateUnitLabelstring();

            // ポジションインデックス編集
            this.EditListPositionIndex();

            // 色を変更する
            this.ChangeColor();

            // 接続点リストを作成
            this.CreateListConnectionPoint();

            // SHFデバイスの情報更新
            BaseBitmap baseBitmap = ShapeNode as BaseBitmap;
            // The property array was just filled by CreateListConnectionPoint. It can still be
            // null if that method returned early because the object has parameters but none of GOT
            // type.
            if (this.ConnectionPointPropertyArray != null)
            {
                // The offset variant for MALE units matches the property list built by
                // SetParameterInfo_Type6 for the same port type. Every other type pairs
                // SetConnectionPoint with SetParameterInfo.
                if (unitInfo.GOTPortType == GOTPortType.GOTPORT_MALE) // SH-VSに設定
                {
                    // コネクションポイントバー描画
                    baseBitmap.SetParameterInfoByOffset(this.ConnectionPointPropertyArray);
                }
                else
                {
                    // コネクションポイントバー描画
                    baseBitmap.SetParameterInfo(this.ConnectionPointPropertyArray);
                }
            }

            //  描画オーダーの設定 // 移動前に描画順で更新
            IBaseShapeIF biz = (IBaseShapeIF)ShapeNode;
            // The node's current Z-order is copied into the unit object's DrawOrder, so the saved
            // drawing order follows what is on screen.
            biz.BizService.PartsAttributes.GetObject().DrawOrder = ShapeNode.ZOrder;
        }

        /// <summary>
        /// 挿入のアクションを返す
        /// </summary>
        /// <param name="type">モードの種類</param>
        /// <returns>アクションを返す</returns>
        public override ActionType GetInsertAction(InsertType type)
        {
            // The result stays ACTION_NONE unless a normal insert finds ShowNewGOTMessage switched
            // on.
            ActionType ret = ActionType.ACTION_NONE;

            switch (type)
            {
                case InsertType.INSERT_NORMAL:
                    // A plain insert opens the new-GOT dialog only when that option is enabled.
                    // Cloned and text-helper inserts never open it.
                    if (this.OptionInfo.ShowNewGOTMessage)
                    {
                        ret = ActionType.ACTION_DIALOG_NEW_GOT;
                    }
                    else
                    {
                        ret = ActionType.ACTION_NONE;
                    }
                    break;
                case InsertType.INSERT_CLONE:
                case InsertType.INSERT_TEXT_HELPER:
                    ret = ActionType.ACTION_NONE;
                    break;
                // Connector and paste inserts are rejected for this unit type with
                // InvalidOperationException. Any value outside the listed cases throws
                // InvalidEnumArgumentException.
                case InsertType.INSERT_CONNECTOR:
                case InsertType.INSERT_PASTE:
                    throw new InvalidOperationException();
                default:
                    throw new InvalidEnumArgumentException();
            }
            return ret;
        }

        /// <summary>
        /// ダブルクリックした時のアクションを返す
        /// </summary>
        /// <param name="strProjectName">プロジェクト名</param>
        /// <param name="uiPackageType">ダブルクリックした時のパッケージ開始タイプ</param>
        /// <returns>アクションを返す</returns>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // The ref parameters carry the result back to the caller together with the returned
            // action.
            ActionType ret = ActionType.ACTION_NONE;
            
            // This is a direct cast, so an object that is not an SCGOTUnit throws
            // InvalidCastException here.
            string projectName = ((SCGOTUnit)PartsAttributes.GetObject()).ProjectName;
            // If a project name is set, the external application is opened with that project and
            // package type DZDefAAB.APP_TYPE_ELVIVIA_GTD3.
            if (!string.IsNullOrEmpty(projectName))
            {
                strProjectName = projectName;
                uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_GTD3;
                ret = ActionType.ACTION_EXTENAL_APP;
            }
            else
            {
                // Without a project, the name is cleared and a make-project action is asked for.
                // uiPackageType is left as the caller passed it.
                strProjectName = null;
                ret = ActionType.ACTION_MAKE_PROJECT;
            }
            return ret;
        }

        /// <summary>
        /// ツールチップヒントの取得
        /// </summary>
        /// <returns>ツールチップヒント</returns>
        public override string GetToolTipHint()
        {
            // The tooltip is built as label, separator, value and separator blocks, each ending
            // with IDS_ALL_PARAGRAPH.
            StringBuilder tooltip = new StringBuilder();
            // unit comes from an as-cast and is dereferenced below without a null check.
            SCGOTUnit unit = this.PartsAttributes.GetObject() as SCGOTUnit;

            //型名
            tooltip.Append(MSGResources.IDS_TOOLTIP_TYPENAME);
            tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            tooltip.Append(PartsAttributes.UnitTypeName);
            tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            //オブジェクト名
            tooltip.Append(MSGResources.IDS_TOOLTIP_OBJECTNAME);
            tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            tooltip.Append(unit.ObjectName);
            // The object ID text follows the object name directly, with no separator between them.
            tooltip.Append(GetObjectID());
            tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            //プロジェクト名
            if (!string.IsNullOrEmpty(unit.ProjectName))
            {
                tooltip.Append(MSGResources.IDS_TOOLTIP_PROJECT);
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                tooltip.Append(unit.ProjectName);
                tooltip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // GetToolTipHintComment adds its text after the fixed blocks.
            tooltip.Append(GetToolTipHintComment());

            // DeleteEndOfLineParagraph takes the full text, whose fixed blocks each end with
            // IDS_ALL_PARAGRAPH.
            return DeleteEndOfLineParagraph(tooltip.ToString());
        }

        /// <summary>
        /// ショートカットメニューの表示設定を返す
        /// </summary>
        /// <param name="menuID">メニュー種類</param>
        /// <returns>メニューの表示／非表示</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            SCGOTUnit unit = this.PartsAttributes.GetObject() as SCGOTUnit;
            // Disable is the starting value. Menus this class does not handle get their status
            // from the base service in the default case.
            MenuStatus ret = MenuStatus.Disable;

            switch (menuID)
            {
                // The GOT-select entry is hidden for this unit whether or not it has a project.
                case MenuKind.MENU_PROJECT_GOTSELECT:
                    ret = MenuStatus.HIDE;
                    break;
                case MenuKind.MENU_SERCH_CONNECT_UNIT:
                    // The search-connected-unit entry is hidden until the unit has a project. Once
                    // it has one, the entry reports Disable.
                    if (string.IsNullOrEmpty(unit.ProjectName))
                    {
                        ret = MenuStatus.HIDE;
                    }
                    else
                    {
                        ret = MenuStatus.Disable;
                    }
                    break;
                // These project entries work the other way round. They report Disable while no
                // project is set and are hidden once a project name exists.
                case MenuKind.MENU_PROJECT_NEWPROJECT:
                case MenuKind.MENU_PROJECT_LOADPRJ:
                case MenuKind.MENU_PROJECT_EXTERNALPRJ:
                case MenuKind.MENU_PROJECT_CPUDETAIL:
                case MenuKind.MENU_PROJECT_UNCAPPIED:
                    if (string.IsNullOrEmpty(unit.ProjectName))
                    {
                        ret = MenuStatus.Disable;
                    }
                    else
                    {
                        ret = MenuStatus.HIDE;
                    }
                    break;
                default:
                    ret = base.GetShortCutMenu(menuID);
                    break;
            }

            return ret;
        }

        /// <summary>
        /// オプションユニットの情報が変更された時
        /// </summary>
        public override void ChangeProperty()
        {
            // The label is rebuilt before the list, and the list before the bitmap is updated,
            // because the bitmap reads ConnectionPointPropertyArray.
            this.CreateUnitLabelstring();

            this.CreateListConnectionPoint();

            // G3D私用なのでBitmapクラスに依存しています。
            BaseBitmap bitmap = ShapeNode as BaseBitmap;

            // A missing unit info is reported as ArgumentNullException. This happens after the
            // list step, which throws NullReferenceException for the same case first.
            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            if (unitInfo == null)
            {
                throw new ArgumentNullException();
            }
            // The MALE type again uses the offset form, matching the Type6 properties that
            // CreateListConnectionPoint produced for it.
            if (unitInfo.GOTPortType == GOTPortType.GOTPORT_MALE) // SH-VSに設定
            {
                 // コネクションポイントバー描画
                bitmap.SetParameterInfoByOffset(
                    this.ConnectionPointPropertyArray
                );
            }
            else
            {
                 // コネクションポイントバー描画
                bitmap.SetParameterInfo(
                    this.ConnectionPointPropertyArray
                );
            }

        }

        /// <summary>
        /// iQ-KのオブジェクトからConnectionPointを更新
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // ChangeProperty runs first and pushes a property list to the bitmap built from the
            // positions as they were before this call.
            this.ChangeProperty();

            // Only connections whose service is a BasePartsBranchLine are refreshed. Other
            // connected nodes are left alone.
            foreach (Node con in this.GetConnectionNodes())
            {
                if (((IBaseShapeIF)con).BizService is BasePartsBranchLine)
                {
                    ((BasePartsBranchLine)(((IBaseShapeIF)con).BizService)).UpdateNodeBySCObject();
                }
            }
            
            // ポジションインデックス編集
            EditListPositionIndex();

            // A node that is not yet attached to a model has no Root and is not queued for update.
            if (ShapeNode.Root != null)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
            } 

            // 接続点リストを作成
            this.CreateListConnectionPoint();

            BaseBitmap bitmap = ShapeNode as BaseBitmap;

            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            // Here too a missing unit info throws before the bitmap is touched.
            if (unitInfo == null) throw new ArgumentNullException();

            if (unitInfo.GOTPortType == GOTPortType.GOTPORT_MALE) // SH-VSに設定
            {
                // コネクションポイントバー描画
                bitmap.SetParameterInfoByOffset(
                    this.ConnectionPointPropertyArray
                );
            }
            else
            {
                // コネクションポイントバー描画
                bitmap.SetParameterInfo(
                    this.ConnectionPointPropertyArray
                );
            }

            // 色を変更する
            this.ChangeColor();
           
        }

        /// <summary>
        /// ポジションインデックスの編集
        /// </summary>
        private void EditListPositionIndex()
        {
            // Gives a connection point position to each channel that has an interface (IF not
            // 0) but no position yet (0). It picks the smallest position from 1 to CHArray.Count
            // that no channel with an interface already holds. For example, with four channels
            // where positions 1 and 3 are taken, the new channel gets 2. The channel being placed
            // holds 0, so at most Count-1 positions are taken and a free one in range is always
            // found.
            uint newPoisi = 1;
            // flag tells whether the candidate position j is already held by a channel with an
            // interface.
            bool flag = false;

            // iQ-KPとNが重なっていないか
            SCParameterGOT parameter = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_PARAMETER) as SCParameterGOT;
            // An object without a GOT parameter is left unchanged.
            if (parameter == null)
            {
                return;
            }
            foreach (SCParameterCH paraCH in parameter.CHArray)
            {
                // ポジションインデックス編集
                if (paraCH.IF != 0 && paraCH.ConnectPointPos == 0)
                {
                    flag = false;
                    for (int j = 1;
                         j <= (parameter.CHArray.Count); j++)
                    {
                        flag = false;
                        foreach (SCParameterCH paraCH2 in parameter.CHArray)
                        {
                            // Only channels with an interface count as holding a position. A stale
                            // position on a channel whose IF is 0 does not block reuse.
                            if (paraCH2.IF != 0 &&
                                j == paraCH2.ConnectPointPos)
                            {
                                flag = true;
                                break;
                            }
                        }
                        if (!flag)
                        {
                            newPoisi = (uint)j;
                            break;
                        }
                    }
                    paraCH.ConnectPointPos = newPoisi;
                    // Every unplaced channel is placed in the same call, in array order.
                    continue;
                }
            }
        }

        /// <summary>
        /// 色をするメソッド
        /// </summary>
        /// ChangeColor()ではLONスター分岐部分に濃水色を必要とするのでオーバーライド
        public override void ChangeColor()
        {
            // i and j never change. The fallback branch colors only Ports[0], and the connected
            // case looks only at each port's first connection.
            int i = 0;
            int j = 0;
            NetworkType networkType = new NetworkType();
            // colorIndex is not reset for each channel. A channel whose network type is neither
            // NET_CN_F nor NET_LON_STAR keeps the color chosen for the previous channel, or black
            // if it is the first.
            ColorIndex colorIndex = ColorIndex.COLOR_BLACK;
            ColorInfo colorInfo;

            // When parameters exist, each channel with an interface colors its own port. Otherwise
            // the first port, if there is one, gets the LON_STAR line color and the empty-port
            // fill.
            if (PartsAttributes.GetObject().ParameterInfoArray.Count > 0)
            {
                SCParameterGOT parameter = PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_PARAMETER) as SCParameterGOT;
                // An object whose parameters include none of GOT type leaves every port color as
                // it was.
                if (parameter == null)
                {
                    return;
                }
                foreach (SCParameterCH paraCH in parameter.CHArray)
                {
                    if (paraCH.IF != 0)
                    {
                        BaseCheckConnection connectionCheck = new BaseCheckConnection();
                        networkType = connectionCheck.GetNetworkTypeByCSCParameterCH(paraCH);
                        if (networkType == NetworkType.NET_CN_F)
                        {
                            colorIndex = ColorIndex.COLOR_CN_F;
                        }
                        else if (networkType == NetworkType.NET_LON_STAR)
                        {
                            colorIndex = ColorIndex.COLOR_LON_STAR;
                        }
                      
                        colorInfo = PartsAttributes.DataManager.GetColorInfo(colorIndex);
                        // The port index is ConnectPointPos - 1. For example, position 2 colors
                        // Ports[1]. This relies on EditListPositionIndex having given the channel
                        // a nonzero position.
                        ShapeNode.Ports[(int)paraCH.ConnectPointPos - 1].LineStyle.LineColor = colorInfo.Color;

                        // 描画色を塗る
                        if (ShapeNode.Ports[(int)paraCH.ConnectPointPos - 1].Connections.Count > 0)
                        {
                            // Connection有りの場合の描画色を塗る
                            Node connectionType = ShapeNode.Ports[(int)paraCH.ConnectPointPos - 1].Connections[j].Container;
                            // The port is filled with the channel color only when its first
                            // connection is a branch line with both ends attached. Any other
                            // connection gets the empty-port fill, and ports without connections
                            // keep their fill unchanged.
                            if (((IBaseShapeIF)connectionType).BizService is BasePartsBranchLine &&
                                ((ConnectorBase)connectionType).TailEndPoint != null &&
                                ((ConnectorBase)connectionType).HeadEndPoint != null)
                            {
                                ShapeNode.Ports[(int)paraCH.ConnectPointPos - 1].FillStyle.ForeColor = colorInfo.Color;
                            }
                            else
                            {
                                ShapeNode.Ports[(int)paraCH.ConnectPointPos - 1].FillStyle.ForeColor = 
                                    BizDefine.COLOR_EMPTY_PORT;
                            }
                        }
                    }
                }
                return;
            }
            else if (ShapeNode.Ports.Count > 0)
            {
                colorInfo = PartsAttributes.DataManager.GetColorInfo(ColorIndex.COLOR_LON_STAR);
                ShapeNode.Ports[i].LineStyle.LineColor = colorInfo.Color;
                ShapeNode.Ports[i].FillStyle.ForeColor = 
                    BizDefine.COLOR_EMPTY_PORT;
            }
        }

        /// <summary>
        /// 描画画像の取得
        /// </summary>
        public override void SetImage()
        {
            Bitmap figureBitmap = null;
            Bitmap textBitmap = null;

            // The shape must be a BaseBitmapImage and a data manager must exist. Otherwise
            // NullReferenceException is thrown before any image is read.
            BaseBitmapImage baseGotBmp = ShapeNode as BaseBitmapImage;
            AbstractDataManager dataMgr = this.PartsAttributes.DataManager;

            if (baseGotBmp == null || dataMgr == null)
            {
                throw new NullReferenceException();
            }

            // GetUnitBitmap must deliver both the figure image and the text image. If either is
            // missing, nothing is assigned.
            this.GetUnitBitmap(out figureBitmap, out textBitmap);
            if (figureBitmap == null || textBitmap == null)
            {
                throw new NullReferenceException();
            }
    
            baseGotBmp.FigureModeImage = figureBitmap;
            baseGotBmp.TextModeImage = textBitmap;
            // The data manager's CanUnitDispay flag chooses between text mode and figure mode for
            // the node.
            baseGotBmp.IsTextMode = dataMgr.CanUnitDispay;

            // The frame is drawn in black, one unit wide.
            baseGotBmp.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
            baseGotBmp.LineStyle.LineWidth = 1;
        }

        /// <summary>
        /// プロジェクト作成のアクションを取得
        /// </summary>
        /// <returns>プロジェクト作成の実行アクション</returns>
        public override ActionType GetCreateProjectAction()
        {
            // A make-project action is returned whether or not a project is already set.
            return ActionType.ACTION_MAKE_PROJECT;
        }

        /// <summary>
        /// 削除開始時に、削除するノードを取得します
        /// </summary>
        /// <returns>削除するノードを格納したCollection</returns>
        /// <remarks>
        /// オーバーライドしてコネクタの追加をするなど、挙動をカスタマイズしてください
        /// </remarks>
        public override NodeCollection GetDeleteNodes()
        {
            // The base set is extended with every connected node that implements
            // IBasePartsShapeIF, plus its Pair when it has one. Connected nodes without that
            // interface are not added.
            NodeCollection deleteNodes = base.GetDeleteNodes();
            
            foreach (Node node in this.GetConnectionNodes())
            {
                IBasePartsShapeIF lineShape = node as IBasePartsShapeIF;
                if (lineShape != null)
                {
                    deleteNodes.Add(node);
                }
                if (lineShape != null && lineShape.Pair != null)
                {
                    deleteNodes.Add(lineShape.Pair);
                }
            }
            
            return deleteNodes;
        }

        /// <summary>
        /// 接続点に付いているオブジェクトのオブジェクトＩＤを更新する
        /// </summary>
        /// <param name="uiObjectID">オブジェクトID</param>
        /// <param name="iCHListPoint">リスト座標番号</param>
        public void UpdateConnectionObjectID(uint uiObjectID, int iCHListPoint)
        {
            // uiObjectID is unsigned, so this rejects only zero.
            if (uiObjectID <= 0)
            {
                throw new ArgumentOutOfRangeException();
            }

            int targetIndex = -1;

            SCParameterGOT parameter =
                PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_PARAMETER) as SCParameterGOT;

            // The GOT parameter is used without a null check. FindIndex clears only the first
            // channel already holding this ID.
            targetIndex = parameter.CHArray.FindIndex(
                delegate(SCParameterCH paramCH)
                {
                    return paramCH.ConnectionObjectID == uiObjectID;
                });

            if (targetIndex >= 0)
            {
                // 探した値が0以上であれば、そのオブジェクトのオブジェクトIDを0に
                parameter.CHArray[targetIndex].ConnectionObjectID = 0;
            }
            // The ID then moves to the channel whose position equals iCHListPoint. For example,
            // with ID 7 on position 1, a call with (7, 3) sets position 1 to 0 and position 3 to
            // 7. A point of 0 or less only clears the ID.
            if (iCHListPoint > 0)
            {
                foreach (SCParameterCH paramCH in parameter.CHArray)
                {
                    if (paramCH.ConnectPointPos == iCHListPoint)
                    {
                        paramCH.ConnectionObjectID = uiObjectID;
                        break;
                    }
                }
            }
            // The changed node is queued in the model's update collection when it belongs to a
            // model.
            if (ShapeNode.Root != null)
            {
                ((BaseModel)ShapeNode.Root).UpdateNodeCollection.Add(ShapeNode);
            }
        }

        /// <summary>
        /// 現在設定されている接続しているオブジェクト情報でSCObjectのオブジェクトＩＤを更新する
        /// </summary>
        public override void RecoverySCObject()
        {
            // This copies the port connections back into the channel data, the reverse of what
            // Recovery and UpdateConnectionObjectID write.
            SCParameterGOT parameter = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_PARAMETER) as SCParameterGOT;
            if (parameter == null)
            {
                return;
            }

            int pos = 0;  // 索引値
            uint targetID = 0;  // 転送対象のオブジェクトID

            // Each port's index maps to channel position index + 1. For example, if Ports[2]
            // connects to object 15, the channel at position 3 gets 15. Empty ports write 0, and
            // channels with no matching port stay untouched.
            foreach (BaseConnectionPoint port in ShapeNode.Ports)
            {
                pos = 0;
                targetID = 0;

                if (port.Connections.Count > 0)
                {
                    Node dstNode = port.Connections[0].Container;
                    if (dstNode == null)
                    {
                        pos = ShapeNode.Ports.IndexOf(port);
                        targetID = 0;
                    }
                    else
                    {
                        // 既存コネクションのポート番号とオブジェクトIDを穏便に取得
                        pos = ShapeNode.Ports.IndexOf(port);
                        // The container must implement IBaseShapeIF. The cast throws otherwise.
                        targetID = ((IBaseShapeIF)dstNode).BizService.PartsAttributes.GetObject().ObjectID;
                    }
                }
                else
                {   // 空きポートの場合は「それ」の位置と0を設定
                    pos = ShapeNode.Ports.IndexOf(port);
                    targetID = 0;                        
                }

                // ↑で探索したポート番号にあたるSCObject上のCHArrayへ上のobjIDを登録する
                foreach (SCParameterCH scObj in parameter.CHArray)
                {
                    if (scObj.ConnectPointPos == pos + 1)
                    {
                        scObj.ConnectionObjectID = targetID;
                        break;
                    }
                }
            }
        }
        
        /// <summary>
        /// 引数のインターフェース情報と接続するインターフェースをし返す。
        /// </summary>
        /// <param name="port">接続対象のインターフェース</param>
        /// <returns>接続先のインターフェース情報</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            // The port must be non-null and belong to this node. Otherwise ArgumentNullException
            // or ArgumentException is thrown.
            if (port == null)
            {
                throw new ArgumentNullException();
            }

            int port_pos = ShapeNode.Ports.IndexOf(port);
            if (port_pos < 0)
            {
                throw new ArgumentException();
            }

            ConnectPointType connectType = ConnectPointType.CONNECT_PORT_NULL;
            
            // The GOT parameter is read through SCObject here and used without a null check.
            SCParameterGOT parameterGOT = PartsAttributes.SCObject.GetParameterInfo(ParameterType.GOT_PARAMETER) as SCParameterGOT;
            // Find gives null when no channel sits at position index + 1, and the result then
            // stays CONNECT_PORT_NULL.
            var targetParamCH = parameterGOT.CHArray.Find(
                delegate(SCParameterCH paramCH)
                {
                    return paramCH.ConnectPointPos == (port_pos + 1);
                }
            );

            if (targetParamCH != null)
            {
                // CPUのデバイスタイプが当てはまるか
                switch (targetParamCH.Driver)
                {
                    case (int)DeviceType.WELDAREX_DIRECT1:
                    case (int)DeviceType.WELDAREX_DIRECT2:
                        connectType = ConnectPointType.CONNECT_PORT_SERIAL;
                        break;
                    case (int)DeviceType.WELDAREX_MC_MUTIDROP:
                    case (int)DeviceType.WELDAREX_MC_MUTIDROP_WITH_GROUP:
                        connectType = ConnectPointType.CONNECT_PORT_MELSEC_MULTIDROP;
                        break;
                    case (int)DeviceType.FANUC_ETHER_NET:
                        connectType = ConnectPointType.CONNECT_PORT_FANUC_ETHERNET;
                        break;
                    case (int)DeviceType.SIEMENS_LOGO:
                        connectType = ConnectPointType.CONNECT_PORT_SIEMENS_LOGO;
                        break;
                    case (int)DeviceType.WELDAREX_VIRTUAL_DEVICE1:
                        // The virtual device driver counts as a serial relay only when its
                        // interface is SIO_WITH_RELAY. Otherwise the result stays
                        // CONNECT_PORT_NULL.
                        if (targetParamCH.IF == (uint)Navigator.Config.MSFData.IFType.SIO_WITH_RELAY)
                        {
                            connectType = ConnectPointType.CONNECT_PORT_SERIAL_RELAY;
                        }
                        break;
                    default:
                        break;
                }
            }
            return connectType;
        }

        /// <summary>
        /// 回復処理
        /// </summary>
        /// <param name="recoveryObject">回復対象オブジェクト</param>
        protected override void Recovery(SCObject recoveryObject)
        {
            // If either the recovered or the current object lacks a GOT parameter, nothing is
            // copied.
            SCParameterGOT parameterGOT = recoveryObject.GetParameterInfo(ParameterType.GOT_PARAMETER) as SCParameterGOT;
            if (parameterGOT == null)
            {
                return;
            }
            SCParameterGOT currentParameterGOT = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.GOT_PARAMETER) as SCParameterGOT;
            if (currentParameterGOT == null)
            {
                return;
            }

            int rCount = parameterGOT.CHArray.Count;   // CH回数
            int cCount = currentParameterGOT.CHArray.Count; // 現在の情報CH回数
            // Channels are paired by array index, not by position, over the shorter array. For
            // example, 3 recovered channels and 5 current ones copy into the first 3 and leave the
            // last 2 alone.
            int loopCount = (rCount <= cCount) ? rCount : cCount;

            SCParameterCH cur_paraCH;
            SCParameterCH recover_paraCH;

            for (int i = 0; i < loopCount; i++)
            {
                cur_paraCH = currentParameterGOT.CHArray[i];
                recover_paraCH = parameterGOT.CHArray[i];
                // Only the two connection object IDs are restored. The other channel settings keep
                // their current values.
                cur_paraCH.ConnectionObjectID = recover_paraCH.ConnectionObjectID;
                cur_paraCH.ConnectionObjectID2 = recover_paraCH.ConnectionObjectID2;
            }
        }
        
        /// <summary>
        /// 接続点リストを作成
        /// </summary>
        private void CreateListConnectionPoint()
        {
            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;

            // This throws before ConnectionPointPropertyArray is replaced, so the previous list
            // stays in place.
            if (unitInfo == null)
            {
                throw new NullReferenceException();
            }
            List<ConnectionPointProperty> propertys = new List<ConnectionPointProperty>();

            // An object with parameters gets one property for each channel with an interface. An
            // object without parameters gets a single default CH1 property.
            if ((PartsAttributes.GetObject().ParameterInfoArray != null) &&
                (PartsAttributes.GetObject().ParameterInfoArray.Count > 0))
            {
                SCParameterGOT parameter = this.PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_PARAMETER) as SCParameterGOT;
                if (parameter == null)
                {
                    // Returning here leaves ConnectionPointPropertyArray unchanged from its
                    // previous value.
                    return;
                }

                int count = 0;
                foreach (SCParameterCH paraCH in parameter.CHArray)
                {
                    if (paraCH.IF != 0)
                    {
                        ConnectionPointProperty prop = new ConnectionPointProperty();
                        if (unitInfo.GOTPortType == GOTPortType.GOTPORT_MALE) // SH-VSに設定
                        {
                            SetParameterInfo_Type6(
                                prop,
                                paraCH,
                                count
                            );
                        }
                        else
                        {
                            SetConnectionPoint(
                                prop,
                                paraCH,
                                count
                            );
                        }
                        propertys.Add(prop);
                    }
                    // count grows for every channel, skipped ones included, so labels follow array
                    // position. For example, channels whose interfaces are set, unset and set
                    // yield CH1 and CH3.
                    count++;
                }
            }
            else
            {
                ConnectionPointProperty prop = new ConnectionPointProperty();
                SetFirstConnectionPoint(
                    prop
                );
                propertys.Add(prop);
            }

            // The list replaces the previous array in one assignment, and callers then hand it to
            // the bitmap.
            ConnectionPointPropertyArray = propertys;
        }

        /// <summary>
        /// すべてのPointPropertyを設定
        /// </summary>
        /// <param name="connectionPointProperty">設定するPointProperty</param>
        /// <param name="scParameterCH">設定するCHパラメータ</param>
        /// <param name="iCHindex">CHのインデックス</param>
        private void SetConnectionPoint(ConnectionPointProperty connectionPointProperty, SCParameterCH scParameterCH, int iCHindex)
        {
            // Both arguments are required. A null either way throws ArgumentNullException.
            if (connectionPointProperty == null || scParameterCH == null)
            {
                throw new ArgumentNullException();
            }

            StringBuilder chNo = new StringBuilder();
            StringBuilder stationNo = new StringBuilder();

            chNo.Append(MSGResources.IDS_PREFIX_CH);
            // The label number is the channel's array index plus one, not its ConnectPointPos.
            chNo.Append(Convert.ToString(iCHindex + 1));
            connectionPointProperty.CHNoString = chNo.ToString();

            // The station text is set only for a station number above zero. Otherwise
            // StationNoString keeps whatever the property held.
            if (scParameterCH.StationNo > 0)
            {
                stationNo.Append(MSGResources.IDS_PREFIX_STATION_NO);
                stationNo.Append(MSGResources.IDS_ALL_PARAGRAPH);
                stationNo.Append(Convert.ToString(scParameterCH.StationNo));
                connectionPointProperty.StationNoString = stationNo.ToString();
            }
            // PointIndex copies the channel position, which ties this property to Ports[position -
            // 1].
            connectionPointProperty.PointIndex = scParameterCH.ConnectPointPos;
            connectionPointProperty.PointType = PointType.POINT_CH;
            // Visibility follows the ShowParameterInfo option each time the list is rebuilt.
            if (!OptionInfo.ShowParameterInfo)
            {
                connectionPointProperty.Visible = false;
            }
            else
            {
                connectionPointProperty.Visible = true;                
            }
        }

        private void SetParameterInfo_Type6(ConnectionPointProperty connectionPointProperty, SCParameterCH scParameterCH, int iCHindex)
        {
            if (connectionPointProperty == null)
            {
                throw new ArgumentNullException();
            }
            if (scParameterCH == null)
            {
                throw new ArgumentNullException();
            }
            // A negative channel index is also rejected, and it too throws ArgumentNullException.
            if (iCHindex < 0)
            {
                throw new ArgumentNullException();
            }

            StringBuilder chNo = new StringBuilder();
            StringBuilder stationNo = new StringBuilder();

            chNo.Append(MSGResources.IDS_PREFIX_CH);
            chNo.Append((iCHindex + 1).ToString());
            connectionPointProperty.CHNoString = chNo.ToString();

            if (scParameterCH.StationNo > 0)
            {
                // Positions 0 and 1 use the same prefix, separator and number form as
                // SetConnectionPoint. Higher positions instead pass the number into the
                // IDS_PREFIX_STATIONNO_GOT_SIDE format string.
                if (scParameterCH.ConnectPointPos == 0 || scParameterCH.ConnectPointPos == 1)
                {
                    stationNo.Append(MSGResources.IDS_PREFIX_STATION_NO);
                    stationNo.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    stationNo.Append(Convert.ToString(scParameterCH.StationNo));
                }
                else
                {
                    stationNo.AppendFormat(MSGResources.IDS_PREFIX_STATIONNO_GOT_SIDE, scParameterCH.StationNo);
                }
                connectionPointProperty.StationNoString = stationNo.ToString();
            }
            connectionPointProperty.PointIndex = scParameterCH.ConnectPointPos;
            connectionPointProperty.PointType = PointType.POINT_CH;
            if (!OptionInfo.ShowParameterInfo)
            {
                connectionPointProperty.Visible = false;
            }
            else
            {
                connectionPointProperty.Visible = true;
            }
            // Only the MALE-type properties set CanCustomizeGOT. SetConnectionPoint never touches
            // it.
            connectionPointProperty.CanCustomizeGOT = true;
        }

        /// <summary>
        /// その他の値を設定
        /// </summary>
        /// <param name="connectionPointProperty">設定するPointProperty</param>
        private void SetFirstConnectionPoint(ConnectionPointProperty connectionPointProperty)
        {
            // SharedUnitInfo must be a SharedUnitListAllInfo, even though the code below does not
            // read it.
            if (this.PartsAttributes.SharedUnitInfo as SharedUnitListAllInfo == null)
            {
                throw new NullReferenceException();
            }
            int chNoNum = 1;
            // The default property is always CH1 at point index 1, which ties it to Ports[0].
            uint pointIndex = 1;

            StringBuilder chNo = new StringBuilder();
            chNo.Append(MSGResources.IDS_PREFIX_CH);
            chNo.Append(Convert.ToString(chNoNum.ToString()));
            connectionPointProperty.CHNoString = chNo.ToString();
            connectionPointProperty.PointIndex = pointIndex;
            connectionPointProperty.PointType = PointType.POINT_CH;
            if (!OptionInfo.ShowParameterInfo)
            {
                connectionPointProperty.Visible = false;
            }
            else
            {
                connectionPointProperty.Visible = true;
            }
        }

        /// <summary>
        /// ブランチラインの接続情報を変更する
        /// </summary>
        private void ChangeBrabchLineConnectionInfo(uint uiObjectID, int iListPoint)
        {
        }

        /// <summary>
        /// 接続テーブルの作成
        /// </summary>
        private void CreateConnectionPointLayout()
        {
            // Nothing is built when the shape is not a BaseBitmap or the unit info is missing.
            BaseBitmap bmp = ShapeNode as BaseBitmap;
            UnitInfo unitInfo = this.PartsAttributes.SpecificUnitInfo as UnitInfo;
            if (bmp != null && unitInfo != null)
            {
                GOTPortType gpType = unitInfo.GOTPortType;
                List<ConnectionPointLayout> connectionPointLayoutArray = new List<ConnectionPointLayout>();
                // All offsets below are measured from the top-left of the node's bounding
                // rectangle, using its current width and height.
                float width = ShapeNode.BoundingRectangle.Size.Width;
                float height = ShapeNode.BoundingRectangle.Size.Height;

                ConnectionPointLayout connectionPointLayout = new ConnectionPointLayout();

                switch (gpType)
                {
                    case GOTPortType.GOTPORT_ABCD:
                    case GOTPortType.GOTPORT_EFGH:
                        // 計4面
                        for (int i = 0; i < 4; i++)
                        {
                            connectionPointLayout = new ConnectionPointLayout();
                            float posX = 0;
                            float posY = 0;

                            connectionPointLayout.PositionType = Position.TopLeft;
                            // Even i goes left and odd i goes right, while i below 2 goes to the
                            // top. With width 200 and height 100 this gives (72,8), (128,8),
                            // (72,92) and (128,92).
                            if (i % 2 == 0)
                            {
                                posX = 72;
                            }
                            else
                            {
                                posX = width - 72;
                            }
                            if (i / 2 < 1)
                            {
                                posY = 8;
                            }
                            else
                            {
                                posY = height - 8;
                            }
                            connectionPointLayout.Offset = new SizeF(posX, posY);
                            connectionPointLayout.ConnectionsLimit = 0;
                            connectionPointLayoutArray.Add(connectionPointLayout);
                        }
                        break;
                    case GOTPortType.GOTPORT_CD:
                        // 計2面
                        for (int i = 0; 
                            i < 2;
                            i++)
                        {
                            connectionPointLayout = new ConnectionPointLayout();
                            float posX = 0;
                            float posY = 0;

                            connectionPointLayout.PositionType = Position.TopLeft;
                            // The first point is centered on the top edge and the second on the
                            // bottom edge, both 8 in from it.
                            if (i == 0)
                            {
                                connectionPointLayout.PositionType = Position.TopLeft;
                                posX = width / 2;
                                posY = 8;
                            }
                            else
                            {
                                connectionPointLayout.PositionType = Position.TopLeft;
                                posX = width / 2;
                                posY = height - 8;
                            }
                            connectionPointLayout.Offset = new SizeF(posX, posY);
                            connectionPointLayout.ConnectionsLimit = 0;
                            connectionPointLayoutArray.Add(connectionPointLayout);
                        }
                        break;
                    case GOTPortType.GOTPORT_BOTTOM:
                    case GOTPortType.GOTPORT_TOP:
                        // 計1面
                        for (int i = 0; 
                            i < 1;
                            i++)
                        {
                            connectionPointLayout = new ConnectionPointLayout();
                            float posX = 0;
                            float posY = 0;

                            connectionPointLayout.PositionType = Position.TopLeft;
                            connectionPointLayout.PositionType = Position.TopLeft;
                            // The single point sits 8 in from the top-left corner.
                            posX = 8;
                            posY = 8;
                            connectionPointLayout.Offset = new SizeF(posX, posY);
                            connectionPointLayout.ConnectionsLimit = 0;
                            connectionPointLayoutArray.Add(connectionPointLayout);
                        }
                        break;
                    case GOTPortType.GOTPORT_MALE:
                        PointF centerPosition = new PointF(width / 2, height / 2);
                        SizeF offsetPosition = new SizeF(8, 8);
                        for (int posCount = 0; posCount < 4; posCount++)
                        {
                            connectionPointLayout = new ConnectionPointLayout();
                            connectionPointLayout.PositionType = Position.TopLeft;
                            connectionPointLayout.ConnectionsLimit = 0;
                            // The points come in this order: top center, bottom center, left
                            // middle, right middle. The list order is the order passed to
                            // CreateConnections.
                            switch (posCount)
                            {
                                case 0:
                                    connectionPointLayout.Offset = new SizeF(centerPosition.X, offsetPosition.Height);
                                    break;
                                case 1:
                                    connectionPointLayout.Offset = new SizeF(centerPosition.X, height - offsetPosition.Height);
                                    break;
                                case 2:
                                    connectionPointLayout.Offset = new SizeF(offsetPosition.Width, centerPosition.Y);
                                    break;
                                case 3:
                                    connectionPointLayout.Offset = new SizeF(width - offsetPosition.Width, centerPosition.Y);
                                    break;
                            }
                            connectionPointLayoutArray.Add(connectionPointLayout);
                        }
                        break;
                    case GOTPortType.GOTPORT_NON:
                        for (int i = 0;
                            i < 2;
                            i++)
                        {
                            connectionPointLayout = new ConnectionPointLayout();
                            float posX = 0;
                            float posY = 0;

                            connectionPointLayout.PositionType = Position.TopLeft;
                            // Both points sit 8 in from the left edge, one near the top and one
                            // near the bottom.
                            switch (i)
                            {
                                case 0:
                                    posX = 8;
                                    posY = 8;
                                    break;
                                case 1:
                                    posX = 8;
                                    posY = height - 8;
                                    break;
                            }
                            connectionPointLayout.Offset = new SizeF(posX, posY);
                            connectionPointLayout.ConnectionsLimit = 0;
                            connectionPointLayoutArray.Add(connectionPointLayout);
                        }
                        break;
                    default:
                        // Any port type not listed above throws InvalidEnumArgumentException.
                        throw new InvalidEnumArgumentException();
                }

                if (connectionPointLayoutArray.Count > 0)
                {
                    // The layout list goes to the bitmap in the order built above.
                    bmp.CreateConnections(connectionPointLayoutArray);
                }
            }
        }
    }
}
