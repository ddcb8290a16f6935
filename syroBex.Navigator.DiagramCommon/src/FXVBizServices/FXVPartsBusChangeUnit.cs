/*
 * A serializable parts-unit biz service derived from FXVProfilePartsUnit that duplicates itself
 * through its copy constructor, turns on number display on its bitmap shape after base
 * initialization, and builds its tooltip from three hint parts.
 */
#region using
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;
using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;
using System;
using System.Text;
using System.Windows.Forms;
#endregion using
namespace syroBex.Navigator.DiagramCommon.FXVBizServices
{
    /// <summary>
    /// FXVPartsBusChangeUnit
    /// </summary>
    [Serializable]
    public class FXVPartsBusChangeUnit : FXVProfilePartsUnit
    {
        #region constructors

        public FXVPartsBusChangeUnit()
        {
        }

        public FXVPartsBusChangeUnit(FXVPartsBusChangeUnit src)
            : base(src) 
        { 
        }

        #endregion

        #region public methods

        /// <summary>
        /// 複製
        /// </summary>
        /// <returns>複製結果</returns>
        public override object Clone()
        {
            // The copy constructor hands all state copying to the base class.
            FXVPartsBusChangeUnit newBizService = new FXVPartsBusChangeUnit(this);
            return newBizService;
        }

        /// <summary>
        /// 汎用ノードの初期化
        /// </summary>
        /// <param name="isReLoad">再読み込みかどうか</param>
        public override void InitializeNode(bool isReLoad)
        {
            // Base setup runs first; the next line then needs ShapeNode to be a BaseBitmap, since
            // the as-cast yields null otherwise.
            base.InitializeNode(isReLoad);
            // ノードの初期化
            (ShapeNode as BaseBitmap).NeedDisplayNumber = true;

        }
        #endregion

        /// <summary>
        /// get selected object infomation 
        /// </summary>
        /// <returns>tooltip string info</returns>
        public override string GetToolTipHint()
        {
            StringBuilder sbToolTipInfo = new StringBuilder();
            sbToolTipInfo.Append(base.GetToolTipHint());
            sbToolTipInfo.Append(GetToolTipPlusHint());
            sbToolTipInfo.Append(GetToolTipHintComment());

            // Base hint, extra hint and comment are appended in that order, and
            // DeleteEndOfLineParagraph is applied to the joined text as a whole.
            return DeleteEndOfLineParagraph(sbToolTipInfo.ToString());
        }
    }
}
