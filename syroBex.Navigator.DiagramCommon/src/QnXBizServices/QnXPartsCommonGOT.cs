/*
 * Drives a common GOT unit drawn as a bitmap node. It checks the node, sets its images and display
 * info, and turns the GOT parameter's channel list into the connection-point list that the
 * QnXBitmap view draws. Channels whose IF is non-zero become ports. Before the list is built,
 * EditListPositionIndex gives each such channel with ConnectPointPos 0 the lowest free position,
 * and UpdateConnectionObjectID moves an object ID between channels by position. InitializeNode and
 * UpdateNodeBySCObject run these steps in a fixed order, and ConnectionPointPropertyArray is the
 * shared state handed to the view. Recovery copies channel connection IDs from restored data, and
 * ChangeColor does nothing for this unit.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Resources.Properties;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// 共通GOT実装
    /// </summary>
    [Serializable()]
    public class QnXPartsCommonGOT : AbstractQnXPartsBizService 
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsCommonGOT()
        {
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元</param>
        public QnXPartsCommonGOT(QnXPartsCommonGOT src)
            :base(src)
        {
        }

        #region パブリック関数

        /// <summary>
        /// Nodeを初期化する。
        /// </summary>
        /// <param name="isReLoad">再ロード処理かどうかのフラグ</param>
        public override void InitializeNode(bool isReLoad)
        {
            // AbstractPartsBizService.InitializeNodeを呼び出す
            base.InitializeNode(isReLoad);

            // Nodeの確認
            if ((!(PartsAttributes.GetObject() is SCGOTUnit)) || (!(ShapeNode is BitmapNode)))
            {
                // Only an SCGOTUnit shown as a BitmapNode is supported; anything else stops
                // initialisation before the node is changed.
                throw new InvalidOperationException();
            }

            // Nodeに情報を設定する。
            // 配線ポートを有効にする。
            ShapeNode.DrawPorts = true;
            // Unit display settings are applied only when both the bitmap shape and the unit info
            // are available; otherwise this step is skipped without error.
            UnitInfo spUnitInfo = (PartsAttributes.SpecificUnitInfo as UnitInfo);

            // Imageを設定する。
            BaseBitmapImage shpBitmapImage = (ShapeNode as BaseBitmapImage);
            if ((shpBitmapImage != null) && (spUnitInfo != null))
            {
                // ユニット名表示情報を設定
                shpBitmapImage.SetDisplayInfo(
                    spUnitInfo.UnitDispPadding,
                    spUnitInfo.UnitDispFontOrientation,
                    spUnitInfo.UnitDispFontColor);
            }
            // SetImage throws if the shape, the data manager or either image is missing.
            this.SetImage();

            // 接続点のレイアウトをセット
            this.CreateConnectionPointLayout();

            // ユニットラベル情報を作成
            this.CreateUnitLabelstring();

            // 並び順調整を行う
            this.EditListPositionIndex();

            // 色を変更
            this.ChangeColor();

            // Offsetを作成し取得する
            this.CreateListConnectionPoint();

            // Viewを更新し接続している分岐線をすべて更新する。
            QnXBitmap QnXBitmap = (ShapeNode as QnXBitmap);
            // Positions are normalised by EditListPositionIndex before CreateListConnectionPoint
            // reads them, so active channels with ConnectPointPos 0 reach the view with an
            // assigned port number instead of 0.
            if (this.ConnectionPointPropertyArray != null)
            {
                // 接続点情報を持たせる
                QnXBitmap.SetParameterInfo(this.ConnectionPointPropertyArray);
            }

            // ZOrderを格納する
			((IBaseShapeIF)ShapeNode).BizService.PartsAttributes.GetObject().DrawOrder =ShapeNode.ZOrder;
        }

        /// <summary>
        /// 指定の配線タイプより、Insert処理時に通知する処理の種類を取得する。
        /// </summary>
        /// <param name="type">配線タイプ</param>
        /// <returns>ActionType列挙型</returns>
        public override ActionType GetInsertAction(InsertType type)
        {
            // BY_SINGLE depends on the option: with ShowNewGOTMessage on, it asks for the new-GOT
            // shortcut; otherwise it opens inline editing. Copy and place always open the inline
            // editor, mouse-move and selection inserts are rejected, and any other value is
            // treated as an invalid enum argument.
            ActionType ret = ActionType.UNKNOWN_EVENT;
            switch (type)
            {
                case InsertType.BY_SINGLE:
                    if (OptionInfo.ShowNewGOTMessage)
                    {
                        ret = ActionType.SHORTCUT_NEW_COMMONGOT;
                    }
                    else
                    {
                        ret = ActionType.ENABLED_INLINE_EDITOR;
                    }
                    break;
                case InsertType.BY_COPY:
                case InsertType.BY_PLACE:
                    ret = ActionType.ENABLED_INLINE_EDITOR;
                    break;
                case InsertType.BY_MOUSEMOVE:
                case InsertType.BY_SELECTION:
                    throw new InvalidOperationException();
                default:
                    // 想定以外の場合は、例外が発生する
                    throw new System.ComponentModel.InvalidEnumArgumentException();
            }
            return ret;

        }

        /// <summary>
        /// ツールチップのヒントを取得する。
        /// </summary>
        /// <returns>ツールチップヒント文字列</returns>
        public override string GetToolTipHint()
        {
            // This part shows no tooltip text, so an empty string is returned instead of the base
            // hint.
            return "";
        }

        /// <summary>
        ///  色を変更する。
        /// </summary>
        public override void ChangeColor()
        {
            // 共通GOTユニットに関しては、背景色を変更する事はない。
        }

        /// <summary>
        /// プロパティを変更する。
        /// </summary>
        public override void ChangeProperty()
        {
            // 情報を作成し取得する
            this.CreateUnitLabelstring();

            // Offsetを作成し取得する
            this.CreateListConnectionPoint();

            // Viewに接続点情報を反映する
            (ShapeNode as QnXBitmap).SetParameterInfo(this.ConnectionPointPropertyArray);
        }

        /// <summary>
        /// 画像を設定する
        /// </summary>
        public override void SetImage()
        {
            Bitmap figureModeImage = null;
            Bitmap textModeImage = null;
            BaseBitmapImage shpNode = (ShapeNode as BaseBitmapImage);
            AbstractDataManager spDataManager = PartsAttributes.DataManager;

            // チェック
            if ((shpNode == null) || (spDataManager == null))
            {
                // Both the bitmap shape and the data manager are required; if either is missing, a
                // NullReferenceException is raised.
                throw new NullReferenceException();
            }

            // 共通GOTの画像を取得する
            this.GetUnitBitmap(out figureModeImage, out textModeImage);

            // 画像を設定
            if ((figureModeImage == null) || (textModeImage == null))
            {
                throw new NullReferenceException();
            }
            shpNode.FigureModeImage = figureModeImage; 
            shpNode.TextModeImage = textModeImage;
            // Both images are kept on the shape, and the data manager's CanUnitDispay flag picks
            // which mode is shown.
            shpNode.IsTextMode = spDataManager.CanUnitDispay;

            // 共通GOTでは線の色を黒、太さを1に固定とする
            shpNode.LineStyle.LineColor = BizDefine.FRAME_COLOR_BLACK;
            shpNode.LineStyle.LineWidth = 1f;
        }

        /// <summary>
        /// SCObjectの情報に従ってNodeを更新を行う
        /// </summary>
        public override void UpdateNodeBySCObject()
        {
            // 表示変更を行う
            this.ChangeProperty();
            
            // 接続している分岐線を更新する
            foreach (Node node in this.GetConnectionNodes())
            {
                // Only connected nodes whose service is a QnX branch line are refreshed; other
                // connected nodes are left as they are.
                if ((node as IBaseShapeIF).BizService is AbstractQnXPartsBranchLine)
                {
                    ((node as IBaseShapeIF).BizService as AbstractQnXPartsBranchLine).UpdateNodeBySCObject();
                }
            }

            // 並び順調整を行う
            EditListPositionIndex();

            // 変更したNodeを更新リストに入れる
            if (this.ShapeNode.Root != null)
            { 
                (this.ShapeNode.Root as BaseModel).UpdateNodeCollection.Add(this.ShapeNode);
            }

			// 色を変更
            this.ChangeColor();
        }

        /// <summary>
        /// Shallowコピーする。
        /// </summary>
        /// <returns>コピーオブジェクト</returns>
		public override System.Object Clone()
        {
            // Goes through the copy constructor, which only forwards to the base copy constructor.
            return new QnXPartsCommonGOT(this);
        }

        /// <summary>
        /// 復元データより復元を行う
        /// </summary>
        /// <param name="recoveryObject">復元データ</param>
        protected override void Recovery(SCObject recoveryObject)
        {
            // 待機系で使用している復元データはこのタイミングで
            // シリアライズされない物をデシリアライズしたものなので、
            // GOTオブジェクトから
            // CH情報を抽出し、現在の状態のCH情報にコピーする。
            SCParameterGOT recoverySCParamGOT = recoveryObject.GetParameterInfo(ParameterType.GOT_TYPE) as SCParameterGOT;
            // A missing GOT parameter on either side ends the recovery without any change.
            if (recoverySCParamGOT == null)
            {
                return;
            }

            SCParameterGOT currentSCParamGOT = PartsAttributes.SCObject.GetParameterInfo(ParameterType.GOT_TYPE) as SCParameterGOT;
            if (currentSCParamGOT == null)
            {
                return;
            }

            int count1 = recoverySCParamGOT.CHArray.Count;
            int count2 = currentSCParamGOT.CHArray.Count;
            // Only channels present on both sides are copied: with 3 recovered and 5 current
            // channels, indexes 0 to 2 are copied and 3 and 4 stay untouched.
            int CHCount = (count1 <= count2) ? count1 : count2;
            SCParameterCH recoveryCH = null;
            for (int CHIndex = 0; CHIndex < CHCount; CHIndex++)
            {
                SCParameterCH currentCH = currentSCParamGOT.CHArray[CHIndex];
                recoveryCH = recoverySCParamGOT.CHArray[CHIndex];
                // Both connection IDs are taken from the recovered channel; all other channel
                // settings keep their current values.
                currentCH.ConnectionObjectID = recoveryCH.ConnectionObjectID;
                currentCH.ConnectionObjectID2 = recoveryCH.ConnectionObjectID2;
            }
        }

        #endregion

        #region プロテクテッド関数

        /// <summary>
        /// CH番号を指定して、接続オブジェクトを更新する
        /// </summary>
        /// <param name="uiObjectID">オブジェクトID</param>
        /// <param name="iCHListPoint">接続点有効番号(0～)</param>
        public void UpdateConnectionObjectID(uint uiObjectID, int iCHListPoint)
        {
            // チェック
            if (uiObjectID <= 0)
            {
                // uiObjectID is unsigned, so this rejects only zero, the value this method writes
                // to clear a channel.
                throw new ArgumentOutOfRangeException();
            }

            // GOTが接続物だった場合、ConnectionObjectIDを更新する
            int i = -1;
            SCParameterGOT spParameterInfo = PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_TYPE) as SCParameterGOT;
            if (spParameterInfo == null)
            {
                return;
            }
            // Only the first channel already holding this ID is found and cleared, which detaches
            // the object from its old channel before it is placed again.
            i = spParameterInfo.CHArray.FindIndex(delegate(SCParameterCH  paramCH)
                                        {
                                            return ((paramCH.ConnectionObjectID) == uiObjectID);
                                        });
            SCObject spObject = PartsAttributes.GetObject();
            if (i >= 0)
            {
                spParameterInfo.CHArray[i].ConnectionObjectID = 0;
            }

            // A positive iCHListPoint assigns the ID to the first channel whose ConnectPointPos
            // equals it; zero or a negative value only detaches. If no position matches, the
            // object ends up on no channel.
            if (iCHListPoint > 0)
            {
                foreach (SCParameterCH chInfo in spParameterInfo.CHArray)
                {
                    if (chInfo.ConnectPointPos == iCHListPoint)
                    {
                        chInfo.ConnectionObjectID = uiObjectID;
                        break;
                    }
                }
                
            }
            // 変更したNodeを更新リストに入れる
            if (this.ShapeNode.Root != null)
            {
                (this.ShapeNode.Root as BaseModel).UpdateNodeCollection.Add(this.ShapeNode);
            }
        }


        /// <summary>
        /// 並び順を調整を行う関数
        /// </summary>
        protected void EditListPositionIndex()
        {
            uint uiNewIndex = 1;
            bool bIsFounded = false;

            // SCにチャンネル情報がなければ終了
            SCParameterGOT spSCParamGOT = PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_TYPE) as SCParameterGOT;
            if (spSCParamGOT == null)
            {
                return;
            }

            // ListCHを取得
            List<SCParameterCH> li = spSCParamGOT.CHArray;

            // 判定
            foreach (SCParameterCH ch in li)
            {
                // IFがある && 接続点順序が不正
                if ((ch.IF != 0) && (ch.ConnectPointPos == 0))
                {
                    // Searches 1 to Count for the lowest position not used by an active channel.
                    // Example: A(IF 1, pos 1), B(IF 1, pos 0), C(IF 0, pos 2), D(IF 1, pos 0). B
                    // gets 2 because C does not count, and then D gets 3 because B now holds 2.
                    for (uint i = 1; i <= li.Count; i++)
                    {
                        bIsFounded = false;
                        foreach (SCParameterCH checkCH in li)
                        {
                            // Channels with IF 0 neither need a position nor block one, so their
                            // ConnectPointPos values are ignored here.
                            if ((checkCH.IF != 0) && (i == checkCH.ConnectPointPos))
                            {
                                bIsFounded = true;
                                break;
                            }
                        }
                        if (!bIsFounded)
                        {
                            uiNewIndex = i;
                            break;
                        }
                    }
                    ch.ConnectPointPos = uiNewIndex;
                    // Every unplaced channel is fixed in the same call, in list order.
                    continue;
                }
            }
        }

        /// <summary>
        /// 接続点リストを作成する。
        /// </summary>
        protected void CreateListConnectionPoint()
        {
            // ユニット情報を確認
            if (!(PartsAttributes.SpecificUnitInfo is UnitInfo))
            {
                // A node without UnitInfo cannot build its ports and raises a
                // NullReferenceException.
                throw new NullReferenceException();
            }

            List<ConnectionPointProperty> connectionPointProperty = new List<ConnectionPointProperty>();
            
            // Offsetを共通GOTが持っている場合
            if ((this.PartsAttributes.GetObject().ParameterInfoArray != null)
             && (this.PartsAttributes.GetObject().ParameterInfoArray.Count > 0))
            {
                // GOTパラメータ情報を取得
                SCParameterGOT spParameterInfo = PartsAttributes.GetObject().GetParameterInfo(ParameterType.GOT_TYPE) as SCParameterGOT;
                if (spParameterInfo == null)
                {
                    // Without a GOT parameter the method returns early, and
                    // ConnectionPointPropertyArray keeps its previous contents.
                    return;
                }

                // i counts every channel, including those with IF 0 that get no port, so labels
                // follow list position: active channels at indexes 0 and 2 are labelled 1 and 3.
                int i = 0;      // CH番号(0~)

                // 共通GOTが持っているOffsetを取得する。
               foreach (SCParameterCH chInfo in spParameterInfo.CHArray)
                {
                    if (chInfo.IF != 0)
                    {
                        ConnectionPointProperty info = new ConnectionPointProperty();
                        SetConnectionPoint(info, chInfo, i);
                        connectionPointProperty.Add(info);
                    }
                    i++;
                }
            }
            // Offsetを共通GOTが持っていない場合
            else
            {
                // With no parameter info at all, a single default point is produced so the unit
                // still has one port.
                ConnectionPointProperty info = new ConnectionPointProperty();
                SetFirstConnectionPoint(info);
                connectionPointProperty.Add(info);
            }
            // 作成したOffset情報を退避する
            ConnectionPointPropertyArray = connectionPointProperty;
        }

        /// <summary>
        /// 接続点情報を設定する
        /// </summary>
        /// <param name="connectionPointProperty">接続点情報</param>
        /// <param name="scParameterCH">CHオフセット情報</param>
        /// <param name="iCHindex">ポート番号(0～)</param>
        protected void SetConnectionPoint(ConnectionPointProperty connectionPointProperty, SCParameterCH scParameterCH, int iCHindex)
		{
			// チェック
            if ((connectionPointProperty == null) || (scParameterCH == null))
            {
                // Both the target property and the channel are required.
                throw new ArgumentNullException();
            }

            // CH名称
            StringBuilder chno = new StringBuilder();
            StringBuilder stationno = new StringBuilder();
            chno.Append(MSGResources.IDS_PREFIX_CH);
            // The channel label is 1-based, so index 0 gives the CH prefix followed by 1.
            chno.Append((iCHindex + 1).ToString());
            connectionPointProperty.CHNoString = chno.ToString();

			// 局番
			if (scParameterCH.StationNo > 0) {
					// The station text is built only for a positive station number, as prefix,
					// paragraph separator, then the number; otherwise StationNoString is left as
					// it was.
					stationno.Append(MSGResources.IDS_PREFIX_STATION_NO);
					stationno.Append(MSGResources.IDS_ALL_PARAGRAPH);
					stationno.Append(((uint)scParameterCH.StationNo).ToString());

				connectionPointProperty.StationNoString = stationno.ToString();
			}

            // 接続点ポート番号
            connectionPointProperty.PointIndex = scParameterCH.ConnectPointPos;

            // 接続点種別
            connectionPointProperty.PointType = PointType.OTHER_LINE;

			// パラメータ情報
			connectionPointProperty.Visible = this.OptionInfo.ShowParameterInfo;
		}

        /// <summary>
        /// 接続情報を設定する
        /// </summary>
        /// <param name="connectionPointProperty">接続情報</param>
        protected void SetFirstConnectionPoint(ConnectionPointProperty connectionPointProperty)
        {
            // オフセットリストを取得する
            if (!(PartsAttributes.SharedUnitInfo is SharedUnitListAllInfo))
            {
                // This path requires shared unit info of type SharedUnitListAllInfo; any other
                // kind raises a NullReferenceException.
                throw new NullReferenceException();
            }
            // The default point is channel 1 on port 1, with no station text.
            int iPointChanel = 1;       // CH番号
            uint uiPointIndex = 1;      // 接続点番号

            // CH名称
            StringBuilder chno = new StringBuilder();
            StringBuilder stationno = new StringBuilder();

            chno.Append(MSGResources.IDS_PREFIX_CH);
            chno.Append(iPointChanel.ToString());
            connectionPointProperty.CHNoString = chno.ToString();

            // 接続点ポート番号
            connectionPointProperty.PointIndex = uiPointIndex;

            // 接続点種別
            connectionPointProperty.PointType = PointType.OTHER_LINE;

            // パラメータ情報
            connectionPointProperty.Visible = this.OptionInfo.ShowParameterInfo;
        }

        /// <summary>
        /// 接続点のレイアウトを作成する
        /// </summary>
        protected virtual void CreateConnectionPointLayout()
        {
            // 継承先で上書き
        }
        #endregion
    }
}
