/*
 * Diagram view that, once initialized with a non-null parent control, installs a
 * BaseHandleRenderer and sets the resize handle size.
 */
using System;
using Syncfusion.Windows.Forms.Diagram;
using syroBex.Navigator.Config.MSFData;
using System.Windows.Forms;

namespace syroBex.Navigator.DiagramCommon.SyncfusionWrap
{
    public class BaseView : Syncfusion.Windows.Forms.Diagram.View
    {
        /// <summary>
        /// BaseView コンストラクタ
        /// </summary>
        public BaseView()
        {
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="parentControl"></param>
        public override void Initialize(Control parentControl)
        {
            if (parentControl == null)
            {
                throw new ArgumentNullException();
            }

            base.Initialize(parentControl);
            BaseHandleRenderer handle = new BaseHandleRenderer(this);
            CustomHandleRenderer = handle;
            // CommonUsedValues is accessed through its type name, so this static value affects
            // every view, not just this one.
            CommonUsedValues.RESIZE_HANDLE_SIZE = 3;
        }
    }
}
