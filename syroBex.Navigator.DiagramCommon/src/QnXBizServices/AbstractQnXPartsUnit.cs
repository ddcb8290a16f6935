/*
 * Abstract base for unit parts that fills the required overrides with no-op bodies or constant
 * results. Subclasses override only the behaviour they need. InitializeNode forwards to the base
 * class, and CreateConnectionPointLayout is an empty virtual hook for building port layouts.
 */
using syroBex.Navigator.Config.Data;
using syroBex.Navigator.Config.MSFData;
using syroBex.Navigator.Config.Utility;

using syroBex.Navigator.DiagramCommon.BizServices;
using syroBex.Navigator.DiagramCommon.QnXSyncfusionWrap;
using syroBex.Navigator.DiagramCommon.SyncfusionWrap;
using Syncfusion.Windows.Forms.Diagram;

namespace syroBex.Navigator.DiagramCommon.QnXBizServices
{
    /// <summary>ユニットの抽象Bizサービスです。</summary>
    [System.SerializableAttribute()]
    public abstract class AbstractQnXPartsUnit : AbstractQnXPartsBizService
    {
        /// <summary>コンストラクタです。</summary>
        protected AbstractQnXPartsUnit()
        {

        }

        /// <summary>複製用のコンストラクタです。</summary>
        /// <param name="src">複製元</param>
        protected AbstractQnXPartsUnit(AbstractQnXPartsUnit src)
            : base(src)
        {
        }

        /// <summary>クローンを作成します。</summary>
        /// <returns>新しく作成したクローンです。</returns>
        public override object Clone()
        {
            return null;
        }

        /// <summary>部品のビジネスサービスのノードを初期化します。</summary>
        /// <param name="isReLoad">再読み込みかどうかです。</param>
        public override void InitializeNode(bool isReLoad)
        {
            // No unit-specific setup happens here, so initialisation behaves exactly like the base
            // class for both fresh loads and reloads.
            base.InitializeNode(isReLoad);
        }

        /// <summary>オブジェクト情報からノードを更新します。</summary>
        public override void UpdateNodeBySCObject()
        {
        }

        /// <summary>プロパティを変更します。</summary>
        public override void ChangeProperty()
        {
        }

        /// <summary>色を変更します。</summary>
        public override void ChangeColor()
        {
        }

        /// <summary>ツールチップを表示します。</summary>
        public override string GetToolTipHint()
        {
            // An empty string is returned, so units that do not override this method show no
            // tooltip text.
            return "";
        }

        /// <summary>コンフィグローダー用</summary>
        /// <param name="recoveryObject">SCObject</param>
        protected override void Recovery(SCObject recoveryObject)
        {

        }
        
        /// <summary>コネクションポイントを生成します。</summary>
        protected virtual void CreateConnectionPointLayout()
        {
        }
    }
}
