/*
 * Pairs a DeviceLabelListDesignationSetting with the safety-cycle-time flag it is to be read
 * under; both are fixed at construction.
 */
namespace Recording.BusinessLogicLayer.ModelData.Setting.DeviceLabelListDesignation
{
    internal class DeviceLabelListDesignationInfo
    {
        public bool IsSafetyCycleTime { get; }
        public DeviceLabelListDesignationSetting Setting { get; }

        public DeviceLabelListDesignationInfo(bool isSafetyCycleTime, DeviceLabelListDesignationSetting setting)
        {
            this.IsSafetyCycleTime = isSafetyCycleTime;
            this.Setting = setting;
        }
    }
}
