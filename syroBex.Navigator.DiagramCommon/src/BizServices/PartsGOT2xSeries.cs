/*
 * Represents a GOT series part, derived from BasePartsGOTSeries, that adds cloning and a
 * double-click action. On double-click it reads the project name from the SCGOTUnit attribute
 * object. A non-empty name is returned with a fixed package type and ActionType.GOT2000. Otherwise
 * the name is cleared and ActionType.GOT2000Graphic is returned, so the graphic settings are
 * shown.
 */
using System;
using System.Runtime.Serialization;
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;

namespace syroBex.Navigator.DiagramCommon.BizServices
{
	/// <summary>
	/// GOT2xSeries クラスです。 
	/// </summary>
	[Serializable]
    public class PartsGOT2xSeries : BasePartsGOTSeries
	{
        /// <summary>
        /// コンストラクタです。
        /// </summary>
		public PartsGOT2xSeries()
		{
		}

        /// <summary>
        /// コピーコンストラクタです。
        /// </summary>
        /// <param name="src">コピー元</param>
		public PartsGOT2xSeries( BasePartsGOTSeries src ) : base( src )
		{
        }

        /// <summary>
		/// 逆シリアル化コンストラクタです。(GetObjectData()に対する要求を実装する)
        /// </summary>
        /// <param name="info">シリアル化したオブジェクト データを格納するために必要な SerializationInfo。</param>
        /// <param name="context">シリアル化されているストリームに関するコンテキスト情報を含んでいる StreamingContext。</param>
        protected PartsGOT2xSeries(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        /// <summary>
        /// オブジェクトのコピーを作成します。
        /// </summary>
        public override object Clone()
        {
            // The cast selects the copy constructor that takes BasePartsGOTSeries.
            return new PartsGOT2xSeries(this as BasePartsGOTSeries);
        }

        /// <summary>
        /// オブジェクトをダブルクリックしたときに起動するEXEとコマンドを取得
        /// </summary>
        /// <param name="strProjectName">プロジェクト名</param>
        /// <param name="uiPackageType">パッケージタイプ</param>
        /// <returns>ActionType</returns>
        public override ActionType GetDoubleClickAction(ref string strProjectName, ref uint uiPackageType)
        {
            // Both branches below overwrite this value, so Abnormal is never returned.
            ActionType retAction = ActionType.Abnormal;

            // This is a direct cast, so an attribute object that is not an SCGOTUnit throws
            // InvalidCastException.
            string projectName = ((SCGOTUnit)this.PartsAttributes.GetObject()).ProjectName;

            if (!string.IsNullOrEmpty(projectName))
            {
                strProjectName = projectName;
                // The package type is written only in this branch. In the else branch the caller's
                // value is left as it was passed in.
                uiPackageType = DZDefAAB.APP_TYPE_ELVIVIA_GTD3_GOT2000;
                retAction = ActionType.GOT2000;
            }
            else
            {
                // グラフィック設定を表示
                strProjectName = null;
                // For example, a null or empty ProjectName returns GOT2000Graphic with
                // strProjectName set to null.
                retAction = ActionType.GOT2000Graphic;
            }

            return retAction;
        }
	}
}
