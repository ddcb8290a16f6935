/*
 * A CPU unit figure whose behaviour depends on the data manager's application type. For any type
 * other than APPTYPE_GXW3, double-click falls back to QnXPartsCPUUnit and the layout method does
 * nothing. For APPTYPE_GXW3, InitializeNode rebuilds the connection-point properties and pushes
 * them to the QnXBitmap, and the layout places one right-side connection point per network
 * interface listed in the unit's profile. The second point is dropped when the first two
 * interfaces both begin with "CCLinkIETSN". The Own flag decides the double-click action, whether
 * ports exist, and which parameter entries count as unit information; the tooltip adds the
 * profile's I/O count and port colours follow each connection's network type.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Drawing;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.QnXData;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// QnX対象アイテムシリーズ: CPUユニット機能コンテナクラスです
    /// </summary>
    [Serializable]
    public class QnXPartsM2GCPUUnit : QnXPartsCPUUnit
    {
        #region フィールド
        #endregion

        #region プロパティ
        #endregion

        #region コンストラクタ/デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsM2GCPUUnit()
            : base()
        {
        }

        ///<summary>
        /// コピーコンストラクタ
        ///</summary>
        ///<param name="src">コピー元インスタンス</param>
        public QnXPartsM2GCPUUnit(QnXPartsM2GCPUUnit src)
            : base(src)
        {
        }

        #endregion

        #region メソッド

        ///<summary>
        ///  コピーして同じ構造を作成し、新しいユニットIDをセットする。
        ///</summary>
        public override Object Clone()
        {
            return new QnXPartsM2GCPUUnit(this);
        }

        /// <summary>
        /// 描画ノードの初期化イベント
        /// <param name="isReLoad">プロジェクト編集/クラスライブラリ編集初期化時のみ指定</param>
        /// </summary>
        public override void InitializeNode(bool isReLoad)
        {
            // Base initialization runs first; the extra steps below apply only to APPTYPE_GXW3.
            base.InitializeNode(isReLoad);

            if (MSFDefServiceMgr.APPTYPE_GXW3 == PartsAttributes.DataManager.Apptype)
            {    
                // 変更後のCPUシリーズでは接続方向を可変とするため
                // 接続点は図形と同時に変更する

                QnXBitmap qnxBmp = ShapeNode as QnXBitmap;

                // 現場調整済み情報とは違うポート数になっているおそれがあるため 
                // CPUを一旦配置して現場調整から画面に戻った場合に
                // 可変ポートの色を変えるにはもう一度ポートをセットする必要がある
                CreateConnectionPoint();

                // CreateConnectionPoint can leave an empty list, and that list is still passed on;
                // only a null array is skipped.
                if (ConnectionPointPropertyArray != null)
                {
                    qnxBmp.SetParameterInfoByOffset(ConnectionPointPropertyArray);
                }
            }
        }

        // 空枠CPU（CPU機能コンテナ、ベースユニット接続設定無し）の
        // ダブルクリックのアクションを返します
        /// <summary>
        /// ダブルクリック時のアクションを返します
        /// </summary>
        /// <param name="strProjectName">指定なし</param>
        /// <param name="uiPackageType">指定なし </param>
        /// <returns>ActionType</returns>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            ActionType actionType = ActionType.NONE;

            // Other application types keep the base class's double-click behaviour.
            if (MSFDefServiceMgr.APPTYPE_GXW3 != PartsAttributes.DataManager.Apptype)
            {
                // ジェットシリーズ
                return base.GetDoubleClickAction(ref strProjectName, ref uiPackageType);
            }


            SCCPUUnit m_SCUnit = PartsAttributes.GetObject() as SCCPUUnit;

            // A missing data object or a base unit ID of 0 returns NONE, so the empty frame opens
            // no function editor.
            if (m_SCUnit == null || m_SCUnit.ObjectIDOfBaseUnit == 0 )
            {
                // CPU空枠なので機能編集無し
                return actionType;                   
            }

            // 特定ユニット以外がオーバーライドしてるためデフォルトに位置づけ。
            if (m_SCUnit.Own)
            {
                // Only an owned container opens the CPU function editor; an unowned one also
                // returns NONE.
                actionType = ActionType.EDIT_CPUFUNC;
            }
    
            // デフォルトの戻り : このクラスでは空コンテナの扱いのため何も無し
            return actionType;
        }

        #region 非公開メソッド

        /// <summary>
        /// 接続点レイアウトを作成する
        /// </summary>
        protected override void CreateConnectionPointLayout()
        {
            // For other application types, the existing ports are left exactly as they are.
            if (MSFDefServiceMgr.APPTYPE_GXW3 != PartsAttributes.DataManager.Apptype)
            {
                return;
            }
            SCCPUUnit m_SCUnit = PartsAttributes.GetObject() as SCCPUUnit;
            // A missing or unowned container has all of its ports cleared, so nothing can be
            // connected to it.
            if (m_SCUnit == null || !m_SCUnit.Own)
            {
                // CPU空枠の場合は何もセットしない　 
                QnXBitmap q1 = ShapeNode as QnXBitmap;

                if (q1 != null)
                {
                    q1.Ports.Clear();
                }
                return;
            }
 
            // CPU機能コンテナで機能編集後のレイアウト作成

            QnXBitmap qbitmap = ShapeNode as QnXBitmap;
            // A missing bitmap node, unit info or profile ends the method without touching the
            // existing ports; the unit info serves only as this guard.
            if (qbitmap == null)
            {
                return;
            }

            QnXUnitInfo qnxunitinfo = PartsAttributes.SpecificUnitInfo as QnXUnitInfo;
            if (qnxunitinfo == null)
            {
                return;
            }


            ProfileQnXConfigUnitInfo profileInfo = PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            if (profileInfo == null)
            {
                return;
            }



            // レイアウトを作成
            List<ConnectionPointLayout> LayoutList = new List<ConnectionPointLayout>();

            SCPropertyProfile sc = PartsAttributes.SCObject.GetPropertyInfo(PropertyType.EPROPERTYPROFILE) as SCPropertyProfile;

            int iCounter = 0;
	        bool m_bConnectBack = false;
            bool m_bFrontIsCCLink = false;

            // Without a profile property, or when the profile condition is one of the two listed,
            // iCounter stays 0, so no points are created and CreateConnections is not called.
            if (sc != null &&
                ProfileCondition.NotExistOutBreak != sc.ProfileCondition &&
                ProfileCondition.IOExpectedInBreak != sc.ProfileCondition)
            {
                // This starts with one point per profile interface entry. With three entries, a
                // CCLinkIETSN pair in front and a non-empty third entry whose first string is not
                // "Ethernet_CPU", the count drops to 0 and no points are made.
                iCounter = profileInfo.NetworkIFArray.Count;

                m_bFrontIsCCLink = IsSameAsAfterPortFromProfile(0, profileInfo, "CCLinkIETSN");

                // 変更後のCPUでのケース
                if ( 3 == profileInfo.NetworkIFArray.Count)
                {                       
                    // これ以降確定

                    if ( 0 < profileInfo.NetworkIFArray[2].Count)
                    {
                        // Prof にポート3がある場合は、ポート2がCCLink特有のIFならポート3を対象とする
                        // ポート3の最初がETHかどうか
                        if ( m_bFrontIsCCLink && "Ethernet_CPU" != profileInfo.NetworkIFArray[2][0])
                        {                            
                            // ENET以外ならCCLink特有のIF
                            iCounter = 0;
                        }
                    }
                }
            }

            // The connect-back flag simply mirrors the CCLinkIETSN pair test, whether or not the
            // count was zeroed.
            if ( m_bFrontIsCCLink )
            {
                m_bConnectBack = true;
            }


            // With three entries and no pair, the points sit at Y offsets 8, 40 and 72. With the
            // pair, index 1 is skipped and index 2 takes the slot at Y 40, because n becomes i - 2
            // = 0.
            for (int i = 0; i < iCounter; i++)
            {   
                if ( 1 == i && m_bConnectBack )
                {
                    // 真ん中(=背面)のCCLinkIET付き
                    continue;
                }

                // 接続ポイントの作成   つけるAnchorPointから話す場合は向き関係ないが、クリックイベントを拾って
                // PinPointから指定し線を引き始める場合は以下の
                // PositionType で向きを指定が必用
                ConnectionPointLayout layout = new ConnectionPointLayout();
                // All points face right, which matters when a line is started from the pin point
                // rather than from an anchor.
                layout.PositionType = Position.Right;

                // 本体の幅 - ルーター間距離８ = 画像と接続ポイント位置関係の分だけオフセットをつける                       
                float fX = this.ShapeNode.BoundingRectangle.Size.Width - 8;

                // ポートごとにオフセットをつける
                float fY = 0;               
                               
                // Index 0 stays at Y offset 8, and later ports move down 32 per step: z = 8 + n·16
                // and fY = 2z + 16, so n = 0 gives 32 and n = 1 gives 64. X is the node's width
                // minus 8, for example 92 for a width of 100.
                if (0 < i)
                {
                    // ポートの大きさ + スペース
                    int n = 1 < i && m_bConnectBack != false ? i - 2 : i - 1;

                    int z = 8 + n * 16;
                    fY = (2 * z) + 16;
                }
 
                // 本体への縦方向のオフセット
                float fBaseOffsetY = 8 + fY;
                layout.Offset = new SizeF(fX, fBaseOffsetY);

                // Each point accepts a single connection.
                layout.ConnectionsLimit = 1;

                LayoutList.Add(layout);
            }

            // An empty list leaves the bitmap's connections as they were.
            if (0 < LayoutList.Count)
            {
                qbitmap.CreateConnections(LayoutList);
            }
        }

        /// <summary>
        /// コネクションポイントの初期化
        /// </summary>
        protected override void CreateConnectionPoint()
        {
            // This empty list is stored as the property array when the profile is missing, lists
            // no interfaces, or has an empty first entry. In each of those cases the array is
            // non-null and the base builder is skipped.
            List<ConnectionPointProperty> paramInfo = new List<ConnectionPointProperty>();

            ProfileQnXConfigUnitInfo profileInfo = PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            if (profileInfo == null)
            {
                ConnectionPointPropertyArray = paramInfo;
                return;
            }

            if (profileInfo.NetworkIFArray.Count <= 0 ||
                profileInfo.NetworkIFArray[0].Count <= 0)
            {
                ConnectionPointPropertyArray = paramInfo;
                return;
            }

            base.CreateConnectionPoint();
        }


        /// <summary>
        /// 配置先から渡されたindexが　APP 名が記載されているPropertyのインデックスであるかどうか判断する
        /// </summary>
        /// <param name="bPointCheck">(IN)TRUE:ConnectionPointに設定されたUnitの判定を行う</param>
        /// <param name="iIndex">PropertyInfoArray/ConnectionPointPropertyArrayのインデックス</param>
        /// <returns>TRUE:OK/FALSE:PropertyInfoArray/ConnectionPointPropertyArray[iIndex]はUnit情報ではない</returns>
        public override bool IsParameterDisplayUnit(bool bPointCheck, int iIndex)
        {
            // A false result from the base is final; the extra rule below can only turn a true
            // result into false.
            bool bRet = base.IsParameterDisplayUnit(bPointCheck, iIndex);

            if (!bRet)
            {
                return bRet;
            }

            // For APPTYPE_GXW3, the entry counts as unit information only when the container is
            // owned and its CPUUNIT parameter at the same index has UnitSetStationNumber 81. Other
            // application types keep the base result.
            if (MSFDefServiceMgr.APPTYPE_GXW3 == PartsAttributes.DataManager.Apptype)
            {
                bRet = false;

                SCCPUUnit m_SCUnit = PartsAttributes.GetObject() as SCCPUUnit;

                if ( m_SCUnit != null && m_SCUnit.Own )
                {

                    SCParameterUnit param = PartsAttributes.SCObject.GetParameterInfo(ParameterType.CPUUNIT, iIndex) as SCParameterUnit;
                    if (
                       param != null
                       &&
                       81 == param.UnitSetStationNumber)
                    {
                        // 変更後の空枠では ポートのUNIT情報を採用　
                        bRet = true;
                    }
                }              
            }  
            return bRet;
        }

        /// <summary>
        /// 図形のツールチップ文字列を取得します。
        /// </summary>
        /// <returns>ツールチップ文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder toolTip = new StringBuilder();

            // The base text is cut at the comment header so that the I/O count can be placed
            // before the user comment.
            string str = base.GetToolTipHint();
            int posUserComment = str.IndexOf(MSGResources.IDS_TOOLTIP_COMMENT);
            
            // 末尾2文字のパラグラフを削除
            // ユーザー・コメントは初期値（空白行）として２行分以上を備えているため
            // 最大でもメッセージ文字列の末尾に最低1文字のパラグラフがそろえば問題ない
            if (0 <= posUserComment)
            { 
                str = str.Substring(0, posUserComment);             
            }

            str = DeleteEndOfLineParagraph(str);
            toolTip.Append(str);
            toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);

            ProfileQnXConfigUnitInfo prof = PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;

            // The I/O section appears only for a profile with a positive NumOfIOInFunc: its name
            // in brackets, then the count followed by the unit text.
            if (prof != null && 0 < prof.NumOfIOInFunc)
            {
                toolTip.Append(string.Format(MSGResources.IDS_TOOLTIP_BRACKETS, prof.NumOfIOInFuncName));
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
                toolTip.Append(prof.NumOfIOInFunc);
                toolTip.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_IO1);
                toolTip.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // The comment is appended again only if the base text contained the comment header;
            // otherwise the tooltip ends with the I/O section.
            if (0 <= posUserComment)
            {
                toolTip.Append(GetToolTipHintComment());
            }

            // Removes the trailing paragraph left by the last appended block.
            return DeleteEndOfLineParagraph(toolTip.ToString());
        }

        /// <summary>
        /// ポート色の再設定（派生クラス用） 
        /// </summary>
        public override void ChangeColor()
        {
            int i = 0;

            ColorInfo colorInfo;
            // The colour list is indexed by port position and needs an entry for every port.
            List<ColorInfo> listColor = GetColorIndexes();
            foreach (ConnectionPoint cp in ShapeNode.Ports)
            {
                // 初期ポートの色を決める
                colorInfo = listColor[ShapeNode.Ports.IndexOf(cp)];
                                 
             
                // 接続済みポートの色に対する変更
                BaseConnectionPoint eP = (BaseConnectionPoint)cp;

                // For each connection on the port, the line colour comes from that connection's
                // network type, and the connection colour is reset to the empty-port colour.
                for (int j = 0; j < eP.ConnectTypeInfo.Count; j++)
                {
                    // 線の色を決める=使用しているネットワーク種別の色
                    ColorIndex cIndex = ColorIndex.C0021;
                    ColorInfo ci;
                    NetworkType type = GetNetworkType(eP.ConnectTypeInfo[j]);

                    cIndex = GetColorIndexByNetworkType(type);
                    ci = PartsAttributes.DataManager.GetColorInfo(cIndex);

                    eP.ConnectLineColorInfo[j] = ci.Color;
                    ((BaseConnectionPoint)ShapeNode.Ports[i]).ConnectColorInfo[j] = syroBex.Navigator.DiagramCommon.BizServices.BizDefine.COLOR_EMPTY_PORT;
                }

                // The port's line colour is its base colour, while its fill colour is always the
                // empty-port colour regardless of connections.
                cp.LineStyle.LineColor = colorInfo.Color;
           

                // 空きポートは色を気にしない
                ShapeNode.Ports[i].FillStyle.ForeColor = syroBex.Navigator.DiagramCommon.BizServices.BizDefine.COLOR_EMPTY_PORT;
       
                // i keeps pace with IndexOf(cp), so both values index the same port.
                i++;
            }
        }

        #endregion

        #region 非公開メソッド

        /// <summary>
        /// profileInfoからポートpos,pos+1を取得し、参照先文字列IFTypeSCが存在するかどうか
        /// </summary>
        /// <param name="iPortIndex"></param>
        /// <param name="profileInfo"></param>
        /// <param name="strIFType"></param>
        private bool IsSameAsAfterPortFromProfile(int iPortIndex, ProfileQnXConfigUnitInfo profileInfo, string strIFType)
        {
            // Returns true only when entries iPortIndex and iPortIndex + 1 both exist and are
            // non-empty, and the first string of each equals strIFType; any missing or empty entry
            // gives false. For example, entries ["CCLinkIETSN"], ["CCLinkIETSN"], ["Ethernet_CPU"]
            // with index 0 give true.
            bool bRet = false;

            if (profileInfo == null)
            {
                return bRet;
            }

            // 配列数はホスト0・ホスト1・単ポートの最大３個 ( SH-RH-QHでは最大4)
	        // ０から始まる Array[0][0]=ポート1、ポート2
	        // 内包配列はポート1になかったら入り直して切ってくる
            if (iPortIndex + 1 < profileInfo.NetworkIFArray.Count)
            {
                string  s0 = string.Empty;
                string  s1 = string.Empty;

                if (0 < profileInfo.NetworkIFArray[iPortIndex].Count &&
                     0 < profileInfo.NetworkIFArray[iPortIndex + 1].Count)
                {
                    s0 = profileInfo.NetworkIFArray[iPortIndex][0]; 
                    s1 = profileInfo.NetworkIFArray[iPortIndex + 1][0];

                    // Equals is called on strIFType, so a null first string in the profile
                    // compares as false.
                    if (strIFType.Equals(s0) && strIFType.Equals(s1))
                    {
                        return true;
                    }
                }
            }
            return bRet;
        }
        #endregion
        #endregion

    }
}
