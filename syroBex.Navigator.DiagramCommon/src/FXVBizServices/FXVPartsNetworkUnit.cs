/*
 * Business service for a network unit shape built on the profile unit. Initialization turns on
 * number display and then calls DispStationNo. The tooltip starts with the base text, then, while
 * the shape has a model root, lists the data names of related configuration points in an Ethernet
 * group and a CCIEF Basic group, and ends with the plus-object text and the comment. The shortcut
 * menu rejects undeclared menu values before deferring to the base class.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Collections.Generic;
using System.Text;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// ネットワークユニットビジネスクラスです。
    /// </summary>
    [Serializable]
    public class FXVPartsNetworkUnit : FXVProfilePartsUnit
    {
        #region コンストラクタ
        /// <summary>
        /// 既定のインスタンスを生成
        /// </summary>
        public FXVPartsNetworkUnit() : base()
        { 
        }

        /// <summary>
        /// コピーしてインスタンスを生成
        /// </summary>
        /// <param name="src">コピー元</param>
        public FXVPartsNetworkUnit(FXVPartsNetworkUnit src) : base(src)
        { 
        }
        #endregion

        #region 外部インターフェース
        /// <summary>
        /// ビジネスサービスを複写します。
        /// </summary>
        /// <returns>Object</returns>
        public override object Clone() 
        {
            return new FXVPartsNetworkUnit(this);
        }

        /// <summary>
        /// ビジネスインスタンスを初期化する
        /// </summary>
        /// <param name="isReLoad">再ロードフラグ</param>
        public override void InitializeNode(bool isReLoad)
        {
            base.InitializeNode(isReLoad);

            (this.ShapeNode as BaseBitmap).NeedDisplayNumber = true;
            // The station number is shown only after base initialization has set up the shape.
            DispStationNo();
        }

        #region 略図図形情報へ返します。
        /// <summary>
        /// ツールチップで表示する文字列を返します。
        /// </summary>
        /// <returns>文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder msg = new StringBuilder();
            Dictionary<uint, ObjectID> ethernetIoUnits;
            Dictionary<uint, ObjectID> ccieFIoUnits;

            msg.Append(base.GetToolTipHint());      ///オブジェクト名、オブジェクトID、型式

            // Both dictionaries map a uint key to an ObjectID value and are read through Count
            // below, so both must be assigned by this call.
            this.GetRelationUnitConfigID(ParameterType.Network, out ethernetIoUnits, out ccieFIoUnits);

            BaseModel root = this.ShapeNode.Root as BaseModel;
            // The related units are fetched in every case, but their names are listed only when
            // the shape belongs to a BaseModel.
            if (root != null)
            {
                if (0 < ethernetIoUnits.Count)
                {
                    msg.Append(MSGResources.IDS_TOOLTIP_ETHERNET_COMPOSTION_NAME);          /// "構成点名"
                    msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    foreach (KeyValuePair<uint, ObjectID> pair in ethernetIoUnits)
                    {
                        // ConfigInfo is built from the ObjectID value first and the uint key
                        // second, the reverse of the pair's order.
                        ConfigInfo configInfo = new ConfigInfo(pair.Value, pair.Key); //メッセージ表示用オブジェクトのモードレス化対応
                        //下記処理はメッセージ表示が目的なので、UIなしで取得する ConfigInfoEventArgs の作成方法を変更
                        ConfigInfoEventArgs infoEventArgs = new ConfigInfoEventArgs();
                        infoEventArgs.ConfigrationInfo = configInfo;
                        // GetDataMateProperty fills DataPropertyInfo on the same args object, and
                        // its DataName is appended one per line.
                        root.UserControlDiagram.GetDataMateProperty(infoEventArgs);
                        msg.Append(infoEventArgs.DataPropertyInfo.DataName);     //スルー
                        msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                }

                if (0 < ccieFIoUnits.Count)
                {
                    msg.Append(MSGResources.IDS_TOOLTIP_CCIEFBASIC_COMPOSTION_NAME);          /// "構成点名"
                    msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    // The CCIEF Basic group repeats the Ethernet steps under its own heading,
                    // which is written only when the dictionary has entries.
                    foreach (KeyValuePair<uint, ObjectID> pair in ccieFIoUnits)
                    {
                        ConfigInfo configInfo = new ConfigInfo(pair.Value, pair.Key);    //メッセージ表示用オブジェクトのモードレス化対応
                        ConfigInfoEventArgs infoEventArgs = new ConfigInfoEventArgs();
                        infoEventArgs.ConfigrationInfo = configInfo;
                        root.UserControlDiagram.GetDataMateProperty(infoEventArgs);
                        msg.Append(infoEventArgs.DataPropertyInfo.DataName);     //スルー
                        msg.Append(MSGResources.IDS_ALL_PARAGRAPH);
                    }
                }
            }

            // The plus-object text and comment are appended whether or not a root exists.
            msg.Append(GetToolTipPlusHint());   ///プラスオブジェクト名
            msg.Append(GetToolTipHintComment());

            return DeleteEndOfLineParagraph(msg.ToString());
        }
        #endregion

        #region ショートカットメニューを返します。
        /// <summary>
        /// ショートカットメニューを返します。
        /// </summary>
        /// <param name="menuID">メニューID</param>
        /// <returns>メニューの状態</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // Any value not declared in MenuKind, such as an integer cast to it, throws before the
            // base class sees it.
            if (!Enum.IsDefined(typeof(MenuKind), menuID))
            {
                throw new ArgumentOutOfRangeException();
            }
            return base.GetShortCutMenu(menuID);
        }
        #endregion

        /// <summary>
        /// イーサネットユニットの存在確認
        /// </summary>
        /// <returns>True：存在する、False：存在しない</returns>
        private bool HasEthernetUnit()
        {
            bool bHas = false;
            // Reports true exactly when the data object's reference ID, converted to uint, is
            // non-zero.
            uint ethernetIOUnit = (uint)this.PartsAttributes.GetObject().ObjectReferenceID;
            if (ethernetIOUnit != 0)
            {
                bHas = true;
            }
            return bHas;
        }
        #endregion
    }
}
