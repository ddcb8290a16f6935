/*
 * Represents a power-supply unit part. It adds the output current capacity to the tooltip and
 * exposes the profile's power type. Both read the profile as ProfileQnXConfigUnitInfo and throw
 * NullReferenceException when the profile is missing or of another type. Currents are held as
 * integers 1000 times the displayed value and are converted to text by dividing by 1000.
 */
using System;
using System.Text;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>
    /// 電源系パーツクラス
    /// </summary>
    [System.SerializableAttribute]
    public class QnXPartsPowerUnit : QnXPartsUnit
    {

        #region enum

        /// <summary>
        /// 電源性区分
        /// </summary>
        public enum PowerType : int
        {
            /// <summary>
            /// Members take the values 0, 1 and 2 in declaration order.
            /// </summary>
            COMMONPOWER = 0,  // 通常電源
            DOUBLEINGPOWER,   // 二重化電源
            SIMPOWER,         // 二重化電源（シンプルタイプ）
        }
        #endregion

        #region pubric method
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public QnXPartsPowerUnit()
        {

        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="src">コピー元のサービスオブジェクト</param>
        public QnXPartsPowerUnit(QnXPartsUnit src)
            : base(src)
        {

        }

        /// <summary>
        /// 複製メソッド
        /// </summary>
        /// <remarks>深いコピー</remarks>
        /// <returns>複製したオブジェクト</returns>
        public override object Clone()
        {
            // The copy constructor accepts any QnXPartsUnit as its source and passes it to the
            // base.
            return new QnXPartsPowerUnit(this);
        }

        /// <summary>
        /// ツールチップ文字列の取得
        /// </summary>
        /// <returns>ツールチップの文字列</returns>
        public override string GetToolTipHint()
        {
            StringBuilder description = new StringBuilder();
            ProfileQnXConfigUnitInfo Profile = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            if (Profile == null)
            {
                // Thrown explicitly before any text is built, so no partial tooltip is produced.
                throw new NullReferenceException();
            }

            description.Append(base.GetToolTipHint());

            // 電源供給容量
            if (Profile.PowerSupplyCurrent > 0)
            {
                // A supply current of zero leaves this section out, leaving only the base text and
                // the comment.
                description.Append(MSGResources.IDS_TOOLTIP_OUTPUT_CURRENT);
                description.Append(MSGResources.IDS_ALL_PARAGRAPH);
                description.Append(GetCurrentUintToString(Profile.PowerSupplyCurrent));
                description.Append(MSGResources.IDS_TOOLTIP_POWERCHECKRESULT_CU1);
                description.Append(MSGResources.IDS_ALL_PARAGRAPH);
            }

            // コメント
            description.Append(GetToolTipHintComment());

            // Removes the paragraph delimiter left after the last appended line.
            return DeleteEndOfLineParagraph(description.ToString());
        }

        /// <summary>
        /// 電源性区分の取得
        /// </summary>
        /// <returns></returns>
        public UInt32 GetPowerType()
        {
            ProfileQnXConfigUnitInfo Profile = this.PartsAttributes.GetProfileInfo() as ProfileQnXConfigUnitInfo;
            if (Profile == null)
            {
                throw new NullReferenceException();
            }

            // The raw profile value is returned unchanged, with no check against the PowerType
            // members.
            return Profile.PowerType;
        }

        #endregion

        #region プロテクティドメソッド
        /// <summary>
        /// 電流値（UINT型1000倍して保持する値）をString型にして返す
        /// </summary>
        /// <param name="uiCurrent">電流値（UINT型1000倍して保持する値）</param>
        /// <returns>引数を1000で割ったString型の値</returns>
        protected string GetCurrentUintToString(UInt32 uiCurrent)
        {
            // Casting to Single before dividing keeps the fraction. For example, 2500 becomes
            // "2.5" and 1000 becomes "1". The text uses the current culture's number format.
            return (((Single)uiCurrent) / 1000).ToString();
        }
        #endregion

    }
}
