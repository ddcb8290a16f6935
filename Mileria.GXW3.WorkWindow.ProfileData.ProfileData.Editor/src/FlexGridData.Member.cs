using System.Windows.Forms;

using Mileria.GXW3.Resource.StringTable.Managed;
using Mileria.GXW3.Standard.Managed;

namespace Mileria.GXW3.WorkWindow.ProfileData.ProfileData.Editor
{
    public partial class FlexGridData : UserControl
    {
        /// <summary>
        /// ライン表示時の列のIndexを表す列挙体です
        /// </summary>
        private enum LabelIndexListLine : int
        {
            /// <summary>
            /// NoのIndex
            /// </summary>
            CAM_GRID_POINT_NO_IDX = 0,

            /// <summary>
            /// 入力ストロークのIndex
            /// </summary>           
            CAM_GRID_INPUT_VAL_IDX = 1,

            /// <summary>
            /// 出力ストロークのIndex
            /// </summary> 
            CAM_GRID_OUTPUT_VAL_IDX = 2,
        }

        /// <summary>
        /// 文字列リソース取得用の参照
        /// </summary>
        private static Mileria.GXW3.Resource.StringTable.Managed.StringTable m_resourceController = Singleton<ResourceControllerFactory>.Instance.Create();
    }
}
