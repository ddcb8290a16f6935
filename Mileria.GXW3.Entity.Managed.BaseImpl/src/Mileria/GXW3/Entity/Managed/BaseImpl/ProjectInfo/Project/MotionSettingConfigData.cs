using Mileria.GXW3.Entity.Managed.Base.ProjectInfo.Project;

namespace Mileria.GXW3.Entity.Managed.BaseImpl.ProjectInfo.Project
{
    /// <summary>
    /// 運動制御設定データ
    /// </summary>
    public partial class MotionSettingConfigData : ProjectData, IMotionSettingConfigData
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public MotionSettingConfigData() : base() { }
    }
}
