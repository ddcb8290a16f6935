/*
 * Network cable business service built on the branch-line base class, with copying through its
 * copy constructor. Its own behaviour is the line colour choice. A cable connected at only one end
 * gets the unconnected colour. A cable connected at both ends gets a colour chosen by its network
 * type, or the spec colour when the type has no colour of its own.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using System;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// ネットワークケーブルビジネスクラスです。
    /// </summary>
    [Serializable]
    public class FXVPartsNetworkCable : AbstractFXVPartsBranchLine
    {
        #region コンストラクタ
        /// <summary>
        /// 既定のインスタンスを生成
        /// </summary>
        public FXVPartsNetworkCable() : base()
        { 
        }

        /// <summary>
        /// コピーしてインスタンスを生成
        /// </summary>
        /// <param name="src">コピー元</param>
        public FXVPartsNetworkCable(FXVPartsNetworkCable src) : base(src)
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
            return new FXVPartsNetworkCable(this);
        }
        #endregion

        #region オーバーライド
        /// <summary>
        /// ネットワークケーブルの線色を返します
        /// </summary>
        /// <returns>線色</returns>
        protected override ColorInfo GetLineColor()
        {
            //線色
            ColorInfo retColorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.SelectSpecColor);

            // A cable with either end free always gets the unconnected colour, whatever its
            // network type.
            if (this.IsBothConnected() == false)
            {   //片側接続時の線色
                retColorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.UnconnectedColor);
            }
            else
            {   //両側接続時の線色
                SCNetworkCable nwCable = (SCNetworkCable)this.PartsAttributes.SCObject;
                // The three network types are checked in turn, and each maps to its own colour
                // index in the data manager.
                if ((NetworkType)NetworkType.EETHERNET == nwCable.NetworkType)
                {   //イーサネットケーブルの場合（青色）
                    retColorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.EthernetLineColor);
                }
                else if ((NetworkType)NetworkType.RemoteI0 == nwCable.NetworkType)
                {   //MELSECNET/Hケーブルの場合（緑色）
                    retColorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.MELSECNETHLineColor);
                }
                else if ((NetworkType)NetworkType.CcieBasic == nwCable.NetworkType)
                {   //CCIEF Basicの場合
                    retColorInfo = this.PartsAttributes.DataManager.GetColorInfo(ColorIndex.CCIEFBasicLineColor);        //青緑 
                }
            }

            return retColorInfo;
        }
        #endregion
    }
}
