/*
 * An error record for allocation checks that adds the list of SCObjects that caused the failure to
 * the shared logical-check error data.
 */
using System.Collections.Generic;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Data;

namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// FXV IO割付時の論理チェック エラー時の情報
    /// </summary>
    public class AllocateErrorData : LogicalCheckErrorData
    {
        #region パブリック変数


        /// <summary>
        /// チェック対象になったSCObjectのリスト
        /// </summary>
        private List<syroBex.Navigator.Config.MSFData.SCObject> m_targetSCObjects;
        /// <summary>
        /// The list is created in the constructor and never replaced, so callers add to it directly
        /// and it is never null.
        /// </summary>
        public List<syroBex.Navigator.Config.MSFData.SCObject> TargetSCObjects
        {
            get
            {
                return m_targetSCObjects;
            }
        }
        #endregion

        #region コンストラクタ

        public AllocateErrorData()
        {
            m_targetSCObjects = new List<SCObject>();
        }

        #endregion
    }
}
