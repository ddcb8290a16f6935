/*
 * Adapts the GOT series part for a soft GOT by switching off copy and paste entries in the context
 * menu and by mapping each port of the shape to a connect-point type. The mapping reads the GOT
 * parameter block from the SCObject, finds the channel assigned to the port's 1-based position,
 * and translates that channel's interface code.
 */
using System;

using Syncfusion.Windows.Forms.Diagram;

using syroBex.Navigator.Config;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;

using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// ソフトGOT部品クラス(データ互換有り)
    /// </summary>
    [System.Serializable]
    public class FXVPartsSoftGOTSeries : FXVPartsGOTSeries
    {
        #region コンストラクタ/コピーコンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public FXVPartsSoftGOTSeries() : base()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元インスタンス</param>
        public FXVPartsSoftGOTSeries(FXVPartsSoftGOTSeries src) : base(src)
        {

        }

        /// <summary>
        /// 複製インスタンス作成
        /// </summary>
        /// <returns>複製インスタンス</returns>
        public override object Clone()
        {
            return new FXVPartsSoftGOTSeries(this);
        }
        #endregion

        #region オーバーライドメソッド

        /// <summary>
        /// 右クリック メニュー取得メソッド
        /// </summary>
        /// <param name="menuID">メニューの識別子</param>
        /// <returns>メニューの状態</returns>
        public override MenuStatus GetShortCutMenu(MenuKind menuID)
        {
            // PlusOneCopy, Paste and PasteSpecial always report MenuStatus.Non; every other item,
            // including values outside MenuKind, is left to FXVPartsGOTSeries.
            MenuStatus result = MenuStatus.Non;
            switch (menuID)
            {
                case MenuKind.PlusOneCopy:
                case MenuKind.Paste:
                case MenuKind.PasteSpecial:
                    result = MenuStatus.Non;
                    break;
                default:
                    result = base.GetShortCutMenu(menuID);
                    break;
            }
            return result;
        }

        /// <summary>
        /// ポート指定向けのコネクトポイント種類を返却する
        /// </summary>
        /// <param name="port">ポート</param>
        /// <returns>コネクトポイント種類</returns>
        public override ConnectPointType GetConnectPointType(BaseConnectionPoint port)
        {
            if (port == null)
            {
                throw new ArgumentNullException();
            }

            // 指定ポートが引き当たらない場合は、例外
            var portIndex = this.ShapeNode.Ports.IndexOf(port);
            // A port that is not on this shape's node gives IndexOf -1 and is rejected with
            // ArgumentException.
            if (portIndex < 0)
            {
                throw new ArgumentException();
            }

            // End is the fallback when no channel matches the port or when the channel's interface
            // code has no mapping below.
            var result = ConnectPointType.End;

            // The SCObject must hold an SCParameterGOT; otherwise the as-cast gives null and the
            // Find call throws NullReferenceException.
            var paramGOT = this.PartsAttributes.SCObject.GetParameterInfo(ParameterType.EPARAMETERGOT) as SCParameterGOT;

            // 該当ポートのチャンネル設定を取得し、インタフェース種別からコネクトポイント種類を決める
            SCParameterCH paramCH =
                paramGOT.CHArray.Find((SCParameterCH ch) => { return ch.ConnectPointPos == portIndex + 1; });

            // ConnectPointPos counts from 1 while the port list counts from 0. For example, the
            // port at index 2 matches the channel with ConnectPointPos 3, and if that channel's IF
            // is 128 the result is SF_GT16_VL01.
            if (paramCH != null)
            {
                switch (paramCH.IF)
                {
                    case 4:
                        result = ConnectPointType.SF_GT16_RS01;
                        break;
                    case 128:
                        result = ConnectPointType.SF_GT16_VL01;
                        break;
                    case 1:
                        result = ConnectPointType.SF_GT16_HL01;
                        break;
                    default:
                        break;
                }
            }

            return result;
        }
        #endregion
    }
}
